using System;

namespace ESPlus.Application.FileTransfering
{
    public class SingleFileNotifyContract
    {
        /// <summary>
        /// ProjectID stays null until it is set.
        /// </summary>
        public SingleFileNotifyContract()
        {
        }
        public SingleFileNotifyContract(String _projectID)
        {
            this.ProjectID = _projectID;
        }
        public String ProjectID { get; set; }
    }
}
