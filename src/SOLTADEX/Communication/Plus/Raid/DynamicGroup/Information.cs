namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    // Own engine type, the dynamic groups' name for ESPlus.Application.Information: an assembled blob.
    public class Information : ESPlus.Application.Information
    {
        public Information()
        {
        }

        public Information(string sourceID, string destID, int informationType, byte[] content)
            : base(sourceID, destID, informationType, content)
        {
        }
    }
}
