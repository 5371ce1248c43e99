using System.Windows.Forms;
using ProductViews;
using VeldeLia;
using VeldeLia.TaskCtrls;

namespace TaskDashboard
{
    internal partial class TaskDashboardForm : WorkSpace
    {
        public TaskDashboardForm()
        {
            InitializeComponent();
        }

        #region UI
        private void mainTab_Selected(object sender, TabControlEventArgs e)
        {
            // Runs on every switch to the sending page, not just the first.
            if (this.mainTab.SelectedTab == this.taobaoAgentsPage)
            {
                // Only the Taobao sending control reloads its groups here.
                this.aSendTaskCtrl.FillPriceGroups();
            }
        }
        #endregion
    }
}
