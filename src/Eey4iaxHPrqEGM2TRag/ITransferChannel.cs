// Stands in for the lost event side shared by the sending and the receiving transfer managers.
using ESBasic;
using n6NW4bxifxPw7MUQDIa;
using Transfers;

namespace Eey4iaxHPrqEGM2TRag
{
    internal interface ITransferChannel
    {
        event CbGeneric<TransferRecord, DisruptedType> FileTransDisruptted;
    }
}
