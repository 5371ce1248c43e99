using App.Blobs;
using ESBasic.ObjectManagement.Managers;
using ESPlus.Application;

namespace ytAYlPKrTWpIsuRIJO8
{
    // Own engine type, written from its callers: collects blob fragments per sender and blob ID
    // and gives back the whole information once its last fragment is in.
    internal class BlobFragmentService
    {
        private readonly ObjectManager<string, BlobReassembler> blobs = new ObjectManager<string, BlobReassembler>();

        /// <summary>
        /// Drops the half-received blobs a user sent.
        /// </summary>
        public void RemoveSession(string sourceUserID)
        {
            lock (this.blobs)
            {
                string prefix = sourceUserID + "|";
                foreach (string key in this.blobs.GetKeyList())
                {
                    if (key.StartsWith(prefix))
                    {
                        this.blobs.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Null until every fragment of the blob has arrived.
        /// </summary>
        public Information ReceiveFragment(string sourceUserID, string destID, BlobFragmentContract fragment)
        {
            if (fragment.FragmentIndex == 0 && fragment.IsLast)
            {
                return new Information(sourceUserID, destID, fragment.InformationType, fragment.Fragment);
            }
            string key = sourceUserID + "|" + destID + "|" + fragment.BlobID;
            BlobReassembler blob;
            lock (this.blobs)
            {
                blob = this.blobs.Get(key);
                if (blob == null)
                {
                    blob = new BlobReassembler(fragment.BlobID, sourceUserID, destID, fragment.InformationType);
                    this.blobs.Add(key, blob);
                }
            }
            Information information = blob.AddFragment(fragment);
            if (information != null)
            {
                lock (this.blobs)
                {
                    this.blobs.Remove(key);
                }
            }
            return information;
        }
    }
}
