// Stands in for the lost contract of a component that is set up once for the logged-on user
// (implemented by Messaging.Dispatch.MessageSender2).
namespace rBnyWfFvp5W0eL8itcn
{
    internal interface IInitializable
    {
        void Initialize(string id);

        bool IsInitialized();
    }
}
