namespace App.ChatListSkin
{
    internal partial class ChatFormAccessors : Forms2.SkinFormBase, ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, global::Messaging.Handlers.IMessageReceiver
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, then runs once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatFormAccessors));
            groupUserList = new CCWin.SkinControl.ChatListBox();
            linkLabel = new CCWin.SkinControl.SkinLabel();
            infoLabel = new CCWin.SkinControl.SkinLabel();
            avatarPanel = new CCWin.SkinControl.SkinPanel();
            innerPanel = new CCWin.SkinControl.SkinPanel();
            toolTip = new System.Windows.Forms.ToolTip(components);
            dragLabel = new System.Windows.Forms.ToolStripLabel();
            fileDialog = new System.Windows.Forms.FontDialog();
            actionLinkLabel = new System.Windows.Forms.LinkLabel();
            cancelButton = new CCWin.SkinControl.SkinButton();
            anchorControl = new CCWin.SkinControl.SkinToolStrip();
            openFileButton = new System.Windows.Forms.ToolStripButton();
            styleButton = new System.Windows.Forms.ToolStripButton();
            selectImageButton = new System.Windows.Forms.ToolStripButton();
            captureScreenButton = new System.Windows.Forms.ToolStripButton();
            viewRecordsButton = new System.Windows.Forms.ToolStripButton();
            emoticonButton = new System.Windows.Forms.ToolStripButton();
            tooltipTarget = new CCWin.SkinControl.SkinButton();
            chatBox = new ZenroNex.Controls.ChatBox();
            activeChatTarget = new ZenroNex.Controls.ChatBox();
            busyIndicator = new ZenroNex.Controls.GifBox();
            SuspendControlLayout(avatarPanel);
            SuspendControlLayout(anchorControl);
            SuspendControlLayoutBatch(this);
            // 
            // groupUserList
            // 
            SetControlAnchor(groupUserList, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetControlBackColor(groupUserList, CreateColorFromArgb(50, 255, 255, 255));
            SetChatListDrawContentType(groupUserList, default(CCWin.SkinControl.DrawContentType));
            SetControlFont(groupUserList, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(groupUserList, GetBlackColor());
            SetChatListFriendsMobile(groupUserList, true);
            SetChatListIconSizeMode(groupUserList, (CCWin.SkinControl.ChatListItemIcon)27);
            SetChatItemBounds(chatListItem1, new System.Drawing.Rectangle(0, 1, 200, 25));
            SetChatItemOpen(chatListItem1, true);
            SetChatItemTwinkleHide(chatListItem1, false);
            SetChatItemOwner(chatListItem1, groupUserList);
            SetChatItemText(chatListItem1, Resources3.StringTable.GetString(7526));
            SetChatItemTwinkleSubItemNumber(chatListItem1, 0);
            AddChatItems(GetListItems(groupUserList), new CCWin.SkinControl.ChatListItem[] { chatListItem1 });
            groupUserList.ListHadOpenGroup = null;
            SetChatListSubItemMenu(groupUserList, null);
            SetControlLocation(groupUserList, new System.Drawing.Point(466, 58));
            SetControlName(groupUserList, Resources3.StringTable.GetString(7536));
            SetChatListSelectedSubItem(groupUserList, null);
            SetChatListShowNicName(groupUserList, true);
            SetControlSize(groupUserList, new System.Drawing.Size(200, 503));
            SetChatListItemMenu(groupUserList, null);
            SetControlTabIndex(groupUserList, 0);
            SetControlText(groupUserList, Resources3.StringTable.GetString(7536));
            AddChatListDoubleClickHandler(groupUserList, new CCWin.SkinControl.ChatListBox.ChatListEventHandler(OnChatListItemClick));
            // 
            // linkLabel
            // 
            SetControlAnchor(linkLabel, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetLabelArtTextStyle(linkLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetControlAutoSize(linkLabel, true);
            SetControlBackColor(linkLabel, GetTransparentColor());
            SetLabelBorderColor(linkLabel, GetWhiteColor());
            SetLabelBorderSize(linkLabel, 4);
            SetControlCursor(linkLabel, GetDefaultCursor());
            SetControlFont(linkLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(linkLabel, GetBlackColor());
            SetControlLocation(linkLabel, new System.Drawing.Point(55, 7));
            SetControlName(linkLabel, Resources3.StringTable.GetString(7564));
            SetControlSize(linkLabel, new System.Drawing.Size(76, 19));
            SetControlTabIndex(linkLabel, 100);
            SetControlText(linkLabel, Resources3.StringTable.GetString(7596));
            AddControlMouseEnterHandler(linkLabel, new System.EventHandler(OnLinkMouseEnter));
            AddControlMouseLeaveHandler(linkLabel, new System.EventHandler(OnLinkMouseLeave));
            // 
            // infoLabel
            // 
            SetControlAnchor(infoLabel, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetLabelArtTextStyle(infoLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetControlAutoSize(infoLabel, true);
            SetControlBackColor(infoLabel, GetTransparentColor());
            SetLabelBorderColor(infoLabel, GetWhiteColor());
            SetLabelBorderSize(infoLabel, 4);
            SetControlFont(infoLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F));
            SetForeColor(infoLabel, GetBlackColor());
            SetControlLocation(infoLabel, new System.Drawing.Point(57, 35));
            SetControlName(infoLabel, Resources3.StringTable.GetString(7608));
            SetControlSize(infoLabel, new System.Drawing.Size(226, 17));
            SetControlTabIndex(infoLabel, 103);
            SetControlText(infoLabel, Resources3.StringTable.GetString(7640));
            // 
            // avatarPanel
            // 
            SetControlBackColor(avatarPanel, GetTransparentColor());
            SetControlBackgroundImageLayout(avatarPanel, System.Windows.Forms.ImageLayout.Stretch);
            SetPanelBackRectangle(avatarPanel, new System.Drawing.Rectangle(5, 5, 5, 5));
            AddChildControl(GetPanelControls(avatarPanel), innerPanel);
            SetPanelControlState(avatarPanel, CCWin.SkinClass.ControlState.Normal);
            SetPanelDownBack(avatarPanel, GetDefaultResourceObject());
            SetControlLocation(avatarPanel, new System.Drawing.Point(6, 7));
            SetControlPadding(avatarPanel, new System.Windows.Forms.Padding(0));
            SetPanelMouseBack(avatarPanel, GetDefaultResourceObject());
            SetControlName(avatarPanel, Resources3.StringTable.GetString(6212));
            SetPanelNormalBack(avatarPanel, GetDefaultResourceObject());
            SetPanelPalace(avatarPanel, true);
            SetControlSize(avatarPanel, new System.Drawing.Size(46, 46));
            SetControlTabIndex(avatarPanel, 104);
            // 
            // innerPanel
            // 
            SetControlBackColor(innerPanel, GetTransparentColor());
            SetControlBackgroundImage(innerPanel, GetSecondResourceObject());
            SetControlBackgroundImageLayout(innerPanel, System.Windows.Forms.ImageLayout.Stretch);
            SetPanelControlState(innerPanel, CCWin.SkinClass.ControlState.Normal);
            SetPanelDownBack(innerPanel, null);
            SetControlLocation(innerPanel, new System.Drawing.Point(3, 3));
            SetControlPadding(innerPanel, new System.Windows.Forms.Padding(0));
            SetPanelMouseBack(innerPanel, null);
            SetControlName(innerPanel, Resources3.StringTable.GetString(6226));
            SetPanelNormalBack(innerPanel, null);
            SetPanelRadius(innerPanel, 5);
            SetControlSize(innerPanel, new System.Drawing.Size(40, 40));
            SetControlTabIndex(innerPanel, 6);
            // 
            // dragLabel
            // 
            SetToolStripItemAutoSize(dragLabel, false);
            SetToolStripItemBackColor(dragLabel, GetTransparentColor());
            SetToolStripItemDisplayStyle(dragLabel, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(dragLabel, GetThirdResourceObject());
            SetToolStripItemImageScaling(dragLabel, System.Windows.Forms.ToolStripItemImageScaling.None);
            SetToolStripItemImageTransparentColor(dragLabel, GetMagentaColor());
            SetToolStripItemName(dragLabel, Resources3.StringTable.GetString(3308));
            SetToolStripItemSize(dragLabel, new System.Drawing.Size(10, 24));
            SetToolStripItemText(dragLabel, Resources3.StringTable.GetString(3342));
            // 
            // fileDialog
            // 
            SetFontDialogColor(fileDialog, GetControlTextColor());
            SetFontDialogShowColor(fileDialog, true);
            // 
            // actionLinkLabel
            // 
            SetLinkLabelActiveLinkColor(actionLinkLabel, GetBlackColor());
            SetControlAnchor(actionLinkLabel, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            SetControlAutoSize(actionLinkLabel, true);
            SetControlBackColor(actionLinkLabel, GetTransparentColor());
            SetLinkLabelDisabledLinkColor(actionLinkLabel, GetBlackColor());
            SetControlFont(actionLinkLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(actionLinkLabel, GetBlackColor());
            SetLinkLabelBehavior(actionLinkLabel, System.Windows.Forms.LinkBehavior.HoverUnderline);
            SetLinkLabelLinkColor(actionLinkLabel, GetBlackColor());
            SetControlLocation(actionLinkLabel, new System.Drawing.Point(5, 537));
            SetControlName(actionLinkLabel, Resources3.StringTable.GetString(7686));
            SetControlSize(actionLinkLabel, new System.Drawing.Size(49, 17));
            SetControlTabIndex(actionLinkLabel, 130);
            SetLabelTabStop(actionLinkLabel, true);
            SetControlText(actionLinkLabel, Resources3.StringTable.GetString(7726));
            SetLinkLabelVisitedLinkColor(actionLinkLabel, GetHotTrackColor());
            // 
            // cancelButton
            // 
            SetControlAnchor(cancelButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetControlBackColor(cancelButton, GetTransparentColor());
            SetButtonBaseColor(cancelButton, CreateColorFromArgb(97, 159, 215));
            SetButtonControlState(cancelButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDialogResult(cancelButton, System.Windows.Forms.DialogResult.Cancel);
            SetButtonDownBack(cancelButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3378)));
            SetButtonDrawType(cancelButton, CCWin.SkinControl.DrawStyle.Img);
            SetControlFont(cancelButton, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetControlLocation(cancelButton, new System.Drawing.Point(305, 533));
            SetButtonMouseBack(cancelButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3416)));
            SetControlName(cancelButton, Resources3.StringTable.GetString(3456));
            SetButtonNormalBack(cancelButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3476)));
            SetControlSize(cancelButton, new System.Drawing.Size(69, 24));
            SetControlTabIndex(cancelButton, 127);
            SetControlText(cancelButton, Resources3.StringTable.GetString(7738));
            SetButtonUseVisualStyleBackColor(cancelButton, false);
            AddControlClickHandler(cancelButton, new System.EventHandler(OnFormLoad));
            // 
            // anchorControl
            // 
            SetControlAnchor(anchorControl, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetToolStripArrowColor(anchorControl, CreateColorFromArgb(64, 64, 64));
            SetControlAutoSize(anchorControl, false);
            SetToolStripBack(anchorControl, GetWhiteColor());
            SetToolStripBackColor(anchorControl, GetTransparentColor());
            SetToolStripBackRadius(anchorControl, 4);
            SetToolStripBackRectangle(anchorControl, new System.Drawing.Rectangle(10, 10, 10, 10));
            SetToolStripBase(anchorControl, CreateColorFromArgb(40, 255, 255, 255));
            SetToolStripBaseFore(anchorControl, GetBlackColor());
            SetToolStripBaseForeAnamorphosis(anchorControl, false);
            SetToolStripBaseForeAnamorphosisBorder(anchorControl, 4);
            SetToolStripBaseForeAnamorphosisColor(anchorControl, GetWhiteColor());
            SetToolStripBaseForeOffset(anchorControl, new System.Drawing.Point(0, 0));
            SetToolStripBaseHoverFore(anchorControl, GetBlackColor());
            SetToolStripBaseItemAnamorphosis(anchorControl, true);
            SetToolStripBaseItemBorder(anchorControl, CreateColorFromArgb(123, 123, 123));
            SetToolStripBaseItemBorderShow(anchorControl, true);
            SetToolStripBaseItemDownImage(anchorControl, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3524)));
            SetToolStripBaseItemHover(anchorControl, CreateColorFromArgb(30, 255, 255, 255));
            SetToolStripBaseItemMouseImage(anchorControl, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3574)));
            SetToolStripBaseItemPressed(anchorControl, GetTransparentColor());
            SetToolStripBaseItemRadius(anchorControl, 2);
            SetToolStripBaseItemRadiusStyle(anchorControl, CCWin.SkinClass.RoundStyle.All);
            SetToolStripBaseItemSplitter(anchorControl, GetTransparentColor());
            SetControlDock(anchorControl, System.Windows.Forms.DockStyle.None);
            SetToolStripDropDownImageSeparator(anchorControl, CreateColorFromArgb(197, 197, 197));
            SetToolStripFore(anchorControl, GetBlackColor());
            SetToolStripGripMargin(anchorControl, new System.Windows.Forms.Padding(2, 2, 4, 2));
            SetToolStripGripStyle(anchorControl, System.Windows.Forms.ToolStripGripStyle.Hidden);
            SetToolStripHoverFore(anchorControl, GetWhiteColor());
            SetToolStripItemAnamorphosis(anchorControl, false);
            SetToolStripItemBorder(anchorControl, CreateColorFromArgb(60, 148, 212));
            SetToolStripItemBorderShow(anchorControl, false);
            SetToolStripItemHover(anchorControl, CreateColorFromArgb(60, 148, 212));
            SetToolStripItemPressed(anchorControl, CreateColorFromArgb(60, 148, 212));
            SetToolStripItemRadius(anchorControl, 3);
            SetToolStripItemRadiusStyle(anchorControl, CCWin.SkinClass.RoundStyle.None);
            AddToolStripItemRange(GetToolStripItems(anchorControl), new System.Windows.Forms.ToolStripItem[] { openFileButton, styleButton, selectImageButton, captureScreenButton, viewRecordsButton, emoticonButton });
            SetControlLocation(anchorControl, new System.Drawing.Point(1, 410));
            SetControlName(anchorControl, Resources3.StringTable.GetString(3626));
            SetToolStripRadiusStyle(anchorControl, CCWin.SkinClass.RoundStyle.All);
            SetControlSize(anchorControl, new System.Drawing.Size(462, 27));
            SetToolStripSkinAllColor(anchorControl, true);
            SetControlTabIndex(anchorControl, 132);
            SetControlText(anchorControl, Resources3.StringTable.GetString(3650));
            SetToolStripTitleAnamorphosis(anchorControl, false);
            SetToolStripTitleColor(anchorControl, CreateColorFromArgb(209, 228, 236));
            SetToolStripTitleRadius(anchorControl, 4);
            SetToolStripTitleRadiusStyle(anchorControl, CCWin.SkinClass.RoundStyle.All);
            // 
            // openFileButton
            // 
            SetToolStripItemDisplayStyle(openFileButton, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(openFileButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3682)));
            SetToolStripItemImageTransparentColor(openFileButton, GetMagentaColor());
            SetToolStripItemMargin(openFileButton, new System.Windows.Forms.Padding(4, 1, 0, 2));
            SetToolStripItemName(openFileButton, Resources3.StringTable.GetString(3714));
            SetToolStripItemSize(openFileButton, new System.Drawing.Size(23, 24));
            SetToolStripItemText(openFileButton, Resources3.StringTable.GetString(3734));
            SetToolStripItemToolTipText(openFileButton, Resources3.StringTable.GetString(7754));
            AddToolStripItemClickHandler(openFileButton, new System.EventHandler(OnOpenFileClick));
            // 
            // styleButton
            // 
            SetToolStripItemDisplayStyle(styleButton, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(styleButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(3778)));
            SetToolStripItemImageTransparentColor(styleButton, GetMagentaColor());
            SetToolStripItemMargin(styleButton, new System.Windows.Forms.Padding(3, 1, 0, 2));
            SetToolStripItemName(styleButton, Resources3.StringTable.GetString(3838));
            SetToolStripItemSize(styleButton, new System.Drawing.Size(23, 24));
            SetToolStripItemText(styleButton, Resources3.StringTable.GetString(3886));
            SetToolStripItemToolTipText(styleButton, Resources3.StringTable.GetString(7772));
            AddToolStripItemMouseUpHandler(styleButton, new System.Windows.Forms.MouseEventHandler(OnPopupMouseMove));
            // 
            // selectImageButton
            // 
            SetToolStripItemDisplayStyle(selectImageButton, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(selectImageButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(4050)));
            SetToolStripItemImageTransparentColor(selectImageButton, GetWhiteColor());
            SetToolStripItemName(selectImageButton, Resources3.StringTable.GetString(4098));
            SetToolStripItemSize(selectImageButton, new System.Drawing.Size(23, 24));
            SetToolStripItemText(selectImageButton, Resources3.StringTable.GetString(4134));
            AddToolStripItemClickHandler(selectImageButton, new System.EventHandler(OnSelectImageClick));
            // 
            // captureScreenButton
            // 
            SetToolStripItemDisplayStyle(captureScreenButton, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(captureScreenButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(4144)));
            SetToolStripItemImageScaling(captureScreenButton, System.Windows.Forms.ToolStripItemImageScaling.None);
            SetToolStripItemImageTransparentColor(captureScreenButton, GetMagentaColor());
            SetToolStripItemName(captureScreenButton, Resources3.StringTable.GetString(3886));
            SetToolStripItemSize(captureScreenButton, new System.Drawing.Size(23, 24));
            SetToolStripItemText(captureScreenButton, Resources3.StringTable.GetString(4192));
            AddToolStripItemClickHandler(captureScreenButton, new System.EventHandler(OnCaptureScreenClick));
            // 
            // viewRecordsButton
            // 
            SetToolStripItemAlignment(viewRecordsButton, System.Windows.Forms.ToolStripItemAlignment.Right);
            SetToolStripItemImage(viewRecordsButton, GetSkinImage01());
            SetToolStripItemImageTransparentColor(viewRecordsButton, GetMagentaColor());
            SetToolStripItemName(viewRecordsButton, Resources3.StringTable.GetString(3734));
            SetToolStripItemSize(viewRecordsButton, new System.Drawing.Size(75, 24));
            SetToolStripItemText(viewRecordsButton, Resources3.StringTable.GetString(4204));
            AddToolStripItemClickHandler(viewRecordsButton, new System.EventHandler(OnViewRecordsClick));
            // 
            // emoticonButton
            // 
            SetToolStripItemDisplayStyle(emoticonButton, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(emoticonButton, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(4216)));
            SetToolStripItemImageTransparentColor(emoticonButton, GetMagentaColor());
            SetToolStripItemName(emoticonButton, Resources3.StringTable.GetString(4264));
            SetToolStripItemSize(emoticonButton, new System.Drawing.Size(23, 24));
            SetToolStripItemText(emoticonButton, Resources3.StringTable.GetString(4300));
            AddToolStripItemClickHandler(emoticonButton, new System.EventHandler(OnLoadEmoticonClick));
            // 
            // tooltipTarget
            // 
            SetControlAnchor(tooltipTarget, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetControlBackColor(tooltipTarget, GetTransparentColor());
            SetButtonBaseColor(tooltipTarget, CreateColorFromArgb(97, 159, 215));
            SetButtonControlState(tooltipTarget, CCWin.SkinClass.ControlState.Normal);
            SetButtonDialogResult(tooltipTarget, System.Windows.Forms.DialogResult.Cancel);
            SetButtonDownBack(tooltipTarget, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(6710)));
            SetButtonDrawType(tooltipTarget, CCWin.SkinControl.DrawStyle.Img);
            SetControlFont(tooltipTarget, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetControlLocation(tooltipTarget, new System.Drawing.Point(380, 533));
            SetButtonMouseBack(tooltipTarget, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(6762)));
            SetControlName(tooltipTarget, Resources3.StringTable.GetString(6816));
            SetButtonNormalBack(tooltipTarget, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(6850)));
            SetControlSize(tooltipTarget, new System.Drawing.Size(69, 24));
            SetControlTabIndex(tooltipTarget, 127);
            SetControlText(tooltipTarget, Resources3.StringTable.GetString(7784));
            SetButtonUseVisualStyleBackColor(tooltipTarget, false);
            AddControlClickHandler(tooltipTarget, new System.EventHandler(SendChatMessage));
            // 
            // chatBox
            // 
            SetControlAllowDrop(chatBox, true);
            SetControlAnchor(chatBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetControlBackColor(chatBox, GetWhiteColor());
            SetTextBoxBorderStyle(chatBox, System.Windows.Forms.BorderStyle.None);
            SetChatBoxContextMenuMode(chatBox, ZenroNex.Controls.ChatBoxContextMenuMode.ForOutput);
            SetControlLocation(chatBox, new System.Drawing.Point(1, 58));
            SetControlName(chatBox, Resources3.StringTable.GetString(7344));
            SetChatBoxPopoutImageWhenDoubleClick(chatBox, true);
            SetTextBoxReadOnly(chatBox, true);
            SetControlSize(chatBox, new System.Drawing.Size(462, 351));
            SetControlTabIndex(chatBox, 139);
            SetControlText(chatBox, "");
            // 
            // activeChatTarget
            // 
            SetControlAllowDrop(activeChatTarget, true);
            SetControlAnchor(activeChatTarget, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetTextBoxBorderStyle(activeChatTarget, System.Windows.Forms.BorderStyle.None);
            SetChatBoxContextMenuMode(activeChatTarget, ZenroNex.Controls.ChatBoxContextMenuMode.ForInput);
            SetControlLocation(activeChatTarget, new System.Drawing.Point(1, 438));
            SetControlName(activeChatTarget, Resources3.StringTable.GetString(7318));
            SetChatBoxPopoutImageWhenDoubleClick(activeChatTarget, false);
            SetControlSize(activeChatTarget, new System.Drawing.Size(462, 89));
            SetControlTabIndex(activeChatTarget, 140);
            SetControlText(activeChatTarget, "");
            // 
            // busyIndicator
            // 
            SetControlAnchor(busyIndicator, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetControlBackColor(busyIndicator, GetTransparentColor());
            SetGifBoxBorderColor(busyIndicator, GetTransparentColor());
            SetControlCursor(busyIndicator, GetArrowCursor());
            SetGifBoxImage(busyIndicator, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(7800)));
            SetControlLocation(busyIndicator, new System.Drawing.Point(263, 531));
            SetControlName(busyIndicator, Resources3.StringTable.GetString(7838));
            SetControlSize(busyIndicator, new System.Drawing.Size(30, 29));
            SetControlTabIndex(busyIndicator, 141);
            SetControlText(busyIndicator, Resources3.StringTable.GetString(7864));
            SetControlVisible(busyIndicator, false);
            // 
            // form
            // 
            SetFormAcceptButton(this, tooltipTarget);
            SetContainerAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetContainerAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetSkinMainBack(this, (System.Drawing.Image)GetResourceObject(resources, Resources3.StringTable.GetString(7398)));
            SetSkinMainBorderPalace(this, GetSkinImage02());
            SetFormCancelButton(this, cancelButton);
            SetSkinMainCanResize(this, true);
            SetFormClientSize(this, new System.Drawing.Size(670, 565));
            SetSkinMainCloseDownBack(this, GetSkinImage03());
            SetSkinMainCloseMouseBack(this, GetSkinImage04());
            SetSkinMainCloseNormlBack(this, GetSkinImage05());
            AddChildControl(GetControlControls(this), busyIndicator);
            AddChildControl(GetControlControls(this), activeChatTarget);
            AddChildControl(GetControlControls(this), chatBox);
            AddChildControl(GetControlControls(this), groupUserList);
            AddChildControl(GetControlControls(this), actionLinkLabel);
            AddChildControl(GetControlControls(this), tooltipTarget);
            AddChildControl(GetControlControls(this), cancelButton);
            AddChildControl(GetControlControls(this), avatarPanel);
            AddChildControl(GetControlControls(this), linkLabel);
            AddChildControl(GetControlControls(this), anchorControl);
            AddChildControl(GetControlControls(this), infoLabel);
            SetSkinMainEffectCaption(this, CCWin.TitleType.None);
            SetSkinMainEffectWidth(this, 4);
            SetFormIcon(this, (System.Drawing.Icon)GetResourceObject(resources, Resources3.StringTable.GetString(1284)));
            SetSkinMainMaxDownBack(this, GetSkinImage06());
            SetFormMaximizeBox(this, true);
            SetSkinMainMaxMouseBack(this, GetSkinImage07());
            SetSkinMainMaxNormlBack(this, GetSkinImage08());
            SetSkinMainMiniDownBack(this, GetSkinImage09());
            SetFormMinimizeBox(this, true);
            SetSkinMainMiniMouseBack(this, GetSkinImage10());
            SetControlMinimumSize(this, new System.Drawing.Size(630, 490));
            SetSkinMainMiniNormlBack(this, GetSkinImage11());
            SetControlName2(this, Resources3.StringTable.GetString(7882));
            SetSkinMainRestoreDownBack(this, GetSkinImage12());
            SetSkinMainRestoreMouseBack(this, GetSkinImage13());
            SetSkinMainRestoreNormlBack(this, GetSkinImage14());
            SetSkinMainShadow(this, false);
            SetSkinMainShowBorder(this, false);
            SetSkinMainShowDrawIcon(this, false);
            SetSkinMainSpecial(this, false);
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(OnFormClosing));
            AddControlPaintHandler(this, new System.Windows.Forms.PaintEventHandler(OnPaintOverlay));
            ResumeControlLayout(avatarPanel, false);
            ResumeControlLayout(anchorControl, false);
            PerformControlLayout(anchorControl);
            ResumeControlLayoutSecond(this, false);
            PerformControlLayoutSecond(this);
        }
    }
}
