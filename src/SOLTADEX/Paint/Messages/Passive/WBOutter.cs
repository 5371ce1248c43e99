using System;
using System.Collections.Generic;
using PaintFramework.Application;
using System.Drawing;
using PaintFramework.Views;
using System.Threading;
using ESBasic;
using ESBasic.Emit.DynamicBridge;
using SOLTADEX.Communication.Basic;
using MessageSender;
using Broadcasting;
using Serialization;
using PaintWorkSync;

namespace SOLTADEX.Paint.Messages.Passive
{
    /// <summary>
    /// Turns local whiteboard events into group broadcasts and requests the current work from the
    /// other side with a time limit. Every message is sent for groupID and relayed by the server.
    /// </summary>
    public class WBOutter
    {
        private string groupID;
        private WBBroadcastTypes types;
        private IMessageSender outter;
        private IGroupChat gOutter;
        private IEventBridge bridge;
        private IEventBridge workBridge;
        private WhitBoardDataSendingParas dataSendingParas = new WhitBoardDataSendingParas(2048, 0); //默认不超过2kb发送数据；
        public WhitBoardDataSendingParas WhitBoardDataSendingParas
        {
            get
            {
                return this.dataSendingParas;
            }
            set
            {
                // Assigning null restores the defaults of 2048-byte fragments and no delay between
                // fragments, so FragmentSize and SendingSpanInMSecs are always readable.
                this.dataSendingParas = value == null ? new WhitBoardDataSendingParas(2048, 0) : value;
            }
        }

        private int timeOut4LoadContent = 120; //默认2分钟；
        public int Timeout4LoadContent
        {
            get
            {
                return this.timeOut4LoadContent;
            }
            set
            {
                this.timeOut4LoadContent = value;
            }
        }

        private ManualResetEvent requestResetEvent;
        private ResponseWorkContract response;

        internal WBOutter(WBBroadcastTypes types, IMessageSender outter, IGroupChat gOutter, string _groupID, WorkSpaceDevice workSpaceDevice, WorkSyncHandler handler)
        {
            this.groupID = _groupID;
            this.gOutter = gOutter;
            this.requestResetEvent = new ManualResetEvent(false);
            this.timeOut4LoadContent = 120; //默认2分钟；

            this.dataSendingParas = new WhitBoardDataSendingParas(2048, 0); //默认不超过2kb发送数据；
            // The reply handler is registered in the constructor, before WaitForWork can send any
            // request, so no reply arrives with nothing to receive it.
            handler.AddWorkResponseHandler(new CbGeneric<ResponseWorkContract>(this.ResponseWorkReceived));
            // Routes the device's events into this object through the ESBasic dynamic event
            // bridge. Initialize is called right after creation so forwarding is active before the
            // constructor returns.
            this.bridge = DynamicEventBridgeFactory.CreateEventBridge<WorkSpaceDevice, WBOutter>(workSpaceDevice, this, "Handle");
            this.bridge.Initialize();

            this.types = types;
            this.outter = outter;
        }

        private void ResponseWorkReceived(ResponseWorkContract obj)
        {
            // The response is stored before Set so that the waiting thread finds it already
            // assigned when it wakes.
            this.response = obj;
            this.requestResetEvent.Set();
        }

        internal void AttachWork(IWork work)
        {
            // Binds the events of the given work in the same way. Each call replaces the stored
            // workBridge with a new one.
            this.workBridge = DynamicEventBridgeFactory.CreateEventBridge<IWork, WBOutter>(work, this, "Handle");
            this.workBridge.Initialize();
        }


