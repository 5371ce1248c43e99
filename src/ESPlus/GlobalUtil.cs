namespace ESPlus
{
    // Own engine settings, written from their callers: the largest message a channel takes.
    public static class GlobalUtil
    {
        private static int maxLengthOfMessage = 1024 * 1024 * 10;

        public static int MaxLengthOfMessage
        {
            get { return maxLengthOfMessage; }
        }
    }
}
