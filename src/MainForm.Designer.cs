using System.Drawing;
using System.Windows.Forms;

namespace MELDAVEL
{

    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl RM_TablePanel;
        private System.Windows.Forms.TabPage tabPage_geRenQiMing;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox q_xingShiComboBox;
        private System.Windows.Forms.ComboBox q_xingBieComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox q_mingLenComboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonStartQiMing;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_zuoZheShiDai;
        private System.Windows.Forms.TextBox q_firstPinYinTextBox;
        private System.Windows.Forms.Label m_label_ShouZiPingYin;
        private System.Windows.Forms.ComboBox q_secondZiComboBox;
        private System.Windows.Forms.CheckBox q_xingShiQiMingCheckBox;
        private System.Windows.Forms.Label m_Sencodlable;
        private System.Windows.Forms.TextBox q_dieYinPinYinTextBox;
        private System.Windows.Forms.ComboBox q_firstZiComboBox;
        private System.Windows.Forms.CheckBox q_dieYincheckBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox q_shengXiaoCheckBox;
        private System.Windows.Forms.Label m_label_CiZiPingYin;
        private System.Windows.Forms.TextBox q_secondPinYinTextBox;
        private System.Windows.Forms.RadioButton m_nongLiRadioButton;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.RadioButton q_xingLiRadioButton;
        private System.Windows.Forms.ComboBox q_shengXiaoComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RichTextBox q_kinfolkrichTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage_xingMingFenXi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox p_shengXiaoComboBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button buttonXingMingFenXi;
        private System.Windows.Forms.ComboBox p_xingBieComboBox;
        private System.Windows.Forms.ComboBox p_mingZiComboBox;
        private System.Windows.Forms.ComboBox p_xingShiComboBox;
        private System.Windows.Forms.CheckBox p_wuGeCheckBox;
        private System.Windows.Forms.CheckBox q_refWuGeCheckBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton q_radioButtonNoTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton p_noTimeRadioButton;
        private System.Windows.Forms.CheckBox q_mustBaZiCheckBox;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ComboBox comboBox_q_year;
        private System.Windows.Forms.ComboBox comboBox_q_month;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_q_day;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_q_hour;
        private System.Windows.Forms.ComboBox comboBox_p_hour;
        private System.Windows.Forms.ComboBox comboBox_p_day;
        private System.Windows.Forms.ComboBox comboBox_p_month;
        private System.Windows.Forms.ComboBox comboBox_p_year;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton p_xingLiRadioButton;
        private System.Windows.Forms.RadioButton p_nongLiRadioButton;
        private System.Windows.Forms.PictureBox pictureBox_ad;
        private System.Windows.Forms.LinkLabel linkLabel_yuHeShiYongBenRuanJian;
        private System.Windows.Forms.LinkLabel linkLabel_qiMingZhiShiRuMen;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel_xingMingFenXi;
        private System.Windows.Forms.LinkLabel linkLabel_StartQiMing;
        private System.Windows.Forms.LinkLabel linkLabel_ad;
        private System.Windows.Forms.LinkLabel linkLabel_yzwj;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.RM_TablePanel = new System.Windows.Forms.TabControl();
            this.tabPage_geRenQiMing = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.linkLabel_ad = new System.Windows.Forms.LinkLabel();
            this.q_xingShiComboBox = new System.Windows.Forms.ComboBox();
            this.q_xingBieComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.q_mingLenComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonStartQiMing = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label_zuoZheShiDai = new System.Windows.Forms.Label();
            this.q_refWuGeCheckBox = new System.Windows.Forms.CheckBox();
            this.q_firstPinYinTextBox = new System.Windows.Forms.TextBox();
            this.m_label_ShouZiPingYin = new System.Windows.Forms.Label();
            this.q_secondZiComboBox = new System.Windows.Forms.ComboBox();
            this.q_xingShiQiMingCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Sencodlable = new System.Windows.Forms.Label();
            this.q_dieYinPinYinTextBox = new System.Windows.Forms.TextBox();
            this.q_firstZiComboBox = new System.Windows.Forms.ComboBox();
            this.q_dieYincheckBox = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.q_shengXiaoCheckBox = new System.Windows.Forms.CheckBox();
            this.m_label_CiZiPingYin = new System.Windows.Forms.Label();
            this.q_secondPinYinTextBox = new System.Windows.Forms.TextBox();
            this.q_kinfolkrichTextBox = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.q_shengXiaoComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.q_mustBaZiCheckBox = new System.Windows.Forms.CheckBox();
            this.comboBox_q_hour = new System.Windows.Forms.ComboBox();
            this.comboBox_q_day = new System.Windows.Forms.ComboBox();
            this.comboBox_q_month = new System.Windows.Forms.ComboBox();
            this.comboBox_q_year = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.q_radioButtonNoTime = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.q_xingLiRadioButton = new System.Windows.Forms.RadioButton();
            this.label_hour = new System.Windows.Forms.Label();
            this.m_nongLiRadioButton = new System.Windows.Forms.RadioButton();
            this.tabPage_xingMingFenXi = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.p_shengXiaoComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonXingMingFenXi = new System.Windows.Forms.Button();
            this.p_xingBieComboBox = new System.Windows.Forms.ComboBox();
            this.p_mingZiComboBox = new System.Windows.Forms.ComboBox();
            this.p_xingShiComboBox = new System.Windows.Forms.ComboBox();
            this.p_wuGeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_p_hour = new System.Windows.Forms.ComboBox();
            this.comboBox_p_day = new System.Windows.Forms.ComboBox();
            this.comboBox_p_month = new System.Windows.Forms.ComboBox();
            this.comboBox_p_year = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.p_noTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.p_xingLiRadioButton = new System.Windows.Forms.RadioButton();
            this.p_nongLiRadioButton = new System.Windows.Forms.RadioButton();
            this.pictureBox_ad = new System.Windows.Forms.PictureBox();
            this.linkLabel_yuHeShiYongBenRuanJian = new System.Windows.Forms.LinkLabel();
            this.linkLabel_qiMingZhiShiRuMen = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_xingMingFenXi = new System.Windows.Forms.LinkLabel();
            this.linkLabel_StartQiMing = new System.Windows.Forms.LinkLabel();
            this.linkLabel_yzwj = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RM_TablePanel.SuspendLayout();
            this.tabPage_geRenQiMing.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_xingMingFenXi.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ad)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RM_TablePanel
            // 
            this.RM_TablePanel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.RM_TablePanel.AllowDrop = true;
            this.RM_TablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RM_TablePanel.Controls.Add(this.tabPage_geRenQiMing);
            this.RM_TablePanel.Controls.Add(this.tabPage_xingMingFenXi);
            this.RM_TablePanel.Location = new System.Drawing.Point(135, -1);
            this.RM_TablePanel.Name = "RM_TablePanel";
            this.RM_TablePanel.SelectedIndex = 0;
            this.RM_TablePanel.Size = new System.Drawing.Size(617, 518);
            this.RM_TablePanel.TabIndex = 7;
            // 
            // tabPage_geRenQiMing
            // 
            this.tabPage_geRenQiMing.AllowDrop = true;
            this.tabPage_geRenQiMing.AutoScroll = true;
            this.tabPage_geRenQiMing.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_geRenQiMing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage_geRenQiMing.BackgroundImage")));
            this.tabPage_geRenQiMing.Controls.Add(this.label8);
            this.tabPage_geRenQiMing.Controls.Add(this.linkLabel_ad);
            this.tabPage_geRenQiMing.Controls.Add(this.q_xingShiComboBox);
            this.tabPage_geRenQiMing.Controls.Add(this.q_xingBieComboBox);
            this.tabPage_geRenQiMing.Controls.Add(this.label9);
            this.tabPage_geRenQiMing.Controls.Add(this.q_mingLenComboBox);
            this.tabPage_geRenQiMing.Controls.Add(this.label10);
            this.tabPage_geRenQiMing.Controls.Add(this.buttonStartQiMing);
            this.tabPage_geRenQiMing.Controls.Add(this.groupBox3);
            this.tabPage_geRenQiMing.Controls.Add(this.q_shengXiaoComboBox);
            this.tabPage_geRenQiMing.Controls.Add(this.label5);
            this.tabPage_geRenQiMing.Controls.Add(this.groupBox1);
            this.tabPage_geRenQiMing.Location = new System.Drawing.Point(4, 21);
            this.tabPage_geRenQiMing.Name = "tabPage_geRenQiMing";
            this.tabPage_geRenQiMing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_geRenQiMing.Size = new System.Drawing.Size(609, 493);
            this.tabPage_geRenQiMing.TabIndex = 8;
            this.tabPage_geRenQiMing.Text = "个人起名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 44;
            this.label8.Text = "性别";
            // 
            // linkLabel_ad
            // 
            this.linkLabel_ad.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.linkLabel_ad.AutoSize = true;
            this.linkLabel_ad.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_ad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_ad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.linkLabel_ad.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_ad.Location = new System.Drawing.Point(48, 380);
            this.linkLabel_ad.Name = "linkLabel_ad";
            this.linkLabel_ad.Size = new System.Drawing.Size(514, 17);
            this.linkLabel_ad.TabIndex = 59;
            this.linkLabel_ad.TabStop = true;
            this.linkLabel_ad.Text = "震撼：更高级《示例专家起名软件》18元一套，点击索取，客服QQ:10000001";
            this.linkLabel_ad.Visible = false;
            this.linkLabel_ad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ad_LinkClicked);
            // 
            // q_xingShiComboBox
            // 
            this.q_xingShiComboBox.FormattingEnabled = true;
            this.q_xingShiComboBox.Items.AddRange(new object[] {
            "叶",
            "蔡",
            "甘",
            "陈",
            "杜",
            "李",
            "王",
            "张",
            "何",
            "谢",
            "曾",
            "沈",
            "许",
            "徐",
            "周"});
            this.q_xingShiComboBox.Location = new System.Drawing.Point(70, 97);
            this.q_xingShiComboBox.Name = "q_xingShiComboBox";
            this.q_xingShiComboBox.Size = new System.Drawing.Size(66, 20);
            this.q_xingShiComboBox.TabIndex = 6;
            this.q_xingShiComboBox.SelectedIndexChanged += new System.EventHandler(this.q_xingShiComboBox_SelectedIndexChanged);
            this.q_xingShiComboBox.TextUpdate += new System.EventHandler(this.q_xingShiComboBox_TextUpdate);
            // 
            // q_xingBieComboBox
            // 
            this.q_xingBieComboBox.FormattingEnabled = true;
            this.q_xingBieComboBox.Items.AddRange(new object[] {
            "男",
            "女"});
            this.q_xingBieComboBox.Location = new System.Drawing.Point(68, 16);
            this.q_xingBieComboBox.Name = "q_xingBieComboBox";
            this.q_xingBieComboBox.Size = new System.Drawing.Size(67, 20);
            this.q_xingBieComboBox.TabIndex = 6;
            this.q_xingBieComboBox.Text = "男";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(8, 105);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 45;
            this.label9.Text = "姓氏";
            // 
            // q_mingLenComboBox
            // 
            this.q_mingLenComboBox.FormattingEnabled = true;
            this.q_mingLenComboBox.Items.AddRange(new object[] {
            "单字名（如：李静）",
            "双字名（如：李一飞）"});
            this.q_mingLenComboBox.Location = new System.Drawing.Point(68, 140);
            this.q_mingLenComboBox.Name = "q_mingLenComboBox";
            this.q_mingLenComboBox.Size = new System.Drawing.Size(154, 20);
            this.q_mingLenComboBox.TabIndex = 6;
            this.q_mingLenComboBox.Text = "双字名（如：李一飞）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(8, 146);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 46;
            this.label10.Text = "名的形式";
            // 
            // buttonStartQiMing
            // 
            this.buttonStartQiMing.BackColor = System.Drawing.Color.Transparent;
            this.buttonStartQiMing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonStartQiMing.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStartQiMing.Location = new System.Drawing.Point(251, 405);
            this.buttonStartQiMing.Name = "buttonStartQiMing";
            this.buttonStartQiMing.Size = new System.Drawing.Size(118, 29);
            this.buttonStartQiMing.TabIndex = 19;
            this.buttonStartQiMing.Text = "起名";
            this.buttonStartQiMing.UseVisualStyleBackColor = false;
            this.buttonStartQiMing.Click += new System.EventHandler(this.buttonStartQiMing_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label_zuoZheShiDai);
            this.groupBox3.Controls.Add(this.q_refWuGeCheckBox);
            this.groupBox3.Controls.Add(this.q_firstPinYinTextBox);
            this.groupBox3.Controls.Add(this.m_label_ShouZiPingYin);
            this.groupBox3.Controls.Add(this.q_secondZiComboBox);
            this.groupBox3.Controls.Add(this.q_xingShiQiMingCheckBox);
            this.groupBox3.Controls.Add(this.m_Sencodlable);
            this.groupBox3.Controls.Add(this.q_dieYinPinYinTextBox);
            this.groupBox3.Controls.Add(this.q_firstZiComboBox);
            this.groupBox3.Controls.Add(this.q_dieYincheckBox);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.q_shengXiaoCheckBox);
            this.groupBox3.Controls.Add(this.m_label_CiZiPingYin);
            this.groupBox3.Controls.Add(this.q_secondPinYinTextBox);
            this.groupBox3.Controls.Add(this.q_kinfolkrichTextBox);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(319, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(268, 363);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "额外限定(可不输入)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 12);
            this.label6.TabIndex = 61;
            this.label6.Text = "起名方法设置(可不考虑)：";
            // 
            // label_zuoZheShiDai
            // 
            this.label_zuoZheShiDai.AutoSize = true;
            this.label_zuoZheShiDai.Location = new System.Drawing.Point(41, 325);
            this.label_zuoZheShiDai.Name = "label_zuoZheShiDai";
            this.label_zuoZheShiDai.Size = new System.Drawing.Size(0, 12);
            this.label_zuoZheShiDai.TabIndex = 36;
            // 
            // q_refWuGeCheckBox
            // 
            this.q_refWuGeCheckBox.AutoSize = true;
            this.q_refWuGeCheckBox.Location = new System.Drawing.Point(8, 221);
            this.q_refWuGeCheckBox.Name = "q_refWuGeCheckBox";
            this.q_refWuGeCheckBox.Size = new System.Drawing.Size(228, 16);
            this.q_refWuGeCheckBox.TabIndex = 59;
            this.q_refWuGeCheckBox.Text = "考虑五格剖象法(日本传入，谨慎使用)";
            this.q_refWuGeCheckBox.UseVisualStyleBackColor = true;
            // 
            // q_firstPinYinTextBox
            // 
            this.q_firstPinYinTextBox.Location = new System.Drawing.Point(73, 46);
            this.q_firstPinYinTextBox.Name = "q_firstPinYinTextBox";
            this.q_firstPinYinTextBox.Size = new System.Drawing.Size(168, 21);
            this.q_firstPinYinTextBox.TabIndex = 51;
            this.q_firstPinYinTextBox.Text = "如输入：guo";
            // 
            // m_label_ShouZiPingYin
            // 
            this.m_label_ShouZiPingYin.AutoSize = true;
            this.m_label_ShouZiPingYin.Location = new System.Drawing.Point(6, 50);
            this.m_label_ShouZiPingYin.Name = "m_label_ShouZiPingYin";
            this.m_label_ShouZiPingYin.Size = new System.Drawing.Size(65, 12);
            this.m_label_ShouZiPingYin.TabIndex = 50;
            this.m_label_ShouZiPingYin.Text = "首字拼音为";
            // 
            // q_secondZiComboBox
            // 
            this.q_secondZiComboBox.FormattingEnabled = true;
            this.q_secondZiComboBox.Items.AddRange(new object[] {
            "杰宇涵泽浩铭博鑫哲睿",
            "然瑞宏文皓洋霖轩林贤",
            "源宁锋明栋清荣天涛钦",
            "嘉成晨阳航润松龙华熙",
            "恒毅聪潇森瑜鸣超诚昊"});
            this.q_secondZiComboBox.Location = new System.Drawing.Point(74, 74);
            this.q_secondZiComboBox.Name = "q_secondZiComboBox";
            this.q_secondZiComboBox.Size = new System.Drawing.Size(168, 20);
            this.q_secondZiComboBox.TabIndex = 15;
            this.q_secondZiComboBox.Text = "如输入：红美香";
            // 
            // q_xingShiQiMingCheckBox
            // 
            this.q_xingShiQiMingCheckBox.AutoSize = true;
            this.q_xingShiQiMingCheckBox.Location = new System.Drawing.Point(9, 337);
            this.q_xingShiQiMingCheckBox.Name = "q_xingShiQiMingCheckBox";
            this.q_xingShiQiMingCheckBox.Size = new System.Drawing.Size(204, 16);
            this.q_xingShiQiMingCheckBox.TabIndex = 23;
            this.q_xingShiQiMingCheckBox.Text = "姓氏起名(以姓氏的音形特点起名)";
            this.q_xingShiQiMingCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_Sencodlable
            // 
            this.m_Sencodlable.AutoSize = true;
            this.m_Sencodlable.Location = new System.Drawing.Point(5, 79);
            this.m_Sencodlable.Name = "m_Sencodlable";
            this.m_Sencodlable.Size = new System.Drawing.Size(65, 12);
            this.m_Sencodlable.TabIndex = 49;
            this.m_Sencodlable.Text = "次字期望为";
            // 
            // q_dieYinPinYinTextBox
            // 
            this.q_dieYinPinYinTextBox.Location = new System.Drawing.Point(78, 305);
            this.q_dieYinPinYinTextBox.Name = "q_dieYinPinYinTextBox";
            this.q_dieYinPinYinTextBox.Size = new System.Drawing.Size(167, 21);
            this.q_dieYinPinYinTextBox.TabIndex = 22;
            this.q_dieYinPinYinTextBox.Text = "如白晶晶，可在这里输入拼音";
            // 
            // q_firstZiComboBox
            // 
            this.q_firstZiComboBox.FormattingEnabled = true;
            this.q_firstZiComboBox.ItemHeight = 12;
            this.q_firstZiComboBox.Items.AddRange(new object[] {
            "子浩泽俊嘉思梓金博海",
            "彦佳云振晨昊宇启一铭",
            "睿建瑞景祥哲奕永林天",
            "智卓志清皓健承宏书锦",
            "杰国若立东润学文家明"});
            this.q_firstZiComboBox.Location = new System.Drawing.Point(72, 21);
            this.q_firstZiComboBox.Name = "q_firstZiComboBox";
            this.q_firstZiComboBox.Size = new System.Drawing.Size(170, 20);
            this.q_firstZiComboBox.TabIndex = 15;
            this.q_firstZiComboBox.Text = "如输入：宇哲贤";
            // 
            // q_dieYincheckBox
            // 
            this.q_dieYincheckBox.AutoSize = true;
            this.q_dieYincheckBox.Location = new System.Drawing.Point(9, 307);
            this.q_dieYincheckBox.Name = "q_dieYincheckBox";
            this.q_dieYincheckBox.Size = new System.Drawing.Size(72, 16);
            this.q_dieYincheckBox.TabIndex = 20;
            this.q_dieYincheckBox.Text = "叠音起名";
            this.q_dieYincheckBox.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 48;
            this.label12.Text = "首字期望为";
            // 
            // q_shengXiaoCheckBox
            // 
            this.q_shengXiaoCheckBox.AutoSize = true;
            this.q_shengXiaoCheckBox.Location = new System.Drawing.Point(8, 280);
            this.q_shengXiaoCheckBox.Name = "q_shengXiaoCheckBox";
            this.q_shengXiaoCheckBox.Size = new System.Drawing.Size(228, 16);
            this.q_shengXiaoCheckBox.TabIndex = 16;
            this.q_shengXiaoCheckBox.Text = "生肖起名(如属龙的喜水，用带水的字)";
            this.q_shengXiaoCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_label_CiZiPingYin
            // 
            this.m_label_CiZiPingYin.AutoSize = true;
            this.m_label_CiZiPingYin.Location = new System.Drawing.Point(7, 105);
            this.m_label_CiZiPingYin.Name = "m_label_CiZiPingYin";
            this.m_label_CiZiPingYin.Size = new System.Drawing.Size(65, 12);
            this.m_label_CiZiPingYin.TabIndex = 50;
            this.m_label_CiZiPingYin.Text = "次字拼音为";
            // 
            // q_secondPinYinTextBox
            // 
            this.q_secondPinYinTextBox.Location = new System.Drawing.Point(74, 102);
            this.q_secondPinYinTextBox.Name = "q_secondPinYinTextBox";
            this.q_secondPinYinTextBox.Size = new System.Drawing.Size(167, 21);
            this.q_secondPinYinTextBox.TabIndex = 51;
            this.q_secondPinYinTextBox.Text = "如输入：jia";
            // 
            // q_kinfolkrichTextBox
            // 
            this.q_kinfolkrichTextBox.Location = new System.Drawing.Point(6, 148);
            this.q_kinfolkrichTextBox.Name = "q_kinfolkrichTextBox";
            this.q_kinfolkrichTextBox.Size = new System.Drawing.Size(235, 56);
            this.q_kinfolkrichTextBox.TabIndex = 39;
            this.q_kinfolkrichTextBox.Text = "如输入父母的名字，个人不喜欢的字等";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 38;
            this.label1.Text = "不期望出现的字为";
            // 
            // q_shengXiaoComboBox
            // 
            this.q_shengXiaoComboBox.FormattingEnabled = true;
            this.q_shengXiaoComboBox.Items.AddRange(new object[] {
            "鸡",
            "猴",
            "羊",
            "马",
            "蛇",
            "龙",
            "兔",
            "虎",
            "牛",
            "鼠",
            "狗",
            "猪"});
            this.q_shengXiaoComboBox.Location = new System.Drawing.Point(69, 55);
            this.q_shengXiaoComboBox.Name = "q_shengXiaoComboBox";
            this.q_shengXiaoComboBox.Size = new System.Drawing.Size(65, 20);
            this.q_shengXiaoComboBox.TabIndex = 18;
            this.q_shengXiaoComboBox.Text = "龙";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 41;
            this.label5.Text = "生肖";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.q_mustBaZiCheckBox);
            this.groupBox1.Controls.Add(this.comboBox_q_hour);
            this.groupBox1.Controls.Add(this.comboBox_q_day);
            this.groupBox1.Controls.Add(this.comboBox_q_month);
            this.groupBox1.Controls.Add(this.comboBox_q_year);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.q_radioButtonNoTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.q_xingLiRadioButton);
            this.groupBox1.Controls.Add(this.label_hour);
            this.groupBox1.Controls.Add(this.m_nongLiRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(7, 183);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(292, 188);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出生时间，用于起八字(即八字五行四柱学)";
            // 
            // q_mustBaZiCheckBox
            // 
            this.q_mustBaZiCheckBox.AutoSize = true;
            this.q_mustBaZiCheckBox.Location = new System.Drawing.Point(16, 155);
            this.q_mustBaZiCheckBox.Name = "q_mustBaZiCheckBox";
            this.q_mustBaZiCheckBox.Size = new System.Drawing.Size(144, 16);
            this.q_mustBaZiCheckBox.TabIndex = 60;
            this.q_mustBaZiCheckBox.Text = "只显示符合八字的名字";
            this.q_mustBaZiCheckBox.UseVisualStyleBackColor = true;
            // 
            // comboBox_q_hour
            // 
            this.comboBox_q_hour.FormattingEnabled = true;
            this.comboBox_q_hour.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBox_q_hour.Location = new System.Drawing.Point(219, 106);
            this.comboBox_q_hour.Name = "comboBox_q_hour";
            this.comboBox_q_hour.Size = new System.Drawing.Size(44, 20);
            this.comboBox_q_hour.TabIndex = 6;
            this.comboBox_q_hour.Text = "10";
            // 
            // comboBox_q_day
            // 
            this.comboBox_q_day.FormattingEnabled = true;
            this.comboBox_q_day.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"});
            this.comboBox_q_day.Location = new System.Drawing.Point(159, 107);
            this.comboBox_q_day.Name = "comboBox_q_day";
            this.comboBox_q_day.Size = new System.Drawing.Size(44, 20);
            this.comboBox_q_day.TabIndex = 6;
            this.comboBox_q_day.Text = "10";
            // 
            // comboBox_q_month
            // 
            this.comboBox_q_month.FormattingEnabled = true;
            this.comboBox_q_month.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBox_q_month.Location = new System.Drawing.Point(94, 106);
            this.comboBox_q_month.Name = "comboBox_q_month";
            this.comboBox_q_month.Size = new System.Drawing.Size(44, 20);
            this.comboBox_q_month.TabIndex = 6;
            this.comboBox_q_month.Text = "10";
            // 
            // comboBox_q_year
            // 
            this.comboBox_q_year.FormattingEnabled = true;
            this.comboBox_q_year.Items.AddRange(new object[] {
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017"});
            this.comboBox_q_year.Location = new System.Drawing.Point(15, 107);
            this.comboBox_q_year.Name = "comboBox_q_year";
            this.comboBox_q_year.Size = new System.Drawing.Size(56, 20);
            this.comboBox_q_year.TabIndex = 6;
            this.comboBox_q_year.Text = "2012";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(120, 79);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 61;
            this.checkBox1.Text = "闰月";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(269, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "时";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(204, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 40;
            this.label7.Text = "日";
            // 
            // q_radioButtonNoTime
            // 
            this.q_radioButtonNoTime.AutoSize = true;
            this.q_radioButtonNoTime.Location = new System.Drawing.Point(14, 34);
            this.q_radioButtonNoTime.Name = "q_radioButtonNoTime";
            this.q_radioButtonNoTime.Size = new System.Drawing.Size(131, 16);
            this.q_radioButtonNoTime.TabIndex = 55;
            this.q_radioButtonNoTime.TabStop = true;
            this.q_radioButtonNoTime.Text = "不知道具体出生时间";
            this.q_radioButtonNoTime.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(141, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "月";
            // 
            // q_xingLiRadioButton
            // 
            this.q_xingLiRadioButton.AutoSize = true;
            this.q_xingLiRadioButton.Location = new System.Drawing.Point(14, 79);
            this.q_xingLiRadioButton.Name = "q_xingLiRadioButton";
            this.q_xingLiRadioButton.Size = new System.Drawing.Size(47, 16);
            this.q_xingLiRadioButton.TabIndex = 55;
            this.q_xingLiRadioButton.TabStop = true;
            this.q_xingLiRadioButton.Text = "公历";
            this.q_xingLiRadioButton.UseVisualStyleBackColor = true;
            // 
            // label_hour
            // 
            this.label_hour.AutoSize = true;
            this.label_hour.Location = new System.Drawing.Point(75, 111);
            this.label_hour.Name = "label_hour";
            this.label_hour.Size = new System.Drawing.Size(17, 12);
            this.label_hour.TabIndex = 40;
            this.label_hour.Text = "年";
            // 
            // m_nongLiRadioButton
            // 
            this.m_nongLiRadioButton.AutoSize = true;
            this.m_nongLiRadioButton.Location = new System.Drawing.Point(67, 79);
            this.m_nongLiRadioButton.Name = "m_nongLiRadioButton";
            this.m_nongLiRadioButton.Size = new System.Drawing.Size(47, 16);
            this.m_nongLiRadioButton.TabIndex = 55;
            this.m_nongLiRadioButton.TabStop = true;
            this.m_nongLiRadioButton.Text = "农历";
            this.m_nongLiRadioButton.UseVisualStyleBackColor = true;
            // 
            // tabPage_xingMingFenXi
            // 
            this.tabPage_xingMingFenXi.AllowDrop = true;
            this.tabPage_xingMingFenXi.AutoScroll = true;
            this.tabPage_xingMingFenXi.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_xingMingFenXi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage_xingMingFenXi.BackgroundImage")));
            this.tabPage_xingMingFenXi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage_xingMingFenXi.Controls.Add(this.label3);
            this.tabPage_xingMingFenXi.Controls.Add(this.label22);
            this.tabPage_xingMingFenXi.Controls.Add(this.p_shengXiaoComboBox);
            this.tabPage_xingMingFenXi.Controls.Add(this.label19);
            this.tabPage_xingMingFenXi.Controls.Add(this.label11);
            this.tabPage_xingMingFenXi.Controls.Add(this.label18);
            this.tabPage_xingMingFenXi.Controls.Add(this.buttonXingMingFenXi);
            this.tabPage_xingMingFenXi.Controls.Add(this.p_xingBieComboBox);
            this.tabPage_xingMingFenXi.Controls.Add(this.p_mingZiComboBox);
            this.tabPage_xingMingFenXi.Controls.Add(this.p_xingShiComboBox);
            this.tabPage_xingMingFenXi.Controls.Add(this.p_wuGeCheckBox);
            this.tabPage_xingMingFenXi.Controls.Add(this.groupBox2);
            this.tabPage_xingMingFenXi.Location = new System.Drawing.Point(4, 21);
            this.tabPage_xingMingFenXi.Name = "tabPage_xingMingFenXi";
            this.tabPage_xingMingFenXi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_xingMingFenXi.Size = new System.Drawing.Size(609, 493);
            this.tabPage_xingMingFenXi.TabIndex = 1;
            this.tabPage_xingMingFenXi.Text = "姓名分析";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(23, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 56;
            this.label3.Text = "名字";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(21, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "生肖";
            // 
            // p_shengXiaoComboBox
            // 
            this.p_shengXiaoComboBox.FormattingEnabled = true;
            this.p_shengXiaoComboBox.Items.AddRange(new object[] {
            "鸡",
            "猴",
            "羊",
            "马",
            "蛇",
            "龙",
            "兔",
            "虎",
            "牛",
            "鼠",
            "狗",
            "猪"});
            this.p_shengXiaoComboBox.Location = new System.Drawing.Point(60, 52);
            this.p_shengXiaoComboBox.Name = "p_shengXiaoComboBox";
            this.p_shengXiaoComboBox.Size = new System.Drawing.Size(84, 20);
            this.p_shengXiaoComboBox.TabIndex = 42;
            this.p_shengXiaoComboBox.Text = "牛";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(25, 92);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 35;
            this.label19.Text = "姓氏";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(435, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 12);
            this.label11.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(23, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "性别";
            // 
            // buttonXingMingFenXi
            // 
            this.buttonXingMingFenXi.BackColor = System.Drawing.Color.Transparent;
            this.buttonXingMingFenXi.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonXingMingFenXi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXingMingFenXi.Location = new System.Drawing.Point(262, 391);
            this.buttonXingMingFenXi.Name = "buttonXingMingFenXi";
            this.buttonXingMingFenXi.Size = new System.Drawing.Size(118, 29);
            this.buttonXingMingFenXi.TabIndex = 32;
            this.buttonXingMingFenXi.Text = "姓名分析";
            this.buttonXingMingFenXi.UseVisualStyleBackColor = false;
            this.buttonXingMingFenXi.Click += new System.EventHandler(this.buttonXingMingFenXi_Click);
            // 
            // p_xingBieComboBox
            // 
            this.p_xingBieComboBox.FormattingEnabled = true;
            this.p_xingBieComboBox.Items.AddRange(new object[] {
            "男",
            "女"});
            this.p_xingBieComboBox.Location = new System.Drawing.Point(60, 15);
            this.p_xingBieComboBox.Name = "p_xingBieComboBox";
            this.p_xingBieComboBox.Size = new System.Drawing.Size(84, 20);
            this.p_xingBieComboBox.TabIndex = 26;
            this.p_xingBieComboBox.Text = "男";
            // 
            // p_mingZiComboBox
            // 
            this.p_mingZiComboBox.FormattingEnabled = true;
            this.p_mingZiComboBox.Location = new System.Drawing.Point(58, 127);
            this.p_mingZiComboBox.Name = "p_mingZiComboBox";
            this.p_mingZiComboBox.Size = new System.Drawing.Size(511, 20);
            this.p_mingZiComboBox.TabIndex = 27;
            this.p_mingZiComboBox.Text = "这里输入名字，多个请以逗号隔开，如：建业, 海涛";
            // 
            // p_xingShiComboBox
            // 
            this.p_xingShiComboBox.FormattingEnabled = true;
            this.p_xingShiComboBox.Items.AddRange(new object[] {
            "甘",
            "叶",
            "蔡",
            "陈",
            "杜",
            "李",
            "王",
            "张"});
            this.p_xingShiComboBox.Location = new System.Drawing.Point(60, 89);
            this.p_xingShiComboBox.Name = "p_xingShiComboBox";
            this.p_xingShiComboBox.Size = new System.Drawing.Size(84, 20);
            this.p_xingShiComboBox.TabIndex = 27;
            // 
            // p_wuGeCheckBox
            // 
            this.p_wuGeCheckBox.AutoSize = true;
            this.p_wuGeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.p_wuGeCheckBox.Location = new System.Drawing.Point(31, 339);
            this.p_wuGeCheckBox.Name = "p_wuGeCheckBox";
            this.p_wuGeCheckBox.Size = new System.Drawing.Size(300, 16);
            this.p_wuGeCheckBox.TabIndex = 20;
            this.p_wuGeCheckBox.Text = "考虑五格剖象学(日本传入，与八字不同，谨慎使用)";
            this.p_wuGeCheckBox.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.comboBox_p_hour);
            this.groupBox2.Controls.Add(this.comboBox_p_day);
            this.groupBox2.Controls.Add(this.comboBox_p_month);
            this.groupBox2.Controls.Add(this.comboBox_p_year);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.p_noTimeRadioButton);
            this.groupBox2.Controls.Add(this.p_xingLiRadioButton);
            this.groupBox2.Controls.Add(this.p_nongLiRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(18, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(538, 144);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出生时间，用于起八字(即八字五行四柱学)";
            // 
            // comboBox_p_hour
            // 
            this.comboBox_p_hour.FormattingEnabled = true;
            this.comboBox_p_hour.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBox_p_hour.Location = new System.Drawing.Point(229, 100);
            this.comboBox_p_hour.Name = "comboBox_p_hour";
            this.comboBox_p_hour.Size = new System.Drawing.Size(44, 20);
            this.comboBox_p_hour.TabIndex = 65;
            this.comboBox_p_hour.Text = "10";
            // 
            // comboBox_p_day
            // 
            this.comboBox_p_day.FormattingEnabled = true;
            this.comboBox_p_day.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"});
            this.comboBox_p_day.Location = new System.Drawing.Point(169, 101);
            this.comboBox_p_day.Name = "comboBox_p_day";
            this.comboBox_p_day.Size = new System.Drawing.Size(44, 20);
            this.comboBox_p_day.TabIndex = 66;
            this.comboBox_p_day.Text = "10";
            // 
            // comboBox_p_month
            // 
            this.comboBox_p_month.FormattingEnabled = true;
            this.comboBox_p_month.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBox_p_month.Location = new System.Drawing.Point(104, 100);
            this.comboBox_p_month.Name = "comboBox_p_month";
            this.comboBox_p_month.Size = new System.Drawing.Size(44, 20);
            this.comboBox_p_month.TabIndex = 63;
            this.comboBox_p_month.Text = "10";
            // 
            // comboBox_p_year
            // 
            this.comboBox_p_year.FormattingEnabled = true;
            this.comboBox_p_year.Items.AddRange(new object[] {
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017"});
            this.comboBox_p_year.Location = new System.Drawing.Point(25, 101);
            this.comboBox_p_year.Name = "comboBox_p_year";
            this.comboBox_p_year.Size = new System.Drawing.Size(56, 20);
            this.comboBox_p_year.TabIndex = 64;
            this.comboBox_p_year.Text = "2012";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(279, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 69;
            this.label13.Text = "时";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(214, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 70;
            this.label14.Text = "日";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(151, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 67;
            this.label15.Text = "月";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(83, 105);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 68;
            this.label16.Text = "年";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(137, 79);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 62;
            this.checkBox2.Text = "闰月";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // p_noTimeRadioButton
            // 
            this.p_noTimeRadioButton.AutoSize = true;
            this.p_noTimeRadioButton.Location = new System.Drawing.Point(22, 32);
            this.p_noTimeRadioButton.Name = "p_noTimeRadioButton";
            this.p_noTimeRadioButton.Size = new System.Drawing.Size(131, 16);
            this.p_noTimeRadioButton.TabIndex = 59;
            this.p_noTimeRadioButton.TabStop = true;
            this.p_noTimeRadioButton.Text = "不知道具体出生时间";
            this.p_noTimeRadioButton.UseVisualStyleBackColor = true;
            // 
            // p_xingLiRadioButton
            // 
            this.p_xingLiRadioButton.AutoSize = true;
            this.p_xingLiRadioButton.Location = new System.Drawing.Point(22, 79);
            this.p_xingLiRadioButton.Name = "p_xingLiRadioButton";
            this.p_xingLiRadioButton.Size = new System.Drawing.Size(47, 16);
            this.p_xingLiRadioButton.TabIndex = 57;
            this.p_xingLiRadioButton.TabStop = true;
            this.p_xingLiRadioButton.Text = "新历";
            this.p_xingLiRadioButton.UseVisualStyleBackColor = true;
            // 
            // p_nongLiRadioButton
            // 
            this.p_nongLiRadioButton.AutoSize = true;
            this.p_nongLiRadioButton.Location = new System.Drawing.Point(80, 79);
            this.p_nongLiRadioButton.Name = "p_nongLiRadioButton";
            this.p_nongLiRadioButton.Size = new System.Drawing.Size(47, 16);
            this.p_nongLiRadioButton.TabIndex = 58;
            this.p_nongLiRadioButton.TabStop = true;
            this.p_nongLiRadioButton.Text = "农历";
            this.p_nongLiRadioButton.UseVisualStyleBackColor = true;
            // 
            // pictureBox_ad
            // 
            this.pictureBox_ad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_ad.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ad.Image")));
            this.pictureBox_ad.Location = new System.Drawing.Point(3, 403);
            this.pictureBox_ad.Name = "pictureBox_ad";
            this.pictureBox_ad.Size = new System.Drawing.Size(127, 64);
            this.pictureBox_ad.TabIndex = 0;
            this.pictureBox_ad.TabStop = false;
            this.pictureBox_ad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ad_MouseClick);
            // 
            // linkLabel_yuHeShiYongBenRuanJian
            // 
            this.linkLabel_yuHeShiYongBenRuanJian.AutoSize = true;
            this.linkLabel_yuHeShiYongBenRuanJian.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_yuHeShiYongBenRuanJian.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_yuHeShiYongBenRuanJian.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel_yuHeShiYongBenRuanJian.Location = new System.Drawing.Point(36, 201);
            this.linkLabel_yuHeShiYongBenRuanJian.Name = "linkLabel_yuHeShiYongBenRuanJian";
            this.linkLabel_yuHeShiYongBenRuanJian.Size = new System.Drawing.Size(72, 16);
            this.linkLabel_yuHeShiYongBenRuanJian.TabIndex = 59;
            this.linkLabel_yuHeShiYongBenRuanJian.TabStop = true;
            this.linkLabel_yuHeShiYongBenRuanJian.Text = "使用帮助";
            this.linkLabel_yuHeShiYongBenRuanJian.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_HowToUse_LinkClicked);
            // 
            // linkLabel_qiMingZhiShiRuMen
            // 
            this.linkLabel_qiMingZhiShiRuMen.AutoSize = true;
            this.linkLabel_qiMingZhiShiRuMen.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_qiMingZhiShiRuMen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_qiMingZhiShiRuMen.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel_qiMingZhiShiRuMen.Location = new System.Drawing.Point(36, 109);
            this.linkLabel_qiMingZhiShiRuMen.Name = "linkLabel_qiMingZhiShiRuMen";
            this.linkLabel_qiMingZhiShiRuMen.Size = new System.Drawing.Size(72, 16);
            this.linkLabel_qiMingZhiShiRuMen.TabIndex = 59;
            this.linkLabel_qiMingZhiShiRuMen.TabStop = true;
            this.linkLabel_qiMingZhiShiRuMen.Text = "起名知识";
            this.linkLabel_qiMingZhiShiRuMen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_qiMingZhiShiRuMen_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel2.Location = new System.Drawing.Point(36, 154);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(72, 16);
            this.linkLabel2.TabIndex = 59;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "最新版本";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_download_LinkClicked);
            // 
            // linkLabel_xingMingFenXi
            // 
            this.linkLabel_xingMingFenXi.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_xingMingFenXi.AutoSize = true;
            this.linkLabel_xingMingFenXi.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_xingMingFenXi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_xingMingFenXi.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel_xingMingFenXi.Location = new System.Drawing.Point(36, 63);
            this.linkLabel_xingMingFenXi.Name = "linkLabel_xingMingFenXi";
            this.linkLabel_xingMingFenXi.Size = new System.Drawing.Size(72, 16);
            this.linkLabel_xingMingFenXi.TabIndex = 59;
            this.linkLabel_xingMingFenXi.TabStop = true;
            this.linkLabel_xingMingFenXi.Text = "姓名分析";
            this.linkLabel_xingMingFenXi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_xingMingFenXi_LinkClicked);
            // 
            // linkLabel_StartQiMing
            // 
            this.linkLabel_StartQiMing.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_StartQiMing.AutoSize = true;
            this.linkLabel_StartQiMing.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_StartQiMing.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_StartQiMing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.linkLabel_StartQiMing.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel_StartQiMing.Location = new System.Drawing.Point(36, 17);
            this.linkLabel_StartQiMing.Name = "linkLabel_StartQiMing";
            this.linkLabel_StartQiMing.Size = new System.Drawing.Size(68, 17);
            this.linkLabel_StartQiMing.TabIndex = 59;
            this.linkLabel_StartQiMing.TabStop = true;
            this.linkLabel_StartQiMing.Text = "开始起名";
            this.linkLabel_StartQiMing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_StartQiMing_LinkClicked);
            // 
            // linkLabel_yzwj
            // 
            this.linkLabel_yzwj.AutoSize = true;
            this.linkLabel_yzwj.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_yzwj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_yzwj.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel_yzwj.Location = new System.Drawing.Point(38, 242);
            this.linkLabel_yzwj.Name = "linkLabel_yzwj";
            this.linkLabel_yzwj.Size = new System.Drawing.Size(72, 16);
            this.linkLabel_yzwj.TabIndex = 59;
            this.linkLabel_yzwj.TabStop = true;
            this.linkLabel_yzwj.Text = "专家服务";
            this.linkLabel_yzwj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_yzwj_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.pictureBox_ad);
            this.panel1.Controls.Add(this.linkLabel_StartQiMing);
            this.panel1.Controls.Add(this.linkLabel_yuHeShiYongBenRuanJian);
            this.panel1.Controls.Add(this.linkLabel_yzwj);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.linkLabel_qiMingZhiShiRuMen);
            this.panel1.Controls.Add(this.linkLabel_xingMingFenXi);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(133, 470);
            this.panel1.TabIndex = 60;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(752, 471);
            this.Controls.Add(this.RM_TablePanel);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "selnorio- V3.2免费版";
            this.RM_TablePanel.ResumeLayout(false);
            this.tabPage_geRenQiMing.ResumeLayout(false);
            this.tabPage_geRenQiMing.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_xingMingFenXi.ResumeLayout(false);
            this.tabPage_xingMingFenXi.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ad)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