        /// <summary>
        /// 加载内容；
        /// </summary>
        /// <returns></returns>
        internal Work WaitForWork()
        {
            // One ManualResetEvent and one response field serve every request, so the lock lets
            // only one request wait at a time. Otherwise two callers could wake on the same reply.
            lock (this)
            {
                this.requestResetEvent.Reset();
                this.outter.Send(this.types.GetWork, MessageSerializer.Serialize<RequestWorkContract>(new RequestWorkContract(this.groupID)));
                // timeOut4LoadContent is in seconds, so the default of 120 waits 120000 ms. On
                // timeout the exception is thrown and the event is not reset.
                if (!this.requestResetEvent.WaitOne(this.timeOut4LoadContent * 1000))
                {
                    throw new TimeoutException("Send command:GetWork; No response 2 minutes.");
                }
                // A manual-reset event stays signalled until it is reset. Resetting it here makes
                // the next request wait for its own reply instead of returning at once.
                this.requestResetEvent.Reset();


                // Returns the Work of the response that signalled this wait.
                return this.response.Work;
            }
        }
        public void OnLaserPointerVisibleChanged(bool visible)
        {
            byte[] con = null;
            // Only hiding is broadcast, as a position of null. Showing sends nothing here; the
            // next position change carries the pointer.
            if (!visible)
            {
                PositionChangedContract cont = new PositionChangedContract(null);
                con = MessageSerializer.Serialize<PositionChangedContract>(cont);
                this.gOutter.Broadcast(this.groupID, this.types.LaserPointerPositionChanged, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
            }
        }

        public void OnLaserPointerPositionChanged(Point pos)
        {
            PositionChangedContract cont = new PositionChangedContract(pos);
            byte[] con = MessageSerializer.Serialize<PositionChangedContract>(cont);
            this.gOutter.Broadcast(this.groupID, this.types.LaserPointerPositionChanged, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnWorkSpaceScrollPositionChanged(Point pos)
        {
            PositionChangedContract cont = new PositionChangedContract(pos);
            byte[] con = MessageSerializer.Serialize<PositionChangedContract>(cont);
            this.gOutter.Broadcast(this.groupID, this.types.ScrollPositionChanged, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);

        }

        public void OnViewChanged(int pageID)
        {
        }

        public void OnViewChangedPassive(int pageID)
        {

        }

        public void OnViewAdded(int pageID, IView view)
        {
            byte[] con = MessageSerializer.Serialize<AddViewContract>(new AddViewContract(pageID, view));
            // Payloads larger than one fragment are broadcast on the caller's thread too, so the
            // add has gone out before any later move, change or removal of the view. With the
            // default 2048-byte fragments, a 5000-byte shape goes out as three fragments.
            if (con.Length > this.dataSendingParas.FragmentSize)
            {
                this.BroadcastAddView(con);
            }
            else
            {
                // This uses the same fragmenting call as the background path, so receivers handle
                // AddView the same way whatever its size.
                this.gOutter.BroadcastDataToGroup(this.groupID, this.types.AddView, con, this.dataSendingParas.FragmentSize, this.dataSendingParas.SendingSpanInMSecs, BroadcastMode.ByServer);
            }

        }

        private void BroadcastAddView(byte[] con)
        {
            this.gOutter.BroadcastDataToGroup(this.groupID, this.types.AddView, con, this.dataSendingParas.FragmentSize, this.dataSendingParas.SendingSpanInMSecs, BroadcastMode.ByServer);
        }

        public void OnViewRemoved(int pageID, string viewID)
        {
            byte[] con = MessageSerializer.Serialize<RemoveViewContract>(new RemoveViewContract(pageID, viewID));
            this.gOutter.Broadcast(this.groupID, this.types.RemoveView, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnViewsMoved(int pageID, List<string> views, int deltX, int deltY)
        {

            byte[] con = MessageSerializer.Serialize<MoveViewsContract>(new MoveViewsContract(pageID, views, deltX, deltY));
            this.gOutter.Broadcast(this.groupID, this.types.MoveViews, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnViewResized(int pageID, IResizeAction action, Point endPt)
        {
            byte[] con = MessageSerializer.Serialize<ResizeViewContract>(new ResizeViewContract(pageID, action, endPt));
            this.gOutter.Broadcast(this.groupID, this.types.ResizeView, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnViewTopMost(int pageID, string viewID)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLevelContract>(new ChangeLevelContract(pageID, viewID));
            this.gOutter.Broadcast(this.groupID, this.types.TopMost, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnViewBotMost(int pageID, string viewID)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLevelContract>(new ChangeLevelContract(pageID, viewID));
            this.gOutter.Broadcast(this.groupID, this.types.BottomMost, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnViewTopStep(int pageID, string viewID)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLevelContract>(new ChangeLevelContract(pageID, viewID));
            this.gOutter.Broadcast(this.groupID, this.types.TopMove, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnViewBotStep(int pageID, string viewID)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLevelContract>(new ChangeLevelContract(pageID, viewID));
            this.gOutter.Broadcast(this.groupID, this.types.BottomMove, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnLineWidthChanged(int pageID, string viewID, float lineWidth)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLineWidthContract>(new ChangeLineWidthContract(pageID, viewID, lineWidth));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeLineWidth, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnLineDashChanged(int pageID, string viewID, bool isDash)
        {
            byte[] con = MessageSerializer.Serialize<ChangeLineDashContract>(new ChangeLineDashContract(pageID, viewID, isDash));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeLineDash, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnLineColorChanged(int pageID, string viewID, Color color)
        {
            byte[] con = MessageSerializer.Serialize<ChangeColorContract>(new ChangeColorContract(pageID, viewID, color));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeLineColor, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnFilledColorChanged(int pageID, string viewID, Color color)
        {
            byte[] con = MessageSerializer.Serialize<ChangeColorContract>(new ChangeColorContract(pageID, viewID, color));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeFilledColor, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnTextFontChanged(int pageID, string viewID, TextFont t2)
        {
            byte[] con = MessageSerializer.Serialize<ChangeFontContract>(new ChangeFontContract(pageID, viewID, t2));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeTextFont, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }
        public void OnContentChanged(int pageID, string viewID, string content)
        {
            byte[] con = MessageSerializer.Serialize<ChangeContentContract>(new ChangeContentContract(pageID, viewID, content));
            this.gOutter.Broadcast(this.groupID, this.types.ChangeContent, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnPageRemoved(int pageIndex)
        {
            byte[] con = MessageSerializer.Serialize<RemovePageContract>(new RemovePageContract(pageIndex));
            this.gOutter.Broadcast(this.groupID, this.types.RemovePage, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnPageAdded(Page page)
        {
            // The contract is built from the result of CopyAndClearEventHandler, not from the page
            // passed in.
            byte[] con = MessageSerializer.Serialize<AddPageContract>(new AddPageContract(page.CopyAndClearEventHandler()));
            this.gOutter.Broadcast(this.groupID, this.types.AddPage, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnWorkCleared()
        {
            // ClearWork carries no body, because the message type alone says what to do.
            this.gOutter.Broadcast(this.groupID, this.types.ClearWork, null, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnPageCleared(int pageID)
        {
            byte[] con = MessageSerializer.Serialize<ClearPageContract>(new ClearPageContract(pageID));
            this.gOutter.Broadcast(this.groupID, this.types.ClearPage, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
        }

        public void OnCurrentPageIndexChanged(int index, bool sendToNetwork)
        {
            byte[] con = null;
            // When sendToNetwork is false, the page change stays local and nothing is broadcast.
            if (sendToNetwork)
            {
                CurrentPageIndexChangedContract cont = new CurrentPageIndexChangedContract(index);
                con = MessageSerializer.Serialize<CurrentPageIndexChangedContract>(cont);
                this.gOutter.Broadcast(this.groupID, this.types.CurrentPageIndexChanged, con, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.ByServer);
            }
        }

    }//end class WBOutter
}
