using System.ComponentModel;

namespace ExpiryCallbacks
{
	/// <summary>
	/// EditorBrowsable Never hides this from IntelliSense; it takes and returns nothing.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal delegate void ExpiryHandler();
}
