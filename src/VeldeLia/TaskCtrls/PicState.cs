// Stands in for the lost state of a two-image picture button.
namespace VeldeLia.TaskCtrls
{
    public enum PicState
    {
        Normal,
        Hot
    }
}
