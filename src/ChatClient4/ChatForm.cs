using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ESBasic.ObjectManagement.Forms;
using ESPlus.FileTransceiver;
using ZenroNex.Controls;
using ZenroNex.Records;
using Resources3;
using RoomCommands;
namespace ChatClient4
{
    internal partial class ChatForm : WeldaVodForm<string>
    {
        /// <summary>
        /// Every case fills the same template with the peer and a reason text; only the reason
        /// differs, and for three cases it also depends on accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private
         void OnFileTransferDisrupted(
        string peerId,
        bool accept,
        FileTransDisrupttedType ftdType){
            var info = "";
            switch(ftdType){
                case FileTransDisrupttedType.RejectAccepting:
                    if(!accept){
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1840));
                    }
                    else{
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1818));
                    }
                    break;
                case FileTransDisrupttedType.DestCancel:
                    if(!accept){
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1922));
                    }
                    else{
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1900));
                    }
                    break;
                case FileTransDisrupttedType.DestOffline:
                    info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1944));
                    break;
                case FileTransDisrupttedType.ReliableP2PChannelClosed:
                    info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(2018));
                    break;
                case FileTransDisrupttedType.DestInnerError:
                    info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1974));
                    break;
                case FileTransDisrupttedType.SelfOffline:
                    info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1958));
                    break;
                case FileTransDisrupttedType.ActiveCancel:
                    if(!accept){
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1880));
                    }
                    else{
                        info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1860));
                    }
                    break;
                case FileTransDisrupttedType.InnerError:
                    info = string.Format(StringTable.GetString(1788),peerId,StringTable.GetString(1996));
                    break;
            }
            ShowMessage(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void ShowFormattedMessage(
        string peerId,
        bool accept){
            var info = string.Format(StringTable.GetString(2054),peerId);
            ShowMessage(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void BuildDisplayText(
        string peerId,
        bool peerIsMe,
        string peerText,
        bool addName){
            var info = "";
            if(ParseOfflineUserId(peerText) != null){
                info = StringTable.GetString(1714);
            }
            else{
                info = "";
            }
            // The separator is added only when the offline prefix is present, so addName alone
            // adds nothing.
            if(addName && !string.IsNullOrEmpty(info)){
                info = info+StringTable.GetString(2088);
            }

            ShowMessage(info+string.Format(StringTable.GetString(2094),peerId,peerIsMe ? StringTable.GetString(2130) : StringTable.GetString(2122)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void AppendChatMessage(
        string peerId,
        DateTime? sendTime,
        ZenroNex.Controls.ChatBoxContent contentBox,
        Color clr,
        bool peerIsMe){
            // showTime always equals sendTime.HasValue here, so the stored-time header branch in
            // the core method is never taken from this call.
            AppendChatMessageCore(peerId,sendTime,contentBox,clr,peerIsMe,sendTime.HasValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void AppendChatMessageCore(
        string peerId,
        DateTime? sendTime,
        ZenroNex.Controls.ChatBoxContent contentBox,
        Color clr,
        bool peerIsMe,
        bool showTime){
            var box = (ChatBox)this.chatBox;
            // With peerIsMe true no name or time header is written, so the content joins the
            // previous message's block.
            if(!peerIsMe){
                var time = DateTime.Now.ToLongTimeString();
                if(!showTime && sendTime.HasValue){
                    time = sendTime.Value.ToString();
                }
                box.AppendRichText(string.Format(StringTable.GetString(2138),peerId,time),new Font((Font)this.chatFont,FontStyle.Regular),clr);
                // The send time line appears only when a time was given and showTime is true;
                // otherwise only the fixed separator follows the header.
                if(sendTime.HasValue && showTime!=false){
                    box.AppendText(string.Format(StringTable.GetString(2160),sendTime.Value.ToString()));
                }
                else{
                    box.AppendText(StringTable.GetString(2194));
                }
            }
            else{
                box.AppendText(StringTable.GetString(2206));
            }
            box.AppendChatBoxContent(contentBox);
            box.AppendText(StringTable.GetString(2218));
            box.Select(box.Text.Length,0);
            box.ScrollToCaret();

            // The keyword scan runs after the message is appended, so any warning appears below
            // it.
            if(contentBox!=null)
            {
                try{
                    if(RoomCommandHandler.GetInstance().SensitiveKeys != null)
                    {
                        foreach(VeldeLia.TextSensitiveKey key in RoomCommandHandler.GetInstance().SensitiveKeys)
                        {
                            if(!string.IsNullOrEmpty(key.Key))
                            {
                                // Only the first matching key warns; later keys are not checked.
                                // Plain keys use a case-sensitive Contains.
                                if(key.IsRegex)
                                {
                                    // The pattern is built again for each key on each message. Any
                                    // exception here, such as from a pattern Regex cannot parse,
                                    // goes to the empty catch and ends the scan without a warning.
                                    var regex = new Regex(key.Key);
                                    var ma = regex.Match(contentBox.Text);
                                    if(!ma.Success)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        AppendColoredLine(key.TipTitle,Color.Red,key.Tips);
                                        box.AppendText(StringTable.GetString(2218));
                                        break;
                                    }
                                }
                                else
                                {
                                    if(contentBox.Text.Contains(key.Key))
                                    {
                                        AppendColoredLine(key.TipTitle,Color.Red,key.Tips);
                                        box.AppendText(StringTable.GetString(2218));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void AppendColoredLine(
        string title,
        Color titleColor,
        string content) {
            var now = DateTime.Now;
            var box = (ChatBox)this.chatBox;
            box.AppendRichText(string.Format(StringTable.GetString(2138),title,now.ToLongTimeString()),new Font((Font)this.chatFont,FontStyle.Regular),titleColor);
            box.AppendText(StringTable.GetString(2194));
            box.AppendText(content);
            box.Select(box.Text.Length,0);
            box.ScrollToCaret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public
         void ShowMessage(string content){
            this.AppendColoredLine(StringTable.GetString(2224),Color.Gray,content);
            ((ChatBox)this.chatBox).AppendText(StringTable.GetString(2218));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void DrainPendingItems(){
            RemoveTabPageAt(GetTabPages(this.accountState),FindFileIndex((string)this.clipboardMonitor));
            SetSelectedTabIndex(this.accountState,GetTabPageCount(GetTabPages(this.accountState))-1);
            LayoutControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private
         void OnSendClicked(object sender,EventArgs e){
            try{
                // When not connected, a tooltip shows for 3000 ms and the typed content stays in
                // the box.
                if(!IsRapidConnected(this.fileController))
                {
                    ShowToolTip(this.balloonOwner,StringTable.GetString(2232),this.anchorControl,new System.Drawing.Point(GetControlWidth2(this.anchorControl)/2,-GetControlHeight(this.anchorControl)),3000);
                    return;
                }
                var contentBox = (ChatBoxContent)GetChatContent(this.avatarPictureBox);
                if(IsChatContentEmpty(contentBox)){
                    ShowDropDownAt(this.menuHost,this.anchorControl,new System.Drawing.Point(0,0));
                    return;
                }
                // The task id is set before serializing, so it travels in the sent bytes and in
                // the saved record.
                if(GetCurrentTask()!=null){
                    SetChatTaskId(contentBox,GetTaskId(GetCurrentTask()));
                }
                var dt = ((ESPlus.Serialization.ICompactSerializer)GetCompactSerializerDefault()).Serialize<ChatBoxContent>(contentBox);
                SendCustomizeData(GetCustomizeOutter(this.fileController),GetTbUserId(this.currentUser),0,dt);
                var isUrgent = false;
                // Own messages within 30 seconds of the last one are grouped: for example, sent at
                // 10:00:00 then 10:00:25, the 25 s gap is at most 30, and the value is passed as
                // peerIsMe so no new header is written.
                if(this.lastWords!=null && IsLastWordsFromMe(this.lastWords)){
                    var span = DateTime.Now - GetLastWordsSpeakTime(this.lastWords);
                    isUrgent = span.TotalSeconds <= 30;
                }
                AppendChatMessage((string)GetTbUserShowName(this.contactInfo),null,contentBox,Color.SeaGreen,isUrgent);
                var record = new ChatMessageRecord((string)GetTbUserId(this.contactInfo),(string)GetTbUserId(this.currentUser),dt,false);
                SaveChatMessageRecord(GetPrimaryAppService(),record);
                // The input is cleared only after sending and saving succeed; after an exception
                // the text stays in the box.
                SetControlText(this.avatarPictureBox,string.Empty);
                FocusControl2(this.avatarPictureBox);
                // lastWords is updated only when a callback is set, so without one the 30-second
                // grouping never applies.
                if(this.lastWordsCallback!=null){
                    this.lastWords = new VeldeLia.LastWordsRecord((string)GetTbUserRecordId(this.contactInfo),(string)GetTbUserShowName(this.contactInfo),true,contentBox);
                    this.lastWordsCallback(false,(string)GetTbUserId(this.currentUser),(VeldeLia.LastWordsRecord)this.lastWords);
                }
                // The type 27 message linking the chat to the task goes out once; the flag then
                // blocks it on later sends.
                if(!this.isClosed && GetCurrentTask()!=null){
                    SendCustomizeData(GetCustomizeOutter(this.fileController),GetTbUserId(this.currentUser),27,ConvertLongToBytes(GetTaskId(GetCurrentTask())));
                    this.isClosed = true;
                }
            }
            catch(Exception ex){
                // A failure after the data was sent can leave the message delivered but not saved
                // to history.
                ShowMessage(StringTable.GetString(2246)+ex.Message);
            }
        }
    }
}
