// The project's own skinned-window base (the base of the skinned forms and dialogs), on the CCWin skinned form.
namespace Forms2
{
    public class SkinFormBase : CCWin.CCSkinMain
    {
    }
}
