using ESBasic;
using System;
using System.Windows.Forms;
using CCWin;
using VeldeLia;
using RoomCommands;
using Resources3;

namespace WithdrawalUI {
    internal partial class WithdrawForm : VeldeLia.TaskCtrls.WorkSpace {
        public WithdrawForm()
        {
            InitializeComponent();
            this.GetSession().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.ProcessMessage));
        }

        private void ProcessMessage(string sender, int messageType, byte[] data) {
            if (messageType == 564 || messageType == 31) {
                this.UpdateBalanceLabel();
            }
        }
        
        /// <summary>
        /// 更新金额
        /// </summary>
        public void UpdateBalanceLabel() {
            // Errors are swallowed, so a failed refresh leaves the previous label text.
            try {
                if (this.AccountInfo != null) {
                    this.lbPrice.Text = this.AccountInfo.AmountOfMoney.ToString();
                }
                if (this.GetSystemConfig() != null) {
                    this.lbWithdrawTip.Text = string.Format(StringTable.GetString(148064), this.GetSystemConfig().MinWithdrawal, this.GetSystemConfig().WithdrawalFee.ToString(StringTable.GetString(148118)));
                }
            }
            catch (System.Exception) {
            }
        }

        public RoomCommandHandler GetSession() {
            return RoomCommandHandler.GetInstance();
        }
        
        public VeldeLia.TBUser GetCurrentUser() {
            return this.GetSession().GetCurrentUser();
        }
        
        public VeldeLia.AccountInfo AccountInfo { get { return this.GetSession().AccountInfo; } }

        public VeldeLia.SystemConfig GetSystemConfig() {
            return this.GetSession().GetSystemConfig();
        }
        
        private void BtnOK_Click(object sender, System.EventArgs e) {
            // When the minimum is zero or negative, the click does nothing and shows no message.
            if (this.GetSystemConfig() == null || this.GetSystemConfig().MinWithdrawal <= 0) {
                return;
            }
            
            try {
                // An empty box or a number beyond the int range makes int.Parse throw; the catch
                // below shows the same message as for zero.
                int c = int.Parse(this.skinTextBox1v_amount.SkinTxt.Text);
                if (c <= 0) {
                    MessageBoxEx.Show(StringTable.GetString(148124));
                    return;
                }

                // Only whole units can be withdrawn, so the fractional part of the balance is
                // dropped: a balance of 100.75 allows at most 100.
                if (c > (int)Math.Floor(Convert.ToDouble(this.AccountInfo.AmountOfMoney))) {
                    MessageBoxEx.Show(StringTable.GetString(148148));
                    return;
                }

                if (c < this.GetSystemConfig().MinWithdrawal) {
                    MessageBoxEx.Show(string.Format(StringTable.GetString(148180), this.GetSystemConfig().MinWithdrawal));
                    return;
                }
                
                VeldeLia.PersonalInfo personal = this.GetSession().GetPersonalInfo();
                if (personal == null || personal.UserID != this.GetCurrentUser().UserID) {
                    MessageBoxEx.Show(StringTable.GetString(148216));
                    return;
                }
                
                WithdrawCash d1 = new WithdrawCash();
                d1.Money = c;
                d1.UserID = this.GetCurrentUser().UserID;
                VeldeLia.AccountInfo m = this.AccountInfo;
                // The balance is reduced locally before the request is sent, so the label shows
                // the new amount at once; a later message of type 564 or 31 redraws it from
                // AccountInfo again.
                m.AmountOfMoney = m.AmountOfMoney - (decimal)c;
                this.UpdateBalanceLabel();
                this.GetSession().SendSerialized(typeof(WithdrawCash), d1, 565);
                MessageBoxEx.Show(StringTable.GetString(148278));
            }
            catch (System.Exception) {
                MessageBoxEx.Show(StringTable.GetString(148124));
            }
        }
        
        private void TxtWAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Only digits and backspace (8) get through, so no sign or decimal point can be typed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8) {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            this.GetSession().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.ProcessMessage));
            base.Dispose(disposing);
        }
    }
}
