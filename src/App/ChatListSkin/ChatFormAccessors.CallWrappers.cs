// Lost members of the group chat window: its constructor (called by the main window) and the
// obfuscator's call proxies that the other parts call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic;
using ESPlus.Application;
using ESPlus.Application.Group.Passive;
using ESPlus.Rapid;
using ZenroNex.Controls;
using VeldeLia;

namespace App.ChatListSkin
{
    internal partial class ChatFormAccessors
    {
        /// <summary>
        /// The window of one group: the engine it sends through, the group, the user cache it
        /// reads members from, and the manager that opens one-to-one chats from the member list.
        /// </summary>
        public ChatFormAccessors(IRapidPassiveEngine engine, string groupID, SessionStore.ChatEvent cache, Chat.Forms.IChatFormManager manager)
        {
            InitializeComponent();
            chatClient = engine;
            userCache = cache;
            itemCollection = manager;
            currentUser = cache.CurrentUser;
            // A group the server does not describe is still known by its id.
            TBGroup group = cache.GetGroup(groupID) ?? new TBGroup { ID = groupID, Name = groupID };
            currentGroup = group;

            SetControlText(this, FormatText(Resources3.StringTable.GetString(7442), GetGroupName(group), GetGroupId(group)));
            SetControlText(linkLabel, GetGroupName(group));
            SetControlText(infoLabel, GetGroupAnnouncement(group));
            if (group.MemberList != null)
            {
                foreach (string memberID in group.MemberList)
                {
                    TBUser member = cache.GetUser(memberID);
                    if (member != null)
                    {
                        AddUserListItem(member);
                    }
                }
            }

            if (ClientCore.ClientState.GetAvatarsByIndex() != null)
            {
                ((ChatBox)chatBox).Initialize(ClientCore.ClientState.GetAvatarsByIndex());
                ((ChatBox)activeChatTarget).Initialize(ClientCore.ClientState.GetAvatarsByIndex());
            }
            // The input box is the main window's shared input while it has the focus.
            ((Control)activeChatTarget).GotFocus += new EventHandler(SetActiveChatTarget);
            ((Control)activeChatTarget).LostFocus += new EventHandler(ClearActiveChatTarget);

            // The emotion picker the style button toggles and OnFormClosing closes.
            EmotionForm emotions = new EmotionForm();
            emotions.Load += new EventHandler(PositionPopup);
            if (ClientCore.ClientState.GetAvatarList() != null)
            {
                emotions.Initialize(ClientCore.ClientState.GetAvatarList());
            }
            emotions.EmotionClicked += new CbGeneric<int, Image>(UpdateUserAvatar);
            emotions.Visible = false;
            emotions.LostFocus += new EventHandler(HidePopup);
            popupControl = emotions;
        }

