namespace ESPlus
{
    // Own engine settings, written from their callers: the largest message a channel takes.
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
