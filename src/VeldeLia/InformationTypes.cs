namespace VeldeLia
{
    // The client's customize information types, written from their one caller: the main window's
    // CanHandle. The main window handles every type it receives (what its own switch does not take
    // goes on to the room handler), so every type is the client's.
    internal static class InformationTypes
    {
        internal static bool ContainsInformationType(int informationType)
        {
            return true;
        }
    }
}
