using System;

namespace App.ChatClient
{
    internal partial class MainForm : Forms2.SkinFormBase, ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler, ESPlus.Application.CustomizeInfo.ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, ZenroNex.IHeadImageGetter
    {
        /// <summary>
        /// Every helper takes its target as object and casts it inside. A target of the wrong type
        /// throws InvalidCastException only when the call is made. A null target passes the cast
        /// and then throws NullReferenceException on the member access. NoInlining keeps each
        /// helper as its own call frame instead of being merged into the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelMouseBackImage(object target, object value)
        {
            ((CCWin.SkinControl.SkinPanel)target).MouseBack = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelNormalBackImage(object target, object value)
        {
            ((CCWin.SkinControl.SkinPanel)target).NormlBack = (System.Drawing.Image)value;
        }

        /// <summary>
        /// Works for any Control. TabIndex sets the position in the Tab key order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        /// <summary>
        /// Anchored edges keep their distance to the parent's matching edges when the parent
        /// resizes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonBackRectangle(object target, System.Drawing.Rectangle value)
        {
            ((CCWin.SkinControl.SkinButton)target).BackRectangle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonControlState(object target, CCWin.SkinClass.ControlState value)
        {
            ((CCWin.SkinControl.SkinButton)target).ControlState = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDownBackImage(object target, object value)
        {
            ((CCWin.SkinControl.SkinButton)target).DownBack = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDrawStyle(object target, CCWin.SkinControl.DrawStyle value)
        {
            ((CCWin.SkinControl.SkinButton)target).DrawType = value;
        }

        /// <summary>
        /// Returns a resource bitmap typed as object. Callers cast it, or pass it to an image
        /// setter, which casts it to Image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue1()
        {
            return VeldeLia.Properties.Resources.BitmapResource03();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonMouseBackImage(object target, object value)
        {
            ((CCWin.SkinControl.SkinButton)target).MouseBack = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonNormalBackImage(object target, object value)
        {
            ((CCWin.SkinControl.SkinButton)target).NormlBack = (System.Drawing.Image)value;
        }

        /// <summary>
        /// When true and visual styles are on, the button paints the system background and its
        /// BackColor is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Combines the delegate with any handlers already attached, so adding the same one twice
        /// makes it run twice per click. A null value leaves the list unchanged. A delegate of
        /// another type fails the EventHandler cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue2()
        {
            return VeldeLia.Properties.Resources.BitmapResource32();
        }

        /// <summary>
        /// The value must be an Image or null. A null clears the stored picture instead of throwing
        /// at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeFirstImageSetter(object target, object value)
        {
            ((PictureHost.StatePictureBox)target).SetHotImage((System.Drawing.Image)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue3()
        {
            return VeldeLia.Properties.Resources.BitmapResource33();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object target, object value)
        {
            ((System.Windows.Forms.PictureBox)target).Image = (System.Drawing.Image)value;
        }

        /// <summary>
        /// Same cast rule as the hot image: Image or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeSecondImageSetter(object target, object value)
        {
            ((PictureHost.StatePictureBox)target).SetNormalImage((System.Drawing.Image)value);
        }

        /// <summary>
        /// Switches which of the stored images is shown. Set the images first so the chosen state
        /// has something to draw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokePicStateSetter(object target, VeldeLia.TaskCtrls.PicState value)
        {
            ((PictureHost.StatePictureBox)target).SetState(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue4()
        {
            return VeldeLia.Properties.Resources.BitmapResource34();
        }

        /// <summary>
        /// Same cast rule as the hot image: Image or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeThirdImageSetter(object target, object value)
        {
            ((PictureHost.StatePictureBox)target).SetSelectImage((System.Drawing.Image)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object target, System.Windows.Forms.PictureBoxSizeMode value)
        {
            ((System.Windows.Forms.PictureBox)target).SizeMode = value;
        }

        /// <summary>
        /// Does the same as SetControlTabIndex but only accepts a PictureBox target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((System.Windows.Forms.PictureBox)target).TabIndex = value;
        }

        /// <summary>
        /// False keeps the picture box out of the Tab key order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((System.Windows.Forms.PictureBox)target).TabStop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue5()
        {
            return VeldeLia.Properties.Resources.BitmapResource29();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue6()
        {
            return VeldeLia.Properties.Resources.BitmapResource30();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue7()
        {
            return VeldeLia.Properties.Resources.BitmapResource31();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue8()
        {
            return VeldeLia.Properties.Resources.BitmapResource06();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue9()
        {
            return VeldeLia.Properties.Resources.BitmapResource07();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue10()
        {
            return VeldeLia.Properties.Resources.BitmapResource08();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue11()
        {
            return VeldeLia.Properties.Resources.BitmapResource54();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue12()
        {
            return VeldeLia.Properties.Resources.LoadBitmap012();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue13()
        {
            return VeldeLia.Properties.Resources.LoadBitmap02();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue14()
        {
            return VeldeLia.Properties.Resources.BitmapResource50();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue15()
        {
            return VeldeLia.Properties.Resources.BitmapResource51();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue16()
        {
            return VeldeLia.Properties.Resources.BitmapResource52();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue17()
        {
            return VeldeLia.Properties.Resources.LoadBitmap156248();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue18()
        {
            return VeldeLia.Properties.Resources.LoadBitmap156282();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue19()
        {
            return VeldeLia.Properties.Resources.LoadBitmap156322();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue20()
        {
            return VeldeLia.Properties.Resources.LoadBitmap160250();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue21()
        {
            return VeldeLia.Properties.Resources.LoadBitmap160274();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue22()
        {
            return VeldeLia.Properties.Resources.LoadBitmap160304();
        }

        /// <summary>
        /// Docking takes precedence over Anchor for placement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object target, System.Windows.Forms.DockStyle value)
        {
            ((System.Windows.Forms.Control)target).Dock = value;
        }

        /// <summary>
        /// The target must be a ChatForm and the value a ChatListSubItem or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeChatItemAdder(object target, object value)
        {
            ((global::ChatClient.ChatForm)target).SetSelectedSubItem((CCWin.SkinControl.ChatListSubItem)value);
        }

        /// <summary>
        /// The value must be a ContextMenuStrip or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeContextMenuSetter(object target, object value)
        {
            ((ContextMenuHost.ComponentHost)target).SetContextMenu((System.Windows.Forms.ContextMenuStrip)value);
        }

        /// <summary>
        /// Acts on the host component, not on a Control, so it cannot go through the Control-based
        /// helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWrapperVisible(object target, bool value)
        {
            ((ContextMenuHost.ComponentHost)target).Visible = value;
        }

        /// <summary>
        /// The value must be a MouseEventHandler. A plain EventHandler fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeMouseEventAttach(object target, object value)
        {
            ((ContextMenuHost.ComponentHost)target).AttachMouseEvent((System.Windows.Forms.MouseEventHandler)value);
        }

        /// <summary>
        /// Gives the font or DPI size the layout was designed at. Scaling compares it with the
        /// current size, for example 6x12 designed against 8x16 current scales by 4/3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        /// <summary>
        /// Picks whether scaling follows font size, DPI or nothing. It works together with the
        /// dimensions set above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        /// <summary>
        /// Goes through CCSkinMain rather than Form, because CanResize is declared there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSkinMainCanResize(object target, bool value)
        {
            ((CCWin.CCSkinMain)target).CanResize = value;
        }

        /// <summary>
        /// Sets the inner area, excluding border and title bar, so the outer form size comes out
        /// larger by the frame size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        /// <summary>
        /// Returns the control's live child collection, not a snapshot. Adding or removing through
        /// it changes the control's children at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MaximizeBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MinimizeBox = value;
        }

        /// <summary>
        /// Same CCSkinMain target as CanResize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSkinMainMobileStyle(object target, CCWin.MobileStyle value)
        {
            ((CCWin.CCSkinMain)target).Mobile = value;
        }

        /// <summary>
        /// The value must be a string or null. Any other object fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormSizeGripStyle(object target, System.Windows.Forms.SizeGripStyle value)
        {
            ((System.Windows.Forms.Form)target).SizeGripStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonBounds(object target, System.Drawing.Rectangle value)
        {
            ((CCWin.CmSysButton)target).Bounds = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonBoxState(object target, CCWin.ControlBoxState value)
        {
            ((CCWin.CmSysButton)target).BoxState = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonLocation(object target, System.Drawing.Point value)
        {
            ((CCWin.CmSysButton)target).Location = value;
        }

        /// <summary>
        /// The value must be a string or null, like the control name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonName(object target, object value)
        {
            ((CCWin.CmSysButton)target).Name = (string)value;
        }

        /// <summary>
        /// The owner must be a CCSkinMain. A plain Form fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonOwnerForm(object target, object value)
        {
            ((CCWin.CmSysButton)target).OwnerForm = (CCWin.CCSkinMain)value;
        }

        /// <summary>
        /// Same pattern as the other resource getters, here for a title-bar button image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue23()
        {
            return VeldeLia.Properties.Resources.Bitmap24;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonDownImage(object target, object value)
        {
            ((CCWin.CmSysButton)target).SysButtonDown = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue24()
        {
            return VeldeLia.Properties.Resources.Bitmap25;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonMouseImage(object target, object value)
        {
            ((CCWin.CmSysButton)target).SysButtonMouse = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue25()
        {
            return VeldeLia.Properties.Resources.Bitmap27;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonNormalImage(object target, object value)
        {
            ((CCWin.CmSysButton)target).SysButtonNorml = (System.Drawing.Image)value;
        }

        /// <summary>
        /// Same cast rule as the name: a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSysButtonToolTip(object target, object value)
        {
            ((CCWin.CmSysButton)target).ToolTip = (string)value;
        }

        /// <summary>
        /// Returns the form's own collection, so buttons added to it appear on that form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSkinMainSysButtonItems(object target)
        {
            return ((CCWin.CCSkinMain)target).SysButtonItems;
        }

        /// <summary>
        /// The value must be a CmSysButton[] array. A List or other collection of buttons will not
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSysButtonRange(object target, object value)
        {
            ((CCWin.CustomSysButtonCollection)target).AddRange((CCWin.CmSysButton[])value);
        }

        /// <summary>
        /// The value must be exactly a CCSkinMain.SysBottomEventHandler. A different delegate type
        /// with the same parameters still fails the cast. Repeated calls attach the handler
        /// repeatedly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSysBottomClickHandler(object target, object value)
        {
            ((CCWin.CCSkinMain)target).SysBottomClick += (CCWin.CCSkinMain.SysBottomEventHandler)value;
        }

        /// <summary>
        /// Passing true runs any layout that was deferred since the matching SuspendLayout. False
        /// only re-enables layout and waits for the next layout event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// Closes a BeginInit on the same component. Properties set in between are applied together
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// Does exactly what ResumeControlLayout does, so either can close a SuspendLayout block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAlt(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// Returns 0 for an empty list. The target must be that exact List type, not another
        /// collection of the same items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextSensitiveKeyCount(object target)
        {
            return ((System.Collections.Generic.List<VeldeLia.TextSensitiveKey>)target).Count;
        }

        /// <summary>
        /// Takes no arguments. Whatever the request needs is taken from the handler's own state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeWrapperActionOne(object target)
        {
            ((RoomCommands.RoomCommandHandler)target).RequestSeatChange();
        }

        /// <summary>
        /// Takes no arguments, like the seat-change request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeWrapperActionTwo(object target)
        {
            ((RoomCommands.RoomCommandHandler)target).LoadCurrentUser();
        }

        /// <summary>
        /// Signature of a Win32 window procedure. IntPtr carries the handle, WPARAM, LPARAM and
        /// result, so they are 4 bytes in a 32-bit process and 8 in a 64-bit one. If an instance
        /// goes to native code, keep a managed reference to it for as long as native code may call
        /// it. Otherwise the garbage collector can reclaim it and the call will land on freed
        /// memory.
        /// </summary>
        public delegate System.IntPtr WindowProc(System.IntPtr hWnd, int msg, System.IntPtr wParam, System.IntPtr lParam);
    }
}
