// Stands in for the lost resume point of an interrupted transfer: what was being sent, how much
// of it arrived, and for a folder which file it stopped in and where.
using System;

namespace Journal
{
    public class JournalEntry
    {
        public JournalEntry(string projectID, string tag, ulong sequence, DateTime createdTime, string owner, string target, ulong revision)
            : this(projectID, tag, sequence, createdTime, owner, target, revision, null, 0, 0)
        {
        }

        public JournalEntry(string projectID, string tag, ulong sequence, DateTime createdTime, string owner, string target, ulong revision, string title, ulong offset, ulong length)
        {
            this.ProjectID = projectID;
            this.Tag = tag;
            this.Sequence = sequence;
            this.CreatedTime = createdTime;
            this.Owner = owner;
            this.Target = target;
            this.Revision = revision;
            this.Title = title;
            this.Offset = offset;
            this.Length = length;
        }

        public string ProjectID { get; private set; }

        /// <summary>The local path of the file or folder.</summary>
        public string Tag { get; private set; }

        /// <summary>Total size in bytes.</summary>
        public ulong Sequence { get; private set; }

        public DateTime CreatedTime { get; private set; }

        /// <summary>The sending user.</summary>
        public string Owner { get; private set; }

        /// <summary>The receiving user.</summary>
        public string Target { get; private set; }

        /// <summary>Bytes already transferred.</summary>
        public ulong Revision { get; private set; }

        /// <summary>For a folder: the file, relative to the folder, the transfer stopped in.</summary>
        public string Title { get; private set; }

        /// <summary>For a folder: bytes of that file already transferred.</summary>
        public ulong Offset { get; private set; }

        /// <summary>For a folder: that file's length.</summary>
        public ulong Length { get; private set; }
    }
}