        // --- instance proxies

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetActiveChatSession()
        {
            return ClientCore.ClientState.GetUiInvoker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetDefaultSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Color GetBlueColor()
        {
            return Color.Blue;
        }

        // --- the form itself

        /// <summary>Flashes the window, or brings it forward when it is not minimized.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlashWindow(object form)
        {
            ((ChatFormAccessors)form).FlashWhenMinimized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FormWindowState GetFormWindowState(object form)
        {
            return ((Form)form).WindowState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetControlHandle(object control)
        {
            return ((Control)control).Handle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseFormWindow(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControlWindow(object control)
        {
            ((Control)control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryFocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        // --- control properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutBatch(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlForeColor(object control)
        {
            return ((Control)control).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTopEdge(object control)
        {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetElementWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetElementHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        // --- labels, link label, buttons, panels

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelArtTextStyle(object label, ArtTextStyle value)
        {
            ((SkinLabel)label).ArtTextStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderColor(object label, Color value)
        {
            ((SkinLabel)label).BorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderSize(object label, int value)
        {
            ((SkinLabel)label).BorderSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object label, bool value)
        {
            ((Label)label).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelActiveLinkColor(object label, Color value)
        {
            ((LinkLabel)label).ActiveLinkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelDisabledLinkColor(object label, Color value)
        {
            ((LinkLabel)label).DisabledLinkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelBehavior(object label, LinkBehavior value)
        {
            ((LinkLabel)label).LinkBehavior = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelLinkColor(object label, Color value)
        {
            ((LinkLabel)label).LinkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelVisitedLinkColor(object label, Color value)
        {
            ((LinkLabel)label).VisitedLinkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseColor(object button, Color value)
        {
            ((SkinButton)button).BaseColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonControlState(object button, CCWin.SkinClass.ControlState value)
        {
            ((SkinButton)button).ControlState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDownBack(object button, object image)
        {
            ((SkinButton)button).DownBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDrawType(object button, DrawStyle value)
        {
            ((SkinButton)button).DrawType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonMouseBack(object button, object image)
        {
            ((SkinButton)button).MouseBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonNormalBack(object button, object image)
        {
            ((SkinButton)button).NormlBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBackRectangle(object panel, Rectangle value)
        {
            ((SkinPanel)panel).BackRectangle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelControlState(object panel, CCWin.SkinClass.ControlState value)
        {
            ((SkinPanel)panel).ControlState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelDownBack(object panel, object image)
        {
            ((SkinPanel)panel).DownBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelMouseBack(object panel, object image)
        {
            ((SkinPanel)panel).MouseBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelNormalBack(object panel, object image)
        {
            ((SkinPanel)panel).NormlBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelPalace(object panel, bool value)
        {
            ((SkinPanel)panel).Palace = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelRadius(object panel, int value)
        {
            ((SkinPanel)panel).Radius = value;
        }

        // --- tool strip and its items

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripArrowColor(object strip, Color value)
        {
            ((SkinToolStrip)strip).Arrow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBack(object strip, Color value)
        {
            ((SkinToolStrip)strip).Back = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object strip, Color value)
        {
            ((ToolStrip)strip).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRadius(object strip, int value)
        {
            ((SkinToolStrip)strip).BackRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackRectangle(object strip, Rectangle value)
        {
            ((SkinToolStrip)strip).BackRectangle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBase(object strip, Color value)
        {
            ((SkinToolStrip)strip).Base = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseFore(object strip, Color value)
        {
            ((SkinToolStrip)strip).BaseFore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosis(object strip, bool value)
        {
            ((SkinToolStrip)strip).BaseForeAnamorphosis = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisBorder(object strip, int value)
        {
            ((SkinToolStrip)strip).BaseForeAnamorphosisBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeAnamorphosisColor(object strip, Color value)
        {
            ((SkinToolStrip)strip).BaseForeAnamorphosisColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBaseForeOffset(object strip, Point value)
        {
            ((SkinToolStrip)strip).BaseForeOffset = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object item, bool value)
        {
            ((ToolStripItem)item).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBackColor(object item, Color value)
        {
            ((ToolStripItem)item).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle value)
        {
            ((ToolStripItem)item).DisplayStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling value)
        {
            ((ToolStripItem)item).ImageScaling = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object item, Color value)
        {
            ((ToolStripItem)item).ImageTransparentColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        // --- the member list

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListDrawContentType(object list, DrawContentType value)
        {
            ((ChatListBox)list).DrawContentType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListFriendsMobile(object list, bool value)
        {
            ((ChatListBox)list).FriendsMobile = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListIconSizeMode(object list, ChatListItemIcon value)
        {
            ((ChatListBox)list).IconSizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListSubItemMenu(object list, object menu)
        {
            ((ChatListBox)list).ListSubItemMenu = (ContextMenuStrip)menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListItemMenu(object list, object menu)
        {
            ((ChatListBox)list).SubItemMenu = (ContextMenuStrip)menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListSelectedSubItem(object list, object item)
        {
            ((ChatListBox)list).SelectSubItem = (ChatListSubItem)item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatListShowNicName(object list, bool value)
        {
            ((ChatListBox)list).ShowNicName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChatListDoubleClickHandler(object list, object handler)
        {
            ((ChatListBox)list).DoubleClickSubItem += (ChatListBox.ChatListEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object list)
        {
            return ((ChatListBox)list).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChatItems(object items, object range)
        {
            ((ChatListBox.ChatListItemCollection)items).AddRange((ChatListItem[])range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItemAt(object items, int index)
        {
            return ((ChatListBox.ChatListItemCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItems(object item)
        {
            return ((ChatListItem)item).SubItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSubItemByStatus(object subItems, object subItem)
        {
            ((ChatListItem.ChatListSubItemCollection)subItems).AddAccordingToStatus((ChatListSubItem)subItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveSubItem(object subItems, object subItem)
        {
            ((ChatListItem.ChatListSubItemCollection)subItems).Remove((ChatListSubItem)subItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItemsByNickName(object list, object nickName)
        {
            return ((ChatListBox)list).GetSubItemsByNicName((string)nickName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemBounds(object item, Rectangle value)
        {
            ((ChatListItem)item).Bounds = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemOpen(object item, bool value)
        {
            ((ChatListItem)item).IsOpen = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemTwinkleHide(object item, bool value)
        {
            ((ChatListItem)item).IsTwinkleHide = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemOwner(object item, object list)
        {
            ((ChatListItem)item).OwnerChatListBox = (ChatListBox)list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemText(object item, object text)
        {
            ((ChatListItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemTwinkleSubItemNumber(object item, int value)
        {
            ((ChatListItem)item).TwinkleSubItemNumber = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedSubItem(object args)
        {
            return ((ChatListEventArgs)args).SelectSubItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatItemTwinkle(object subItem, bool value)
        {
            ((ChatListSubItem)subItem).IsTwinkle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatItemId(object subItem)
        {
            return ((ChatListSubItem)subItem).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemStatus(object subItem, ChatListSubItem.UserStatus value)
        {
            ((ChatListSubItem)subItem).Status = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemTag(object subItem, object tag)
        {
            ((ChatListSubItem)subItem).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemHeadImage(object subItem, object image)
        {
            ((ChatListSubItem)subItem).HeadImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemDisplayName(object subItem, object name)
        {
            ((ChatListSubItem)subItem).DisplayName = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemPersonalMsg(object subItem, object message)
        {
            ((ChatListSubItem)subItem).PersonalMsg = (string)message;
        }

        // --- users, group, engine, storage

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserId(object user)
        {
            return ((TBUser)user).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserRecordId(object user)
        {
            return ((TBUser)user).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserName(object user)
        {
            return ((TBUser)user).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserSignature(object user)
        {
            return ((TBUser)user).Signature;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZenroNex.UserStatus GetUserStatus(object user)
        {
            return ((TBUser)user).UserStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ChatListSubItem.UserStatus ConvertUserStatus(ZenroNex.UserStatus status)
        {
            return ClientCore.ClientState.ToSkinStatus(status);
        }

        /// <summary>The user's head image, greyed while the user is offline.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MapStatusForDisplay(object user)
        {
            return ClientCore.ClientState.GetUserImage(user);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupId(object group)
        {
            return ((TBGroup)group).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupName(object group)
        {
            return ((TBGroup)group).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupAnnouncement(object group)
        {
            return ((TBGroup)group).Announce;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserId(object engine)
        {
            return ((IRapidPassiveEngine)engine).CurrentUserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupOutter(object engine)
        {
            return ((IRapidPassiveEngine)engine).GroupOutter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateUIResultHandler(object handler)
        {
            return ((UIResultHandler)handler).Create();
        }

        /// <summary>Sends the content to the group in fragments; the handler learns whether it went out.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BroadcastBlobToGroup(object outter, object groupID, int broadcastType, object content, int fragmentSize, object handler, object state)
        {
            // The group outter sends all fragments before it returns; the handler hears the outcome.
            try
            {
                ((IGroupOutter)outter).BroadcastBlob((string)groupID, broadcastType, (byte[])content, fragmentSize);
            }
            catch
            {
                ((ResultHandler)handler)(false, state);
                return;
            }
            ((ResultHandler)handler)(true, state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGetChatForm(object manager, object userID)
        {
            return ((Chat.Forms.IChatFormManager)manager).GetChatForm((string)userID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>The local chat history.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServiceInstance()
        {
            return ClientCore.ClientState.GetConnection();
        }

        /// <summary>The history kept on the server.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSettings()
        {
            return ClientCore.ClientState.GetRemotingService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveChatMessageRecord(object persister, object record)
        {
            ((VeldeLia.Core.IChatRecordPersister)persister).InsertChatMessageRecord((ZenroNex.Records.ChatMessageRecord)record);
        }

        // --- chat boxes and text

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatBoxText(object chatBox)
        {
            return ((ChatBox)chatBox).GetContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChatBoxContentEmpty(object content)
        {
            return ((ChatBoxContent)content).IsEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendRichTextToChatBox(object chatBox, object text, Font font, Color color)
        {
            ((ChatBox)chatBox).AppendRichText((string)text, font, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendTextToBox(object textBox, object text)
        {
            ((TextBoxBase)textBox).AppendText((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectTextRange(object textBox, int start, int length)
        {
            ((TextBoxBase)textBox).Select(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollTextToCaret(object textBox)
        {
            ((TextBoxBase)textBox).ScrollToCaret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertImageIntoChatBox(object chatBox, object image)
        {
            ((ChatBox)chatBox).InsertImage((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertEmotion(object chatBox, uint emotionIndex)
        {
            ((ChatBox)chatBox).InsertDefaultEmotion(emotionIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object first, object second)
        {
            return string.Format((string)format, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowToolTip(object toolTip, object text, object control, Point position, int duration)
        {
            ((ToolTip)toolTip).Show((string)text, (IWin32Window)control, position, duration);
        }

        // --- font dialog

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogFont(object dialog, object font)
        {
            ((FontDialog)dialog).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontDialogFont(object dialog)
        {
            return ((FontDialog)dialog).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogColor(object dialog, Color value)
        {
            ((FontDialog)dialog).Color = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetFontDialogColor(object dialog)
        {
            return ((FontDialog)dialog).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogShowColor(object dialog, bool value)
        {
            ((FontDialog)dialog).ShowColor = value;
        }

        // --- pictures, screen, files

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ComponentResourceManager)resources).GetObject((string)name);
        }

        /// <summary>The frame of the group picture (the one-to-one window's frame picture).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResourceObject()
        {
            return VeldeLia.Properties.Resources.Bitmap11;
        }

        /// <summary>The group picture inside the frame (the one-to-one window's head picture).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondResourceObject()
        {
            return VeldeLia.Properties.Resources.LoadBitmap11();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThirdResourceObject()
        {
            // The picture of the toolbar's first label was lost: a blank placeholder.
            return new Bitmap(1, 1);
        }

        /// <summary>The screen-capture form leaves its picture on the clipboard.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCapturedImage(object capture)
        {
            return Clipboard.GetImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProviderContent(object dialog)
        {
            return ((HandWritingDialogs.HandWritingDialog)dialog).HandWritingImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object args)
        {
            return ((PaintEventArgs)args).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRectangleWithBrush(object graphics, object brush, Rectangle rect)
        {
            ((Graphics)graphics).FillRectangle((Brush)brush, rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetScreenBounds(object screen)
        {
            return ((Screen)screen).Bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromImage(object image)
        {
            return Graphics.FromImage((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyScreenToGraphics(object graphics, Point source, Point destination, Size size)
        {
            ((Graphics)graphics).CopyFromScreen(source, destination, size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeGraphics(object graphics)
        {
            ((Graphics)graphics).Dispose();
        }

        /// <summary>Null when the user cancels.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ShowOpenFileDialog(object title, object initialDirectory, object extensions)
        {
            return ESBasic.Helpers.FileHelper.GetFileToOpen2((string)title, (string)initialDirectory, (string[])extensions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromFile(object path)
        {
            return Image.FromFile((string)path);
        }

        // --- colours

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromArgb(int alpha, int red, int green, int blue)
        {
            return Color.FromArgb(alpha, red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHotTrackColor()
        {
            return SystemColors.HotTrack;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }
    }
}
