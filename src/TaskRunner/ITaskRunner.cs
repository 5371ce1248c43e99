using System;
using System.Runtime.CompilerServices;

namespace TaskRunner
{
	/// <summary>
	/// Tag is an untyped slot, separate from the token passed to Run.
	/// </summary>
	internal interface ITaskRunner : IDisposable
	{
		// Methods
		void Run(object userToken);

		// Properties
		[SpecialName]
		bool IsRunning();
		object Tag
		{
			get;
			set;
		}
	}
}
