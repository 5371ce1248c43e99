namespace ESPlus.Application.Group
{
    // Own engine code: the construction hook the obfuscated build called; it does nothing here.
    public partial class Groupmates
    {
        static partial void InitializeInstance(Groupmates instance);
    }
}
