// Stands in for the lost engine-wide limits of the renamed communication framework: the largest
// message a channel takes and the send timeout, as ESPlus.GlobalUtil keeps them for the other copy.
namespace SOLTADEX
{
    public static class GlobalUtil
    {
        private static int maxLengthOfMessage = 1024 * 1024 * 10;
        private static int writeTimeoutInSecs = 10;

        public static int MaxLengthOfMessage
        {
            get { return maxLengthOfMessage; }
        }

        public static int WriteTimeoutInSecs
        {
            get { return writeTimeoutInSecs; }
            set { writeTimeoutInSecs = value; }
        }

        public static void SetMaxMessageLength(int length)
        {
            if (length <= 0)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            maxLengthOfMessage = length;
        }
    }
}
