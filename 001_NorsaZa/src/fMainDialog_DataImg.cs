using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Report
{
    /// <summary>
    /// 写真の選択（UIDの写真フォルダ内の JPG / PNG）
    /// </summary>
    public class fMainDialog_DataImg : Form
    {
        private const string _DEF_NONE = "[未設定]";

        private ListBox iList;
        private PictureBox iImg;
        private Button btOK;
        private Button btCancel;

        private string _vDir = "";

        public fMainDialog_DataImg(main o, string title, string dir, string fname)
        {
            _vDir = dir;
            InitializeComponent();
            this.Text = title;

            iList.Items.Add(_DEF_NONE);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    string ext = Path.GetExtension(f).ToLower();
                    if (ext == ".jpg" || ext == ".png")
                    {
                        iList.Items.Add(Path.GetFileName(f));
                    }
                }
            }
            int n = iList.Items.IndexOf(Path.GetFileName(fname));
            iList.SelectedIndex = n < 0 ? 0 : n;
        }

        /// <summary>
        /// 選択したファイル（なしの場合は ""）
        /// </summary>
        public string GetFName()
        {
            if (iList.SelectedIndex <= 0)
            {
                return "";
            }
            return _vDir + @"\" + iList.SelectedItem.ToString();
        }

        private void iList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iImg.Image != null)
            {
                iImg.Image.Dispose();
                iImg.Image = null;
            }
            string f = GetFName();
            if (f != "")
            {
                try
                {
                    using (FileStream s = new FileStream(f, FileMode.Open, FileAccess.Read))
                    {
                        using (Image i = Image.FromStream(s))
                        {
                            iImg.Image = new Bitmap(i);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && iImg.Image != null)
            {
                iImg.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.iList = new ListBox();
            this.iImg = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();

            this.iList.Location = new Point(12, 12);
            this.iList.Name = "iList";
            this.iList.Size = new Size(200, 304);
            this.iList.SelectedIndexChanged += new EventHandler(iList_SelectedIndexChanged);
            this.iList.DoubleClick += (s, e) => { this.DialogResult = DialogResult.OK; };

            this.iImg.BorderStyle = BorderStyle.FixedSingle;
            this.iImg.Location = new Point(224, 12);
            this.iImg.Name = "iImg";
            this.iImg.Size = new Size(400, 304);
            this.iImg.SizeMode = PictureBoxSizeMode.Zoom;

            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(468, 326);
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";

            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(549, 326);
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "キャンセル";

            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(636, 361);
            this.Controls.Add(this.iList);
            this.Controls.Add(this.iImg);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMainDialog_DataImg";
            this.ResumeLayout(false);
        }
    }
}
