// Stands in for the lost callback raised when a user offers a file: transfer id, sender, file
// name, size, resume point (or null) and the sender's comment.
using Journal;

namespace sKCK1NxqEKIaKqwBYxg
{
    internal delegate void FileSendingHandler(string projectID, string senderID, string fileName, ulong totalSize, JournalEntry resumedEntry, string comment);
}
