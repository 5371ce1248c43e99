
namespace ESPlus.Application.Basic
{
	public class LogonResponse
	{
		protected LogonResult logonResult;
		protected string failureCause;
		
		/// <summary>
		/// Defaults to success with a null failure cause.
		/// </summary>
		public LogonResponse()
		{
			logonResult = LogonResult.Succeed;
			failureCause = null;
		}
		
		/// <summary>
		/// Stores both values unchecked, so a success may still carry a cause.
		/// </summary>
		public LogonResponse(LogonResult result,string _failureCause)
		{
			logonResult = result;
			failureCause =_failureCause;
		}

		public LogonResult LogonResult
		{
			get { return logonResult; }
			set { logonResult = value; }
		}
		
		public string FailureCause
		{
			get { return failureCause; }
			set { failureCause = value; }
		}
	}
}
