using System;
using System.Windows.Forms;
using ESBasic;
using ESBasic.ObjectManagement.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using KbmWiuWhfl8uQsI5pS;

namespace ChatClient4
{
	internal partial class ChatForm : Forms2.SkinFormBase, WeldaVodForm<string>, IChatHost
	{
		/// <summary>
		/// Every helper is marked NoInlining, so the JIT always calls it as a separate method and
		/// never copies its body into the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCloseNormlBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap16();
		}

		/// <summary>
		/// The target must be a CCSkinMain and the image must be an Image or null. Any other type
		/// throws InvalidCastException, and a null target throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCloseNormlBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).CloseNormlBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			// This returns the control's own child collection, so adding to it or removing from it
			// changes the control's children directly.
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEffectCaption(object a, CCWin.TitleType b)
		{
			((CCWin.CCSkinMain)a).EffectCaption = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEffectWidth(object a, int b)
		{
			((CCWin.CCSkinMain)a).EffectWidth = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMaxDownBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap202();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxDownBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MaxDownBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object a, bool b)
		{
			((Form)a).MaximizeBox = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMaxMouseBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap212();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxMouseBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MaxMouseBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMaxNormlBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap22();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxNormlBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MaxNormlBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMiniDownBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap23();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiniDownBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MiniDownBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object a, bool b)
		{
			((Form)a).MinimizeBox = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMiniMouseBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap242();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiniMouseBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MiniMouseBack = (Image)b;
		}

		/// <summary>
		/// Size.Empty sets no lower limit. Any other size stops the user from shrinking the form
		/// below that width and height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimumSize(object a, Size b)
		{
			((Control)a).MinimumSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadMiniNormlBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap252();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiniNormlBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).MiniNormlBack = (Image)b;
		}

		/// <summary>
		/// A null name passes the string cast unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadRestoreDownBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap272();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRestoreDownBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).RestoreDownBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadRestoreMouseBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap28();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRestoreMouseBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).RestoreMouseBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadRestoreNormlBack()
		{
			return VeldeLia.Properties.Resources.LoadBitmap292();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRestoreNormlBack(object a, object b)
		{
			((CCWin.CCSkinMain)a).RestoreNormlBack = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShadow(object a, bool b)
		{
			((CCWin.CCSkinMain)a).Shadow = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowBorder(object a, bool b)
		{
			((CCWin.CCSkinMain)a).ShowBorder = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowDrawIcon(object a, bool b)
		{
			((CCWin.CCSkinMain)a).ShowDrawIcon = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSizeGripStyle(object a, SizeGripStyle b)
		{
			((Form)a).SizeGripStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSpecial(object a, bool b)
		{
			((CCWin.CCSkinMain)a).Special = b;
		}

		/// <summary>
		/// Each call adds another subscription, so attaching the same handler twice makes it run
		/// twice for each event. A delegate of a different type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object a, object b)
		{
			((Form)a).FormClosing += (FormClosingEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddShownHandler(object a, object b)
		{
			((Form)a).Shown += (EventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSizeChangedHandler(object a, object b)
		{
			((Control)a).SizeChanged += (EventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPaintHandler(object a, object b)
		{
			((Control)a).Paint += (PaintEventHandler)b;
		}

		/// <summary>
		/// Passing true applies any pending layout at once. Passing false leaves it for a later
		/// PerformLayout call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		/// <summary>
		/// While layout is still suspended this call only marks layout as pending, so it must come
		/// after the matching ResumeLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a)
		{
			((Control)a).PerformLayout();
		}

		/// <summary>
		/// This does the same as ResumeControlLayout, so the same rule applies to the value of the
		/// flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeAllControlLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformAllControlLayout(object a)
		{
			((Control)a).PerformLayout();
		}
	}
}
