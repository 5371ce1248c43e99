// Stands in for the lost panel that managed "other" tasks in progress (the task dashboards' manage tab).
// Only what the hosting designers set is known, so the panel holds those two values and shows nothing.
using VeldeLia;

namespace TaskBoard
{
    internal class TaskGridForm : VeldeLia.TaskCtrls.WorkSpace
    {
        public bool IsBusy { get; set; }

        public OtherTask SelectedTask { get; set; }
    }
}
