using System;

namespace App.Items
{
	internal class ItemEventArgs2<T> : EventArgs where T : ActionTokens
	{
		/// <summary>
		/// Typed as the base ActionTokens, not T, so it accepts any token.
		/// </summary>
		public ActionTokens Item;
	}
}
