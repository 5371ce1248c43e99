namespace UserPowerManagement3
{
    partial class UserPowerForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private CCWin.SkinControl.SkinPanel m_pnBack;
        private CCWin.SkinControl.SkinLabel m_lbDate;
        private CCWin.SkinControl.SkinLabel m_lbTo;
        private System.Windows.Forms.DateTimePicker m_dtpStartTime;
        private System.Windows.Forms.DateTimePicker m_dtpEndTime;
        private CCWin.SkinControl.SkinTextBox m_skinTextBox1;
        private CCWin.SkinControl.SkinButton m_btNext;
        private CCWin.SkinControl.SkinButton m_btBack;
        private CCWin.SkinControl.SkinButton m_btSearch;
        private System.Windows.Forms.DataGridView m_dgvUserPowerInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colUserNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRoomNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCurNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPower;
        private System.Windows.Forms.DataGridViewButtonColumn m_colOperate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRoomGroup;
        private System.Windows.Forms.ContextMenuStrip m_contextStrip;
        private System.Windows.Forms.ToolStripMenuItem m_miCancelPower;
        private System.Windows.Forms.ToolStripMenuItem m_miRemoveManager;
        private System.Windows.Forms.ToolStripMenuItem m_miSetPower;
    }
}
