using System;
using Numbers;
using CoordinateModels;

namespace Org.Mentalis.Utilities.ConsoleAttributes
{
	/// <summary>
	/// Contains methods and properties related to the console. 
	/// </summary>
	public class ConsoleAttributes
	{
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int SetConsoleTextAttribute(int hConsoleOutput, int wAttributes);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int GetStdHandle(int nStdHandle);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int SetConsoleCursorInfo(int hConsoleOutput, ref NumberPair lpConsoleCursorInfo);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int GetConsoleMode( int hConsoleHandle, ref int lpMode );

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int SetConsoleMode( int hConsoleHandle, int dwMode );

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int SetConsoleTitleA(string lpConsoleTitle);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int GetConsoleTitleA(System.Text.StringBuilder lpConsoleTitle, int nSize);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int GetConsoleScreenBufferInfo(int hConsoleOutput, ref ScreenBufferInfo lpConsoleScreenBufferInfo);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		internal static extern int SetConsoleCursorPosition(int hConsoleOutput, ref ShortPair dwCursorPosition);

		/// <summary>
		/// Both tables are indexed by (int)ConsoleColor, so entry order decides which attribute
		/// each enum value gets. A value above 15 throws IndexOutOfRangeException.
		/// </summary>
		private static int[] FOREGROUND_COLOR = {0,
			0x0008, // BLACK	   -- 	FOREGROUND_INTENSITY	
			0x0004, // RED	   -- 	FOREGROUND_RED
			0x0002, // GREEN	   -- 	FOREGROUND_GREEN
			0x0001, // BLUE	   -- 	FOREGROUND_BLUE
			0x0004 + 0x0002 + 0x0001, // GRAY        --   FOREGROUND_GREEN | FOREGROUND_RED | FOREGROUND_BLUE
			0x0004 + 0x0002 + 0x0001 + 0x0008, // WHITE      --   FOREGROUND_GREEN | FOREGROUND_RED | FOREGROUND_BLUE | FOREGROUND_INTENSITY
			0x0001 + 0x0004 ,// PURPLE     --   FOREGROUND_BLUE | FOREGROUND_RED
			0x0001 + 0x0002 ,// CYAN       --   FOREGROUND_BLUE | FOREGROUND_GREEN
			0x0001 + 0x0004 + 0x0008 ,// LIGHT_PURPLE     --   FOREGROUND_BLUE | FOREGROUND_RED | FOREGROUND_INTENSITY
			0x0001 + 0x0002 + 0x0008 ,// LIGHT_CYAN       --   FOREGROUND_BLUE | FOREGROUND_GREEN | FOREGROUND_INTENSITY
			0x0004 + 0x0008 ,// LIGHT_RED       --   FOREGROUND_RED | FOREGROUND_INTENSITY
			0x0002 + 0x0008 ,// LIGHT_GREEN       --   FOREGROUND_GREEN | FOREGROUND_INTENSITY
			0x0002 + 0x0004 ,// YELLOW           --   FOREGROUND_GREEN | FOREGROUND_RED
			0x0001 + 0x0008 ,// LIGHT_BLUE       --   FOREGROUND_BLUE | FOREGROUND_INTENSITY
		};
	
		/// <summary>
		/// Each background bit is the matching foreground bit shifted left four (0x0008 becomes
		/// 0x0080). This lets the two tables be OR-ed into one attribute, e.g. 0x0004 | 0x0020 =
		/// 0x0024.
		/// </summary>
		private static int[] BACKGROUND_COLOR = {0,
			0x0080, // BLACK	  
			0x0040, // RED	   
			0x0020, // GREEN yellow
			0x0010, // BLUE	   
			0x0040 + 0x0020 + 0x0010, // GRAY        
			0x0040 + 0x0020 + 0x0010 + 0x0080, // WHITE      
			0x0040 + 0x0010 ,// PURPLE     
			0x0040 + 0x0020 ,// CYAN       
			0x0040 + 0x0010 + 0x0080 ,// LIGHT_PURPLE     
			0x0040 + 0x0020 + 0x0080 ,// LIGHT_CYAN       
			0x0040 + 0x0080 ,// LIGHT_RED       
			0x0020 + 0x0080 ,// LIGHT_GREEN       
			0x0020 + 0x0040 ,// YELLOW           
			0x0010 + 0x0080 ,// LIGHT_BLUE       
		};

		/// <summary>
		/// These are the GetStdHandle identifiers for standard output and standard input.
		/// </summary>
		private static int STDOUT = -11;
		private static int STDIN = -10;
		private static int ENABLE_ECHO_INPUT = 0x0004;

		/// <summary>
		/// The getters return these cached values rather than querying the console. Changes made
		/// outside this class are not reflected.
		/// </summary>
		private static ConsoleColor _foreColor = ConsoleColor.White;
		private static ConsoleColor _backColor = ConsoleColor.Black;
		private static bool _cursorVisible = false;
		private static bool _overwriteMode = false;
		private static bool _echoInput = false;

		/// <summary>
		/// Returns the methods color used for text rendering.
		/// </summary>
		public static ConsoleColor ForeColor {
		
			get {
				return _foreColor;
			}

			set {
				_foreColor = value;
				// SetConsoleTextAttribute replaces the whole attribute word, so the current
				// background must be re-applied with the new foreground.
				SetConsoleTextAttribute(GetStdHandle(STDOUT), FOREGROUND_COLOR[(int)value] | BACKGROUND_COLOR[(int)BackColor]);
			}
		}

