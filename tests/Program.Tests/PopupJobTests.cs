using System.Collections.Generic;
using System.Windows.Forms;
using A73DIxdJFioPO0gsLrm;
using VeldeLia;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The client's popups, each opened from where the program opens it.
    /// </summary>
    [Collection("client")]
    public class PopupJobTests
    {
        // A pushed change (571) of a task in the main window's manage tab opens the task-state
        // notice with the task's account and new state; its OK brings the manage tab forward and
        // closes the notice.
        [Fact]
        public void TaskStateChangeOpensTheNotice()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                c.Main.Show();
                Control dashboard = Get<Control>(c.Main, "contactList");
                TabControl mainTab = Get<TabControl>(dashboard, "mainTab");
                mainTab.SelectedIndex = 0;
                Task task = new Task { TaskID = 7, SelerID = c.Me.UserID, BuyerID = c.Friend.UserID, TBAccount = "tb-7", TaskState = TaskState.BuyerPayed, Platform = TaskPlatform.Taobao };
                c.Handler.Push(570, new TaskPage { TaskPlatform = TaskPlatform.Taobao, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<Task> { task } });
                Assert.Null(Open<PrintServerNotifyForm>());

                task.TaskState = TaskState.SelerSended;
                c.Handler.Push(571, task);
                Application.DoEvents();
                PrintServerNotifyForm notice = Open<PrintServerNotifyForm>();
                Assert.NotNull(notice);
                Assert.True(notice.Visible);
                Assert.Equal("tb-7", Get<Control>(notice, "accountLabel").Text);
                Assert.Equal(task.GetTaskStateStr(), Get<Control>(notice, "stateLabel").Text);

                Click(notice, "okButton_Click");
                Assert.Null(Open<PrintServerNotifyForm>());
                Assert.Same(Get<TabPage>(dashboard, "managePage"), mainTab.SelectedTab);
            }
        }
    }
}
