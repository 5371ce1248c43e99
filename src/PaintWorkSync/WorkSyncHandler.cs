namespace PaintWorkSync
{
    using ESBasic;
    using SOLTADEX.Communication.Plus.Application;
    using SOLTADEX.Paint.Messages;
    using PaintFramework.Application;
    using PaintFramework.Views;
    using Serialization;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Routes incoming whiteboard messages to the bound work, or holds them in arrival order until
    /// a work response arrives. Afterwards it replays them onto the work that the response carries.
    /// </summary>
    internal class WorkSyncHandler
    {
        /// <summary>
        /// Pending messages, in arrival order. Only messages that arrive while no work is bound are
        /// added. The list is emptied only when a work response is handled.
        /// </summary>
        private List<Information> informations;
        /// <summary>
        /// Held as object and cast back to WBBroadcastTypes at each use. It must be non-null before
        /// the first message is processed, because every type lookup reads a property from it.
        /// </summary>
        private object broadcastTypes;
        /// <summary>
        /// Set only by BindWork. While this is null, drawing messages are buffered instead of
        /// applied.
        /// </summary>
        private object work;
        /// <summary>
        /// Read only by the laser pointer and scroll messages. It must be bound before either kind
        /// arrives, including when buffered messages are replayed.
        /// </summary>
        private object device;
        /// <summary>
        /// Raised after each work response has been handled. Listeners run after any pending
        /// messages have been applied.
        /// </summary>
        private CbGeneric<ResponseWorkContract> workResponded;

        /// <summary>
        /// Adds a listener without a lock. The read, combine and swap are retried until no other
        /// thread has changed the field in between, so concurrent adds and removes cannot lose each
        /// other's handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddWorkResponseHandler(CbGeneric<ResponseWorkContract> handler)
        {
            CbGeneric<ResponseWorkContract> previous;
            CbGeneric<ResponseWorkContract> source = this.workResponded;
            do
            {
                previous = source;
                CbGeneric<ResponseWorkContract> objB = (CbGeneric<ResponseWorkContract>)Delegate.Combine(previous, handler);
                // CompareExchange stores the combined delegate only if the field still holds the
                // instance it was built from. It returns the instance it found, and the loop
                // retries whenever that instance differs.
                source = Interlocked.CompareExchange<CbGeneric<ResponseWorkContract>>(ref this.workResponded, objB, previous);
            }
            while ((object)source != (object)previous);
        }

        /// <summary>
        /// Removes a listener with the same retry loop as AddWorkResponseHandler. Removing a
        /// handler that was never added leaves the list unchanged. Removing the last one leaves the
        /// field null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveWorkResponseHandler(CbGeneric<ResponseWorkContract> handler)
        {
            CbGeneric<ResponseWorkContract> previous;
            CbGeneric<ResponseWorkContract> source = this.workResponded;
            do
            {
                previous = source;
                CbGeneric<ResponseWorkContract> objB = (CbGeneric<ResponseWorkContract>)Delegate.Remove(previous, handler);
                source = Interlocked.CompareExchange<CbGeneric<ResponseWorkContract>>(ref this.workResponded, objB, previous);
            }
            while ((object)source != (object)previous);
        }

        /// <summary>
        /// The buffer starts empty, and no work or device is bound until BindWork is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkSyncHandler(WBBroadcastTypes broadcastTypes)
        {
            this.informations = new List<Information>();
            this.broadcastTypes = broadcastTypes;
        }

        /// <summary>
        /// From this point on, messages are applied straight to this work. Messages buffered
        /// earlier stay in the list until the next work response replays or clears them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindWork(IWork work, WorkSpaceDevice device)
        {
            this.work = work;
            this.device = device;
        }

        /// <summary>
        /// Entry point for every broadcast message. The work response type is tested first, so a
        /// response is never buffered and never handed to ApplyInformation as a drawing message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessInformation(string sourceId, int informationType, byte[] content)
        {
            if (informationType == GetWorkType(this.broadcastTypes))
            {
                // Every payload is deserialized from offset 0, so content must hold the contract
                // starting at its first byte.
                ResponseWorkContract contract = MessageSerializer.Deserialize<ResponseWorkContract>(content, 0);
                // Buffered messages are replayed only when the response actually carries a work.
                // In that case they target that work, not the field set by BindWork.
                if (GetResponseWork(contract) != null)
                {
                    // Iterates a snapshot array in arrival order. For example, add A, then move A,
                    // then recolor A are applied in that order, so the move finds the view the add
                    // created.
                    Information[] pending = (Information[])ToInformationArray(this.informations);
                    for (int i = 0; i < pending.Length; i++)
                    {
                        this.ApplyInformation((IWork)GetResponseWork(contract), (string)GetSourceId(pending[i]), GetInformationType(pending[i]), (byte[])GetContent(pending[i]));
                    }
                }
                // The buffer is cleared even when the response carried no work. Any pending
                // messages are then dropped without being applied.
                ClearInformations(this.informations);
                // Handling a response does not set the bound work. Only BindWork does that, so
                // later messages are still buffered until it is called.
                if (this.workResponded != null)
                {
                    this.workResponded.Invoke(contract);
                }
                return;
            }
            // Live messages go straight to the bound work once one exists.
            if (this.work != null)
            {
                this.ApplyInformation((IWork)this.work, sourceId, informationType, content);
                return;
            }
            // Nothing is bound yet, so the message is kept for replay when a work response
            // arrives.
            this.informations.Add(new Information(sourceId, null, informationType, content));
        }

        /// <summary>
        /// Maps one message type to its IWorkInputs callback. The target must implement
        /// IWorkInputs, since every branch casts it. A type that matches no branch is ignored, and
        /// its content is never deserialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyInformation(IWork target, string sourceId, int informationType, byte[] content)
        {
            // Each type id is read from broadcastTypes on every call. The first matching branch
            // wins, so two types that share an id would only ever reach the earlier branch.
            if (informationType == GetAddViewType(this.broadcastTypes))
            {
                AddViewContract contract = MessageSerializer.Deserialize<AddViewContract>(content, 0);
                NotifyViewAdded(target, GetAddViewPageId(contract), GetAddViewView(contract));
            }
            else if (informationType == GetRemoveViewType(this.broadcastTypes))
            {
                RemoveViewContract contract = MessageSerializer.Deserialize<RemoveViewContract>(content, 0);
                NotifyViewRemoved(target, GetRemoveViewPageId(contract), GetRemoveViewId(contract));
            }
            else if (informationType == GetMoveViewsType(this.broadcastTypes))
            {
                // The moved view list is read straight from the contract. The same deltas apply to
                // every view in it on the given page.
                MoveViewsContract contract = MessageSerializer.Deserialize<MoveViewsContract>(content, 0);
                target.OnViewsMoved(GetMoveViewsPageId(contract), contract.Views, GetMoveDeltaX(contract), GetMoveDeltaY(contract));
            }
            else if (informationType == GetResizeViewType(this.broadcastTypes))
            {
                ResizeViewContract contract = MessageSerializer.Deserialize<ResizeViewContract>(content, 0);
                NotifyViewResized(target, GetResizeViewPageId(contract), GetResizeAction(contract), GetResizeEndPoint(contract));
            }
            else if (informationType == GetTopMostType(this.broadcastTypes))
            {
                // All four restacking messages share ChangeLevelContract. They differ only in
                // their type id: top-most, bottom-most, one step up or one step down.
                ChangeLevelContract contract = MessageSerializer.Deserialize<ChangeLevelContract>(content, 0);
                NotifyViewTopMost(target, GetChangeLevelPageId(contract), GetChangeLevelViewId(contract));
            }
            else if (informationType == GetBottomMostType(this.broadcastTypes))
            {
                ChangeLevelContract contract = MessageSerializer.Deserialize<ChangeLevelContract>(content, 0);
                NotifyViewBottomMost(target, GetChangeLevelPageId(contract), GetChangeLevelViewId(contract));
            }
            else if (informationType == GetTopMoveType(this.broadcastTypes))
            {
                ChangeLevelContract contract = MessageSerializer.Deserialize<ChangeLevelContract>(content, 0);
                NotifyViewTopStep(target, GetChangeLevelPageId(contract), GetChangeLevelViewId(contract));
            }
            else if (informationType == GetBottomMoveType(this.broadcastTypes))
            {
                ChangeLevelContract contract = MessageSerializer.Deserialize<ChangeLevelContract>(content, 0);
                NotifyViewBottomStep(target, GetChangeLevelPageId(contract), GetChangeLevelViewId(contract));
            }
            else if (informationType == GetChangeLineWidthType(this.broadcastTypes))
            {
                ChangeLineWidthContract contract = MessageSerializer.Deserialize<ChangeLineWidthContract>(content, 0);
                NotifyLineWidthChanged(target, GetChangeLineWidthPageId(contract), GetChangeLineWidthViewId(contract), GetLineWidth(contract));
            }
            else if (informationType == GetChangeLineDashType(this.broadcastTypes))
            {
                ChangeLineDashContract contract = MessageSerializer.Deserialize<ChangeLineDashContract>(content, 0);
                NotifyLineDashChanged(target, GetChangeLineDashPageId(contract), GetChangeLineDashViewId(contract), GetLineDash(contract));
            }
            else if (informationType == GetChangeLineColorType(this.broadcastTypes))
            {
                // Line color and fill color share ChangeColorContract. Only the type id decides
                // which callback receives the color.
                ChangeColorContract contract = MessageSerializer.Deserialize<ChangeColorContract>(content, 0);
                NotifyLineColorChanged(target, GetChangeColorPageId(contract), GetChangeColorViewId(contract), GetColor(contract));
            }
            else if (informationType == GetChangeFilledColorType(this.broadcastTypes))
            {
                ChangeColorContract contract = MessageSerializer.Deserialize<ChangeColorContract>(content, 0);
                NotifyFilledColorChanged(target, GetChangeColorPageId(contract), GetChangeColorViewId(contract), GetColor(contract));
            }
            else if (informationType == GetChangeTextFontType(this.broadcastTypes))
            {
                ChangeFontContract contract = MessageSerializer.Deserialize<ChangeFontContract>(content, 0);
                NotifyTextFontChanged(target, GetChangeFontPageId(contract), GetChangeFontViewId(contract), GetFont(contract));
            }
            else if (informationType == GetChangeContentType(this.broadcastTypes))
            {
                ChangeContentContract contract = MessageSerializer.Deserialize<ChangeContentContract>(content, 0);
                NotifyContentChanged(target, GetChangeContentPageId(contract), GetChangeContentViewId(contract), GetChangeContent(contract));
            }
            else if (informationType == GetRemovePageType(this.broadcastTypes))
            {
                // Page removal is addressed by index, while page clearing and view changes are
                // addressed by page ID.
                RemovePageContract contract = MessageSerializer.Deserialize<RemovePageContract>(content, 0);
                NotifyPageRemoved(target, GetRemovePageIndex(contract));
            }
            else if (informationType == GetAddPageType(this.broadcastTypes))
            {
                AddPageContract contract = MessageSerializer.Deserialize<AddPageContract>(content, 0);
                NotifyPageAdded(target, GetAddPage(contract));
            }
            else if (informationType == GetClearPageType(this.broadcastTypes))
            {
                ClearPageContract contract = MessageSerializer.Deserialize<ClearPageContract>(content, 0);
                NotifyPageCleared(target, GetClearPageId(contract));
            }
            else if (informationType == GetClearWorkType(this.broadcastTypes))
            {
                // A clear-work message carries no payload, so its content is never deserialized.
                NotifyWorkCleared(target);
            }
            else if (informationType == GetCurrentPageIndexChangedType(this.broadcastTypes))
            {
                // The current page is addressed by index, in the same way as page removal.
                CurrentPageIndexChangedContract contract = MessageSerializer.Deserialize<CurrentPageIndexChangedContract>(content, 0);
                NotifyCurrentPageIndexChanged(target, GetCurrentPageIndex(contract));
            }
            else if (informationType == GetLaserPointerPositionChangedType(this.broadcastTypes))
            {
                // Laser pointer and scroll messages bypass the target work and act on the bound
                // device. This holds during replay too, so the device must already be bound. A
                // closed pointer stores null, and an open one stores its position.
                PositionChangedContract contract = MessageSerializer.Deserialize<PositionChangedContract>(content, 0);
                ((WorkSpaceDevice)this.device).RemoteLaserPointerPosition = IsLaserPointerClosed(contract) ? null : GetLaserPointerPosition(contract);
            }
            else if (informationType == GetScrollPositionChangedType(this.broadcastTypes))
            {
                // Scroll messages reuse PositionChangedContract. Only Position is read, and the
                // Closed flag is ignored.
                PositionChangedContract contract = MessageSerializer.Deserialize<PositionChangedContract>(content, 0);
                Point position = GetLaserPointerPosition(contract);
                // The received position is negated before it is applied. For example, (120, 40) is
                // set as (-120, -40).
                ApplyScrollPosition(this.device, new Point(-position.X, -position.Y));
            }
        }

        /// <summary>
        /// Each static accessor below takes object and casts it to the expected type. Passing the
        /// wrong type throws InvalidCastException, and passing null throws NullReferenceException
        /// on the property read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWorkType(object types)
        {
            return ((WBBroadcastTypes)types).GetWork;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseWork(object contract)
        {
            return ((ResponseWorkContract)contract).Work;
        }

        /// <summary>
        /// Copies the list so that the replay loop works on a fixed snapshot, separate from the
        /// clear that follows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToInformationArray(object list)
        {
            return ((List<Information>)list).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceId(object information)
        {
            return ((Information)information).SourceID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetInformationType(object information)
        {
            return ((Information)information).InformationType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContent(object information)
        {
            return ((Information)information).Content;
        }

        /// <summary>
        /// Empties the pending buffer in place. The list instance itself is kept for later
        /// messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearInformations(object list)
        {
            ((List<Information>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAddViewType(object types)
        {
            return ((WBBroadcastTypes)types).AddView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAddViewPageId(object contract)
        {
            return ((AddViewContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddViewView(object contract)
        {
            return ((AddViewContract)contract).View;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewAdded(object inputs, int pageId, object view)
        {
            ((IWorkInputs)inputs).OnViewAdded(pageId, (IView)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRemoveViewType(object types)
        {
            return ((WBBroadcastTypes)types).RemoveView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRemoveViewPageId(object contract)
        {
            return ((RemoveViewContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemoveViewId(object contract)
        {
            return ((RemoveViewContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewRemoved(object inputs, int pageId, object viewId)
        {
            ((IWorkInputs)inputs).OnViewRemoved(pageId, (string)viewId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMoveViewsType(object types)
        {
            return ((WBBroadcastTypes)types).MoveViews;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMoveViewsPageId(object contract)
        {
            return ((MoveViewsContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMoveDeltaX(object contract)
        {
            return ((MoveViewsContract)contract).DeltX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMoveDeltaY(object contract)
        {
            return ((MoveViewsContract)contract).DeltY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetResizeViewType(object types)
        {
            return ((WBBroadcastTypes)types).ResizeView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetResizeViewPageId(object contract)
        {
            return ((ResizeViewContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResizeAction(object contract)
        {
            return ((ResizeViewContract)contract).Action;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetResizeEndPoint(object contract)
        {
            return ((ResizeViewContract)contract).EndPt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewResized(object inputs, int pageId, object action, Point endPoint)
        {
            ((IWorkInputs)inputs).OnViewResized(pageId, (IResizeAction)action, endPoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTopMostType(object types)
        {
            return ((WBBroadcastTypes)types).TopMost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLevelPageId(object contract)
        {
            return ((ChangeLevelContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeLevelViewId(object contract)
        {
            return ((ChangeLevelContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewTopMost(object inputs, int pageId, object viewId)
        {
            ((IWorkInputs)inputs).OnViewTopMost(pageId, (string)viewId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBottomMostType(object types)
        {
            return ((WBBroadcastTypes)types).BottomMost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewBottomMost(object inputs, int pageId, object viewId)
        {
            ((IWorkInputs)inputs).OnViewBotMost(pageId, (string)viewId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTopMoveType(object types)
        {
            return ((WBBroadcastTypes)types).TopMove;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewTopStep(object inputs, int pageId, object viewId)
        {
            ((IWorkInputs)inputs).OnViewTopStep(pageId, (string)viewId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBottomMoveType(object types)
        {
            return ((WBBroadcastTypes)types).BottomMove;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyViewBottomStep(object inputs, int pageId, object viewId)
        {
            ((IWorkInputs)inputs).OnViewBotStep(pageId, (string)viewId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLineWidthType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeLineWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLineWidthPageId(object contract)
        {
            return ((ChangeLineWidthContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeLineWidthViewId(object contract)
        {
            return ((ChangeLineWidthContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLineWidth(object contract)
        {
            return ((ChangeLineWidthContract)contract).LineWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyLineWidthChanged(object inputs, int pageId, object viewId, float lineWidth)
        {
            ((IWorkInputs)inputs).OnLineWidthChanged(pageId, (string)viewId, lineWidth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLineDashType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeLineDash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLineDashPageId(object contract)
        {
            return ((ChangeLineDashContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeLineDashViewId(object contract)
        {
            return ((ChangeLineDashContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetLineDash(object contract)
        {
            return ((ChangeLineDashContract)contract).IsDash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyLineDashChanged(object inputs, int pageId, object viewId, bool isDash)
        {
            ((IWorkInputs)inputs).OnLineDashChanged(pageId, (string)viewId, isDash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeLineColorType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeLineColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeColorPageId(object contract)
        {
            return ((ChangeColorContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeColorViewId(object contract)
        {
            return ((ChangeColorContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColor(object contract)
        {
            return ((ChangeColorContract)contract).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyLineColorChanged(object inputs, int pageId, object viewId, Color color)
        {
            ((IWorkInputs)inputs).OnLineColorChanged(pageId, (string)viewId, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeFilledColorType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeFilledColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyFilledColorChanged(object inputs, int pageId, object viewId, Color color)
        {
            ((IWorkInputs)inputs).OnFilledColorChanged(pageId, (string)viewId, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeTextFontType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeTextFont;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeFontPageId(object contract)
        {
            return ((ChangeFontContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeFontViewId(object contract)
        {
            return ((ChangeFontContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFont(object contract)
        {
            return ((ChangeFontContract)contract).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyTextFontChanged(object inputs, int pageId, object viewId, object font)
        {
            ((IWorkInputs)inputs).OnTextFontChanged(pageId, (string)viewId, (TextFont)font);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeContentType(object types)
        {
            return ((WBBroadcastTypes)types).ChangeContent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChangeContentPageId(object contract)
        {
            return ((ChangeContentContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeContentViewId(object contract)
        {
            return ((ChangeContentContract)contract).ViewID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangeContent(object contract)
        {
            return ((ChangeContentContract)contract).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyContentChanged(object inputs, int pageId, object viewId, object content)
        {
            ((IWorkInputs)inputs).OnContentChanged(pageId, (string)viewId, (string)content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRemovePageType(object types)
        {
            return ((WBBroadcastTypes)types).RemovePage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRemovePageIndex(object contract)
        {
            return ((RemovePageContract)contract).PageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyPageRemoved(object inputs, int pageIndex)
        {
            ((IWorkInputs)inputs).OnPageRemoved(pageIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAddPageType(object types)
        {
            return ((WBBroadcastTypes)types).AddPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddPage(object contract)
        {
            return ((AddPageContract)contract).Page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyPageAdded(object inputs, object page)
        {
            ((IWorkInputs)inputs).OnPageAdded((Page)page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClearPageType(object types)
        {
            return ((WBBroadcastTypes)types).ClearPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClearPageId(object contract)
        {
            return ((ClearPageContract)contract).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyPageCleared(object inputs, int pageId)
        {
            ((IWorkInputs)inputs).OnPageCleared(pageId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClearWorkType(object types)
        {
            return ((WBBroadcastTypes)types).ClearWork;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyWorkCleared(object inputs)
        {
            ((IWorkInputs)inputs).OnWorkCleared();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCurrentPageIndexChangedType(object types)
        {
            return ((WBBroadcastTypes)types).CurrentPageIndexChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCurrentPageIndex(object contract)
        {
            return ((CurrentPageIndexChangedContract)contract).PageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyCurrentPageIndexChanged(object inputs, int pageIndex)
        {
            ((IWorkInputs)inputs).OnCurrentPageIndexChanged(pageIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLaserPointerPositionChangedType(object types)
        {
            return ((WBBroadcastTypes)types).LaserPointerPositionChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLaserPointerClosed(object contract)
        {
            return ((PositionChangedContract)contract).Closed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetLaserPointerPosition(object contract)
        {
            return ((PositionChangedContract)contract).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetScrollPositionChangedType(object types)
        {
            return ((WBBroadcastTypes)types).ScrollPositionChanged;
        }

        /// <summary>
        /// Receives the already negated position computed in ApplyInformation. It does not negate
        /// the value again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyScrollPosition(object device, Point position)
        {
            ((WorkSpaceDevice)device).SetScrollPosition(position);
        }
    }
}
