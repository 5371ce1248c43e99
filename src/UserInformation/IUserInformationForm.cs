// Stands in for the lost interface of the user hover card (UserInfoForm); nothing calls through it.
namespace UserInformation
{
    internal interface IUserInformationForm
    {
    }
}
