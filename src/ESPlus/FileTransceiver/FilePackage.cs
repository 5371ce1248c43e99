using System;

namespace ESPlus.FileTransceiver
{
    [Serializable]
    public class FilePackage
    {
        /// <summary>
        /// Defaults give an empty ProjectID, index 0, a transferring type and a null Data, so
        /// readers must handle Data being null.
        /// </summary>
        public FilePackage()
        {
            _projectID = "";
            _index = 0;
            _data = null;
            _packageType = ESPlus.FileTransceiver.PackageType.FileTransferingPackage;
        }

        /// <summary>
        /// Stores the given array reference itself and makes no copy.
        /// </summary>
        public FilePackage(string _projectID, byte _index, byte[] _data, PackageType _packageType)
        {
            this._projectID = _projectID;
            this._index = _index;
            this._data = _data;
            this._packageType = _packageType;
        }
        private string _projectID;
        public string ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
        /// <summary>
        /// Byte-typed, so an index can only run from 0 to 255.
        /// </summary>
        private byte _index;
        public byte Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private byte[] _data;
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private PackageType _packageType;
        public PackageType PackageType
        {
            get { return _packageType; }
            set { _packageType = value; }
        }
    }
}
