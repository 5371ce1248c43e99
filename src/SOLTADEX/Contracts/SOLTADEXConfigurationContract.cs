using ESBasic.Helpers;
namespace SOLTADEX.Contracts
{
    /// <summary>
    /// Adds no members to SOLTADEXConfiguration; it only gives it a separate contract type.
    /// </summary>
    public class SOLTADEXConfigurationContract : SOLTADEXConfiguration
    {
        public SOLTADEXConfigurationContract()
        { }

        public SOLTADEXConfigurationContract(SOLTADEXConfiguration configuration)
            : base(configuration)
        { }
    }
}
