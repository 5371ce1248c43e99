// Stands in for the lost role interface of the XML contract codec (App.Messaging.Xml.MessageXmlConverter);
// no caller uses a member through it.
namespace Accounts.Sessions
{
    internal interface IAccountSession
    {
    }
}
