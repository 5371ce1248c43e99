// Stands in for the lost enum of how strictly a licence checker checks the signed assemblies (the
// twin of Dln2H4KPBH6quW92DaM.LicenseConfig).
namespace X1g7ej9cSpmQbehOYw3
{
    internal enum CertificateStore
    {
        None = 0,
        Required
    }
}
