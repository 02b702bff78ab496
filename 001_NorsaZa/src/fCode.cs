using System;
using System.Drawing;
using System.Windows.Forms;

namespace Report
{
    /// <summary>
    /// シリアルキー入力
    /// </summary>
    public class fCode : Form
    {
        private Label lCode;
        private TextBox iCode;
        private Button btOK;
        private Button btCancel;

        public fCode(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        /// <summary>
        /// 入力されたシリアルキー
        /// </summary>
        public string GetCode()
        {
            return iCode.Text.Trim();
        }

        private void InitializeComponent()
        {
            this.lCode = new Label();
            this.iCode = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();

            this.lCode.AutoSize = true;
            this.lCode.Location = new Point(12, 15);
            this.lCode.Text = "シリアルキーを入力して下さい";

            this.iCode.Location = new Point(12, 40);
            this.iCode.Name = "iCode";
            this.iCode.Size = new Size(320, 19);

            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(176, 72);
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";

            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(257, 72);
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "キャンセル";

            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(344, 107);
            this.Controls.Add(this.lCode);
            this.Controls.Add(this.iCode);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCode";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
