namespace ESPlus.Rapid
{
    // SKELETON
    public class AdvancedOptions
    {
    }
}
