// Stands in for the lost dongle challenge of the licensed TCP listener. No dongle answers here,
// so the check always fails and the listener does not start.
namespace Parsing
{
    internal static class ChallengeResponse
    {
        public static bool TryReadResponse(string productKey, out string response)
        {
            response = "no licence dongle answered";
            return false;
        }
    }
}
