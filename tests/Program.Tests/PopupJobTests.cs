using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using A73DIxdJFioPO0gsLrm;
using RoomCommands;
using VeldeLia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Issue 8: the client's popups, each opened from where the program opens it.
    /// </summary>
    [Collection("client")]
    public class PopupJobTests
    {
        private static void Push<T>(ChatSetUp c, int code, T body)
        {
            c.Handler.DispatchPacket("server", code, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<T>(body));
        }

        // 60: a pushed change (571) of a task in the main window's manage tab opens the task-state
        // notice with the task's account and new state; its OK brings the manage tab forward and
        // closes the notice.
        [Fact]
        public void TaskStateChangeOpensTheNotice()
        {
            FieldInfo instance = typeof(RoomCommandHandler).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            instance.SetValue(null, null);
            ChatSetUp c = new ChatSetUp();
            try
            {
                c.Main.Show();
                Control dashboard = Chat.Get<Control>(c.Main, "contactList");
                TabControl mainTab = Chat.Get<TabControl>(dashboard, "mainTab");
                mainTab.SelectedIndex = 0;
                Task task = new Task { TaskID = 7, SelerID = c.Me.UserID, BuyerID = c.Friend.UserID, TBAccount = "tb-7", TaskState = TaskState.BuyerPayed, Platform = TaskPlatform.Taobao };
                Push(c, 570, new TaskPage { Platform = TaskPlatform.Taobao, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { task } });
                Assert.Null(Chat.Open<PrintServerNotifyForm>());

                task.TaskState = TaskState.SelerSended;
                Push(c, 571, task);
                Application.DoEvents();
                PrintServerNotifyForm notice = Chat.Open<PrintServerNotifyForm>();
                Assert.NotNull(notice);
                Assert.True(notice.Visible);
                Assert.Equal("tb-7", Chat.Get<Control>(notice, "accountLabel").Text);
                Assert.Equal(task.GetTaskStateStr(), Chat.Get<Control>(notice, "stateLabel").Text);

                Chat.Click(notice, "okButton_Click");
                Assert.Null(Chat.Open<PrintServerNotifyForm>());
                Assert.Same(Chat.Get<TabPage>(dashboard, "managePage"), mainTab.SelectedTab);
            }
            finally
            {
                c.Dispose();
                instance.SetValue(null, null);
            }
        }
    }
}
