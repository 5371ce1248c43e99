using System;
using System.Windows.Forms;
using System.Drawing;

using ESBasic;
using ESBasic.Loggers;

using Channel.Session;
using PaintFramework.Application;
using PaintFramework.Views;
using PaintWorkSync;
using SOLTADEX.Paint.Messages.Passive;




namespace SOLTADEX.Passive.WhiteBoard
{
	public partial class WhiteBoardConnector
	{

        /// <summary>
        /// 发起对目标设备的连接。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BeginConnectCore()
        {
            
            // This runs on a worker thread. UI changes go through SetCursor and ShowPage, which
            // marshal to the UI thread.
            try
            {
                this.SetCursor(Cursors.WaitCursor);
				string topic = this.GetTopic(this.ownerId);
				// The handler is registered under the owner's topic before WaitForWork, and
				// Disconnect removes it under the same topic.
				WorkSyncHandler handler = new WorkSyncHandler(this.channelSession.GetBroadcastTypes());
				this.channelSession.GetBroadcastDispatcher().AddHandler(topic, handler);
				// The send parameters and load timeout are copied in here. After this, changes
				// reach the outter only through the WhitBoardDataSendingParas setter.
				this.outter = new WBOutter(this.channelSession.GetBroadcastTypes(), this.channelSession.GetConnection().GetMessageSender(), this.channelSession.GetBroadcaster(), topic, this.viewEditor.WorkSpaceDevice, handler);
                this.outter.WhitBoardDataSendingParas = this.sendingParas;
                this.outter.Timeout4LoadContent = this.timeout4LoadContent;
                this.channelSession.GetBroadcaster().JoinGroup(topic);
				// Blocks this worker until the content is loaded. A null work is turned into an
				// exception, so the catch block reports ExceptionOccured.
				this.work = this.outter.WaitForWork();
                if (this.work == null)
                {
                    throw new Exception(",,,,,,,,");
                }
                handler.BindWork(this.work, this.viewEditor.WorkSpaceDevice);
                // For example, the default 800x600 page gives a Boundary of (0,0,800,600).
                this.work.Boundary = new System.Drawing.Rectangle(0, 0, this.pageSize.Width, this.pageSize.Height);
                this.work.ViewIDCreator = new NameGeneration.RandomNameCreator(this.channelSession.GetUserId());
                this.work.SubscribeViewEventInPage();
                this.work.SubscribePageEvent();
				this.outter.AttachWork(this.work);
                this.work.ViewChangedPassive += new CbGeneric<int>(this.OnViewChangedPassive);
                // Only page 0 is shown, and it takes the current BackImageOfPage.
                PaintFramework.Views.Page page = this.work.GetPage(0);
                page.BackImage = this.backImageOfPage;
                this.ShowPage(page, true);
                // Set before ConnectEnded fires, so handlers already see Connected as true.
                this.connectorState = ConnectionState.Connected;
				this.channelSession.AddDeviceId(this.MultimediaDeviceType, this.ownerId);
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded.Invoke(ConnectResult.Succeed);
                }
                // A Disconnect made during loading only set this flag. It is carried out here,
                // after Succeed, so the caller sees Succeed followed by Disconnected.
                if (this.disconnectRequested == true)//BeginConnect的过程中调用了Disconnect。             
                {
                    this.Disconnect();
                }
            }
            catch (System.Exception ex)
            {
				// The failure is logged only on a secure channel. Returning to Disconnected lets a
				// later BeginConnect try again.
				if (this.channelSession.IsSecureChannel())
				{
					this.channelSession.GetLogger().Log(ex, "Connecting fail." + this.ownerId + "\t" + this.MultimediaDeviceType.ToString(), ErrorLevel.Standard);
				}
                this.connectorState = ConnectionState.Disconnected;
                if (this.ConnectEnded != null)
                {
                    this.ConnectEnded.Invoke(ConnectResult.ExceptionOccured);
                }
            }
            finally
            {
                // Runs on both paths: the default cursor when connected, and No otherwise.
                this.SetCursor(this.Connected ? Cursors.Default : Cursors.No);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetTopic(string userID)
        {
            // For example, owner "u1" gives "WB_USER_TOPIC_u1". Disconnect rebuilds the same
            // string to remove the handler.
            string topic = System.String.Concat("WB_USER_TOPIC_", userID);
            return topic;
        }

        /// <summary>
        /// 跨线程设置
        /// </summary>
        /// <param name="cursor"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCursor(Cursor cursor)
        {
            // May be called from the worker thread. BeginInvoke posts the call without waiting.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new CbGeneric<Cursor>(this.SetCursor), new object[] { cursor });
                return;
            }
            this.Cursor = cursor;
        }


        /// <summary>
        /// 被动设置ViewType时调用该函数。
        /// </summary>
        /// <param name="viewType"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnViewChangedPassive(int viewType)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke blocks the calling thread until the refresh is done.
                this.Invoke(new CbGeneric<int>(this.OnViewChangedPassive), new object[] { viewType });
                return;
            }
            this.viewEditor.Refresh();
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowPage(PaintFramework.Views.Page page, bool enabled)
        {
            if (this.InvokeRequired)
            {
                // Posted without waiting, so the page can appear after the state is already
                // Connected.
                this.BeginInvoke(new CbGeneric<Page, bool>(this.ShowPage), new object[] { page, enabled });
                return;
            }
            if (enabled)
            {
                // With enabled false, the editor keeps its last page but is disabled.
                this.viewEditor.SetPage(page);
            }
            this.viewEditor.Enabled = enabled;
            this.Refresh();
        }

                    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChannelSessionLost(ChannelSession session)
        {
            //连接断开了。
            this.Disconnect();
        }

        /// <summary>
        /// 主动断开连接。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Disconnect()
        {
            // While Connecting, the request is only recorded, and BeginConnectCore acts on it
            // after success. If loading fails, the flag stays set until the next BeginConnect
            // clears it.
            if (this.connectorState == ConnectionState.Connecting)
            {
                this.disconnectRequested = true;
                return;
            }
            // Repeated calls or calls before connecting do nothing, so the Disposed handler can
            // call this unconditionally.
            if (this.connectorState != ConnectionState.Connected)
            {
                return;
            }
            this.connectorState = ConnectionState.Disconnected;
			this.channelSession.RemoveDeviceId(this.MultimediaDeviceType, this.ownerId);            
            this.ShowPage(null, false);
            string topic = this.GetTopic(this.ownerId);
			this.channelSession.GetBroadcastDispatcher().RemoveHandler(topic);
            this.work = null;
            if (this.Disconnected == null)
            {
                return;
            }
            // Always reports GuestActiveDisconnect, whether the call came from the user, from
            // disposal or from a session event.
            this.Disconnected(ConnectorDisconnectedType.GuestActiveDisconnect);
        }
	}
}
