namespace SOLTADEX.Communication.Plus.Application
{
    // Own engine type, the renamed copy's name for ESPlus.Application.Information.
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
