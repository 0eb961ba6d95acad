/*
 * Builds a report window from the shared Base_common.param: the eight-character chart with each
 * stem and branch's element and ten-god relation, a reading text, and a naming analysis. The
 * constructor lays out the controls and then calls showBaZiInfo before showQiMingFenXi. The first
 * may fill m_goodZiByBaZi and the second appends it, so swapping them would drop the suggested
 * characters. Both methods catch and log their own exceptions, so a failure leaves the window
 * partly filled instead of stopping it from opening. The button writes the chosen element back to
 * the shared chart, opens QiMingAndPingGuForm owned by this window, and hides this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELDAVEL
{

    public class QiMingAndPingGuBaoGaoForm : System.Windows.Forms.Form
    {
        private Button QiMingbutton;
        private Label m_label_DiZhi_YueZhu;
        private Label m_label_DiZhi_NianZhu;
        private Label m_label_tianGan_NianZhu;
        private Label m_label_TianGan_ShiZhu;
        private Label m_label_TianGan_RiZhu;
        private Label m_label_tianGan_YueZhu;
        private RichTextBox m_diZhi_shiZhuShiShen;
        private RichTextBox m_diZhi_riZhuShiShen;
        private RichTextBox m_diZhi_nianZhuShiShen;
        private Label label24;
        private Label label26;
        private Label label27;
        private Label label25;
        private Label label23;
        private TextBox m_diZhi_shiZhu_noCon;
        private TextBox m_tianGan_shiZhuShiShen;
        private TextBox m_tianGan_shiZhu;
        private TextBox m_diZhi_shiZhu;
        private TextBox m_diZhi_riZhu;
        private TextBox m_diZhi_riZhu_noCon;
        private TextBox m_tianGan_yueZhuShiShen;
        private TextBox m_tianGan_riZhu;
        private TextBox m_diZhi_yueZhu;
        private TextBox m_tianGan_yueZhu;
        private TextBox m_diZhi_nianZhu;
        private TextBox m_diZhi_yueZhu_noCon;
        private TextBox m_diZhi_nianZhu_noCon;
        private TextBox m_tianGan_nianZhuShiShen;
        private TextBox m_tianGan_nianZhu;
        private GroupBox BaZiMingPanGroupBox;
        private RichTextBox m_baZiTuiMingrichTextBox;
        private GroupBox BaZiTuiMingGroupBox;
        private GroupBox sheDinggroupBox;
        private RichTextBox sheDingNeiRongRichTextBox;
        private string m_goodZiByBaZi = "";//根据八字需要补的字
        private Label label2;
        private ComboBox changeBaZiXiYongShengComboBox;
        private Label m_label_DiZhi_RiZhu;
        private Label m_label_DiZhi_ShiZhu;
        private RichTextBox m_diZhi_yueZhuShiShen;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public QiMingAndPingGuBaoGaoForm()
        {
            //打开图片背景过慢，先隐藏窗口，勿删！
            this.Visible = false;
            // Every control field is null until this runs, so the button caption and both fill
            // methods must come after it.
            InitializeComponent();
            // The designer caption "继续起名" stays unless this check fails, in which case the same
            // button gets the other label; the click handler is the same either way.
            if (!Base_common.isQiMingMode())
            {
                QiMingbutton.Text = "马上评估";
            }
            //初始化八字信息
            showBaZiInfo();
            //初始化起名分析
            showQiMingFenXi();
            //显示窗口
            this.Visible = true;
        }
        private void showBaZiInfo()
        {
            try
            {
                // A chart is shown only when both notime flags are false; if either is set, only
                // the general knowledge text is shown.
                if (!Base_common.param.q_notime && !Base_common.param.p_notime)
                {

                    PingGu_BaZi baZi = Base_common.param.pq_baZi;
                    // Returning here leaves the designer defaults in place ("未知" labels, "显示内容"
                    // text), and m_goodZiByBaZi stays empty.
                    if (baZi == null)
                    {
                        return;
                    }
                   
                    //显示八字信息
                    m_tianGan_nianZhu.Text = baZi.m_nianZhu[0].ToString();
                    // Each pillar supplies its first element as the stem and its second as the
                    // branch. A pillar shorter than two throws, and the catch below keeps whatever
                    // boxes were already filled.
                    m_diZhi_nianZhu.Text = baZi.m_nianZhu[1].ToString();
                    m_tianGan_yueZhu.Text = baZi.m_yueZhu[0].ToString();
                    m_diZhi_yueZhu.Text = baZi.m_yueZhu[1].ToString();
                    m_tianGan_riZhu.Text = baZi.m_riZhu[0].ToString();
                    m_diZhi_riZhu.Text = baZi.m_riZhu[1].ToString();
                    m_tianGan_shiZhu.Text = baZi.m_shiZhu[0].ToString();
                    m_diZhi_shiZhu.Text = baZi.m_shiZhu[1].ToString();

                    //年月日时干 五行属性
                    m_label_tianGan_NianZhu.Text = baZi.GetTianGanShuXing(m_tianGan_nianZhu.Text);
                    m_label_tianGan_YueZhu.Text = baZi.GetTianGanShuXing(m_tianGan_yueZhu.Text);
                    m_label_TianGan_RiZhu.Text = baZi.GetTianGanShuXing(m_tianGan_riZhu.Text);
                    m_label_TianGan_ShiZhu.Text = baZi.GetTianGanShuXing(m_tianGan_shiZhu.Text);
                    //年月日时支 五行属性
                    m_label_DiZhi_NianZhu.Text = baZi.GetDiZhiShuXing(m_diZhi_nianZhu.Text);
                    m_label_DiZhi_YueZhu.Text = baZi.GetDiZhiShuXing(m_diZhi_yueZhu.Text);
                    m_label_DiZhi_RiZhu.Text = baZi.GetDiZhiShuXing(m_diZhi_riZhu.Text);
                    m_label_DiZhi_ShiZhu.Text = baZi.GetDiZhiShuXing(m_diZhi_shiZhu.Text);

                    //显示八字十神
                    m_tianGan_nianZhuShiShen.Text = baZi.GetTianGanShiShen(m_tianGan_riZhu.Text, m_tianGan_nianZhu.Text);
                    m_tianGan_yueZhuShiShen.Text = baZi.GetTianGanShiShen(m_tianGan_riZhu.Text, m_tianGan_yueZhu.Text);
                    m_tianGan_shiZhuShiShen.Text = baZi.GetTianGanShiShen(m_tianGan_riZhu.Text, m_tianGan_shiZhu.Text);
                    m_diZhi_nianZhuShiShen.Text = baZi.GetDiZhiShiShen(m_tianGan_riZhu.Text, m_diZhi_nianZhu.Text);
                    m_diZhi_nianZhu_noCon.Text = baZi.GetDiZhiShiShenNoContainsTianGan(m_tianGan_riZhu.Text, m_diZhi_nianZhu.Text);
                    m_diZhi_yueZhuShiShen.Text = baZi.GetDiZhiShiShen(m_tianGan_riZhu.Text, m_diZhi_yueZhu.Text);
                    m_diZhi_yueZhu_noCon.Text = baZi.GetDiZhiShiShenNoContainsTianGan(m_tianGan_riZhu.Text, m_diZhi_yueZhu.Text);
                    m_diZhi_riZhuShiShen.Text = baZi.GetDiZhiShiShen(m_tianGan_riZhu.Text, m_diZhi_riZhu.Text);
                    m_diZhi_riZhu_noCon.Text = baZi.GetDiZhiShiShenNoContainsTianGan(m_tianGan_riZhu.Text, m_diZhi_riZhu.Text);
                    m_diZhi_shiZhuShiShen.Text = baZi.GetDiZhiShiShen(m_tianGan_riZhu.Text, m_diZhi_shiZhu.Text);
                    m_diZhi_shiZhu_noCon.Text = baZi.GetDiZhiShiShenNoContainsTianGan(m_tianGan_riZhu.Text, m_diZhi_shiZhu.Text);

                    //八字命盘介绍
                    this.m_baZiTuiMingrichTextBox.Text = "年柱:" + baZi.m_nianZhu + " 月柱:" + baZi.m_yueZhu +
                        " 日柱:" + baZi.m_riZhu + " 时柱:" + baZi.m_shiZhu + "\r\n";
                    // The first assignment replaces the designer text; this line appends the
                    // chart's remark and the shared knowledge text after it.
                    this.m_baZiTuiMingrichTextBox.Text += baZi.guoChen + "\r\n\r\n" + PingGu_BaZi.getKnowlege();

                    // The suggestion is built only in the mode checked here and only when the
                    // chart has an element. An empty result from getExcellentZiByBaZi leaves
                    // m_goodZiByBaZi as "".
                    if (Base_common.isQiMingMode() && !Base_tool.isStrEmpty(baZi.yongShenShuXing))
                    {
                        string x = Base_Zi.getExcellentZiByBaZi(Base_common.isNv(), baZi.yongShenShuXing);
                        if (!Base_tool.isStrEmpty(x))
                        {
                            this.m_goodZiByBaZi = "\r\n\r\n由于你的喜用神为："+
                                baZi.yongShenShuXing + "。建议用字："+x;                       
                        }
                    }
                }
                else
                {
                    m_baZiTuiMingrichTextBox.Text = PingGu_BaZi.getKnowlege();
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the constructor goes on to showQiMingFenXi and shows
                // the window.
                Trace.i("QiMingAndPingGuBaoGaoForm.showBaZiInfo()-ERROR:" + e.Message);
            }

        }
        private void showQiMingFenXi()
        {
            try
            {
                string xingshi = Base_common.param.q_xingshi;
                // The surname comes from the q_ field, falling back to the p_ field when that is
                // empty.
                if (Base_tool.isStrEmpty(xingshi)) xingshi = Base_common.param.p_xingshi;
                sheDingNeiRongRichTextBox.Text = 
                    Base_common.param.qp_inputInfo + QiMing_XingShi.getXingInfo(xingshi) + m_goodZiByBaZi;
                // The zodiac section is added only when this flag is set, after a blank line.
                if (Base_common.param.q_beShengXiaoQiMing)
                {
                    sheDingNeiRongRichTextBox.Text +=
                        "\r\n\r\n" + QiMing_ShengXiao.GetShengXiaoInfo(
                        Base_common.GetShengXiao()
                        );
                }
            }
            catch(Exception e){
                Trace.i("QiMingAndPingGuBaoGaoForm.showQiMingFenXi()-ERROR:"+e.Message);
            }
        }
        /// <summary>
        /// The combo box keeps its default editable style, so its text may be any typed value, not
        /// just one of the listed items. Empty text leaves the derived chart untouched, and with no
        /// chart (birth time unknown) the text is not used.
        /// </summary>
        private void button_QiMing_Click(object sender, EventArgs e)
        {
            //设置八字
            if (!Base_tool.isStrEmpty(changeBaZiXiYongShengComboBox.Text) && Base_common.param.pq_baZi != null)
            {
                if (changeBaZiXiYongShengComboBox.Text.Equals("八字平衡"))
                {
                    // Choosing "八字平衡" clears yongShenShuXing, so no name is filtered or remarked on
                    // by element. The other items overwrite it.
                    Base_common.param.pq_baZi.yongShenShuXing = "";
                }
                else
                {
                    // Any typed text is stored as is, with no check against the listed items.
                    Base_common.param.pq_baZi.yongShenShuXing = changeBaZiXiYongShengComboBox.Text;
                }
            }
            //进入主界面起名
            QiMingAndPingGuForm q = new QiMingAndPingGuForm();
            q.Show(this);
            //隐藏到后台
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
            	components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and places the controls. The combo box lists the five elements plus "八字平衡",
        /// matching the check in the click handler. The background image and icon come from the
        /// form's resources, which is why the constructor keeps the window hidden until filling is
        /// done.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QiMingAndPingGuBaoGaoForm));
            this.QiMingbutton = new System.Windows.Forms.Button();
            this.m_label_DiZhi_YueZhu = new System.Windows.Forms.Label();
            this.m_label_DiZhi_NianZhu = new System.Windows.Forms.Label();
            this.m_label_tianGan_NianZhu = new System.Windows.Forms.Label();
            this.m_label_TianGan_ShiZhu = new System.Windows.Forms.Label();
            this.m_label_TianGan_RiZhu = new System.Windows.Forms.Label();
            this.m_label_tianGan_YueZhu = new System.Windows.Forms.Label();
            this.m_diZhi_shiZhuShiShen = new System.Windows.Forms.RichTextBox();
            this.m_diZhi_riZhuShiShen = new System.Windows.Forms.RichTextBox();
            this.m_diZhi_nianZhuShiShen = new System.Windows.Forms.RichTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_diZhi_shiZhu_noCon = new System.Windows.Forms.TextBox();
            this.m_tianGan_shiZhuShiShen = new System.Windows.Forms.TextBox();
            this.m_tianGan_shiZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_shiZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_riZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_riZhu_noCon = new System.Windows.Forms.TextBox();
            this.m_tianGan_yueZhuShiShen = new System.Windows.Forms.TextBox();
            this.m_tianGan_riZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_yueZhu = new System.Windows.Forms.TextBox();
            this.m_tianGan_yueZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_nianZhu = new System.Windows.Forms.TextBox();
            this.m_diZhi_yueZhu_noCon = new System.Windows.Forms.TextBox();
            this.m_diZhi_nianZhu_noCon = new System.Windows.Forms.TextBox();
            this.m_tianGan_nianZhuShiShen = new System.Windows.Forms.TextBox();
            this.m_tianGan_nianZhu = new System.Windows.Forms.TextBox();
            this.BaZiMingPanGroupBox = new System.Windows.Forms.GroupBox();
            this.m_baZiTuiMingrichTextBox = new System.Windows.Forms.RichTextBox();
            this.BaZiTuiMingGroupBox = new System.Windows.Forms.GroupBox();
            this.changeBaZiXiYongShengComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sheDinggroupBox = new System.Windows.Forms.GroupBox();
            this.sheDingNeiRongRichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_label_DiZhi_RiZhu = new System.Windows.Forms.Label();
            this.m_label_DiZhi_ShiZhu = new System.Windows.Forms.Label();
            this.m_diZhi_yueZhuShiShen = new System.Windows.Forms.RichTextBox();
            this.BaZiMingPanGroupBox.SuspendLayout();
            this.BaZiTuiMingGroupBox.SuspendLayout();
            this.sheDinggroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // QiMingbutton
            // 
            this.QiMingbutton.BackColor = System.Drawing.Color.Transparent;
            this.QiMingbutton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.QiMingbutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QiMingbutton.Location = new System.Drawing.Point(603, 498);
            this.QiMingbutton.Name = "QiMingbutton";
            this.QiMingbutton.Size = new System.Drawing.Size(118, 29);
            this.QiMingbutton.TabIndex = 20;
            this.QiMingbutton.Text = "继续起名";
            this.QiMingbutton.UseVisualStyleBackColor = false;
            this.QiMingbutton.Click += new System.EventHandler(this.button_QiMing_Click);
            // 
            // m_label_DiZhi_YueZhu
            // 
            this.m_label_DiZhi_YueZhu.AutoSize = true;
            this.m_label_DiZhi_YueZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_DiZhi_YueZhu.Location = new System.Drawing.Point(287, 119);
            this.m_label_DiZhi_YueZhu.Name = "m_label_DiZhi_YueZhu";
            this.m_label_DiZhi_YueZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_DiZhi_YueZhu.TabIndex = 108;
            this.m_label_DiZhi_YueZhu.Text = "未知";
            // 
            // m_label_DiZhi_NianZhu
            // 
            this.m_label_DiZhi_NianZhu.AutoSize = true;
            this.m_label_DiZhi_NianZhu.Location = new System.Drawing.Point(180, 103);
            this.m_label_DiZhi_NianZhu.Name = "m_label_DiZhi_NianZhu";
            this.m_label_DiZhi_NianZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_DiZhi_NianZhu.TabIndex = 109;
            this.m_label_DiZhi_NianZhu.Text = "未知";
            // 
            // m_label_tianGan_NianZhu
            // 
            this.m_label_tianGan_NianZhu.AutoSize = true;
            this.m_label_tianGan_NianZhu.Location = new System.Drawing.Point(180, 70);
            this.m_label_tianGan_NianZhu.Name = "m_label_tianGan_NianZhu";
            this.m_label_tianGan_NianZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_tianGan_NianZhu.TabIndex = 114;
            this.m_label_tianGan_NianZhu.Text = "未知";
            // 
            // m_label_TianGan_ShiZhu
            // 
            this.m_label_TianGan_ShiZhu.AutoSize = true;
            this.m_label_TianGan_ShiZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_TianGan_ShiZhu.Location = new System.Drawing.Point(475, 80);
            this.m_label_TianGan_ShiZhu.Name = "m_label_TianGan_ShiZhu";
            this.m_label_TianGan_ShiZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_TianGan_ShiZhu.TabIndex = 115;
            this.m_label_TianGan_ShiZhu.Text = "未知";
            // 
            // m_label_TianGan_RiZhu
            // 
            this.m_label_TianGan_RiZhu.AutoSize = true;
            this.m_label_TianGan_RiZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_TianGan_RiZhu.Location = new System.Drawing.Point(383, 79);
            this.m_label_TianGan_RiZhu.Name = "m_label_TianGan_RiZhu";
            this.m_label_TianGan_RiZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_TianGan_RiZhu.TabIndex = 112;
            this.m_label_TianGan_RiZhu.Text = "未知";
            // 
            // m_label_tianGan_YueZhu
            // 
            this.m_label_tianGan_YueZhu.AutoSize = true;
            this.m_label_tianGan_YueZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_tianGan_YueZhu.Location = new System.Drawing.Point(287, 81);
            this.m_label_tianGan_YueZhu.Name = "m_label_tianGan_YueZhu";
            this.m_label_tianGan_YueZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_tianGan_YueZhu.TabIndex = 113;
            this.m_label_tianGan_YueZhu.Text = "未知";
            // 
            // m_diZhi_shiZhuShiShen
            // 
            this.m_diZhi_shiZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_shiZhuShiShen.Location = new System.Drawing.Point(406, 174);
            this.m_diZhi_shiZhuShiShen.Name = "m_diZhi_shiZhuShiShen";
            this.m_diZhi_shiZhuShiShen.Size = new System.Drawing.Size(82, 69);
            this.m_diZhi_shiZhuShiShen.TabIndex = 105;
            this.m_diZhi_shiZhuShiShen.Text = "";
            // 
            // m_diZhi_riZhuShiShen
            // 
            this.m_diZhi_riZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_riZhuShiShen.Location = new System.Drawing.Point(309, 174);
            this.m_diZhi_riZhuShiShen.Name = "m_diZhi_riZhuShiShen";
            this.m_diZhi_riZhuShiShen.Size = new System.Drawing.Size(82, 69);
            this.m_diZhi_riZhuShiShen.TabIndex = 104;
            this.m_diZhi_riZhuShiShen.Text = "";
            // 
            // m_diZhi_nianZhuShiShen
            // 
            this.m_diZhi_nianZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_nianZhuShiShen.Location = new System.Drawing.Point(121, 184);
            this.m_diZhi_nianZhuShiShen.Name = "m_diZhi_nianZhuShiShen";
            this.m_diZhi_nianZhuShiShen.Size = new System.Drawing.Size(76, 69);
            this.m_diZhi_nianZhuShiShen.TabIndex = 106;
            this.m_diZhi_nianZhuShiShen.Text = "";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(10, 119);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(95, 12);
            this.label24.TabIndex = 102;
            this.label24.Text = "年月日时柱-地支";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(14, 212);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(101, 12);
            this.label26.TabIndex = 103;
            this.label26.Text = "地支十神(藏天干)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(13, 153);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(113, 12);
            this.label27.TabIndex = 101;
            this.label27.Text = "地支十神(不藏天干)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(13, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 99;
            this.label25.Text = "天干十神";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(13, 77);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 12);
            this.label23.TabIndex = 100;
            this.label23.Text = "年月日时柱-天干";
            // 
            // m_diZhi_shiZhu_noCon
            // 
            this.m_diZhi_shiZhu_noCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_shiZhu_noCon.Location = new System.Drawing.Point(422, 152);
            this.m_diZhi_shiZhu_noCon.Name = "m_diZhi_shiZhu_noCon";
            this.m_diZhi_shiZhu_noCon.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_shiZhu_noCon.TabIndex = 88;
            // 
            // m_tianGan_shiZhuShiShen
            // 
            this.m_tianGan_shiZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_shiZhuShiShen.Location = new System.Drawing.Point(422, 36);
            this.m_tianGan_shiZhuShiShen.Name = "m_tianGan_shiZhuShiShen";
            this.m_tianGan_shiZhuShiShen.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_shiZhuShiShen.TabIndex = 89;
            // 
            // m_tianGan_shiZhu
            // 
            this.m_tianGan_shiZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_shiZhu.Location = new System.Drawing.Point(422, 77);
            this.m_tianGan_shiZhu.Name = "m_tianGan_shiZhu";
            this.m_tianGan_shiZhu.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_shiZhu.TabIndex = 90;
            // 
            // m_diZhi_shiZhu
            // 
            this.m_diZhi_shiZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_shiZhu.Location = new System.Drawing.Point(422, 116);
            this.m_diZhi_shiZhu.Name = "m_diZhi_shiZhu";
            this.m_diZhi_shiZhu.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_shiZhu.TabIndex = 87;
            // 
            // m_diZhi_riZhu
            // 
            this.m_diZhi_riZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_riZhu.Location = new System.Drawing.Point(330, 114);
            this.m_diZhi_riZhu.Name = "m_diZhi_riZhu";
            this.m_diZhi_riZhu.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_riZhu.TabIndex = 84;
            // 
            // m_diZhi_riZhu_noCon
            // 
            this.m_diZhi_riZhu_noCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_riZhu_noCon.Location = new System.Drawing.Point(330, 151);
            this.m_diZhi_riZhu_noCon.Name = "m_diZhi_riZhu_noCon";
            this.m_diZhi_riZhu_noCon.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_riZhu_noCon.TabIndex = 85;
            // 
            // m_tianGan_yueZhuShiShen
            // 
            this.m_tianGan_yueZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_yueZhuShiShen.Location = new System.Drawing.Point(236, 34);
            this.m_tianGan_yueZhuShiShen.Name = "m_tianGan_yueZhuShiShen";
            this.m_tianGan_yueZhuShiShen.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_yueZhuShiShen.TabIndex = 86;
            // 
            // m_tianGan_riZhu
            // 
            this.m_tianGan_riZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_riZhu.Location = new System.Drawing.Point(330, 75);
            this.m_tianGan_riZhu.Name = "m_tianGan_riZhu";
            this.m_tianGan_riZhu.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_riZhu.TabIndex = 91;
            // 
            // m_diZhi_yueZhu
            // 
            this.m_diZhi_yueZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_yueZhu.Location = new System.Drawing.Point(235, 116);
            this.m_diZhi_yueZhu.Name = "m_diZhi_yueZhu";
            this.m_diZhi_yueZhu.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_yueZhu.TabIndex = 96;
            // 
            // m_tianGan_yueZhu
            // 
            this.m_tianGan_yueZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_yueZhu.Location = new System.Drawing.Point(235, 77);
            this.m_tianGan_yueZhu.Name = "m_tianGan_yueZhu";
            this.m_tianGan_yueZhu.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_yueZhu.TabIndex = 97;
            // 
            // m_diZhi_nianZhu
            // 
            this.m_diZhi_nianZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_nianZhu.Location = new System.Drawing.Point(127, 99);
            this.m_diZhi_nianZhu.Name = "m_diZhi_nianZhu";
            this.m_diZhi_nianZhu.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_nianZhu.TabIndex = 98;
            // 
            // m_diZhi_yueZhu_noCon
            // 
            this.m_diZhi_yueZhu_noCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_yueZhu_noCon.Location = new System.Drawing.Point(235, 150);
            this.m_diZhi_yueZhu_noCon.Name = "m_diZhi_yueZhu_noCon";
            this.m_diZhi_yueZhu_noCon.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_yueZhu_noCon.TabIndex = 95;
            // 
            // m_diZhi_nianZhu_noCon
            // 
            this.m_diZhi_nianZhu_noCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_nianZhu_noCon.Location = new System.Drawing.Point(127, 139);
            this.m_diZhi_nianZhu_noCon.Name = "m_diZhi_nianZhu_noCon";
            this.m_diZhi_nianZhu_noCon.Size = new System.Drawing.Size(47, 21);
            this.m_diZhi_nianZhu_noCon.TabIndex = 92;
            // 
            // m_tianGan_nianZhuShiShen
            // 
            this.m_tianGan_nianZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_nianZhuShiShen.Location = new System.Drawing.Point(127, 20);
            this.m_tianGan_nianZhuShiShen.Name = "m_tianGan_nianZhuShiShen";
            this.m_tianGan_nianZhuShiShen.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_nianZhuShiShen.TabIndex = 93;
            // 
            // m_tianGan_nianZhu
            // 
            this.m_tianGan_nianZhu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_tianGan_nianZhu.Location = new System.Drawing.Point(127, 66);
            this.m_tianGan_nianZhu.Name = "m_tianGan_nianZhu";
            this.m_tianGan_nianZhu.Size = new System.Drawing.Size(47, 21);
            this.m_tianGan_nianZhu.TabIndex = 94;
            // 
            // BaZiMingPanGroupBox
            // 
            this.BaZiMingPanGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.BaZiMingPanGroupBox.Controls.Add(this.m_diZhi_riZhuShiShen);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_diZhi_shiZhuShiShen);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_tianGan_nianZhuShiShen);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_diZhi_nianZhu_noCon);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_diZhi_nianZhu);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_tianGan_nianZhu);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_label_tianGan_NianZhu);
            this.BaZiMingPanGroupBox.Controls.Add(this.m_label_DiZhi_NianZhu);
            this.BaZiMingPanGroupBox.Location = new System.Drawing.Point(5, 11);
            this.BaZiMingPanGroupBox.Name = "BaZiMingPanGroupBox";
            this.BaZiMingPanGroupBox.Size = new System.Drawing.Size(507, 252);
            this.BaZiMingPanGroupBox.TabIndex = 116;
            this.BaZiMingPanGroupBox.TabStop = false;
            this.BaZiMingPanGroupBox.Text = "八字命盘";
            // 
            // m_baZiTuiMingrichTextBox
            // 
            this.m_baZiTuiMingrichTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_baZiTuiMingrichTextBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_baZiTuiMingrichTextBox.Location = new System.Drawing.Point(12, 20);
            this.m_baZiTuiMingrichTextBox.Name = "m_baZiTuiMingrichTextBox";
            this.m_baZiTuiMingrichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_baZiTuiMingrichTextBox.Size = new System.Drawing.Size(483, 192);
            this.m_baZiTuiMingrichTextBox.TabIndex = 117;
            this.m_baZiTuiMingrichTextBox.Text = "显示内容";
            // 
            // BaZiTuiMingGroupBox
            // 
            this.BaZiTuiMingGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.BaZiTuiMingGroupBox.Controls.Add(this.changeBaZiXiYongShengComboBox);
            this.BaZiTuiMingGroupBox.Controls.Add(this.label2);
            this.BaZiTuiMingGroupBox.Controls.Add(this.label1);
            this.BaZiTuiMingGroupBox.Controls.Add(this.m_baZiTuiMingrichTextBox);
            this.BaZiTuiMingGroupBox.Location = new System.Drawing.Point(5, 275);
            this.BaZiTuiMingGroupBox.Name = "BaZiTuiMingGroupBox";
            this.BaZiTuiMingGroupBox.Size = new System.Drawing.Size(507, 247);
            this.BaZiTuiMingGroupBox.TabIndex = 116;
            this.BaZiTuiMingGroupBox.TabStop = false;
            this.BaZiTuiMingGroupBox.Text = "根据八字命盘推命";
            // 
            // changeBaZiXiYongShengComboBox
            // 
            this.changeBaZiXiYongShengComboBox.FormattingEnabled = true;
            this.changeBaZiXiYongShengComboBox.Items.AddRange(new object[] {
            "金",
            "木",
            "水",
            "火",
            "土",
            "八字平衡"});
            this.changeBaZiXiYongShengComboBox.Location = new System.Drawing.Point(261, 220);
            this.changeBaZiXiYongShengComboBox.Name = "changeBaZiXiYongShengComboBox";
            this.changeBaZiXiYongShengComboBox.Size = new System.Drawing.Size(96, 20);
            this.changeBaZiXiYongShengComboBox.TabIndex = 118;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 224);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 12);
            this.label2.TabIndex = 99;
            this.label2.Text = "分析的八字不准？可在这里手工设定喜用神：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(363, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 114;
            this.label1.Text = "(即需要缺补的属性)";
            // 
            // sheDinggroupBox
            // 
            this.sheDinggroupBox.BackColor = System.Drawing.Color.Transparent;
            this.sheDinggroupBox.Controls.Add(this.sheDingNeiRongRichTextBox);
            this.sheDinggroupBox.Location = new System.Drawing.Point(525, 13);
            this.sheDinggroupBox.Name = "sheDinggroupBox";
            this.sheDinggroupBox.Size = new System.Drawing.Size(258, 474);
            this.sheDinggroupBox.TabIndex = 116;
            this.sheDinggroupBox.TabStop = false;
            this.sheDinggroupBox.Text = "起名分析";
            // 
            // sheDingNeiRongRichTextBox
            // 
            this.sheDingNeiRongRichTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.sheDingNeiRongRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sheDingNeiRongRichTextBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sheDingNeiRongRichTextBox.Location = new System.Drawing.Point(7, 18);
            this.sheDingNeiRongRichTextBox.Name = "sheDingNeiRongRichTextBox";
            this.sheDingNeiRongRichTextBox.ReadOnly = true;
            this.sheDingNeiRongRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.sheDingNeiRongRichTextBox.Size = new System.Drawing.Size(242, 449);
            this.sheDingNeiRongRichTextBox.TabIndex = 117;
            this.sheDingNeiRongRichTextBox.Text = "";
            // 
            // m_label_DiZhi_RiZhu
            // 
            this.m_label_DiZhi_RiZhu.AutoSize = true;
            this.m_label_DiZhi_RiZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_DiZhi_RiZhu.Location = new System.Drawing.Point(383, 118);
            this.m_label_DiZhi_RiZhu.Name = "m_label_DiZhi_RiZhu";
            this.m_label_DiZhi_RiZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_DiZhi_RiZhu.TabIndex = 111;
            this.m_label_DiZhi_RiZhu.Text = "未知";
            // 
            // m_label_DiZhi_ShiZhu
            // 
            this.m_label_DiZhi_ShiZhu.AutoSize = true;
            this.m_label_DiZhi_ShiZhu.BackColor = System.Drawing.Color.Transparent;
            this.m_label_DiZhi_ShiZhu.Location = new System.Drawing.Point(475, 119);
            this.m_label_DiZhi_ShiZhu.Name = "m_label_DiZhi_ShiZhu";
            this.m_label_DiZhi_ShiZhu.Size = new System.Drawing.Size(29, 12);
            this.m_label_DiZhi_ShiZhu.TabIndex = 110;
            this.m_label_DiZhi_ShiZhu.Text = "未知";
            // 
            // m_diZhi_yueZhuShiShen
            // 
            this.m_diZhi_yueZhuShiShen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_diZhi_yueZhuShiShen.Location = new System.Drawing.Point(219, 184);
            this.m_diZhi_yueZhuShiShen.Name = "m_diZhi_yueZhuShiShen";
            this.m_diZhi_yueZhuShiShen.Size = new System.Drawing.Size(77, 69);
            this.m_diZhi_yueZhuShiShen.TabIndex = 107;
            this.m_diZhi_yueZhuShiShen.Text = "";
            // 
            // QiMingAndPingGuBaoGaoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(792, 535);
            this.Controls.Add(this.m_label_DiZhi_ShiZhu);
            this.Controls.Add(this.m_label_DiZhi_RiZhu);
            this.Controls.Add(this.m_label_DiZhi_YueZhu);
            this.Controls.Add(this.m_label_TianGan_ShiZhu);
            this.Controls.Add(this.m_label_TianGan_RiZhu);
            this.Controls.Add(this.m_label_tianGan_YueZhu);
            this.Controls.Add(this.m_diZhi_yueZhuShiShen);
            this.Controls.Add(this.m_diZhi_nianZhuShiShen);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.m_diZhi_shiZhu_noCon);
            this.Controls.Add(this.m_tianGan_shiZhuShiShen);
            this.Controls.Add(this.m_tianGan_shiZhu);
            this.Controls.Add(this.m_diZhi_shiZhu);
            this.Controls.Add(this.m_diZhi_riZhu);
            this.Controls.Add(this.m_diZhi_riZhu_noCon);
            this.Controls.Add(this.m_tianGan_yueZhuShiShen);
            this.Controls.Add(this.m_tianGan_riZhu);
            this.Controls.Add(this.m_diZhi_yueZhu);
            this.Controls.Add(this.m_tianGan_yueZhu);
            this.Controls.Add(this.m_diZhi_yueZhu_noCon);
            this.Controls.Add(this.QiMingbutton);
            this.Controls.Add(this.BaZiTuiMingGroupBox);
            this.Controls.Add(this.sheDinggroupBox);
            this.Controls.Add(this.BaZiMingPanGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "QiMingAndPingGuBaoGaoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "起名报告";
            this.BaZiMingPanGroupBox.ResumeLayout(false);
            this.BaZiMingPanGroupBox.PerformLayout();
            this.BaZiTuiMingGroupBox.ResumeLayout(false);
            this.BaZiTuiMingGroupBox.PerformLayout();
            this.sheDinggroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