		/// <summary>
		/// Gets or sets the color applied to the console's background.
		/// </summary>
		public static ConsoleColor BackColor {
		
			get {
				return _backColor;
			}

			set {
				_backColor = value;
				// Same rule as ForeColor: the current foreground is written again alongside the
				// new background.
				SetConsoleTextAttribute(GetStdHandle(STDOUT), FOREGROUND_COLOR[(int)ForeColor] | BACKGROUND_COLOR[(int)value]);
			}
		}


		/// <summary>
		/// Gets or sets whether the console cursor is to be visible.
		/// </summary>
		public static bool CursorVisible {
		
			get {
				return _cursorVisible;
			}

			set {
				_cursorVisible = value;
				ApplyCursorInfo();
			}
		}

		/// <summary>
		/// Gets or sets whether the console cursor is to be in overwrite mode.
		/// </summary>
		public static bool OvrMode {
		
			get {
				return _overwriteMode;
			}

			set {
				_overwriteMode = value;
				ApplyCursorInfo();
			}
		}

		// applies both the _cursorVisible and the _overwriteMode 
		// to the console cursor.
		private static void ApplyCursorInfo() {
			NumberPair CI;
			// Visibility is passed as 1 or 0.
			CI.High = System.Convert.ToInt32(CursorVisible);
			// The cursor size is 50 in overwrite mode and 25 otherwise.
			CI.Low = (OvrMode == true)? 50: 25;
			SetConsoleCursorInfo(GetStdHandle(STDOUT), ref CI);
		}

		/// <summary>
		/// Gets or sets whether characters typed into the console are echoed back.
		/// </summary>
		public static bool EchoInput {
		
			get {
				return _echoInput;
			}

			set {
				_echoInput = value;
				int mode = 0;
				// Read-modify-write, so only the echo bit changes and all other input-mode flags
				// are kept. If GetConsoleMode fails, mode stays 0 and every other flag is cleared.
				GetConsoleMode( GetStdHandle(STDIN), ref mode );
				if ( EchoInput )
					mode |= ENABLE_ECHO_INPUT;
				else
					mode &= ~(ENABLE_ECHO_INPUT);

				SetConsoleMode( GetStdHandle(STDIN), mode );
			}
		}


		/// <summary>
		/// Gets or sets the console window caption.
		/// </summary>
		public static string Caption {
		
			get {
				// The buffer holds 256 characters, so a longer title comes back cut short.
				System.Text.StringBuilder retval = new System.Text.StringBuilder(256);
				GetConsoleTitleA(retval, 256);

				return retval.ToString();
			}

			set {
				// The A entry point takes an ANSI string, so characters outside the system code
				// page are not kept.
				SetConsoleTitleA(value);
			}
		}

		/// <summary>
		/// Gets or sets the console cursor's current x-position.
		/// </summary>
		public static short CursorX {
		
			get {
				ScreenBufferInfo csbi;
				csbi = new ScreenBufferInfo();
				GetConsoleScreenBufferInfo(GetStdHandle(STDOUT), ref csbi);

				return csbi.dwCursorPosition.X;

			}

			set {
				// The current Y is read first so only X changes. Each set costs two console
				// queries.
				MoveCursor(value, CursorY);
			}
		}

		/// <summary>
		/// Gets or sets the console cursor's current y-position.
		/// </summary>
		public static short CursorY {
		
			get {
				ScreenBufferInfo csbi;
				csbi = new ScreenBufferInfo();
				GetConsoleScreenBufferInfo(GetStdHandle(STDOUT), ref csbi);

				return csbi.dwCursorPosition.Y;
				
			}

			set {
				MoveCursor(CursorX, value);
			}
		}

		/// <summary>
		/// Moves the console cursor to the specified x and y location.
		/// </summary>
		/// <param name="x"> New console cursor x-position.</param>
		/// <param name="y"> New console cursor y-position.</param>
		public static void MoveCursor(short x, short y) {
			ShortPair dwCursorPosition;
			dwCursorPosition.X = x;
			dwCursorPosition.Y = y;
			SetConsoleCursorPosition(GetStdHandle(STDOUT), ref dwCursorPosition);
		}

		/// <summary>
		/// Gets the console's viewable window width in columns.
		/// </summary>
		public static int WindowWidth {
		
			get {
				ScreenBufferInfo csbi;
				csbi = new ScreenBufferInfo();
				GetConsoleScreenBufferInfo(GetStdHandle(STDOUT), ref csbi);

				// srWindow bounds are inclusive, so Left 0 and Right 79 give a width of 80.
				return (int)(csbi.srWindow.Right - csbi.srWindow.Left + 1);
			}

		}

		/// <summary>
		/// Gets the console's viewable window height in rows.
		/// </summary>
		public static int WindowHeight {
		
			get {
				ScreenBufferInfo csbi;
				csbi = new ScreenBufferInfo();
				GetConsoleScreenBufferInfo(GetStdHandle(STDOUT), ref csbi);

				return (int)(csbi.srWindow.Bottom - csbi.srWindow.Top + 1);
			}

		}
	}
}
