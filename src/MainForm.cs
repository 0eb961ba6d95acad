/*
 * Sets up the main window and turns its inputs into requests. The constructor sets up tracing and
 * a shared Base_common from the working directory. The side-panel links switch between the two
 * tabs or open web pages and a document. Both action buttons run one handler, which copies the
 * selected tab's inputs into a new Base_common.param and turns leftover hint text into null. If
 * Base_common.checkAndAnalyseParam returns true, it then calls Base_common.genQiMingBaoGao and
 * opens a QiMingAndPingGuBaoGaoForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web;

namespace MELDAVEL
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so every MainForm instance shares the one Base_common built by the latest
        /// constructor call.
        /// </summary>
        static Base_common common;
        public MainForm()
        {
            Visible = false;
            InitializeComponent();
            // Keeps X but moves the tab control to Y = -20, above the top of the client area,
            // which pushes its tab header strip out of view; the side-panel links switch tabs
            // instead.
            RM_TablePanel.Location = new Point(RM_TablePanel.Location.X, -20);
            DoubleBuffered = true;//设置本窗体
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
            SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲


            // This is the process's working directory, which may not be the executable's folder.
            // It feeds both the tracer and Base_common, so starting the program from another
            // directory changes where both look.
            string path = System.IO.Directory.GetCurrentDirectory();
            // Trace.init runs before the first Trace.i, so logging is set up with the path before
            // anything is written.
            Trace.init(path);
            Trace.i("MainForm()-enrtry. 路径：" + path);
            common = new Base_common(path);

            Trace.i("MainForm()-return.");

            Visible = true;
        }




        /// <summary>
        /// Index 0 is tabPage_geRenQiMing, the first page added to RM_TablePanel.
        /// </summary>
        private void linkLabel_StartQiMing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RM_TablePanel.SelectTab(0);
        }

        /// <summary>
        /// Index 1 is tabPage_xingMingFenXi, the second page added.
        /// </summary>
        private void linkLabel_xingMingFenXi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RM_TablePanel.SelectTab(1);
        }


        private void linkLabel_download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://qmcm.naming-tool.example/soft_index.asp");
        }

        private void linkLabel_HowToUse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Built from Base_common.m_currentDirectory, so the document must sit in that folder
            // under exactly this file name.
            string path = Path.Combine(Base_common.m_currentDirectory, "本软件使用说明.doc");
            Base_SaveAndOpen.Open(path);
        }

        private void linkLabel_getLinGan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://qmcm.naming-tool.example");
        }

        private void linkLabel_qiMingZhiShiRuMen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://qmcm.naming-tool.example");
        }

        /// <summary>
        /// Forwards with null arguments, which the target ignores. The mode that runs comes from
        /// RM_TablePanel.SelectedIndex, not from which button was pressed.
        /// </summary>
        private void buttonStartQiMing_Click(object sender, EventArgs e)
        {
            this.buttonXingMingFenXi_Click(null, null);
        }

        private void buttonXingMingFenXi_Click(object sender, EventArgs e)
        {
            // Only FormatException is caught. When it occurs, a message asks for numbers and
            // nothing else runs, and Base_common.param may stay half filled until the next click
            // replaces it.
            try
            {
                getparamFromMainForm();
            }
            catch (FormatException)
            {
                MessageBox.Show("出生时间请输入数字！");
                return;
            }
            // Report generation and the result window happen only when this returns true.
            if (Base_common.checkAndAnalyseParam())
            {

                Base_common.genQiMingBaoGao();

                // Shown modeless, so the user can return to this form and start another request
                // while earlier result windows stay open.
                QiMingAndPingGuBaoGaoForm genRM = new QiMingAndPingGuBaoGaoForm();/*进入起名/评估界面*/
                genRM.Show();
            }
        }

        private void getparamFromMainForm()
        {
            // A new object is made on each call, so values from an earlier request or from the
            // other tab never carry over. If SelectedIndex is neither 0 nor 1, the object keeps
            // its defaults.
            Base_common.param = new Base_param();
            switch (RM_TablePanel.SelectedIndex)
            {
                case 0://以下是进行起名
                    Base_common.param.mode_table = 0;

                    Base_common.param.q_xingBie = this.q_xingBieComboBox.Text;
                    Base_common.param.q_xingshi = this.q_xingShiComboBox.Text;
                    Base_common.param.q_xingMingLeiXing = this.q_mingLenComboBox.Text;
                    Base_common.param.q_kinfolk = this.q_kinfolkrichTextBox.Text;
                    // The designer fills several inputs with hint text that contains this phrase,
                    // and a value still holding it is treated as not entered and set to null. A
                    // real entry that happens to include the phrase is dropped too.
                    if (Base_common.param.q_kinfolk != null && Base_common.param.q_kinfolk.Contains("如输入"))
                        Base_common.param.q_kinfolk = null;
                    Base_common.param.q_refWuGe = this.q_refWuGeCheckBox.Checked;
                    Base_common.param.q_mustBaZi = this.q_mustBaZiCheckBox.Checked;
                    Base_common.param.q_shengxiao = this.q_shengXiaoComboBox.Text;
                    Base_common.param.q_notime = this.q_radioButtonNoTime.Checked;
                    Base_common.param.q_isXingLi = this.q_xingLiRadioButton.Checked;
                    // These combo boxes are editable, so text that is empty or not an integer
                    // makes Convert.ToInt32 throw here, and the click handler asks for a number.
                    // The date and time are read even when "no time" is checked.
                    Base_common.param.q_hour = Convert.ToInt32(this.comboBox_q_hour.Text);
                    Base_common.param.q_year = Convert.ToInt32(this.comboBox_q_year.Text);
                    Base_common.param.q_month = Convert.ToInt32(this.comboBox_q_month.Text);
                    Base_common.param.q_day = Convert.ToInt32(this.comboBox_q_day.Text);
                    // checkBox1 sits in groupBox1 with the first tab's date fields.
                    Base_common.param.q_isRunYue = this.checkBox1.Checked;
                    Base_common.param.q_firstZiUserInput = this.q_firstZiComboBox.Text;
                    if (Base_common.param.q_firstZiUserInput != null && Base_common.param.q_firstZiUserInput.Contains("如输入"))
                        Base_common.param.q_firstZiUserInput = null;
                    Base_common.param.q_secondZiUserInput = this.q_secondZiComboBox.Text;
                    if (Base_common.param.q_secondZiUserInput != null && Base_common.param.q_secondZiUserInput.Contains("如输入"))
                        Base_common.param.q_secondZiUserInput = null;


                    Base_common.param.q_firstPinYin = this.q_firstPinYinTextBox.Text;
                    if (Base_common.param.q_firstPinYin != null && Base_common.param.q_firstPinYin.Contains("如输入"))
                        Base_common.param.q_firstPinYin = null;

                    Base_common.param.q_secondPinYin = this.q_secondPinYinTextBox.Text;
                    if (Base_common.param.q_secondPinYin != null && Base_common.param.q_secondPinYin.Contains("如输入"))
                        Base_common.param.q_secondPinYin = null;

                    Base_common.param.q_beXingShiQiMing = this.q_xingShiQiMingCheckBox.Checked;
                    Base_common.param.q_beShengXiaoQiMing = this.q_shengXiaoCheckBox.Checked;

                    Base_common.param.q_beDieYiQiMing = this.q_dieYincheckBox.Checked;
                    Base_common.param.q_dieYinPinYin = this.q_dieYinPinYinTextBox.Text;
                    // This box is matched on a different phrase because its hint text differs from
                    // the other inputs'.
                    if (Base_common.param.q_dieYinPinYin != null && Base_common.param.q_dieYinPinYin.Contains("可在这里输入拼音"))
                        Base_common.param.q_dieYinPinYin = null;
                    break;
                case 1://以下是进行对现有姓名的评估

                    Base_common.param.mode_table = 1;
                    Base_common.param.p_xingshi = this.p_xingShiComboBox.Text;
                    Base_common.param.p_xingBie = this.p_xingBieComboBox.Text;
                    // The whole text is passed as one string, with no splitting done here.
                    Base_common.param.p_xuYaoPingGuDeMing = this.p_mingZiComboBox.Text;
                    Base_common.param.p_refWuGe = this.p_wuGeCheckBox.Checked;
                    Base_common.param.p_shengxiao = this.p_shengXiaoComboBox.Text;
                    Base_common.param.p_notime = this.p_noTimeRadioButton.Checked;
                    Base_common.param.p_isXingLi = this.p_xingLiRadioButton.Checked;
                    // Same rule as the naming tab: non-numeric or empty text throws before
                    // validation runs, and the click handler asks for a number.
                    Base_common.param.p_hour = Convert.ToInt32(this.comboBox_p_hour.Text);
                    Base_common.param.p_year = Convert.ToInt32(this.comboBox_p_year.Text);
                    Base_common.param.p_month = Convert.ToInt32(this.comboBox_p_month.Text);
                    Base_common.param.p_day = Convert.ToInt32(this.comboBox_p_day.Text);
                    // checkBox2 is the second tab's counterpart of checkBox1, in groupBox2.
                    Base_common.param.p_isRunYue = this.checkBox2.Checked;
                    break;
            }
        }

        private void pictureBox_ad_MouseClick(object sender, MouseEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://shop.naming-tool.example");
            // ShowDialog blocks until the ad form closes, after which the using block disposes it.
            using (AdForm ad = new AdForm(Base_common.m_currentDirectory))
            {
                ad.ShowDialog();
            }
        }

        private void linkLabel_ad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Base_Net.linkLabelLinkClickedAction("http://shop.naming-tool.example");
        }

        private void linkLabel_yzwj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Forwards, so this link opens the same page as linkLabel_ad.
            linkLabel_ad_LinkClicked(null, null);
        }

        private void q_xingShiComboBox_TextUpdate(object sender, EventArgs e)
        {
            // linkLabel_ad starts hidden. The first edit to the surname box shows it, and later
            // edits find it visible and do nothing.
            if (!linkLabel_ad.Visible)
            {
                linkLabel_ad.Visible = true;
            }
        }

        private void q_xingShiComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking from the list raises this event rather than TextUpdate, so it forwards to
            // show the link in that case too.
            q_xingShiComboBox_TextUpdate(null, null);
        }
    }
}
