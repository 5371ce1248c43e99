namespace ESPlus.Application.Basic
{
	/// <summary>
	/// Two-integer notification payload; the parameterless constructor leaves both numbers at zero.
	/// </summary>
	public class NotifyContract
	{
		public int Num1
		{
			get
			{
				return this.num1;
			}
			set
			{
				this.num1 = value;
			}
		}

		public int Num2
		{
			get
			{
				return this.num2;
			}
			set
			{
				this.num2 = value;
			}
		}

		public NotifyContract()
		{
		}

		public NotifyContract(int n1, int n2)
		{
			this.num1 = n1;
			this.num2 = n2;
		}

		private int num1;

		private int num2;
	}
}
