using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RoomCommands;
using SessionStore;
using VeldeLia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The task, trade, admin-list, log and game jobs of the client (client.md §5, 34–58), each
    /// through its real panel joined to the real RoomCommandHandler, behind the logon.
    /// </summary>
    [Collection("client")]
    public class TaskJobTests : IDisposable
    {
        private readonly RecordingEngine engine;
        private readonly RoomCommandHandler handler;
        private readonly TBUser user;

        public TaskJobTests()
        {
            this.engine = new RecordingEngine("u1");
            this.engine.Reply(ChatEvent.QueryUser, new TBUser { UserID = "u1", Name = "one" });
            this.handler = RoomCommandHandler.GetInstance();
            this.handler.SetRapidEngine(this.engine);
            this.handler.SetSession(new ChatEvent(this.engine));
            this.user = this.handler.GetCurrentUser();
            this.engine.Replies.Clear();
            this.engine.Queries.Clear();
        }

        public void Dispose()
        {
            this.handler.SetRoom(null);
            this.handler.AccountInfo = null;
            this.handler.ClearUserPowerInfo(null);
            this.handler.SetTaskList(null);
            this.handler.SetSession(null);
            this.handler.SetRapidEngine(null);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>Runs a private handler of a panel the way its control's event would.</summary>
        private static void Call(object owner, string name, params object[] args)
        {
            try
            {
                owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static void Click(object owner, string name)
        {
            Call(owner, name, owner, EventArgs.Empty);
        }

        private void Push<T>(int code, T body)
        {
            this.handler.DispatchPacket("server", code, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<T>(body));
        }

        // 55: the own login records: search sends page 1 of 563 for the current user; the reply
        // fills the grid and sets the paging buttons from the reply's page.
        [Fact]
        public void LoginRecordsArePagedFromTheReply()
        {
            using (var form = new LoginRecordsView.LoginRecordForm())
            {
                form.CreateControl();
                Click(form, "btnSearch_Click");
                LoginRecordPage sent = this.engine.Last<LoginRecordPage>(563);
                Assert.Equal(1, sent.PageIndex);
                Assert.Equal("u1", sent.UserID);

                var records = new List<LoginRecord> { new LoginRecord { IP = "1.2.3.4" }, new LoginRecord { IP = "5.6.7.8" } };
                Push(563, new LoginRecordPage { PageIndex = 2, PageSize = 2, TotalCount = 5, LoginRecords = records });
                DataGridView grid = Field<DataGridView>(form, "dgvRecord");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("5.6.7.8", grid.Rows[1].Cells[2].Value);
                Assert.True(Field<Control>(form, "btnPageBack").Enabled);
                Assert.True(Field<Control>(form, "btnPageNext").Enabled);

                Click(form, "btnPageNext_Click");
                Assert.Equal(3, this.engine.Last<LoginRecordPage>(563).PageIndex);
                Push(563, new LoginRecordPage { PageIndex = 3, PageSize = 2, TotalCount = 5, LoginRecords = records });
                Assert.False(Field<Control>(form, "btnPageNext").Enabled);
            }
        }
    }
}
