/*
 * Shows randomly generated names and their assessments in a grid, with details for the selected
 * name on the right. A background thread waits for the shared data load to finish and builds the
 * name list if it is not already active. It then repeatedly asks Base_common for one random name
 * and assessment, and each success posts InsertName to the UI thread. InsertName reads the next
 * entry of Base_common.param.pq_xingMingAttrArrList by m_lineNumID, adds a row, and pauses output
 * after 49 rows. The UI thread writes m_state through the pause button and on close, and the
 * worker polls it between steps.
 */
using System;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace MELDAVEL
{
	/// <summary>
	/// 起名测名
	/// </summary>
	public class QiMingAndPingGuForm : System.Windows.Forms.Form
	{
		#region variable
		
		#region ms
		/// <summary>
		/// Runs RunAndShowCommand; it is created and started in the constructor and set to null
		/// when the form closes.
		/// </summary>
		Thread m_threadRunCmd = null;
		/// <summary>
		/// Written by the UI thread and read by the worker; the worker acts on Stopped (return) and
		/// Suspended (idle), and any other value lets it generate.
		/// </summary>
		ThreadState m_state = ThreadState.Unstarted;
		#endregion 
		
		#region run
		/// <summary>
		/// Index of the next list entry InsertName will show; after its increment it is also the
		/// 1-based number placed in the first column.
		/// </summary>
		int m_lineNumID = 0; //当前对应的currentIndex
		/// <summary>
		/// Rows inserted since the last pause or resume; buttonPauseResume_Click resets it.
		/// </summary>
		int m_insertCnt; //插入计数,每显示49行后暂停
		#endregion
		
		#region how to use
		/// <summary>
		/// InsertName compares the assessment box text with this exact string to decide whether to
		/// clear it.
		/// </summary>
		const string m_tip = "请等待30秒，正在初始化数据...\n当左边窗口获取到人名时，用鼠标点击人名就会出现对应的分析结果。\n显示速度取决于网速。\r\n";
		#endregion
		
		#region multi-thread
		/// <summary>
		/// 插入一行名字的委托
		/// </summary>
		private delegate void InsertNameToGridInvoke();
		#endregion
		
		#region controls
		private System.Windows.Forms.DataGridView m_dataGridView;
		private System.Windows.Forms.Label label_info_click;
		private System.Windows.Forms.RichTextBox oneMingPingGuRichTextBox;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonPauseResume;
		private System.Windows.Forms.RichTextBox richTextBox_dgmycydyhistory;
		private System.Windows.Forms.Label label_NO1;
		private System.Windows.Forms.Label label_NO2;
		private System.Windows.Forms.RichTextBox richTextBox_yisi1;
		private System.Windows.Forms.RichTextBox richTextBox_yisi2;
		private System.Windows.Forms.Label label_yisi1;
		private System.Windows.Forms.Label label_yisi2;
		private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
		private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
		private System.Windows.Forms.DataGridViewTextBoxColumn 起名评分;
		private System.Windows.Forms.DataGridViewTextBoxColumn 读音;
		private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
		private System.Windows.Forms.DataGridViewTextBoxColumn 重名率;
		private System.Windows.Forms.DataGridViewTextBoxColumn 语言学评价;
		private System.Windows.Forms.DataGridViewTextBoxColumn 是否符合八字;
		#endregion
		#endregion
		
		#region control action
		
        /// <summary>
        /// QiMingAndPingGuForm()
        /// constructor
        /// </summary>
		public QiMingAndPingGuForm()
		{
			// Must run first, because the tip text and initFullScreenForm both use the controls it
			// creates.
			InitializeComponent();
			oneMingPingGuRichTextBox.Text = m_tip;//提示信息
			
			// Static, so it counts constructions across every instance of the form.
			m_useTimes = m_useTimes+ 1;
			
			// The layout reads Base_common.param.q_mingNoXingShiLen, so its value at construction
			// decides the right-hand bands.
			initFullScreenForm();
			
			m_lineNumID = 0;
			m_insertCnt = 0;
			
			//run
			Base_common.param.pq_xingMingAttrArrList = null;
			// With the list null, InsertName and the selection handler return early until the
			// worker has produced entries.
			Base_common.param.pq_xingMingCurrentAttr = null;
	
			m_state = ThreadState.Unstarted;
			// The window handle is made before the worker starts, so its BeginInvoke has a
			// window to post to even before the form is shown.
			CreateHandle();
			m_threadRunCmd = new Thread(new ThreadStart(RunAndShowCommand));
			m_threadRunCmd.Priority = ThreadPriority.AboveNormal;
			if (!m_threadRunCmd.IsAlive)
			{
				// The state is set before Start, so a close during the worker's initial wait is
				// seen at its first check.
				m_state = ThreadState.Running;
				m_threadRunCmd.Start();
			}
		}
		
		void QiMingAndPingGuForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Stopped is set before the abort, so a worker that reaches one of its checks first
			// returns by itself.
			m_state = ThreadState.Stopped;
			
			m_threadRunCmd.Abort();

			m_threadRunCmd = null;
		}
		
		/// <summary>
		/// initFullScreenForm()
		/// </summary>
		private void initFullScreenForm()
		{
			//1.左边
			int formScreenWidth = SystemInformation.WorkingArea.Width;//工作区的宽度
			// 30 pixels of the working area are left out of every height computed below.
			int formScreenHeight = SystemInformation.WorkingArea.Height - 30;//工作区的高度
			
			m_dataGridView.Left = 1;
			m_dataGridView.Top = 3;
			// The grid takes 9/10 of the height left after one button row: working height 1010
			// gives 980, and (980-29)*9/10 = 855.
			m_dataGridView.Height = (formScreenHeight-buttonSave.Height)*9/10;
			m_dataGridView.RowHeadersWidth = 5;
			// Half the screen less the row header and a 10 pixel margin: 1920 wide gives 960-5-10
			// = 945.
			m_dataGridView.Width = formScreenWidth/2 - m_dataGridView.RowHeadersWidth - 10;
			//列平均化
			int columnWidth = m_dataGridView.Width / m_dataGridView.Columns.Count + 1;//每列的宽度
			// Columns get equal widths of Width/Count+1: 945/8+1 = 119 for each of the eight
			// columns.
			for (int i = 0; i < m_dataGridView.Columns.Count; i++)
			{
				m_dataGridView.Columns[i].Width = columnWidth;
			}

			label_info_click.Left = m_dataGridView.Left;
			label_info_click.Top = m_dataGridView.Bottom + 2;
			// The width the two buttons and the label leave is split into three gaps:
			// (945-118-137-118)/3 = 190, so buttonSave ends 190 pixels short of the grid's right
			// edge.
			int dw = (m_dataGridView.Width-buttonSave.Width-label_info_click.Width-buttonPauseResume.Width)/3;
			buttonSave.Left = m_dataGridView.Right - buttonSave.Width - dw;
			// Centres the buttons vertically in the strip between the grid bottom and
			// formScreenHeight.
			buttonSave.Top = m_dataGridView.Bottom + (formScreenHeight-m_dataGridView.Height - buttonSave.Height)/2;
			buttonPauseResume.Left = buttonSave.Left - buttonPauseResume.Width - dw;
			buttonPauseResume.Top = buttonSave.Top;
			
			//2.右边
			int rightSuggestWidth = formScreenWidth/2;//右边部分，suggest宽度
			int rightSuggestTop;//右边部分，suggest的顶部
			int rightSuggestHeight;//右边部分，suggest的高度
			// Text boxes are 3 pixels narrower than the half-screen column, which starts at
			// rightSuggestWidth.
			int rightSuggestWidthDifLongXue = formScreenWidth/2 - 3;//右边文本框宽度
			
			//1
			rightSuggestTop = 1;
			// The first band fills the top half; the box's height is the band bottom minus the box
			// top, so the label's height comes out of the band.
			rightSuggestHeight = formScreenHeight * 3/6;
			label_NO1.ForeColor = System.Drawing.Color.Red;
			label_NO1.Left = rightSuggestWidth;
			label_NO1.Top = rightSuggestTop;
			oneMingPingGuRichTextBox.Left = rightSuggestWidth;
			oneMingPingGuRichTextBox.Top = label_NO1.Top + label_NO1.Height;
			oneMingPingGuRichTextBox.Width = rightSuggestWidthDifLongXue;
			oneMingPingGuRichTextBox.Height = rightSuggestTop + rightSuggestHeight-oneMingPingGuRichTextBox.Top;
			
			//2
			if(Base_common.param.q_mingNoXingShiLen == 2 || Base_common.param.q_mingNoXingShiLen == 0)
			{
				// With q_mingNoXingShiLen 2 or 0 the lower half holds three bands of 1/6 each;
				// otherwise two bands of 1/4 each. At 980 the second band starts at 493 and is 163
				// or 245 high.
				rightSuggestTop = formScreenHeight * 3/6 + 3;
				rightSuggestHeight = formScreenHeight/6;
			}
			else
			{
				rightSuggestTop = formScreenHeight * 3/6 + 3;
				rightSuggestHeight = formScreenHeight /4;//显示内容比较多的情况:
			}
			
			label_NO2.ForeColor = System.Drawing.Color.Red;
			label_NO2.Left = rightSuggestWidth;
			label_NO2.Top = rightSuggestTop;
			richTextBox_dgmycydyhistory.Top = rightSuggestTop + label_NO2.Height;
			richTextBox_dgmycydyhistory.Width = rightSuggestWidthDifLongXue;
			richTextBox_dgmycydyhistory.Left = rightSuggestWidth;
			richTextBox_dgmycydyhistory.Height = rightSuggestTop + rightSuggestHeight-richTextBox_dgmycydyhistory.Top;

			//3
			if(Base_common.param.q_mingNoXingShiLen == 2 || Base_common.param.q_mingNoXingShiLen == 0)
			{
				rightSuggestTop = formScreenHeight * 4/6 + 6;
				rightSuggestHeight = formScreenHeight/6;
			}
			else
			{
				// In the two-band case the third band starts at 3/4: 980*3/4+6 = 741, just after
				// the second band ends at 493+245 = 738.
				rightSuggestTop = formScreenHeight * 3/4 + 6;
				rightSuggestHeight = formScreenHeight /4;//显示内容比较多的情况:
			}
			label_yisi1.ForeColor = System.Drawing.Color.Red;
			label_yisi1.Top = rightSuggestTop;
			label_yisi1.Left = rightSuggestWidth;
			richTextBox_yisi1.Top = rightSuggestTop + label_yisi1.Height;
			richTextBox_yisi1.Width = rightSuggestWidthDifLongXue;
			richTextBox_yisi1.Left = rightSuggestWidth;
			richTextBox_yisi1.Height = rightSuggestTop + rightSuggestHeight-richTextBox_yisi1.Top;
			
			//4
			if(Base_common.param.q_mingNoXingShiLen == 2 || Base_common.param.q_mingNoXingShiLen == 0)
			{
				// The fourth band, at 5/6 of the height, exists only in the three-band case.
				rightSuggestTop = formScreenHeight * 5/6 + 9;
				rightSuggestHeight = formScreenHeight/6;
				
				label_yisi2.ForeColor = System.Drawing.Color.Red;
				label_yisi2.Top = rightSuggestTop;
				label_yisi2.Left = rightSuggestWidth;
				richTextBox_yisi2.Top = rightSuggestTop + label_yisi2.Height;
				richTextBox_yisi2.Width = rightSuggestWidthDifLongXue;
				richTextBox_yisi2.Left = rightSuggestWidth;
				richTextBox_yisi2.Height = rightSuggestTop + rightSuggestHeight-richTextBox_yisi2.Top;
			}
			else
			{
				// The controls are hidden, but the selection handler still writes the second
				// character's meaning into this box.
				label_yisi2.Visible = false;
				richTextBox_yisi2.Visible = false;
			}
		}
		#endregion


        #region multi-thread

        /// <summary>
        /// RunAndShowCommand()
        /// </summary>
        private void RunAndShowCommand()
        {
            // One delegate instance serves every BeginInvoke below.
            InsertNameToGridInvoke insertNameToGridInvoke = new InsertNameToGridInvoke(InsertName);
            bool isOver = false;

            // Polls once a second until Base_common reports that its initial data load is over;
            // until then nothing is generated.
            while (!Base_common.threadRunInitDataIsOver) //必须等initDataFromConfigFile()执行结束
            {
                Thread.Sleep(1000);
            }
            // The state is checked again after each step that can take long, so closing the form
            // ends the thread at the next check.
            if (m_state == ThreadState.Stopped) //关闭窗口则立即返回
            {
                return;
            }

            // The name list is rebuilt only when it is not already active, so later openings reuse
            // the one already built.
            if (!Base_common.param.qp_mingNoXingArrListActive) //重构ming名字string[]
            {
                Base_common.getAllXingMingArrList(ref Base_common.param);
            }
            if (m_state == ThreadState.Stopped) //关闭窗口则立即返回
            {
                return;
            }
            
            while (true)
            {
                if (m_state == ThreadState.Stopped) //关闭窗口则立即返回
                {
                    return;
                }
            
                // While paused the loop sleeps 100 ms per pass and asks for no names, so the grid
                // stops growing.
                if (m_state == ThreadState.Suspended) //暂停状态
                {
                    Thread.Sleep(100);
                    continue;
                }

                // A true result means one new entry was generated; each such result posts exactly
                // one InsertName, and each InsertName shows one entry in list order through
                // m_lineNumID.
                if (Base_common.getOneXingMingAndPingGu_byRandom(Base_common.param, out isOver))//及时生成1条名字和评估
                {
                    if (m_state == ThreadState.Stopped) //关闭窗口则立即返回
                    {
                        return;
                    }
                    // BeginInvoke does not wait for the row, so generation can run ahead of the
                    // grid.
                    this.BeginInvoke(insertNameToGridInvoke); //异步插入1行名字, 慢
                }

                // isOver is checked on every pass, including passes that produced no entry, so the
                // thread ends once every combination has been tried.
                if (isOver) //查完所有可能就返回
                {
                    return;
                }
            }
        }

        #endregion

        #region file
        /// <summary>
        /// InsertName()
        /// </summary>
        private void InsertName()
        {
            try
            {
                // Returning here leaves m_lineNumID unchanged, so the same entry is tried again on
                // the next call.
                if (Base_common.param.pq_xingMingAttrArrList == null || Base_common.param.pq_xingMingAttrArrList.Capacity < m_lineNumID + 1)
                {
                    return;
                }
				Base_param_OneXingMingAttr currentAttr = (Base_param_OneXingMingAttr)Base_common.param.pq_xingMingAttrArrList[m_lineNumID];
                // Incremented before the row is built: list entry 0 is shown with number 1.
                m_lineNumID++;

                #region 性别

                string strType = null;

                // Any xingBie value other than the two named types is shown as 中性.
                if (currentAttr.xingBie == NAN_NV_TYPE.NAN_TYPE)
                {
                    strType = "男";
                }
                else if (currentAttr.xingBie == NAN_NV_TYPE.NV_TYPE)
                {
                    strType = "女";
                }
                else
                {
                    strType = "中性";
                }
                #endregion

                #region 专属字段填充
                string mingXingAll = currentAttr.xing + currentAttr.ming;//姓名
                string pinyin = currentAttr.yyx.pinyin1;//音韵学-拼音
                // The second pinyin is appended after a space only when it is not null or blank.
                if (!Base_tool.isStrEmpty(currentAttr.yyx.pinyin2))
                {
                    pinyin = pinyin + " " + currentAttr.yyx.pinyin2;//音韵学
                }
                // A backslash marks names that carry no 八字 data.
                string isBaZiPass = "\\";//八字名字
                if(currentAttr.oneXingMingBaZi != null)
                {
                	isBaZiPass = Base_tool.GetYesOrNo(currentAttr.oneXingMingBaZi.m_isBaZiQiMing);
                }
                string yyxAll = currentAttr.yyx.yyxValueLevel;//音韵学-综合评价
                // The marker is appended only when the entry has at least one 典故 item.
                if(currentAttr.dgmycydy != null && currentAttr.dgmycydy.Count > 0)
                {
                	yyxAll = yyxAll+ "[含典故]";
                }
                #endregion
                // The values must follow the grid's column order; the selection handler reads the
                // name back from the cell at index 1.
                object[] t = {m_lineNumID, mingXingAll, currentAttr.nameOrderpriority, pinyin,
												strType, currentAttr.netCountLevel,
                												yyxAll, isBaZiPass};
                int index = m_dataGridView.Rows.Add(t);

                //滚动到最新插入的行
                m_dataGridView.FirstDisplayedScrollingRowIndex = m_dataGridView.Rows.Count - 1;

                if (oneMingPingGuRichTextBox.Text.Equals(m_tip))
                {
                    oneMingPingGuRichTextBox.Text = "";
                }
            }
            catch (Exception ex)
            {
            	// Errors are logged and reported in a message box, and the row counter below still
            	// advances.
            	Trace.e(ex.Message);
                MessageBox.Show("评估插入数据错误!");
            }
            
            // On the 49th insert the pause handler is called as if clicked: it resets the counter
            // and toggles by the button text, so while the button reads 暂停 output is suspended.
            m_insertCnt++;
            if (m_insertCnt > 0 && m_insertCnt == 49)
            {
                buttonPauseResume_Click(null, null);
            }
        }

        void buttonSave_Click(object sender, EventArgs e)
        {
        	// Saving is done entirely by Base_SaveAndOpen.SaveTxtFormat, which receives no data
        	// from this form.
        	Base_SaveAndOpen.SaveTxtFormat();
        }
        #endregion

        #region m_dataGridView
        void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
        	//得到当前行index 
            // CurrentRow is null when the grid is empty or the selection clears; Mono raises this
            // event as the empty grid is shown.
            if (m_dataGridView.CurrentRow == null)
            {
                return;
            }
            int index = m_dataGridView.CurrentRow.Index;
			
            try
            {
                if (index > m_dataGridView.RowCount || index < 0 || Base_common.param.pq_xingMingAttrArrList == null || Base_common.param.pq_xingMingAttrArrList.Count == 0)
                {
                    return;
                }
				
				// Reads the full name from the second column, as placed there by InsertName.
				string str_line_xingming = (string)m_dataGridView.Rows[index].Cells[1].Value;//住:得到所选中的姓名行第2列姓名
		        
		        // The grid index is replaced by the list position of the first entry whose xing
		        // plus ming equals that name, so duplicate names resolve to the earliest entry.
		        index = -1;
			    for (int i = 0; i < Base_common.param.pq_xingMingAttrArrList.Count; i++)
	            {
	            	Base_param_OneXingMingAttr oneXingMingAttr = (Base_param_OneXingMingAttr)Base_common.param.pq_xingMingAttrArrList[i];
	            	string oneXingMingStr = oneXingMingAttr.xing + oneXingMingAttr.ming;
	            	if(oneXingMingStr.Equals(str_line_xingming))
	            	{
	            		Trace.i("Base_common.m_dataGridView_SelectionChanged()-得到的序号：" + i);
	            		index = i;
	            		break;
	            	}
	            }
            }
            catch (Exception ex)
	        {
	        	Trace.e("Base_common.m_dataGridView_SelectionChanged()-错误1：" + ex.Message);
	        	return;
	        }
			
			// -1 means no list entry had the selected name.
			if(index == -1)
			{
				Trace.w("Base_common.m_dataGridView_SelectionChanged()警告：选择越界");
		        return;
			}
			
			//选中的id小于System.Collections.ArrayList.Count
			Base_param_OneXingMingAttr oneXingMing;
        	try
        	{
        		oneXingMing = (Base_param_OneXingMingAttr)Base_common.param.pq_xingMingAttrArrList[index];
        	}
	        catch (Exception ex)
	        {
	        	Trace.e("Base_common.m_dataGridView_SelectionChanged()-错误2：" + ex.Message);
	        	return;
	        }
			
	        //普通信息、历史、名言典故
	        oneMingPingGuRichTextBox.Text = Base_common.GetXingMingCommonInfo(oneXingMing);
	        
	        // The detail boxes are filled from the list entry, not from the grid cells.
	        richTextBox_dgmycydyhistory.Text = Base_common.GetXingMingHistoryOrDianGu(oneXingMing);
	        
			//首字
			string tmp = Base_Zi.GetYiSi(oneXingMing.ming[0]);
			// Cleared first so a meaning from the previously selected name does not remain when
			// the lookup is blank.
			richTextBox_yisi1.Text = null;
			if(!Base_tool.isStrEmpty(tmp))
			{
				richTextBox_yisi1.Text = tmp;
			}
			
			//次字
			richTextBox_yisi2.Text = null;
			// For a one-character ming the second meaning box stays empty.
			if(oneXingMing.ming.Length > 1)
			{
				tmp = Base_Zi.GetYiSi(oneXingMing.ming[1]);
				if(!Base_tool.isStrEmpty(tmp))
				{
					richTextBox_yisi2.Text = tmp;
				}
			}
        }
		#endregion
		
		#region 暂停
		
		void buttonPauseResume_Click(object sender, EventArgs e)
        {
        	// Every click, real or from InsertName, restarts the count of 49.
        	m_insertCnt = 0;//重置
        	
        	// The action is chosen by the button text, not by m_state: 暂停 suspends, any other text
        	// resumes.
        	if(buttonPauseResume.Text.Equals("暂停"))
        	{
        		m_state = ThreadState.Suspended;
		        
		        buttonPauseResume.Text = "继续显示下一组";
        	}
        	else
        	{
        		m_state = ThreadState.Running;
        		
        		buttonPauseResume.Text = "暂停";
        	}
        }
		
		#endregion

        #region initializing

        #region dispose
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base form release the controls.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QiMingAndPingGuForm));
        	this.m_dataGridView = new System.Windows.Forms.DataGridView();
        	this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.起名评分 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.读音 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.重名率 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.语言学评价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.是否符合八字 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.label_info_click = new System.Windows.Forms.Label();
        	this.oneMingPingGuRichTextBox = new System.Windows.Forms.RichTextBox();
        	this.buttonSave = new System.Windows.Forms.Button();
        	this.buttonPauseResume = new System.Windows.Forms.Button();
        	this.richTextBox_dgmycydyhistory = new System.Windows.Forms.RichTextBox();
        	this.label_NO1 = new System.Windows.Forms.Label();
        	this.label_NO2 = new System.Windows.Forms.Label();
        	this.richTextBox_yisi1 = new System.Windows.Forms.RichTextBox();
        	this.richTextBox_yisi2 = new System.Windows.Forms.RichTextBox();
        	this.label_yisi1 = new System.Windows.Forms.Label();
        	this.label_yisi2 = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// m_dataGridView
        	// 
        	this.m_dataGridView.AllowDrop = true;
        	this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        	this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        			this.序号,
        			this.姓名,
        			this.起名评分,
        			this.读音,
        			this.性别,
        			this.重名率,
        			this.语言学评价,
        			this.是否符合八字});
        	dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        	dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        	dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        	this.m_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
        	this.m_dataGridView.GridColor = System.Drawing.SystemColors.GrayText;
        	this.m_dataGridView.Location = new System.Drawing.Point(-1, 12);
        	this.m_dataGridView.Name = "m_dataGridView";
        	dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.m_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        	this.m_dataGridView.RowHeadersWidth = 5;
        	dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
        	dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.m_dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
        	this.m_dataGridView.RowTemplate.Height = 100;
        	this.m_dataGridView.RowTemplate.ReadOnly = true;
        	this.m_dataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        	this.m_dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        	this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        	this.m_dataGridView.Size = new System.Drawing.Size(634, 349);
        	this.m_dataGridView.TabIndex = 2;
        	this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
        	// 
        	// 序号
        	// 
        	this.序号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        	this.序号.HeaderText = "序号";
        	this.序号.Name = "序号";
        	this.序号.Width = 56;
        	// 
        	// 姓名
        	// 
        	this.姓名.HeaderText = "姓名";
        	this.姓名.Name = "姓名";
        	this.姓名.Width = 80;
        	// 
        	// 起名评分
        	// 
        	this.起名评分.HeaderText = "评分";
        	this.起名评分.Name = "起名评分";
        	this.起名评分.Width = 80;
        	// 
        	// 读音
        	// 
        	this.读音.HeaderText = "读音";
        	this.读音.Name = "读音";
        	this.读音.Width = 80;
        	// 
        	// 性别
        	// 
        	this.性别.HeaderText = "性别";
        	this.性别.Name = "性别";
        	this.性别.Width = 80;
        	// 
        	// 重名率
        	// 
        	this.重名率.HeaderText = "重名率";
        	this.重名率.Name = "重名率";
        	this.重名率.Width = 80;
        	// 
        	// 语言学评价
        	// 
        	this.语言学评价.HeaderText = "语言学评价";
        	this.语言学评价.Name = "语言学评价";
        	this.语言学评价.Width = 80;
        	// 
        	// 是否符合八字
        	// 
        	this.是否符合八字.HeaderText = "是否符合八字";
        	this.是否符合八字.Name = "是否符合八字";
        	this.是否符合八字.Width = 80;
        	// 
        	// label_info_click
        	// 
        	this.label_info_click.AutoSize = true;
        	this.label_info_click.BackColor = System.Drawing.Color.Transparent;
        	this.label_info_click.ForeColor = System.Drawing.Color.Black;
        	this.label_info_click.Location = new System.Drawing.Point(2, 371);
        	this.label_info_click.Name = "label_info_click";
        	this.label_info_click.Size = new System.Drawing.Size(137, 12);
        	this.label_info_click.TabIndex = 3;
        	this.label_info_click.Text = "请点击名字显示分析结果";
        	// 
        	// oneMingPingGuRichTextBox
        	// 
        	this.oneMingPingGuRichTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        	this.oneMingPingGuRichTextBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.oneMingPingGuRichTextBox.Location = new System.Drawing.Point(677, 33);
        	this.oneMingPingGuRichTextBox.Name = "oneMingPingGuRichTextBox";
        	this.oneMingPingGuRichTextBox.Size = new System.Drawing.Size(252, 64);
        	this.oneMingPingGuRichTextBox.TabIndex = 4;
        	this.oneMingPingGuRichTextBox.Text = "";
        	// 
        	// buttonSave
        	// 
        	this.buttonSave.BackColor = System.Drawing.Color.LightGreen;
        	this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
        	this.buttonSave.Location = new System.Drawing.Point(555, 367);
        	this.buttonSave.Name = "buttonSave";
        	this.buttonSave.Size = new System.Drawing.Size(118, 29);
        	this.buttonSave.TabIndex = 20;
        	this.buttonSave.Text = "保存上面内容";
        	this.buttonSave.UseVisualStyleBackColor = false;
        	this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
        	// 
        	// buttonPauseResume
        	// 
        	this.buttonPauseResume.BackColor = System.Drawing.Color.LightGreen;
        	this.buttonPauseResume.FlatStyle = System.Windows.Forms.FlatStyle.System;
        	this.buttonPauseResume.Location = new System.Drawing.Point(431, 367);
        	this.buttonPauseResume.Name = "buttonPauseResume";
        	this.buttonPauseResume.Size = new System.Drawing.Size(118, 29);
        	this.buttonPauseResume.TabIndex = 20;
        	this.buttonPauseResume.Text = "暂停";
        	this.buttonPauseResume.UseVisualStyleBackColor = false;
        	this.buttonPauseResume.Click += new System.EventHandler(this.buttonPauseResume_Click);
        	// 
        	// richTextBox_dgmycydyhistory
        	// 
        	this.richTextBox_dgmycydyhistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        	this.richTextBox_dgmycydyhistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.richTextBox_dgmycydyhistory.Location = new System.Drawing.Point(679, 133);
        	this.richTextBox_dgmycydyhistory.Name = "richTextBox_dgmycydyhistory";
        	this.richTextBox_dgmycydyhistory.Size = new System.Drawing.Size(250, 62);
        	this.richTextBox_dgmycydyhistory.TabIndex = 4;
        	this.richTextBox_dgmycydyhistory.Text = "";
        	// 
        	// label_NO1
        	// 
        	this.label_NO1.AutoSize = true;
        	this.label_NO1.BackColor = System.Drawing.Color.Transparent;
        	this.label_NO1.Location = new System.Drawing.Point(677, 13);
        	this.label_NO1.Name = "label_NO1";
        	this.label_NO1.Size = new System.Drawing.Size(89, 12);
        	this.label_NO1.TabIndex = 21;
        	this.label_NO1.Text = "名字语言学评价";
        	// 
        	// label_NO2
        	// 
        	this.label_NO2.AutoSize = true;
        	this.label_NO2.BackColor = System.Drawing.Color.Transparent;
        	this.label_NO2.Location = new System.Drawing.Point(677, 118);
        	this.label_NO2.Name = "label_NO2";
        	this.label_NO2.Size = new System.Drawing.Size(113, 12);
        	this.label_NO2.TabIndex = 21;
        	this.label_NO2.Text = "名言典故及名字历史";
        	// 
        	// richTextBox_yisi1
        	// 
        	this.richTextBox_yisi1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        	this.richTextBox_yisi1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.richTextBox_yisi1.Location = new System.Drawing.Point(677, 226);
        	this.richTextBox_yisi1.Name = "richTextBox_yisi1";
        	this.richTextBox_yisi1.Size = new System.Drawing.Size(250, 54);
        	this.richTextBox_yisi1.TabIndex = 4;
        	this.richTextBox_yisi1.Text = "";
        	// 
        	// richTextBox_yisi2
        	// 
        	this.richTextBox_yisi2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        	this.richTextBox_yisi2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.richTextBox_yisi2.Location = new System.Drawing.Point(677, 298);
        	this.richTextBox_yisi2.Name = "richTextBox_yisi2";
        	this.richTextBox_yisi2.Size = new System.Drawing.Size(248, 63);
        	this.richTextBox_yisi2.TabIndex = 4;
        	this.richTextBox_yisi2.Text = "";
        	// 
        	// label_yisi1
        	// 
        	this.label_yisi1.AutoSize = true;
        	this.label_yisi1.BackColor = System.Drawing.Color.Transparent;
        	this.label_yisi1.Location = new System.Drawing.Point(679, 211);
        	this.label_yisi1.Name = "label_yisi1";
        	this.label_yisi1.Size = new System.Drawing.Size(53, 12);
        	this.label_yisi1.TabIndex = 21;
        	this.label_yisi1.Text = "首字意思";
        	// 
        	// label_yisi2
        	// 
        	this.label_yisi2.AutoSize = true;
        	this.label_yisi2.BackColor = System.Drawing.Color.Transparent;
        	this.label_yisi2.Location = new System.Drawing.Point(677, 283);
        	this.label_yisi2.Name = "label_yisi2";
        	this.label_yisi2.Size = new System.Drawing.Size(53, 12);
        	this.label_yisi2.TabIndex = 21;
        	this.label_yisi2.Text = "次字意思";
        	// 
        	// QiMingAndPingGuForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.Honeydew;
        	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        	this.ClientSize = new System.Drawing.Size(947, 403);
        	this.Controls.Add(this.label_yisi2);
        	this.Controls.Add(this.label_yisi1);
        	this.Controls.Add(this.label_NO2);
        	this.Controls.Add(this.label_NO1);
        	this.Controls.Add(this.buttonPauseResume);
        	this.Controls.Add(this.buttonSave);
        	this.Controls.Add(this.richTextBox_yisi2);
        	this.Controls.Add(this.richTextBox_yisi1);
        	this.Controls.Add(this.richTextBox_dgmycydyhistory);
        	this.Controls.Add(this.oneMingPingGuRichTextBox);
        	this.Controls.Add(this.label_info_click);
        	this.Controls.Add(this.m_dataGridView);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.MaximizeBox = false;
        	this.Name = "QiMingAndPingGuForm";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "起名测名-评估系统";
        	this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        	this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QiMingAndPingGuForm_FormClosed);
        	((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion
        #endregion
        #region para

        /// <summary>
        /// Static, so it is shared by all instances and lasts for the life of the process.
        /// </summary>
        public static int m_useTimes = 0;
        #endregion
    }
}
