using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Forms2;

namespace App.Ui.Accessors
{
	internal partial class ControlPropertySetters : SkinFormBase
	{
		/// <summary>
		/// NoInlining keeps each helper a separate stack frame. A target of the wrong type throws
		/// InvalidCastException here and in every helper below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;
		/// <summary>
		/// Each call subscribes again, so adding the same delegate twice makes Click raise it
		/// twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClick(object target, object value) => ((ToolStripItem)target).Click += (EventHandler)value;
		/// <summary>
		/// Returns the item's own collection, so items added to it show in the drop-down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object target) => ((ToolStripDropDownItem)target).DropDownItems;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value) => ((Form)target).ClientSize = value;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls2(object target) => ((Control)target).Controls;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;
		/// <summary>
		/// True also runs the layout deferred since SuspendLayout; false only lifts the suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool value) => ((Control)target).ResumeLayout(value);
		/// <summary>
		/// Throws InvalidCastException unless target implements ISupportInitialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object target) => ((ISupportInitialize)target).EndInit();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutFinal(object target, bool value) => ((Control)target).ResumeLayout(value);
	}
}
