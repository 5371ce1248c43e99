// Stands in for PaintFramework.Application's Work (a whiteboard's pages as one shared work) and
// its sending parameters. Changes made here are raised as events for sending; changes from other
// members arrive through the IWorkInputs calls and raise ViewChangedPassive.
using System;
using System.Collections.Generic;
using System.Drawing;
using ESBasic;
using PaintFramework.Views;

namespace PaintFramework.Application
{
    [Serializable]
    public class Work : IWork
    {
        private readonly List<Page> pages = new List<Page>();
        private int nextPageID;
        private Rectangle boundary = new Rectangle(0, 0, 800, 600);
        [NonSerialized]
        private IViewIDCreator viewIDCreator;
        [NonSerialized]
        private bool viewEventsSubscribed;
        [NonSerialized]
        private bool pageEventsSubscribed;

        [field: NonSerialized]
        public event CbGeneric<int, IView> ViewAdded;
        [field: NonSerialized]
        public event CbGeneric<int, string> ViewRemoved;
        [field: NonSerialized]
        public event CbGeneric<int, List<string>, int, int> ViewsMoved;
        [field: NonSerialized]
        public event CbGeneric<int> PageCleared;
        [field: NonSerialized]
        public event CbGeneric<int> ViewChanged;
        [field: NonSerialized]
        public event CbGeneric<int> ViewChangedPassive;

        // A new work holds one empty page.
        public Work()
        {
            pages.Add(new Page(nextPageID++));
        }

        // The drawing area of every page.
        public Rectangle Boundary
        {
            get { return boundary; }
            set
            {
                boundary = value;
                lock (pages)
                {
                    foreach (Page page in pages)
                    {
                        page.Boundary = value;
                    }
                }
            }
        }

        public IViewIDCreator ViewIDCreator
        {
            get { return viewIDCreator; }
            set
            {
                viewIDCreator = value;
                lock (pages)
                {
                    foreach (Page page in pages)
                    {
                        page.IDCreator = value;
                    }
                }
            }
        }

        public Page GetPage(int index)
        {
            lock (pages)
            {
                return index >= 0 && index < pages.Count ? pages[index] : null;
            }
        }

        // From now on the views added, removed and moved on each page are raised by this work.
        public void SubscribeViewEventInPage()
        {
            viewEventsSubscribed = true;
            lock (pages)
            {
                foreach (Page page in pages)
                {
                    HookViewEvents(page);
                }
            }
        }

        // From now on a page cleared here is raised by this work.
        public void SubscribePageEvent()
        {
            pageEventsSubscribed = true;
            lock (pages)
            {
                foreach (Page page in pages)
                {
                    HookPageEvents(page);
                }
            }
        }

        private void HookViewEvents(Page page)
        {
            page.ViewAdded += delegate (Page p, IView view)
            {
                Raise(ViewAdded, p.ID, view);
            };
            page.ViewRemoved += delegate (Page p, string viewID)
            {
                Raise(ViewRemoved, p.ID, viewID);
            };
            page.ViewsMoved += delegate (Page p, List<string> ids, int dx, int dy)
            {
                if (ViewsMoved != null)
                {
                    ViewsMoved(p.ID, ids, dx, dy);
                }
                RaiseChanged(p.ID);
            };
        }

        private void HookPageEvents(Page page)
        {
            page.Cleared += delegate (Page p)
            {
                if (PageCleared != null)
                {
                    PageCleared(p.ID);
                }
                RaiseChanged(p.ID);
            };
        }

        private void Raise<T>(CbGeneric<int, T> handler, int pageID, T arg)
        {
            if (handler != null)
            {
                handler(pageID, arg);
            }
            RaiseChanged(pageID);
        }

        private void RaiseChanged(int pageID)
        {
            if (ViewChanged != null)
            {
                ViewChanged(pageID);
            }
        }

        private void RaisePassive(int pageID)
        {
            if (ViewChangedPassive != null)
            {
                ViewChangedPassive(pageID);
            }
        }

        private Page FindPage(int pageID)
        {
            lock (pages)
            {
                return pages.Find(p => p.ID == pageID);
            }
        }

        // Applies a change from another member to one view, if page and view exist.
        private void ChangeView(int pageID, string viewID, Action<IView> change)
        {
            Page page = FindPage(pageID);
            IView view = page == null ? null : page.FindView(viewID);
            if (view != null)
            {
                change(view);
                RaisePassive(pageID);
            }
        }

