using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibCmnAff;
using VeldeLia;

namespace App.Designer
{
    internal partial class ControlAccessors : VeldeLia.TaskCtrls.WorkSpace
    {
        /// <summary>
        /// Advances the current task one step, and which step depends on IsDisputed(). Any state
        /// without a case returns without contacting the server.
        /// </summary>
        private void HandleTaskStateChange(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentTask() == null) return;
                if (this.IsDisputed())
                {
                    TaskState state = this.CurrentTask().TaskState;
                    switch (state)
                    {
                        case TaskState.Working:
                            // If DeliverTime is ahead of the local clock, TotalMinutes is negative
                            // and the prompt still appears. Example: delivered 90 seconds ago
                            // gives 1.5, which is under 2, so the user must answer Yes to
                            // continue.
                            TimeSpan timeSpan = DateTime.Now - this.CurrentTask().LastUpdateTime;
                            if (timeSpan.TotalMinutes < 2)
                            {
                                if (MessageBox.Show("于收货确认后 2 分钟内，您不可确认收货。这是为了防止任务超时不能投诉卖家，确定直接确认收货吗？", "提醒", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                            // This is reached either when 2 or more minutes have passed or when
                            // the user answered Yes.
                            this.CurrentTask().TaskState = TaskState.BuyerPayed;
                            break;
                        case TaskState.SelerSended:
                            this.CurrentTask().TaskState = TaskState.BuyerSign;
                            break;
                        default:
                            return;
                    }
                }
                else
                {
                    TaskState state = this.CurrentTask().TaskState;
                    switch (state)
                    {
                        case TaskState.BuyerApplyCancel:
                            this.CurrentTask().TaskState = TaskState.SellerAgree;
                            break;
                        case TaskState.BuyerPayed:
                            this.CurrentTask().TaskState = TaskState.SelerSended;
                            break;
                        case TaskState.BuyerSign:
                            this.CurrentTask().TaskState = TaskState.Success;
                            break;
                        default:
                            return;
                    }
                }

                // This is reached only after a case called SetState. Every failure in the try
                // block, including this call, is caught below and shown as the full exception text
                // rather than thrown.
                this.GetSession().LogTask(this.CurrentTask());
            }
            catch (Exception x)
            {
                LocalMessageBox.Show(x.ToString());
            }
        }

        private void SendTaskNotification(object sender, EventArgs e)
        {
            if (this.CurrentTask() == null) return;
            NotificationHost.TaskReleaseForm form = new NotificationHost.TaskReleaseForm();
            try
            {
                form.SessionId = this.CurrentTask().ReleaseTaskID;
                // ShowDialog hides the form on close instead of disposing it, so the finally block
                // releases it.
                form.ShowDialog();
            }
            finally
            {
                if (form != null)
                    form.Dispose();
            }
        }

        /// <summary>
        /// Unlike HandleTaskStateChange, this method has no try/catch, so server or save failures
        /// propagate to the caller.
        /// </summary>
        private void HandleDisputeFlow(object sender, EventArgs e)
        {
            if (this.CurrentTask() == null) return;
            VeldeLia.DisputeTask task = null;
            if (this.IsDisputed())
            {
                TaskState state = this.CurrentTask().TaskState;
                switch (state)
                {
                    // In the disputed branch, Working is handled by a state change alone. It
                    // returns early and no DisputeTask is saved.
                    case TaskState.Working:
                        if (MessageBox.Show("任务未支付，确定申请异议吗？", "提醒", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                        this.CurrentTask().TaskState = TaskState.BuyerApplyCancel;
                        this.GetSession().LogTask(this.CurrentTask());
                        return;
                    // These states are terminal or already cancelling, so no dispute record is
                    // created. States not listed here, such as BuyerPayed and BuyerSign, fall
                    // through to create one.
                    case TaskState.BuyerApplyCancel:
                    case TaskState.SellerAgree:
                    case TaskState.SelerSended:
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        return;
                }

                if (MessageBox.Show("确定申请异议吗？", "提醒", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                task = new VeldeLia.DisputeTask();
                task.BuyerID = this.GetCurrentUser().UserID;
                // The time comes from the server rather than the local clock, so the two parties'
                // records share one time base.
                task.CreateTime = RoomCommands.RoomCommandHandler.GetCurrentTime();
                // The disputed branch fills the Respond fields and RespondState. The other branch
                // fills the Apply fields and State, so each side writes only its own half of the
                // record.
                task.BuyerState = VeldeLia.DisputeTaskState.ApplyCancel;
                task.TaskID = this.CurrentTask().TaskID;
            }
            else
            {
                TaskState state = this.CurrentTask().TaskState;
                switch (state)
                {
                    case TaskState.BuyerApplyCancel:
                    case TaskState.SellerAgree:
                    case TaskState.SelerSended:
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        return;
                }

                if (MessageBox.Show("确定申请异议吗？", "提醒", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                task = new VeldeLia.DisputeTask();
                task.SelerID = this.GetCurrentUser().UserID;
                task.CreateTime = RoomCommands.RoomCommandHandler.GetCurrentTime();
                task.SelerState = VeldeLia.DisputeTaskState.ApplyCancel;
                task.TaskID = this.CurrentTask().TaskID;
            }

            // Both branches reach this line only after the user confirmed and task was assigned,
            // so task is never null here.
            this.GetSession().SendSerialized(typeof(VeldeLia.DisputeTask), task, 559);
            LocalMessageBox.Show(Resources3.StringTable.GetString(142782));
        }

        private void OnWorkspaceClosing(object sender, CancelEventArgs e)
        {
            if (this.CurrentTask() == null) return;
            // The defaults are set first and the switch then overrides some of them, so reordering
            // these lines changes the result. The two branches use opposite defaults for the six
            // fixed buttons.
            if (this.IsDisputed())
            {
                this.PayButton.Enabled = false;
                this.ConfirmButton.Enabled = true;
                this.SignButton.Enabled = false;
                this.ReleaseButton.Enabled = true;
                this.DisputeButton.Enabled = false;
                this.RefreshButton.Enabled = true;
                TaskState state = this.CurrentTask().TaskState;
                // A state without a case keeps the defaults above and leaves ActionButton's
                // Enabled value and Text unchanged.
                switch (state)
                {
                    case TaskState.Working:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = true;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142894);
                        break;
                    case TaskState.BuyerApplyCancel:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(87168);
                        break;
                    case TaskState.SellerAgree:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(87216);
                        // SellerAgree, Success and ForceCancel also turn off ConfirmButton, which
                        // is otherwise always enabled in this branch.
                        this.ConfirmButton.Enabled = false;
                        break;
                    case TaskState.BuyerPayed:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142826);
                        break;
                    case TaskState.SelerSended:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = true;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142874);
                        break;
                    case TaskState.BuyerSign:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142850);
                        break;
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(38994);
                        this.ConfirmButton.Enabled = false;
                        break;
                }
            }
            else
            {
                this.PayButton.Enabled = false;
                this.ConfirmButton.Enabled = false;
                this.SignButton.Enabled = true;
                this.ReleaseButton.Enabled = false;
                this.DisputeButton.Enabled = true;
                this.RefreshButton.Enabled = false;
                TaskState state = this.CurrentTask().TaskState;
                switch (state)
                {
                    case TaskState.Working:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142986);
                        break;
                    case TaskState.BuyerApplyCancel:
                        this.ActionButton.Enabled = true;
                        this.ActionButton.Text = Resources3.StringTable.GetString(87244);
                        break;
                    case TaskState.SellerAgree:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(87288);
                        break;
                    case TaskState.BuyerPayed:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = true;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142918);
                        break;
                    case TaskState.SelerSended:
                        this.PayButton.Enabled = true;
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142962);
                        break;
                    case TaskState.BuyerSign:
                        this.ActionButton.Enabled = true;
                        this.ActionButton.Text = Resources3.StringTable.GetString(142938);
                        break;
                    case TaskState.Success:
                    case TaskState.ForceCancel:
                        this.ActionButton.Enabled = false;
                        this.ActionButton.Text = Resources3.StringTable.GetString(38994);
                        break;
                }
            }
        }

        public VeldeLia.Task CurrentTask()
        {
            return this.selectedTask;
        }

        public void SetCurrentTask(VeldeLia.Task task)
        {
            this.selectedTask = task;
        }

        public bool IsDisputed()
        {
            return this.isDisputed;
        }

        public void SetIsDisputed(bool value)
        {
            this.isDisputed = value;
        }
    }
}
