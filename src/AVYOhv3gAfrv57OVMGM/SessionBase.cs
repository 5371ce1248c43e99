// Stands in for the lost role interface of the server engine; no caller uses a member through it.
namespace AVYOhv3gAfrv57OVMGM
{
    internal interface SessionBase
    {
    }
}
