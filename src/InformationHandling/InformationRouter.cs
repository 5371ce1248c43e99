using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using System.Web;

using Microsoft.Win32;

using ESBasic;
using ESBasic.Helpers;
using ESBasic.ObjectManagement;
using ESBasic.ObjectManagement.Managers;
using CTYNoQ3Deio7eapSpvL;

namespace InformationHandling
{
	/// <summary>
	/// Routes each type code to the first handler, in list order, whose CanHandle accepts it, and
	/// remembers that choice per type.
	/// </summary>
	internal class InformationRouter : Handlers3.IRequestHandler, IInformationHandler
	{
		private ESBasic.Collections.SortedArray<int, IInformationHandler> handlerCache;

		private object locker;

		private IList<IInformationHandler> handlers;

		public InformationRouter()
		{   	
			this.handlers = new List<IInformationHandler>();
			this.handlerCache = new ESBasic.Collections.SortedArray<int, IInformationHandler>();
			this.locker = new object();
		}

		public InformationRouter(IInformationHandler handler)
		{
			this.handlers = new List<IInformationHandler>();
			this.handlers.Add(handler);
			this.handlerCache = new ESBasic.Collections.SortedArray<int, IInformationHandler>();
			this.locker = new object();
		}

		/// <summary>
		/// this() creates the cache and lock, then the handler list is replaced by a copy of
		/// handlerList.
		/// </summary>
		public InformationRouter(IEnumerable<IInformationHandler> handlerList)
			: this()
		{
 			this.handlers = new List<IInformationHandler>(handlerList);
		}

		public InformationRouter(params IInformationHandler[] handlers)
		{
			locker = new object();
			this.handlers = new List<IInformationHandler>(handlers);
			this.handlerCache = new ESBasic.Collections.SortedArray<int, IInformationHandler>();
		}

		public void SetHandlers(IList<IInformationHandler> handlerList)
		{
			handlers = handlerList;
		}

		private IInformationHandler GetHandler(int informationType)
		{
			// A cached type skips the scan, so it keeps the handler found first even after
			// SetHandlers.
			if (handlerCache.ContainsKey(informationType))
			{
				return handlerCache[informationType];
			}
			IInformationHandler target = null;
			foreach (IInformationHandler handler in handlers)
			{
				if (handler.CanHandle(informationType))
				{
					target = handler;
					break;
				}
			}
			// Misses are not cached, so an unknown type is rescanned on every call.
			if (target != null)
			{
				lock (locker)
				{
					// Rechecked under the lock because another thread may have cached this type
					// since the first check.
					if (!handlerCache.ContainsKey(informationType))
					{
						handlerCache.Add(informationType, target);
					}
				}
			}
			return target;
		}

		public bool CanHandle(int informationType)
		{
			return this.GetHandler(informationType) != null;
		}

		public void HandleInformation(string sourceUserID, int informationType, byte[] info)
		{
			IInformationHandler handler = this.GetHandler(informationType);
			// Unknown types throw instead of being dropped; CanHandle lets a caller test first.
			if (handler == null)
			{
				string message = string.Format("Unkown Service:{0}", informationType);
				throw new Exception(message);
			}
			handler.HandleInformation(sourceUserID, informationType, info);
		}

		public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
		{
			IInformationHandler handler = this.GetHandler(informationType);
			if (handler == null)
			{
				string message = string.Format("Unkown Service:{0}", informationType);
				throw new Exception(message);
			}
			return handler.HandleQuery(sourceUserID, informationType, info);
		}
	}
}
