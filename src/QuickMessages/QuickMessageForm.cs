using System;
using System.Windows.Forms;
using Storage;

namespace QuickMessages
{
    internal partial class QuickMessageForm : Forms2.SkinFormBase
    {
        private VeldeLia.QuiklyMsgItem selectedMsgItem;

        public QuickMessageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is filled before base.OnLoad raises the Load event, so Load handlers already
        /// see the stored messages.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // init
            InitQuiklyMsg();

            base.OnLoad(e);
        }

        /// <summary>
        /// 提交快捷消息
        /// </summary>
        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            // An empty edit box adds nothing.
            do
            {
                if (string.IsNullOrEmpty(extendWebBrowser.SkinTxt.Text))
                {
                    break;
                }

                var msgItem = new VeldeLia.QuiklyMsgItem(extendWebBrowser.SkinTxt.Text);

                MessageStore.Instance().TryAddItem(msgItem);

                extendWebBrowser.SkinTxt.Text = string.Empty;    // 清除

                // 刷新ComboBox
                InitQuiklyMsg();
            } while (false);
        }

        /// <summary>
        /// 初始化快捷消息
        /// </summary>
        private void InitQuiklyMsg()
        {
            extendSkinComboBox.Items.Clear();

            var msgItemArray = MessageStore.Instance().GetItems();
            foreach (var msgItem in msgItemArray)
            {
                extendSkinComboBox.Items.Add(msgItem);
            }

            // Nothing stays selected after a reload, so the edit box is not overwritten with a
            // message.
            extendSkinComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// 删除快捷消息
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            do
            {
                if (selectedMsgItem == null)
                {
                    break;
                }

                MessageStore.Instance().GetItems().Remove(selectedMsgItem);
                // This is cleared before the reload so a later Update cannot write to the removed
                // item.
                selectedMsgItem = null;

                MessageStore.Instance().Save();

                extendWebBrowser.SkinTxt.Text = string.Empty;    // 清除

                // 重新初始化
                InitQuiklyMsg();
            } while (false);
        }

        /// <summary>
        /// 选中快捷消息
        /// </summary>
        private void extendSkinComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var msgItem = extendSkinComboBox.SelectedItem as VeldeLia.QuiklyMsgItem;       // 获得当前的item
            if (msgItem != null)
            {
                extendWebBrowser.SkinTxt.Text = msgItem.Msg;
            }

            // This is set even when nothing is selected, so Update then adds a new message instead
            // of changing an earlier one.
            selectedMsgItem = msgItem;
        }

        /// <summary>
        /// 更新快捷消息
        /// </summary>
        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            // With a selection, the item is edited in place and saved even if the text is empty;
            // the empty check below only guards new messages.
            if (selectedMsgItem != null)
            {
                selectedMsgItem.Msg = extendWebBrowser.SkinTxt.Text;

                MessageStore.Instance().Save();
                return;
            }

            if (string.IsNullOrEmpty(extendWebBrowser.SkinTxt.Text))
            {
                return;
            }

            var msgItem = new VeldeLia.QuiklyMsgItem(extendWebBrowser.SkinTxt.Text);
            MessageStore.Instance().TryAddItem(msgItem);

            extendWebBrowser.SkinTxt.Text = string.Empty;    // 清除

            // 重新初始化
            InitQuiklyMsg();
        }

        internal static void Launch()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
