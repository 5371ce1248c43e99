using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;


namespace App.Designer
{
    partial class ControlAccessors: VeldeLia.TaskCtrls.WorkSpace
    {

		/// <summary>
		/// The casts throw InvalidCastException if target is not a DataGridViewColumnCollection or
		/// value is not a DataGridViewColumn array. A null array makes AddRange throw
		/// ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumns(object target, object value)
		{
			((System.Windows.Forms.DataGridViewColumnCollection)target).AddRange((System.Windows.Forms.DataGridViewColumn[])value);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetControlTextColor()
		{
			// SystemColors follow the user's Windows theme, so this colour can differ between
			// machines.
			return System.Drawing.SystemColors.ControlText;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDefaultCellStyle(object target, object value)
		{
			((System.Windows.Forms.DataGridView)target).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
		}

		/// <summary>
		/// Header cell style colours show only when this is false and visual styles are active.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHeadersVisualStyles(object target, bool value)
		{
			((System.Windows.Forms.DataGridView)target).EnableHeadersVisualStyles = value;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetGradientCaptionColor()
		{
			return System.Drawing.SystemColors.GradientActiveCaption;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridColor(object target, System.Drawing.Color value)
		{
			((System.Windows.Forms.DataGridView)target).GridColor = value;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersBorderStyle(object target, System.Windows.Forms.DataGridViewHeaderBorderStyle value)
		{
			((System.Windows.Forms.DataGridView)target).RowHeadersBorderStyle = value;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersWidthMode(object target, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode value)
		{
			((System.Windows.Forms.DataGridView)target).RowHeadersWidthSizeMode = value;
		}

		/// <summary>
		/// Changes to the template, such as its height, apply only to rows created afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object target)
		{
			return ((System.Windows.Forms.DataGridView)target).RowTemplate;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object target, int value)
		{
			((System.Windows.Forms.DataGridViewRow)target).Height = value;
		}

		/// <summary>
		/// Each call adds another subscription, so calling it twice runs the handler twice per
		/// click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCellClickHandler(object target, object value)
		{
			((System.Windows.Forms.DataGridView)target).CellClick += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}

		/// <summary>
		/// Rows and columns both derive from DataGridViewBand, so the menu is attached to that one
		/// band only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetContextMenuStrip(object target, object value)
		{
			((System.Windows.Forms.DataGridViewBand)target).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)value;
		}

		/// <summary>
		/// Children are scaled by comparing the runtime font or DPI with this size. It has effect
		/// only with a matching AutoScaleMode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
		{
			((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
		{
			((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
		}

		/// <summary>
		/// The ControlCollection is returned as object, so callers cast it back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((System.Windows.Forms.Control)target).Controls;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName2(object target, object value)
		{
			((System.Windows.Forms.Control)target).Name = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize2(object target, System.Drawing.Size value)
		{
			((System.Windows.Forms.Control)target).Size = value;
		}

		/// <summary>
		/// Passing true runs any pending layout at once, while false defers it. This must match an
		/// earlier SuspendLayout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool value)
		{
			((System.Windows.Forms.Control)target).ResumeLayout(value);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((System.Windows.Forms.Control)target).PerformLayout();
		}

		/// <summary>
		/// This must pair with an earlier BeginInit on the same object and follow its property
		/// setup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object target)
		{
			((System.ComponentModel.ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// This behaves exactly like ResumeControlLayout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutWithFlag(object target, bool value)
		{
			((System.Windows.Forms.Control)target).ResumeLayout(value);
		}

	}
}
