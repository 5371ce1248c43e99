using System.Collections.Generic;
using System.Linq;
using ESBasic.ObjectManagement.Managers;
using BlobFragments;
using SOLTADEX.Communication.Plus.Application;


namespace BlobFragments2
{
    /// <summary>
    /// Collects fragmented blobs per user, keyed by user ID plus blob ID, until each blob is
    /// complete.
    /// </summary>
    class BlobFragmentStore
    {
        private ObjectManager<string, FragmentCollector> blobManager;

        /// <summary>
        /// Builds the blob key from the user ID and the blob ID.
        /// </summary>
        private string GetBlobKey(string userID, int blobIncrementID)
        {
			// The blob ID comes first, followed by a separator and the user ID; for example,
			// user "abc" and blob 7 give the key "7_abc".
			string blobKey = string.Format("{1}_{0}", userID, blobIncrementID);
			return blobKey;
        }

        /// <summary>
        /// Processes a received blob fragment.
        /// Returns the completed Information once the blob is complete, otherwise null.
        /// </summary>
        /// <param name="fragment"></param>
        /// <returns></returns>
        public Information ReceiveBlobFragment(string userID, string fileName, BlobFragmentContract fragment)
        {
            Information informationTemp = null; //if the blob is completed, the temp will be returned.

            //the first fragment of the first blob discards all unfinished blobs of the user
            if (fragment.BlobID == 1 && fragment.FragmentIndex == 0)
            {
                // This runs before the single-fragment check, so even a one-fragment first blob
                // clears the user's pending blobs.
                this.RemoveUserBlobs(userID);
            }

            //a blob made of a single fragment is returned as a total information
            if (fragment.FragmentIndex == 0 && fragment.IsLast)
            {
                // A blob that fits in one fragment is returned at once and never stored in the
                // manager.
                Information information = new Information(userID, fileName, fragment.InformationType, fragment.Fragment); //the total information
                return information;
            }

            string blobIncrementKey = this.GetBlobKey(userID, fragment.BlobID);
            
            FragmentCollector storedBlob = this.blobManager.Get(blobIncrementKey);
            if (storedBlob == null)
            {
                // Whichever fragment of the blob arrives first creates the collector, not
                // necessarily fragment 0.
                storedBlob = new FragmentCollector(fragment.BlobID, userID, fileName, fragment.InformationType);
                this.blobManager.Add(blobIncrementKey, storedBlob);
            }
            
            // AddFragment returns null until every fragment has arrived.
            informationTemp = storedBlob.AddFragment(fragment);
            if (informationTemp != null)
            {
                // Dropping the finished collector lets the same key start a new blob later.
                this.blobManager.Remove(blobIncrementKey);
            }
            
            return informationTemp;
        }

        /// <summary>
        /// Removes all blobs that belong to the user.
        /// </summary>
        /// <param name="ID"></param>
        public void RemoveUserBlobs(string ID)
        {
            var predict = new UserBlobFilter();
            predict.userID = ID;
            blobManager.RemoveByPredication(predict.MatchesUser);
        }

        public BlobFragmentStore()
        {
            this.blobManager = new ObjectManager<string, FragmentCollector>();
        }

        private sealed class UserBlobFilter
        {
            public string userID;

            public bool MatchesUser(FragmentCollector blob)
            {
                // The cast makes == compare string contents rather than object references.
                return blob.GetLabel() == this.userID;
            }
        }
    }
}
