namespace VeldeLia
{
    /// <summary>
    /// Carries a new UserPower, a lock state and a remark for UPID.
    /// </summary>
    public class ChangeUserPowserPacket
    {
        public ChangeUserPowserPacket() { }

        public long UPID { get; set; }

        public UserPower UserPower { get; set; }

        public bool IsLock { get; set; }

        public string Remark { get; set; }
    }
}
