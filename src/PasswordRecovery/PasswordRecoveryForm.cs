// The dialog the personal-info page opens while no security question is set, under the name that
// page gives it: the password-protection dialog of PasswordProtection (the question of an account
// looked up, answered, and a new password set with it, 553).
namespace PasswordRecovery
{
    internal class PasswordRecoveryForm : PasswordProtection.PasswordProtectForm
    {
    }
}
