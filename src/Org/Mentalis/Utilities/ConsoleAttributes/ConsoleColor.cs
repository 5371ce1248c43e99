using System;

namespace Org.Mentalis.Utilities.ConsoleAttributes{
	/// <summary>
	/// Defines constants for various colors.
	/// </summary>
	public enum ConsoleColor{
		/// <summary>
		/// Represents black.
		/// </summary>
		Black,
		/// <summary>
		/// Represents red.
		/// </summary>
		Red,
		/// <summary>
		/// Represents light red.
		/// </summary>
		LightRed,
		/// <summary>
		/// Represents green.
		/// </summary>
		Green,
		/// <summary>
		/// Represents light green.
		/// </summary>
		LightGreen,
		/// <summary>
		/// Represents blue.
		/// </summary>
		Blue,
		/// <summary>
		/// Represents light blue.
		/// </summary>
		LightBlue,
		/// <summary>
		/// Represents gold.
		/// </summary>
		Gold,
		/// <summary>
		/// Represents yellow.
		/// </summary>
		Yellow,
		/// <summary>
		/// Represents cyan.
		/// </summary>
		Cyan,
		/// <summary>
		/// Represents light cyan.
		/// </summary>
		LightCyan,
		/// <summary>
		/// Represents purple.
		/// </summary>
		Purple,
		/// <summary>
		/// Represents light purple.
		/// </summary>
		LightPurple,
		/// <summary>
		/// Represents gray.
		/// </summary>
		Gray,
		/// <summary>
		/// Represents white.
		/// </summary>
		White
	}
}
