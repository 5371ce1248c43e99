// Stands in for the lost interface of the sending-side transfer manager, with the member names
// its callers use (FileTransferEngines.FileSessionEngine implements it).
using System;
using System.Collections.Generic;
using BufferTransport;
using n6NW4bxifxPw7MUQDIa;
using Transfers;

namespace OXIISy9AoK2dxJibNnW
{
    internal interface IFileSession
    {
        TransferRecord GetTransfer(string projectID);

        /// <summary>The ids of the transfers to a user (all of them for null).</summary>
        List<string> GetTransferKeys(string userID);

        /// <summary>Registers an offered file or folder, to be sent once the receiver accepts.</summary>
        void AddOffer(string accepterID, string filePath, bool isFolder, ulong totalSize, DateTime lastWriteTime, string projectID, SizedBuffer buffer, string comment);

        /// <summary>The receiver accepted: sending starts after the bytes it already holds.</summary>
        void StartSending(string projectID, ulong receivedCount, string disruptedFileRelativePath, ulong disruptedFileReceivedCount);

        void DisruptTransfer(string projectID, DisruptedType disruptedType, string cause);
    }
}
