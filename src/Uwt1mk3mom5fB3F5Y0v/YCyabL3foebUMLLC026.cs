// Stands in for the lost setting a P2P controller reads and writes as a whole; no caller names a
// value of it.
namespace Uwt1mk3mom5fB3F5Y0v
{
    public enum YCyabL3foebUMLLC026
    {
    }
}