        public void OnViewAdded(int pageID, IView view)
        {
            Page page = FindPage(pageID);
            if (page != null)
            {
                page.AddViewPassive(view);
                RaisePassive(pageID);
            }
        }

        public void OnViewRemoved(int pageID, string viewID)
        {
            Page page = FindPage(pageID);
            if (page != null && page.RemoveViewPassive(viewID))
            {
                RaisePassive(pageID);
            }
        }

        public void OnViewsMoved(int pageID, List<string> views, int deltX, int deltY)
        {
            Page page = FindPage(pageID);
            if (page != null)
            {
                page.MoveViewsPassive(views, deltX, deltY);
                RaisePassive(pageID);
            }
        }

        public void OnViewResized(int pageID, IResizeAction action, Point endPt)
        {
            ChangeView(pageID, action.ViewID, v => action.Apply(v, endPt));
        }

        public void OnViewTopMost(int pageID, string viewID)
        {
            ChangeLevel(pageID, viewID, true, true);
        }

        public void OnViewBotMost(int pageID, string viewID)
        {
            ChangeLevel(pageID, viewID, false, true);
        }

        public void OnViewTopStep(int pageID, string viewID)
        {
            ChangeLevel(pageID, viewID, true, false);
        }

        public void OnViewBotStep(int pageID, string viewID)
        {
            ChangeLevel(pageID, viewID, false, false);
        }

        private void ChangeLevel(int pageID, string viewID, bool up, bool toEnd)
        {
            Page page = FindPage(pageID);
            if (page != null)
            {
                page.ChangeLevel(viewID, up, toEnd);
                RaisePassive(pageID);
            }
        }

        public void OnLineWidthChanged(int pageID, string viewID, float lineWidth)
        {
            ChangeView(pageID, viewID, v => v.LineWidth = lineWidth);
        }

        public void OnLineDashChanged(int pageID, string viewID, bool isDash)
        {
            ChangeView(pageID, viewID, v => v.IsDash = isDash);
        }

        public void OnLineColorChanged(int pageID, string viewID, Color color)
        {
            ChangeView(pageID, viewID, v => v.LineColor = color);
        }

        public void OnFilledColorChanged(int pageID, string viewID, Color color)
        {
            ChangeView(pageID, viewID, v => v.FilledColor = color);
        }

        public void OnTextFontChanged(int pageID, string viewID, TextFont font)
        {
            ChangeView(pageID, viewID, v => v.Font = font);
        }

        public void OnContentChanged(int pageID, string viewID, string content)
        {
            ChangeView(pageID, viewID, v => v.Content = content);
        }

        public void OnPageRemoved(int pageIndex)
        {
            Page page;
            lock (pages)
            {
                if (pageIndex < 0 || pageIndex >= pages.Count)
                {
                    return;
                }
                page = pages[pageIndex];
                pages.RemoveAt(pageIndex);
            }
            RaisePassive(page.ID);
        }

        public void OnPageAdded(Page page)
        {
            lock (pages)
            {
                pages.Add(page);
                nextPageID = Math.Max(nextPageID, page.ID + 1);
                page.IDCreator = viewIDCreator;
                page.Boundary = boundary;
                if (viewEventsSubscribed)
                {
                    HookViewEvents(page);
                }
                if (pageEventsSubscribed)
                {
                    HookPageEvents(page);
                }
            }
            RaisePassive(page.ID);
        }

        public void OnPageCleared(int pageID)
        {
            Page page = FindPage(pageID);
            if (page != null)
            {
                page.ClearPassive();
                RaisePassive(pageID);
            }
        }

        public void OnWorkCleared()
        {
            List<Page> all;
            lock (pages)
            {
                all = new List<Page>(pages);
            }
            foreach (Page page in all)
            {
                page.ClearPassive();
                RaisePassive(page.ID);
            }
        }

        public void OnCurrentPageIndexChanged(int pageIndex)
        {
            Page page;
            lock (pages)
            {
                if (pageIndex < 0 || pageIndex >= pages.Count)
                {
                    return;
                }
                page = pages[pageIndex];
            }
            RaisePassive(page.ID);
        }
    }

    // How whiteboard data is sent: the largest fragment in bytes and the pause between fragments.
    public class WhitBoardDataSendingParas
    {
        public WhitBoardDataSendingParas(int fragmentSize, int sendingSpanInMSecs)
        {
            FragmentSize = fragmentSize;
            SendingSpanInMSecs = sendingSpanInMSecs;
        }

        public int FragmentSize { get; private set; }
        public int SendingSpanInMSecs { get; private set; }
    }
}
