using ESFramework;

namespace ESPlus.Application.Basic
{	
	public class ResLogonContract:LogonFullResponse
	{	
		#region 构造代码
		public ResLogonContract()
		{
			
		}
		
		/// <summary>
		/// Passes all five values unchanged to LogonFullResponse; this class adds no state of its
		/// own.
		/// </summary>
		public ResLogonContract(LogonResult result, string failureCause,bool P2P,bool group,bool useAsP2PServer):base(result,failureCause,P2P,group,useAsP2PServer)
		{
						
		}
        #endregion //构造代码
			
	}
}
