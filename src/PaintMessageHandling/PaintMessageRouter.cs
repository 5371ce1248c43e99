using System;
using CTYNoQ3Deio7eapSpvL;
using Handlers3;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;
using SOLTADEX.Paint.Messages;
using PaintFramework.Application;
using PaintFramework.Views;
using GroupBroadcast;
using MldkdXAhfPTckly8A5a;
using InformationTransmit;
using Serialization;


namespace PaintMessageHandling
{
    class PaintMessageRouter : IRequestHandler, IInformationHandler
    {
        object broadcastTypes;
        object broadcastTarget;
        object groupBroadcast;
        object informationSender;

        public void Attach(WBBroadcastTypes types, BroadcastTarget target, IGroupBroadcast broadcast, IInformationSender sender)
        {
            broadcastTypes = types;
            broadcastTarget = target;
            groupBroadcast = broadcast;
            informationSender = sender;
            ((IGroupBroadcast) groupBroadcast).BroadcastReceived += new ESBasic.CbGeneric<string, string, int, byte[]>(OnBroadcastReceived);
        }

        private void OnBroadcastReceived(string sourceId, string groupId, int informationType, byte[] info)
        {
            try
            {
                if (!((BaseInformationTypes) broadcastTypes).Contains(informationType))
                {
                    return;
                }

                IWork iWork = (IWork) ((BroadcastTarget) broadcastTarget).GetWork(groupId);
                if (iWork == null)
                {
                    return;
                }

                var m = informationType;
                if (m == ((WBBroadcastTypes) broadcastTypes).AddView)
                {
                    var x = MessageSerializer.Deserialize<AddViewContract>(info, 0);
                    iWork.OnViewAdded(x.PageID, x.View);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).RemoveView)
                {
                    var x = MessageSerializer.Deserialize<RemoveViewContract>(info, 0);
                    iWork.OnViewRemoved(x.PageID, x.ViewID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).MoveViews)
                {
                    var x = MessageSerializer.Deserialize<MoveViewsContract>(info, 0);
                    iWork.OnViewsMoved(x.PageID, x.Views, x.DeltX, x.DeltY);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ResizeView)
                {
                    var x = MessageSerializer.Deserialize<ResizeViewContract>(info, 0);
                    iWork.OnViewResized(x.PageID, x.Action, x.EndPt);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).TopMost)
                {
                    var x = MessageSerializer.Deserialize<ChangeLevelContract>(info, 0);
                    iWork.OnViewTopMost(x.PageID, x.ViewID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).BottomMost)
                {
                    var x = MessageSerializer.Deserialize<ChangeLevelContract>(info, 0);
                    iWork.OnViewBotMost(x.PageID, x.ViewID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).TopMove)
                {
                    var x = MessageSerializer.Deserialize<ChangeLevelContract>(info, 0);
                    iWork.OnViewTopStep(x.PageID, x.ViewID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).BottomMove)
                {
                    var x = MessageSerializer.Deserialize<ChangeLevelContract>(info, 0);
                    iWork.OnViewBotStep(x.PageID, x.ViewID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeLineWidth)
                {
                    var x = MessageSerializer.Deserialize<ChangeLineWidthContract>(info, 0);
                    iWork.OnLineWidthChanged(x.PageID, x.ViewID, x.LineWidth);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeLineDash)
                {
                    var x = MessageSerializer.Deserialize<ChangeLineDashContract>(info, 0);
                    iWork.OnLineDashChanged(x.PageID, x.ViewID, x.IsDash);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeLineColor)
                {
                    var x = MessageSerializer.Deserialize<ChangeColorContract>(info, 0);
                    iWork.OnLineColorChanged(x.PageID, x.ViewID, x.Color);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeFilledColor)
                {
                    var x = MessageSerializer.Deserialize<ChangeColorContract>(info, 0);
                    iWork.OnFilledColorChanged(x.PageID, x.ViewID, x.Color);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeTextFont)
                {
                    var x = MessageSerializer.Deserialize<ChangeFontContract>(info, 0);
                    iWork.OnTextFontChanged(x.PageID, x.ViewID, x.Font);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ChangeContent)
                {
                    var x = MessageSerializer.Deserialize<ChangeContentContract>(info, 0);
                    iWork.OnContentChanged(x.PageID, x.ViewID, x.Content);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).RemovePage)
                {
                    var x = MessageSerializer.Deserialize<RemovePageContract>(info, 0);
                    iWork.OnPageRemoved(x.PageIndex); //注意，第几页。
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).AddPage)
                {
                    var x = MessageSerializer.Deserialize<AddPageContract>(info, 0);
                    iWork.OnPageAdded(x.Page);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ClearPage)
                {
                    var x = MessageSerializer.Deserialize<ClearPageContract>(info, 0);
                    iWork.OnPageCleared(x.PageID);
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).ClearWork)
                {
                    iWork.OnWorkCleared();
                }
                else if (m == ((WBBroadcastTypes) broadcastTypes).CurrentPageIndexChanged)
                {
                    var x = MessageSerializer.Deserialize<CurrentPageIndexChangedContract>(info, 0);
                    iWork.OnCurrentPageIndexChanged(x.PageIndex);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SendLargeResponse(string destinationId, byte[] data)
        {
            ((IInformationSender) informationSender).SendFragmented(destinationId, ((WBBroadcastTypes) broadcastTypes).GetWork, data, 2048);
        }

        public bool CanHandle(int informationType)
        {
            return ((BaseInformationTypes)broadcastTypes).Contains(informationType);
        }

        public void HandleInformation(string sourceId, int informationType, byte[] info)
        {
            if (informationType == ((WBBroadcastTypes) broadcastTypes).GetWork)
            {
                var x = MessageSerializer.Deserialize<RequestWorkContract>(info, 0);
                Work work = (Work) ((BroadcastTarget) broadcastTarget).GetWork(x.GroupID);

                byte[] k = MessageSerializer.Serialize<ResponseWorkContract>(new ResponseWorkContract(x.GroupID, work));
                if (k.Length > 2048)
                {
                    ESBasic.CbGeneric<string, byte[]> aCaller =
                        new ESBasic.CbGeneric<string, byte[]>(SendLargeResponse);
                    aCaller.BeginInvoke(sourceId,k,null,null);
                    return;
                }

                ((IInformationSender) informationSender).SendFragmented(sourceId, informationType, k, 2048);
            }
        }

        public byte[] HandleQuery(string sourceId, int informationType, byte[] info)
        {
            return null;
        }
    }
}
