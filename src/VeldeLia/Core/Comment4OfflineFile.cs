// Stands in for the lost helper that reads the sender's id out of an offline file transfer's comment.
namespace VeldeLia.Core
{
    public static class Comment4OfflineFile
    {
        private const string Prefix = "OfflineFile:";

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
