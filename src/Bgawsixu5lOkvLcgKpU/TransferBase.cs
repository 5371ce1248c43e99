// Stands in for the lost interface of one sending transfer (a single file or a whole folder), as
// the sending manager drives it. (Named like a base class; its implementers implement it.)
using Gq3yNRxO5XdVaF6ir6r;
using ILv9yiTQvUgrJU0ZaiG;
using n6NW4bxifxPw7MUQDIa;
using nXRVYRxwSorNBy9nEvX;

namespace Bgawsixu5lOkvLcgKpU
{
    internal interface TransferBase
    {
        event CompletedHandler FileTransCompleted;
        event DisruptedHandler FileTransDisruptted;
        event ProgressCallback FileTransProgress;

        /// <summary>Stops sending and reports the interruption through FileTransDisruptted.</summary>
        void ReportDisruption(DisruptedType disruptedType, string cause);
    }
}
