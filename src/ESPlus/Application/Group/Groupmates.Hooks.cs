namespace ESPlus.Application.Group
{
    // Own engine code: the construction hook the obfuscated build called.
    public partial class Groupmates
    {
        private static void InitializeInstance(Groupmates instance)
        {
            // Nothing to register here.
        }
    }
}
