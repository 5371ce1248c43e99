using System;
using VeldeLia;
using System.Drawing;
using ClientCore;
using Counters;

namespace Packets2
{
    partial class PageView
    {
        partial void RegisterInstance(PageView a);

        public PageView()
        {
            RegisterInstance(this);
        }

        #region Properties
        bool _Publish = false;
        public bool GetIsSelected()
        {
            return _Publish;
        }
        public void SetIsSelected(bool value)
        {
            if (_Publish != value)
            {
                _Publish = value;
                // Reports only on a real change, using the current bounds, so set the bounds
                // first. A layout must be attached, since this call has no null check.
                GetLayout().ReportHitArea(GetBounds());
            }
        }

        int _Index;
        public int GetPosition()
        {
            return _Index;
        }
        public void SetPosition(int value)
        {
            _Index = value;
        }

        object _UserObj;

        public HSSeler GetCurrentSeller()
        {
            return (HSSeler)_UserObj;
        }
        public void SetCurrentSeller(HSSeler value)
        {
            _UserObj = value;
            if (_UserObj != null)
            {
                Nick = value.Nick;
                // A work state of 1 or more counts as having items.
                SetHasItems((int)value.HSWorkState >= 1);
                SetThumbnail(ClientState.LoadAvatarImage(value.HeadIndex));
                SetPrice(value.Price);
            }
            else
            {
                Nick = string.Empty;
                SetHasItems(false);
                SetPrice(0);
                SetThumbnail(null);
            }
            // Redraws only after every field is updated, so the panel never paints a half-filled
            // seat.
            ReleaseLayout();
        }

        public HSSeler GetSelectedSeller()
        {
            // Both seller getters read the seat before this one, found through GetLastIndex.
            int index = GetLastIndex();
            return GetLayout().GetItems()[index].GetCurrentSeller();
        }
        public HSSeler GetActiveSeller()
        {
            int index = GetLastIndex();
            return GetLayout().GetItems()[index].GetCurrentSeller();
        }

        object _DDZUserItem;

        public DDZUserItem GetCurrentUser()
        {
            return (DDZUserItem)_DDZUserItem;
        }
        public void SetCurrentUser(DDZUserItem value)
        {
            // A user seat leaves the price as it was.
            _DDZUserItem = value;
            if (_DDZUserItem != null)
            {
                Nick = value.Nick;
                SetHasItems((int)value.DDZState >= 1);
                SetThumbnail(ClientState.LoadAvatarImage(value.HeadIndex));
            }
            else
            {
                Nick = string.Empty;
                SetHasItems(false);
                SetThumbnail(null);
            }
            ReleaseLayout();
        }

        bool _AgreeMove = false;
        public bool GetHasItems()
        {
            return _AgreeMove;
        }
        public void SetHasItems(bool value)
        {
            _AgreeMove = value;
        }

        bool _IsLoaded = false;
        public bool GetIsLoaded()
        {
            return _IsLoaded;
        }
        public void SetIsLoaded(bool value)
        {
            _IsLoaded = value;
        }

        Image _Image = null;
        public Image GetThumbnail()
        {
            return _Image;
        }
        public void SetThumbnail(Image value)
        {
            _Image = value;
        }

        Rectangle _NickRect;
        public Rectangle GetFrame()
        {
            return _NickRect;
        }
        public void SetFrame(Rectangle value)
        {
            _NickRect = value;
        }

        Rectangle _ImageRect;
        public Rectangle GetBounds()
        {
            return _ImageRect;
        }
        public void SetBounds(Rectangle value)
        {
            _ImageRect = value;
        }

        decimal _Price;
        public decimal GetPrice()
        {
            return _Price;
        }
        public void SetPrice(decimal value)
        {
            _Price = value;
        }

        string _Nick = string.Empty;
        public string Nick
        {
            get
            {
                return _Nick;
            }
            set
            {
                _Nick = value;
            }
        }

        ListRow _Layout;
        public ListRow GetLayout()
        {
            return _Layout;
        }
        internal void SetLayout(ListRow value)
        {
            _Layout = value;
        }
        
        #endregion

        #region 方法

        public int GetNextIndex()
        {
            // Wraps past the last item back to 0. For example, position 2 with three items gives
            // 0.
            int nextIndex = GetPosition() + 1;
            if (nextIndex >= GetLayout().GetItems().Count)
            {
                nextIndex = 0;
            }
            return nextIndex;
        }
        public int GetLastIndex()
        {
            // Wraps to GetMode() - 1 rather than to the item count. For example, position 0 with
            // mode 3 gives 2.
            int nextIndex = GetPosition() - 1;
            if (nextIndex < 0)
            {
                nextIndex = GetLayout().GetMode() - 1;
            }
            return nextIndex;
        }

        public void ReleaseLayout()
        {
            // Seats not yet attached to a layout skip the redraw.
            if (GetLayout() != null)
            {
                GetLayout().ReportBounds();
            }
        }

        public void DrawPage(Graphics g)
        {
            if (GetThumbnail() != null)
            {
                g.DrawImage(GetThumbnail(), GetBounds());
                // The overlay goes into the frame rectangle, and only while items exist and
                // loading has not finished.
                if (GetHasItems() && !GetIsLoaded())
                {
                    g.DrawImage(VeldeLia.Properties.Resources.BitmapResource20(), GetFrame());
                }
            }
            else if (GetIsSelected())
            {
                g.DrawImage(VeldeLia.Properties.Resources.LoadBitmap159616(), GetBounds());
            }
            else
            {
                g.DrawImage(VeldeLia.Properties.Resources.LoadBitmap159640(), GetBounds());
            }
        }

        #endregion
    }
}
