using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
namespace VeldeLia.Models
{
	public class AsyncTask: IAsyncTask, IAsyncResult, IDisposable
	{
		#region members

		AsyncCallback callback;
		object locker = new object();
		bool iscancel;
		bool iscompleted;
		bool issucceed;
		object resultObj;
		ManualResetEvent waiter;
		protected bool synchronous;
		object userState;
		public int EndCallCount;
		#endregion

		#region ctor
		public AsyncTask(bool synchronous,object userState)
		{
		
			this.userState = userState;
			this.synchronous=synchronous;
			
		}

		public AsyncTask(bool synchronous, object userState,System.AsyncCallback callback)
		{
			this.callback = callback;
			this.userState = userState;
			this.synchronous = synchronous;
		}
		#endregion

		#region override
		public virtual void Cancel()
		{
			// Only sets the flag. Finished or already cancelled tasks are left unchanged.
			if (this.iscompleted || this.iscancel)
			{
				return;
			}
			this.iscancel = true;

		}
		protected virtual void OnComplete()
		{
			lock (this.locker)
			{
				if (!this.iscompleted)
				{
					// Set before the callback and the signal, so a repeated completion does
					// nothing and the callback runs at most once.
					this.iscompleted = true;

					if (this.callback != null)
					{
						this.callback(this);
					}
					// Signals only a handle made earlier. A handle made later is set on creation
					// instead.
					if (this.waiter!=null)
					{
						this.waiter.Set();
					}
				}
			}
	
		}
		#endregion
		#region IDispose 

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}


		protected virtual void Dispose(bool disposing)
		{
			
			if (disposing)
			{
				this.Cancel();
				if (this.waiter != null)
				{
					this.waiter.Close();
					this.waiter = null;
				}
			}
		}
		#endregion

		#region interface
		protected virtual void FireCompleted(bool isSucceed,Object result)
		{
			// Stored before OnComplete so the callback and released waiters see the final outcome.
			this.issucceed = isSucceed;
			this.resultObj = result;
			this.OnComplete();
		}

		protected virtual void OnProgress(ProgressChangedEventArgs e)
		{
			var handler = this.ProgressChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		protected void OnProgress(int percent)
		{
			this.OnProgress(new ProgressChangedEventArgs(percent,this.userState));
		}

		public bool WaitDone()
		{
			// -1 waits with no timeout.
			return this.WaitDone(-1);
		}

		public virtual bool WaitDone(int millisecondsTimeout)
		{
			if (!this.iscompleted)
			{
				this.AsyncWaitHandle.WaitOne(millisecondsTimeout, false);

			}

			// After a timeout this is still false unless completion has already set it.
			return this.issucceed;
	
		}

		#endregion

		#region IAsyncResult
		public Object AsyncState
		{
			get
			{
				return this.userState;
			}
		}
		public WaitHandle AsyncWaitHandle
		{
			get
			{
				if (this.waiter == null)
				{
					lock (this.locker)
					{
						if (this.waiter == null)
						{
							// Created lazily. If the task has already finished, the handle starts
							// signalled so waiters return at once.
							this.waiter = new ManualResetEvent(false);  
							if (this.iscompleted)
							{
								this.waiter.Set();
							}
						}
					}
				}
				return this.waiter;
			}
		}
		public bool CompletedSynchronously
		{
			get
			{
				return this.iscompleted && this.synchronous;
			}
		}

		public bool IsCancelled
		{
			get { return this.iscancel; }
		}

		public bool IsCompleted
		{
			get { return this.iscompleted; }
		}
		public virtual Object Result
		{
			get
			{
				return this.resultObj;
			}
		}

		public bool Synchronous
		{
			get { return this.synchronous; }
		}

		public event ProgressChangedEventHandler ProgressChanged;
		#endregion

		 
	}

}
