// Stands in for the lost dialog that the personal-info page opens while no security question is set.
// Its fields and its request are not known, so the dialog opens empty and sends nothing.
namespace PasswordRecovery
{
    internal class PasswordRecoveryForm : Forms2.SkinFormBase
    {
    }
}
