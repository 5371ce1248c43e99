namespace App.Ui2
{
	internal partial class ChatWorkspace : VeldeLia.TaskCtrls.WorkSpace
	{
	}
}
