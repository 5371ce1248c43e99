namespace RobotProtocolErrors
{
	using System;

	using QQRobot;
	using QQRobot.Packets;

	/// <summary>
	/// Error reply packet. Each of its values is only what the matching setter last stored.
	/// </summary>
	class ErrorResponse : Packets.Standard.BasicPacket
	{
		public ErrorPacketType ErrorType;
		ProtocolFamily family;

		string label;

		string errorMessage;

		Exception failure;

		Cryptography.CipherTransform response;

		public ErrorResponse(ErrorPacketType type, Runtime.Sessions.SessionManager session, Exception error) : base(session)
		{
			ErrorType = type;
			SetFailure(error);
		}

		public ProtocolFamily GetFamily2()
		{
			return family;
		}

		public void SetFamily(ProtocolFamily a)
		{
			family = a;
		}

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string a)
        {
            label = a;
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public Exception GetFailure()
        {
            return failure;
        }

        /// <summary>
        /// Private, so the failure can only be set from inside this class.
        /// </summary>
        void SetFailure(Exception a)
        {
            failure = a;
        }

        public Cryptography.CipherTransform GetResponse()
        {
            return response;
        }

        public void SetResponse(Cryptography.CipherTransform a)
        {
            response = a;
        }

		protected override void OnReceive(BinaryStreams.SeekableBinaryWriter a)
		{
			
		}

		/// <summary>
		/// Returns the stored family, which is the enum's default until SetFamily runs.
		/// </summary>
		public override ProtocolFamily GetFamily()
		{
			return GetFamily2();
		}
	
	}
}
