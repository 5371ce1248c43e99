namespace PacketCodec
{
	using System;
	using System.Text;

	using QQRobot;

	class PacketBuilder
	{
		string header;

        public string GetHeader()
        {
            return header;
        }

        public void SetHeader(string a)
        {
            header = a;
        }

		string body;

        public string GetBody()
        {
            return body;
        }

        public void SetBody(string a)
        {
            body = a;
        }

		string footer;

        public string GetFooter()
        {
            return footer;
        }

        public void SetFooter(string a)
        {
            footer = a;
        }

		string trailer;

        public string GetTrailer()
        {
            return trailer;
        }

        public void SetTrailer(string a)
        {
            trailer = a;
        }

		public PacketBuilder()
		{
		}

		/// <summary>
		/// Reads only three fields, so the trailer keeps its prior value.
		/// </summary>
		public void WritePacket(BinaryStreams.SeekableBinaryWriter a)
		{
            SetHeader(ReadField(a));
            SetBody(ReadField(a));
            SetFooter(ReadField(a));
		}

		public void WriteFramed(BinaryStreams.SeekableBinaryWriter a)
		{

            SetHeader(ReadField(a));
            SetBody(ReadField(a));
            SetFooter(ReadField(a));
            SetTrailer(ReadField(a));
		}

		/// <summary>
		/// Consumes exactly four bytes. Zero bytes are skipped wherever they sit and the rest are
		/// packed to the front, so 00 00 68 69 gives "hi". The trim drops the unused zero tail.
		/// </summary>
		string ReadField(BinaryStreams.SeekableBinaryWriter a)
		{
            var buffer = new byte[4];
            var count = 0;
            for (var i = 0; i < 4; i++)
            {
                var value = a.ReadByte18();
                if(value == 0)
                    continue;

                buffer[count] = value;
                count++;
            }

            return Encoding.UTF8.GetString(buffer).Trim(new char[] { (char)0 });
		}

		/// <summary>
		/// Field order must match WriteFramed, which reads all four.
		/// </summary>
		public byte[] ToBytes()
		{
			using (var writer = new BinaryStreams.SeekableBinaryWriter())
			{
				WriteField(writer, GetHeader());
				WriteField(writer, GetBody());
				WriteField(writer, GetFooter());
				WriteField(writer, GetTrailer());
				return writer.ReadAllBytes();
			}
		}

		/// <summary>
		/// Null or empty text becomes four zero bytes. Shorter text is right-aligned: the position
		/// moves ahead 4 - length first, so two bytes skip two.
		/// </summary>
		void WriteField(BinaryStreams.SeekableBinaryWriter a, string b)
		{
            if (string.IsNullOrEmpty(b))
            {
                var D = new byte[4];
                a.WriteBytes(D);
                return;
            }

            var c = Encoding.UTF8.GetBytes(b);
            var d = 4 - c.Length;
            if (d >= 0) a.Position = a.Position + d;

            a.WriteBytes(c);
		}
	}
}
