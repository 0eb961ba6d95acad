/*
 * Shows a window that alternates two pictures from the sys/ad folder under the start-up path,
 * switching every 5000 ms on timer1, and sends a click on the picture to
 * Base_Net.linkLabelLinkClickedAction. Each tick shows img1 when temp is even and img2 when it is
 * odd, then increments temp, so a missing image leaves the previous picture on screen. The form
 * owns both images and disposes them with itself.
 */
namespace MELDAVEL
{
    using MELDAVEL.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class AdForm : Form
    {
        private PictureBox adPictureBox;
        private IContainer components = null;
        private Image img1;
        private Image img2;
        private string m_startUpPath;
        private int temp;
        private Label label1;
        private Timer timer1;

        public AdForm(string startUpPath)
        {
            this.InitializeComponent();
            this.temp = 0;
            // The trailing separator lets the file names below be appended directly.
            this.m_startUpPath = Path.Combine(startUpPath, "sys", "ad") + Path.DirectorySeparatorChar;
            string fileName = this.m_startUpPath + "p1.jpg";
            string str2 = this.m_startUpPath + "p2.jpg";
            FileInfo info = new FileInfo(fileName);
            // The image is loaded only when the file exists and has exactly this byte length;
            // otherwise img1 stays null.
            if (info.Exists && info.Length == 0x48eeb)
            {
                this.img1 = Image.FromFile(fileName);
            }
            FileInfo info2 = new FileInfo(str2);
            if (info2.Exists && info2.Length == 0x3b1e8)
            {
                this.img2 = Image.FromFile(str2);
            }
        }

        private void AdForm_Load(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
            // Calling the handler directly shows img1 at once, with temp at 0, instead of after
            // the first 5000 ms interval; temp is then 1, so the first timer tick shows img2.
            this.timer1_Tick(null, null);
        }

        private void adPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://toyshop.example");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                if (this.img1 != null) this.img1.Dispose();
                if (this.img2 != null) this.img2.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MELDAVEL.AdForm));
            this.adPictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.adPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // adPictureBox
            // 
            this.adPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.adPictureBox.InitialImage = null;
            this.adPictureBox.Location = new System.Drawing.Point(3, 2);
            this.adPictureBox.Name = "adPictureBox";
            this.adPictureBox.Size = new System.Drawing.Size(776, 503);
            this.adPictureBox.TabIndex = 0;
            this.adPictureBox.TabStop = false;
            this.adPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.adPictureBox_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 510);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(737, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "益智玩具开发智力，刺激各器官反应，协调身体机能；据英国皇家科学院研究，经常玩益智玩具的儿童，比不玩的平均智商高出11分左右！";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 531);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.adPictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "专业益智玩具商城-童趣网";
            this.Load += new System.EventHandler(this.AdForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.adPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if ((this.temp % 2) == 0)
            {
                if (img1 != null)
                {
                    this.adPictureBox.Image = this.img1;
                }
            }
            else
            {
                if (img2 != null)
                {
                    this.adPictureBox.Image = this.img2;
                }
            }
            this.temp++;
        }
    }
}
