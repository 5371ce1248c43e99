namespace ESPlus.Application.CustomizeInfo
{
    // Own engine type, written from its callers: a blob sent by the engine together with its tag.
    public class BlobAndTagContract
    {
        public BlobAndTagContract()
        {
        }

        public BlobAndTagContract(byte[] message, string tag)
        {
            this.Message = message;
            this.Tag = tag;
        }

        public byte[] Message { get; set; }
        public string Tag { get; set; }
    }
}
