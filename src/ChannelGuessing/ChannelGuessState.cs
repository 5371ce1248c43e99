// Stands in for the lost verdict on whether a user's channel is busy, guessed from recent sends.
namespace ChannelGuessing
{
    internal enum ChannelGuessState
    {
        /// <summary>Recent sends went through.</summary>
        Free,

        /// <summary>Too many recent sends failed; sends that may be dropped are skipped.</summary>
        GuessedBusy,

        /// <summary>A busy verdict has grown old and the next send decides afresh.</summary>
        ToBeRejudge
    }
}
