// Stands in for the lost helper that writes the sender's id into an offline file transfer's comment
// and reads it back out.
namespace VeldeLia.Core
{
    public static class Comment4OfflineFile
    {
        private const string Prefix = "OfflineFile:";

        /// <summary>
        /// The comment that marks an offline file sent by the user ("OfflineFile:" + id).
        /// </summary>
        public static string BuildComment(string userID)
        {
            return Prefix + userID;
        }

        /// <summary>
        /// The sender's id when the comment marks an offline file ("OfflineFile:" + id), else null.
        /// </summary>
        public static string ParseUserID(string comment)
        {
            if (comment == null || !comment.StartsWith(Prefix))
            {
                return null;
            }
            return comment.Substring(Prefix.Length);
        }
    }
}
