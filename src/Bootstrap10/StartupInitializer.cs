namespace Bootstrap10
{
    // Own engine type, written from its callers: the body type of a message that carries no body.
    internal sealed class StartupInitializer
    {
    }
}
