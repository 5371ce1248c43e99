namespace RoomCommands
{
    using App.Ui;
    using App.Waiting;
    using ESPlus.Serialization;
    using VeldeLia;
    using VeldeLia.Models;
    using System;
    using System.Windows.Forms;
    using XLj7u7QYD6fxOhAO1Pr;

    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {
        public void SetReleaseWindow(int a, DateTime b, DateTime c)
        {
            ReleasedTaskPage page = new ReleasedTaskPage();
            // Always requests the current user's own released pages, with IsMy fixed to true.
            this.SetReleasedPageUserId(page, this.GetUserId(this.GetCurrentUser()));
            this.SetReleasedPageStartTime(page, b);
            this.SetReleasedPageEndTime(page, c);
            this.SetReleasedPageIsMy(page, true);
            this.SetReleasedPagePageIndex(page, a);
            this.SendSerialized(typeof(ReleasedTaskPage), page, 566);
        }

        /// <summary>
        /// The plain and Alt variants differ only in the finished flag: false here, true in the Alt
        /// ones.
        /// </summary>
        public void ScheduleTaskPage(bool a, int b, DateTime c, DateTime e, string g, TaskPlatform h)
        {
            BuildTaskPage(a, false, b, c, e, g, h);
        }

        public void ScheduleOtherTaskPage(bool a, int b, DateTime c, DateTime e)
        {
            BuildOtherTaskPage(a, false, b, c, e);
        }

        public void ScheduleOtherTaskPageAlt(bool a, int b, DateTime c, DateTime e)
        {
            BuildOtherTaskPage(a, true, b, c, e);
        }

        public void ScheduleTaskPageAlt(bool a, int b, DateTime c, DateTime e, string g, TaskPlatform h)
        {
            BuildTaskPage(a, true, b, c, e, g, h);
        }

        private void BuildTaskPage(bool a, bool b, int c, DateTime e, DateTime g, string h, TaskPlatform m)
        {
            TaskPage page = new TaskPage();
            this.SetTaskPageUserId(page, this.GetUserId(this.GetCurrentUser()));
            this.SetTaskPageKey(page, h);
            this.SetTaskPageStartTime(page, e);
            this.SetTaskPageEndTime(page, g);
            this.SetTaskPageIsFinished(page, b);
            this.SetTaskPagePageIndex(page, c);
            this.SetTaskPageIsBuyer(page, a);
            this.SetTaskPageTaskPlatform(page, m);
            this.SendSerialized(typeof(TaskPage), page, 570);
        }

        private void BuildOtherTaskPage(bool a, bool b, int c, DateTime e, DateTime g)
        {
            OtherTaskPage page = new OtherTaskPage();
            this.SetOtherTaskPageUserId(page, this.GetUserId(this.GetCurrentUser()));
            this.SetOtherTaskPageStartTime(page, e);
            this.SetOtherTaskPageEndTime(page, g);
            this.SetOtherTaskPageIsFinished(page, b);
            this.SetOtherTaskPagePageIndex(page, c);
            this.SetOtherTaskPageIsBuyser(page, a);
            this.SendSerialized(typeof(OtherTaskPage), page, 277);
        }

        public void LogTask(Task task)
        {
            this.SendSerialized(typeof(Task), task, 571);
        }

        public void LogOtherTask(OtherTask task)
        {
            this.SendSerialized(typeof(OtherTask), task, 275);
        }

        public bool TryPersistRoomGroup(RoomGroup a)
        {
            // Overwrites the caller's room id with the open room's before serializing, so the
            // group is always saved under the current room.
            this.SetRoomGroupRoomId(a, this.GetRoomId(this.GetRoom()));
            byte[] data = ((ICompactSerializer)this.GetDefaultSerializer()).Serialize<RoomGroup>(a);
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 139, data);
            // A null reply counts as failure. Otherwise the first reply byte is read as the
            // result.
            return ((null != buffer) && this.ReadBoolFromBytes(buffer, 0));
        }

        public bool TryPersistRoomGroupChecked(RoomGroup a)
        {
            this.SetRoomGroupRoomId(a, this.GetRoomId(this.GetRoom()));
            byte[] data = ((ICompactSerializer)this.GetDefaultSerializer()).Serialize<RoomGroup>(a);
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 140, data);
            return ((null != buffer) && this.ReadBoolFromBytes(buffer, 0));
        }

        public bool TryPersistRoomGroupFast(RoomGroup a)
        {
            this.SetRoomGroupRoomId(a, this.GetRoomId(this.GetRoom()));
            byte[] data = ((ICompactSerializer)this.GetDefaultSerializer()).Serialize<RoomGroup>(a);
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 141, data);
            return ((null != buffer) && this.ReadBoolFromBytes(buffer, 0));
        }

        public void RemoveCachedEntry()
        {
            // Sends the current user's id as UTF-8 bytes and waits for no reply.
            this.SendPassiveBytes(this.GetCustomizeOutter(this.GetRapidEngine()), 564, this.GetEncodedBytes(this.GetUtf8Encoding(), this.GetUserId(this.GetCurrentUser())));
        }

        public void AttachHandlerToControl(Control a, EventHandler b)
        {
            // 0x186a0 is 100000 and is passed to the panel unchanged as its host value.
            this.AttachHandlerToChildren(0x186a0, a, b);
        }

        public void AttachHandlerToChildren(int a, Control b, EventHandler c)
        {
            // Reuses the first WaitPanel among the direct children, so repeated calls do not stack
            // panels. Nested panels are not searched.
            WaitPanel panel = null;
            foreach (Control control in b.Controls)
            {
                if (control is WaitPanel)
                {
                    panel = (WaitPanel)control;
                    break;
                }
            }
            if (panel == null)
            {
                // Only created when none exists. Docked to fill so it covers the whole container.
                panel = new WaitPanel();
                panel.Dock = DockStyle.Fill;
                b.Controls.Add(panel);
            }
            // The handler and value are applied before ResetHost, so the reset starts with both in
            // place.
            this.AddHostEventHandler(panel, c);
            this.SetHostValue(panel, a);
            this.ResetHost(panel);
        }

        public bool FindFillPanel(Control a)
        {
            foreach (Control control in a.Controls)
            {
                if (!(control is WaitPanel))
                {
                    continue;
                }
                // Only the first WaitPanel found decides the result. A container without one
                // reports false.
                return this.IsHostReady((WaitPanel)control);
            }
            return false;
        }

        public void ResetFillPanel(Control a)
        {
            foreach (Control control in a.Controls)
            {
                if (!(control is WaitPanel))
                {
                    continue;
                }
                // Stops only the first WaitPanel. Does nothing when the container holds none.
                this.StopHost((WaitPanel)control);
                break;
            }
        }

        public void LoadSettingsBlob()
        {
            // The payload is the integer 0 as bytes.
            this.SendPacket((byte[])this.IntToBytes(0), 190);
        }

        public void RegisterForm(RoomForm a)
        {
            // The close handler clears the field, so a closed window is not kept as the tracked
            // one.
            a.FormClosed += new FormClosedEventHandler(this.OnActiveFormClosed);
            this.ActiveForm = a;
            this.ShowControl(a);
        }

        private void OnActiveFormClosed(object a, FormClosedEventArgs b)
        {
            this.ActiveForm = null;
        }

        public void RegisterPendingForm(MainForm a)
        {
            // Same pattern as RegisterForm, for the main window.
            a.FormClosed += new FormClosedEventHandler(this.OnPendingFormClosed);
            this.PendingForm = a;
            this.ShowControl(a);
        }

        private void OnPendingFormClosed(object a, FormClosedEventArgs b)
        {
            this.PendingForm = null;
        }

        public UserGreen CurrentUser
        {
            get
            {
                return this.currentUser2;
            }
            set
            {
                this.currentUser2 = value;
            }
        }

        public void LoadCurrentUser()
        {
            try
            {
                byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 406, this.GetEncodedBytes(this.GetUtf8Encoding(), this.GetUserId(this.GetCurrentUser())));
                if (buffer != null)
                {
                    // A null reply leaves CurrentUser as it was.
                    this.CurrentUser = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<UserGreen>(buffer, 0);
                }
                return;
            }
            catch
            {
                return;
            }
        }

        public bool IsKnownName(string a)
        {
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 407, this.GetEncodedBytes(this.GetUtf8Encoding(), a));
            return ((null != buffer) && this.ReadBoolFromBytes(buffer, 0));
        }

        public bool IsKnownId(long a)
        {
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 582, this.LongToBytes(a));
            return ((null != buffer) && this.ReadBoolFromBytes(buffer, 0));
        }

        public string GetNameById(long a)
        {
            byte[] buffer = (byte[])this.QueryCustomizeOutter(this.GetCustomizeOutter(this.accountStore), 286, this.LongToBytes(a));
            if (buffer != null)
            {
                return (string)this.DecodeBytes(this.GetUtf8Encoding(), buffer);
            }
            // An empty string comes back when there is no reply, so a missing id looks the same as
            // an empty name.
            return string.Empty;
        }
    }
}
