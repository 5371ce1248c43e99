namespace NotificationHost
{
    /// <summary>
    /// Shows one released task, picked by SessionId. Set SessionId before the form loads, because
    /// OnLoad reads it to send the request.
    /// </summary>
    internal class TaskReleaseForm : Forms2.SkinFormBase
    {
        private object components;
        private CCWin.SkinControl.SkinTextBox skinTextBox;
        private long sessionId;

        public TaskReleaseForm()
        {
            InitializeComponent();
            ((RoomCommands.RoomCommandHandler)GetSharedClient()).AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(OnReleaseTaskReceived));
        }

        /// <summary>
        /// A new delegate for the same method on the same form compares equal to any earlier
        /// delegate built that way, so it does not need to be kept in a field.
        /// </summary>
        protected override void OnClosed(System.EventArgs a)
        {
            ((RoomCommands.RoomCommandHandler)GetSharedClient()).RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(OnReleaseTaskReceived));
            base.OnClosed(a);
        }

        private void OnReleaseTaskReceived(string sourceUserId, int messageType, byte[] data)
        {
            switch (messageType)
            {
                case 572:
                    // The whole array is read from offset 0.
                    VeldeLia.ReleaseTask task = ((ESPlus.Serialization.ICompactSerializer)GetSerializer()).Deserialize<VeldeLia.ReleaseTask>(data, 0);
                    task.GroupPrice = (VeldeLia.ShareGroupPrices)GetGroupPrice(GetSharedClient(), GetPieceGroupId(task));
                    // A message of this type may carry a task meant for another form, so only a
                    // task whose TaskID equals SessionId is shown. The group price lookup above
                    // still runs for tasks that get skipped here.
                    if (GetTaskId(task) != SessionId)
                    {
                        return;
                    }
                    // Clearing first means a repeated reply for the same task replaces the text
                    // instead of adding a second copy below it.
                    SetControlText(GetInnerTextBox(skinTextBox), string.Empty);
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(39222), GetShopPrice(task)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(45434), GetGoodsCount(task)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    // Only the default TaskEquipment value gets the first label. Every other
                    // value, including combined flags, gets the second.
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(45452), GetTaskEquipment(task) == default(VeldeLia.TaskEquipment) ? Resources3.StringTable.GetString(45482) : Resources3.StringTable.GetString(45472)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(45492), GetPayMethods(task)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(45516), GetAccountLevel2(task)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    AppendTextToBox(GetInnerTextBox(skinTextBox), FormatText(Resources3.StringTable.GetString(45536), HasTaskRequirement(task, VeldeLia.TaskRequrie.RealNameAuthe) ? Resources3.StringTable.GetString(45570) : Resources3.StringTable.GetString(45564)));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());

                    // A limit is listed only when it is above zero. The parts are joined with no
                    // separator, so any spacing must come from the format strings. If all three
                    // are zero, the whole line and its newline are left out.
                    string text = string.Empty;
                    if (GetMaxTasksOfDay(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45576), GetMaxTasksOfDay(task)));
                    }
                    if (GetMaxTasksOfWeek(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45594), GetMaxTasksOfWeek(task)));
                    }
                    if (GetMaxTasksOfMonth(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45612), GetMaxTasksOfMonth(task)));
                    }
                    if (!IsEmptyString(text))
                    {
                        AppendTextToBox(GetInnerTextBox(skinTextBox), text);
                        AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    }

                    // Same rule as the limits: zero or negative values are dropped, and the line
                    // is skipped when none remain.
                    text = string.Empty;
                    if (GetScore(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45630), GetScore(task)));
                    }
                    if (GetComplaintCount(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45652), GetComplaintCount(task)));
                    }
                    if (GetSatisfaction(task) > 0)
                    {
                        text = (string)ConcatStrings(text, FormatText(Resources3.StringTable.GetString(45678), GetSatisfaction(task)));
                    }
                    if (!IsEmptyString(text))
                    {
                        AppendTextToBox(GetInnerTextBox(skinTextBox), text);
                        AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    }

                    // The remark line and its newline are always written, unlike the optional
                    // lines above.
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetRemark(task));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    // With a null or empty comment, the comment heading is not written either.
                    // Returning here has the same effect as the break below.
                    if (IsEmptyString(GetComment(task)))
                    {
                        return;
                    }
                    AppendTextToBox(GetInnerTextBox(skinTextBox), Resources3.StringTable.GetString(45704));
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetNewLine());
                    AppendTextToBox(GetInnerTextBox(skinTextBox), GetComment(task));
                    break;
                default:
                    break;
            }
        }

        protected override void OnLoad(System.EventArgs a)
        {
            // With SessionId zero or negative, no request is sent and the text box stays empty.
            // The request goes out before base.OnLoad, so it is sent before any Load handlers run.
            if (SessionId > 0)
            {
                // The payload is the 8-byte BitConverter form of SessionId, in machine byte order.
                // Type 572 is used for both this request and the reply handled above.
                SendPacket(GetSharedClient(), ToBytes(SessionId), 572);
            }

            base.OnLoad(a);
        }

        /// <summary>
        /// Holds the task to request and to accept in replies. Change it only before the form
        /// loads, or replies for the new value will never have been requested.
        /// </summary>
        public long SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose (a is true), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool a)
        {
            if (a && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(a);
        }

        /// <summary>
        /// Layout of both the text box and the form is suspended until every property is set, so
        /// the control is laid out once. The inner box fills the outer one inside its 5-pixel
        /// padding: 456x279 minus 10 on each axis gives 446x269. The outer box at (25,56) reaches
        /// (481,335) inside the 521x365 client area.
        /// </summary>
        private void InitializeComponent()
        {
            skinTextBox = new CCWin.SkinControl.SkinTextBox();
            SuspendControlLayout(skinTextBox);
            SuspendParentLayout(this);
            SetBackColor(skinTextBox, GetTransparentColor());
            SetIcon(skinTextBox, null);
            SetIconIsButton(skinTextBox, false);
            SetIconMouseState(skinTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(skinTextBox, new System.Drawing.Point(25, 56));
            SetMargin(skinTextBox, new System.Windows.Forms.Padding(0));
            SetMinimumSize(skinTextBox, new System.Drawing.Size(28, 28));
            SetMouseBack(skinTextBox, null);
            SetMouseState(skinTextBox, CCWin.SkinClass.ControlState.Normal);
            SetName(skinTextBox, Resources3.StringTable.GetString(10842));
            SetNormalBack(skinTextBox, null);
            SetPadding(skinTextBox, new System.Windows.Forms.Padding(5));
            SetSize(skinTextBox, new System.Drawing.Size(456, 279));

            SetBorderStyle(GetInnerTextBox(skinTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetInnerTextBox(skinTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetInnerTextBox(skinTextBox), new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F));
            SetLocation(GetInnerTextBox(skinTextBox), new System.Drawing.Point(5, 5));
            SetMultiline(GetInnerTextBox(skinTextBox), true);
            SetName(GetInnerTextBox(skinTextBox), Resources3.StringTable.GetString(7378));
            SetSize(GetInnerTextBox(skinTextBox), new System.Drawing.Size(446, 269));
            SetTabIndex(GetInnerTextBox(skinTextBox), 0);
            SetWaterColor(GetInnerTextBox(skinTextBox), CreateColor(127, 127, 127));
            SetWaterText(GetInnerTextBox(skinTextBox), "");
            SetTabIndex(skinTextBox, 0);

            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetClientSize(this, new System.Drawing.Size(521, 365));
            AddControl(GetControls(this), skinTextBox);
            SetControlName(this, Resources3.StringTable.GetString(45718));
            SetControlText(this, Resources3.StringTable.GetString(45746));
            ResumeControlLayout(skinTextBox, false);
            PerformControlLayout(skinTextBox);
            ResumeParentLayout(this, false);
        }

        internal static void InitializeSkinEngine()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// This returns the handler's shared instance, so sending, price lookup and unregistering
        /// all go through the same object.
        /// </summary>
        internal static object GetSharedClient()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        internal static object GetSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        internal static int GetPieceGroupId(object a)
        {
            return ((VeldeLia.ReleaseTask)a).PeiceGroupID;
        }

        internal static object GetGroupPrice(object a, int b)
        {
            return ((RoomCommands.RoomCommandHandler)a).FindShareGroupPrice(b);
        }

        internal static long GetTaskId(object a)
        {
            return ((VeldeLia.ReleaseTask)a).TaskID;
        }

        internal static object GetInnerTextBox(object a)
        {
            return ((CCWin.SkinControl.SkinTextBox)a).SkinTxt;
        }

        internal static void SetControlText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }

        internal static decimal GetShopPrice(object a)
        {
            return ((VeldeLia.ReleaseTask)a).ShopPrice;
        }

        /// <summary>
        /// Only {0} may appear in the format string, because one argument is passed and any higher
        /// index throws FormatException. Numbers such as the decimal price use the current culture.
        /// </summary>
        internal static object FormatText(object a, object b)
        {
            return string.Format((string)a, b);
        }

        internal static void AppendTextToBox(object a, object b)
        {
            ((System.Windows.Forms.TextBoxBase)a).AppendText((string)b);
        }

        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        internal static int GetGoodsCount(object a)
        {
            return ((VeldeLia.ReleaseTask)a).GoodsCount;
        }

        internal static VeldeLia.TaskEquipment GetTaskEquipment(object a)
        {
            return ((VeldeLia.ReleaseTask)a).TaskEquipment;
        }

        internal static object GetPayMethods(object a)
        {
            return ((VeldeLia.ReleaseTask)a).GetTaskPayMethods();
        }

        internal static object GetAccountLevel2(object a)
        {
            return ((VeldeLia.ReleaseTask)a).GetAccountLevel();
        }

        internal static bool HasTaskRequirement(object a, VeldeLia.TaskRequrie b)
        {
            return ((VeldeLia.ReleaseTask)a).ContantsTaskRequrie(b);
        }

        internal static int GetMaxTasksOfDay(object a)
        {
            return ((VeldeLia.ReleaseTask)a).MaxTasksOfDay;
        }

        internal static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        internal static int GetMaxTasksOfWeek(object a)
        {
            return ((VeldeLia.ReleaseTask)a).MaxTasksOfWeek;
        }

        internal static int GetMaxTasksOfMonth(object a)
        {
            return ((VeldeLia.ReleaseTask)a).MaxTasksOfMonth;
        }

        /// <summary>
        /// Both null and "" count as empty.
        /// </summary>
        internal static bool IsEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        internal static int GetScore(object a)
        {
            return ((VeldeLia.ReleaseTask)a).Scroe;
        }

        internal static int GetComplaintCount(object a)
        {
            return ((VeldeLia.ReleaseTask)a).Complaint;
        }

        internal static int GetSatisfaction(object a)
        {
            return ((VeldeLia.ReleaseTask)a).Satisfaction;
        }

        internal static object GetRemark(object a)
        {
            return ((VeldeLia.ReleaseTask)a).Remark;
        }

        internal static object GetComment(object a)
        {
            return ((VeldeLia.ReleaseTask)a).Comment;
        }

        /// <summary>
        /// A long always gives exactly 8 bytes.
        /// </summary>
        internal static object ToBytes(long a)
        {
            return System.BitConverter.GetBytes(a);
        }

        internal static void SendPacket(object a, object b, int c)
        {
            ((RoomCommands.RoomCommandHandler)a).SendPacket((byte[])b, c);
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static void SuspendParentLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((System.Windows.Forms.Control)a).BackColor = b;
        }

        internal static void SetIcon(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).Icon = (System.Drawing.Image)b;
        }

        internal static void SetIconIsButton(object a, bool b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).IconIsButton = b;
        }

        internal static void SetIconMouseState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).IconMouseState = b;
        }

        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

        internal static void SetMargin(object a, System.Windows.Forms.Padding b)
        {
            ((System.Windows.Forms.Control)a).Margin = b;
        }

        internal static void SetMinimumSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).MinimumSize = b;
        }

        internal static void SetMouseBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).MouseBack = (System.Drawing.Bitmap)b;
        }

        internal static void SetMouseState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).MouseState = b;
        }

        internal static void SetName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetNormalBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).NormlBack = (System.Drawing.Bitmap)b;
        }

        internal static void SetPadding(object a, System.Windows.Forms.Padding b)
        {
            ((System.Windows.Forms.Control)a).Padding = b;
        }

        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        internal static void SetBorderStyle(object a, System.Windows.Forms.BorderStyle b)
        {
            ((System.Windows.Forms.TextBoxBase)a).BorderStyle = b;
        }

        internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }

        internal static void SetFont(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Font = (System.Drawing.Font)b;
        }

        internal static void SetMultiline(object a, bool b)
        {
            ((System.Windows.Forms.TextBoxBase)a).Multiline = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

        /// <summary>
        /// Alpha is fixed at 255. Each component must be between 0 and 255, or FromArgb throws.
        /// </summary>
        internal static System.Drawing.Color CreateColor(int a, int b, int c)
        {
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        internal static void SetWaterColor(object a, System.Drawing.Color b)
        {
            ((CCWin.SkinControl.SkinWaterTextBox)a).WaterColor = b;
        }

        internal static void SetWaterText(object a, object b)
        {
            ((CCWin.SkinControl.SkinWaterTextBox)a).WaterText = (string)b;
        }

        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }

        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }

        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

        internal static void SetControlName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }

        internal static void ResumeParentLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
    }
}
