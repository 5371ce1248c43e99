namespace Dln2H4KPBH6quW92DaM
{
    // Own licence type, written from its callers: how strictly the licence checker checks.
    internal enum LicenseConfig
    {
        Standard = 0,
        Strict
    }
}
