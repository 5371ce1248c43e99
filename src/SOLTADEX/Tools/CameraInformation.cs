using System;
using System.Collections.Generic;

using SOLTADEX.Tools;
namespace SOLTADEX.Tools
{
	/// <summary>
	/// CameraInformation.
	/// </summary>
	[Serializable()]
    public class CameraInformation : AudioDeviceInformation
    {
        private List <CameraCapability> m_CameraCapabilities = new List<CameraCapability>();
        public CameraInformation(int index,string name,string _description,List<CameraCapability> capabilities)
        {
            this.Index = index;
            this.Name = name;
            this.Description = _description;
			// The caller's list is kept by reference, not copied. Passing null replaces the empty
			// default, so CameraCapabilities then returns null.
			this.m_CameraCapabilities = capabilities;
        }
        /// <summary>
        /// Camera capabilities
        /// </summary>
        public List<CameraCapability> CameraCapabilities
        {
            get { return m_CameraCapabilities; }
            set { m_CameraCapabilities = value; }
        }
    }   
}
