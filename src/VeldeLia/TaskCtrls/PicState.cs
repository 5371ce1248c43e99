// Stands in for the lost state of a picture button: normal, under the mouse, or selected.
namespace VeldeLia.TaskCtrls
{
    public enum PicState
    {
        Normal,
        Hot,
        Selected
    }
}
