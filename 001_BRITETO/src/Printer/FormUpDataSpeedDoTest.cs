/*
 * A Windows Forms test panel that reads data back from a printer connection and logs, with a
 * millisecond timestamp, how many bytes each read returned. SetPrinter has to be called first:
 * every action does nothing while the printer object is null. The upper button toggles a timed
 * mode, in which a WinForms timer performs one read per tick. The lower button runs a blocking
 * loop of a set number of reads. Each action opens the port only if it was closed, and closes it
 * again in a finally block, so a port opened here never stays open between actions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace BRITETO.Printer
{
	public class FormUpDataSpeedDoTest : System.Windows.Forms.Form
    {
        public Panel pnlMainUdst;

        private TextBox txtUdstReadLen;
        private TextBox txtLbl_UdstReadLen;
        private Button btnUdstStart;
        private System.Windows.Forms.Timer tmUdstStart;
        private TextBox txtUdstSpNum;
        private TextBox txtLbl_UdstSpNum;
        /// <summary>
        /// Translated start and stop captions. btnUdstStart_Click compares the button text with
        /// these to pick its branch, so InitLanguage must run before the first click, and if both
        /// translate to the same text only the start branch can run.
        /// </summary>
        private string M_Lang_UdstStart = "";
        private string M_Lang_UdstStop = "";
        private Button btnUdstBStart;
        private TextBox txtUdstReadNum;
        private TextBox txtLbl_UdstReadNum;
        private RichTextBox rtxtUdstInfo;
        private CheckBox chkUdstReadForever;
        private TextBox txtLbl_Info;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Last accepted timer interval in milliseconds. Action_CheckData restores the text box
        /// from it when the entry is rejected, and Action_DoUdstStart uses it as the timer
        /// Interval.
        /// </summary>
        private int M_UdstSpNum = 100;
        /// <summary>
        /// True while timed reading is on. The tick handler checks it both before reading and
        /// before restarting the timer, so clearing it stops the cycle.
        /// </summary>
        private bool M_UdstStartEnabledIsY = false;
        #region common

        /// <summary>
        /// These three are null until SetPrinter runs; all three are built around the same printer
        /// instance.
        /// </summary>
        private BasePrinter M_BritetoObj;
        private PrinterGDS M_BritetoGdsObj;

        private Command_Key M_BritetoCmkObj;
        #endregion

        public FormUpDataSpeedDoTest()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // InitializeComponent must run first because InitLanguage writes captions into the
            // controls it creates.
            Init1();
            InitLanguage();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pnlMainUdst = new System.Windows.Forms.Panel();
            this.rtxtUdstInfo = new System.Windows.Forms.RichTextBox();
            this.txtUdstReadNum = new System.Windows.Forms.TextBox();
            this.txtLbl_UdstReadNum = new System.Windows.Forms.TextBox();
            this.btnUdstBStart = new System.Windows.Forms.Button();
            this.txtUdstSpNum = new System.Windows.Forms.TextBox();
            this.txtLbl_UdstSpNum = new System.Windows.Forms.TextBox();
            this.btnUdstStart = new System.Windows.Forms.Button();
            this.txtUdstReadLen = new System.Windows.Forms.TextBox();
            this.txtLbl_UdstReadLen = new System.Windows.Forms.TextBox();
            this.tmUdstStart = new System.Windows.Forms.Timer(this.components);
            this.chkUdstReadForever = new System.Windows.Forms.CheckBox();
            this.txtLbl_Info = new System.Windows.Forms.TextBox();
            this.pnlMainUdst.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainUdst
            // 
            this.pnlMainUdst.Controls.Add(this.txtLbl_Info);
            this.pnlMainUdst.Controls.Add(this.chkUdstReadForever);
            this.pnlMainUdst.Controls.Add(this.rtxtUdstInfo);
            this.pnlMainUdst.Controls.Add(this.txtUdstReadNum);
            this.pnlMainUdst.Controls.Add(this.txtLbl_UdstReadNum);
            this.pnlMainUdst.Controls.Add(this.btnUdstBStart);
            this.pnlMainUdst.Controls.Add(this.txtUdstSpNum);
            this.pnlMainUdst.Controls.Add(this.txtLbl_UdstSpNum);
            this.pnlMainUdst.Controls.Add(this.btnUdstStart);
            this.pnlMainUdst.Controls.Add(this.txtUdstReadLen);
            this.pnlMainUdst.Controls.Add(this.txtLbl_UdstReadLen);
            this.pnlMainUdst.Location = new System.Drawing.Point(4, 5);
            this.pnlMainUdst.Name = "pnlMainUdst";
            this.pnlMainUdst.Size = new System.Drawing.Size(428, 381);
            this.pnlMainUdst.TabIndex = 0;
            // 
            // rtxtUdstInfo
            // 
            this.rtxtUdstInfo.Location = new System.Drawing.Point(8, 189);
            this.rtxtUdstInfo.Name = "rtxtUdstInfo";
            this.rtxtUdstInfo.Size = new System.Drawing.Size(413, 158);
            this.rtxtUdstInfo.TabIndex = 18;
            this.rtxtUdstInfo.Text = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
            // 
            // txtUdstReadNum
            // 
            this.txtUdstReadNum.Location = new System.Drawing.Point(232, 141);
            this.txtUdstReadNum.Name = "txtUdstReadNum";
            this.txtUdstReadNum.Size = new System.Drawing.Size(162, 21);
            this.txtUdstReadNum.TabIndex = 17;
            this.txtUdstReadNum.Text = "5";
            // 
            // txtLbl_UdstReadNum
            // 
            this.txtLbl_UdstReadNum.BackColor = System.Drawing.SystemColors.Control;
            this.txtLbl_UdstReadNum.Location = new System.Drawing.Point(7, 141);
            this.txtLbl_UdstReadNum.Name = "txtLbl_UdstReadNum";
            this.txtLbl_UdstReadNum.Size = new System.Drawing.Size(219, 21);
            this.txtLbl_UdstReadNum.TabIndex = 16;
            this.txtLbl_UdstReadNum.Text = "x读取次数：";
            // 
            // btnUdstBStart
            // 
            this.btnUdstBStart.Location = new System.Drawing.Point(233, 163);
            this.btnUdstBStart.Name = "btnUdstBStart";
            this.btnUdstBStart.Size = new System.Drawing.Size(75, 23);
            this.btnUdstBStart.TabIndex = 15;
            this.btnUdstBStart.Text = "x开始";
            this.btnUdstBStart.UseVisualStyleBackColor = true;
            this.btnUdstBStart.Click += new System.EventHandler(this.btnUdstBStart_Click);
            // 
            // txtUdstSpNum
            // 
            this.txtUdstSpNum.Location = new System.Drawing.Point(230, 56);
            this.txtUdstSpNum.Name = "txtUdstSpNum";
            this.txtUdstSpNum.Size = new System.Drawing.Size(162, 21);
            this.txtUdstSpNum.TabIndex = 14;
            this.txtUdstSpNum.Text = "100";
            // 
            // txtLbl_UdstSpNum
            // 
            this.txtLbl_UdstSpNum.BackColor = System.Drawing.SystemColors.Control;
            this.txtLbl_UdstSpNum.Location = new System.Drawing.Point(5, 56);
            this.txtLbl_UdstSpNum.Name = "txtLbl_UdstSpNum";
            this.txtLbl_UdstSpNum.Size = new System.Drawing.Size(219, 21);
            this.txtLbl_UdstSpNum.TabIndex = 13;
            this.txtLbl_UdstSpNum.Text = "x间隔毫秒数：";
            // 
            // btnUdstStart
            // 
            this.btnUdstStart.Location = new System.Drawing.Point(230, 31);
            this.btnUdstStart.Name = "btnUdstStart";
            this.btnUdstStart.Size = new System.Drawing.Size(75, 23);
            this.btnUdstStart.TabIndex = 12;
            this.btnUdstStart.Text = "x开始";
            this.btnUdstStart.UseVisualStyleBackColor = true;
            this.btnUdstStart.Click += new System.EventHandler(this.btnUdstStart_Click);
            // 
            // txtUdstReadLen
            // 
            this.txtUdstReadLen.Location = new System.Drawing.Point(230, 7);
            this.txtUdstReadLen.Name = "txtUdstReadLen";
            this.txtUdstReadLen.Size = new System.Drawing.Size(162, 21);
            this.txtUdstReadLen.TabIndex = 11;
            this.txtUdstReadLen.Text = "255";
            // 
            // txtLbl_UdstReadLen
            // 
            this.txtLbl_UdstReadLen.BackColor = System.Drawing.SystemColors.Control;
            this.txtLbl_UdstReadLen.Location = new System.Drawing.Point(5, 7);
            this.txtLbl_UdstReadLen.Name = "txtLbl_UdstReadLen";
            this.txtLbl_UdstReadLen.Size = new System.Drawing.Size(219, 21);
            this.txtLbl_UdstReadLen.TabIndex = 9;
            this.txtLbl_UdstReadLen.Text = "x读取长度：";
            // 
            // tmUdstStart
            // 
            this.tmUdstStart.Tick += new System.EventHandler(this.tmUdstStart_Tick);
            // 
            // chkUdstReadForever
            // 
            this.chkUdstReadForever.AutoSize = true;
            this.chkUdstReadForever.Location = new System.Drawing.Point(8, 167);
            this.chkUdstReadForever.Name = "chkUdstReadForever";
            this.chkUdstReadForever.Size = new System.Drawing.Size(84, 16);
            this.chkUdstReadForever.TabIndex = 19;
            this.chkUdstReadForever.Text = "x 一直读取";
            this.chkUdstReadForever.UseVisualStyleBackColor = true;
            // 
            // txtLbl_Info
            // 
            this.txtLbl_Info.BackColor = System.Drawing.SystemColors.Control;
            this.txtLbl_Info.Location = new System.Drawing.Point(7, 353);
            this.txtLbl_Info.Name = "txtLbl_Info";
            this.txtLbl_Info.Size = new System.Drawing.Size(414, 21);
            this.txtLbl_Info.TabIndex = 20;
            // 
            // FormUpDataSpeedDoTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 392);
            this.Controls.Add(this.pnlMainUdst);
            this.Name = "FormUpDataSpeedDoTest";
            this.Text = "FormUpDataSpeedDoTest";
            this.pnlMainUdst.ResumeLayout(false);
            this.pnlMainUdst.PerformLayout();
            this.ResumeLayout(false);

        }
        public void SetPrinter(BasePrinter tmpfPrint)
        {
            M_BritetoObj = tmpfPrint;
            // The helper objects wrap the printer given here, so calling SetPrinter again replaces
            // all three together.
            M_BritetoGdsObj = new PrinterGDS(tmpfPrint);

            M_BritetoCmkObj = new Command_Key(tmpfPrint);
        }
        #endregion
        #region Language

        public static string GetLangStr1(string tmpf_LangNo)
        {
            // The Chinese text is the lookup key, and the returned string is what the controls
            // display.
            return GlobalUtilityVar.GetLangDStr(tmpf_LangNo);
        }
        public void InitLanguage()
        {
            txtLbl_UdstReadLen.Text = GetLangStr1("读取长度：");
            txtLbl_UdstReadNum.Text = GetLangStr1("读取次数：");
            chkUdstReadForever.Text = GetLangStr1("一直读取");
            txtLbl_UdstSpNum.Text = GetLangStr1("间隔毫秒数：");
            M_Lang_UdstStart = GetLangStr1("开始");
            M_Lang_UdstStop = GetLangStr1("停止");
            // Setting the caption to M_Lang_UdstStart makes the first click take the start branch
            // of btnUdstStart_Click.
            btnUdstStart.Text = M_Lang_UdstStart;
            btnUdstBStart.Text = GetLangStr1("开始");
        }
        #endregion
        public void Init1()
        {
        }

        /// <summary>
        /// Validates the interval box and returns true only for a positive integer, which it stores
        /// in M_UdstSpNum. For example "250" gives 250 and true, while "abc", "0" or "-5" put the
        /// previous value (100 at first) back in the box and return false. tmpfTip1 is always left
        /// empty, so the caller shows no message.
        /// </summary>
        private bool Action_CheckData(ref string tmpfTip1)
        {
            bool tmpvRes = false;
            bool tmpvResY = false;
            tmpfTip1 = "";

            int tmpfNum1 = 100;
            bool tmpfIsY1 = false;
            if (!tmpvResY)
            {
                // On failure TryParse sets tmpfNum1 to 0, so the positive check below also catches
                // unparsable text and restores the box.
                tmpfIsY1 = int.TryParse(txtUdstSpNum.Text, out tmpfNum1);
                if (!tmpfIsY1)
                {
                    tmpvResY = true;//error
                }
                if (!(tmpfNum1 > 0))
                {
                    txtUdstSpNum.Text = M_UdstSpNum.ToString();
                    tmpvResY = true;//error
                }
                if (!tmpvResY) M_UdstSpNum = tmpfNum1;
            }

            if (!tmpvResY)
            {
                tmpvRes = true;
            }
            return tmpvRes;
        }
        /// <summary>
        /// Starts timed reading: restarts the timer with the validated interval, raises the enabled
        /// flag, then passes the read-length text to PrinterGDS.SetVal under PARA_queue_print.
        /// Because a port opened here is closed in the finally block, each tick opens the port
        /// again itself.
        /// </summary>
        private void Action_DoUdstStart(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj)
        {
            string tmpvDisStr = "";
            bool tmpvPortIsOpen = tmpfBritetoObj != null && tmpfBritetoObj.IsPortOpen;
            bool tmpvSetOpenY = false;
            if (tmpfBritetoObj == null)
            {
            }
            else
            {
                try
                {
                    try
                    {
                        if (!tmpvPortIsOpen)
                        {
                            tmpvSetOpenY = true;
                            tmpfBritetoObj.OpenPort();
                        }


                        // Stopping before changing Interval makes the new interval count from now.
                        tmUdstStart.Stop();
                        tmUdstStart.Interval = M_UdstSpNum;
                        tmUdstStart.Start();
                        // The flag is raised before SetVal, so if SetVal throws the timer keeps
                        // running while the error message is shown.
                        M_UdstStartEnabledIsY = true;

                        tmpfBritetoGdsObj.SetVal(PrinterGDS.PARA_queue_print, txtUdstReadLen.Text);
                    }
                    finally
                    {
                        if (tmpvSetOpenY)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpvDisStr = "";
                    GlobalCmnVar.ShowDefMsg(tmpvDisStr + GlobalCmnVar.GetErrNoStr("20210107_133301", ex.Message));
                }
            }
        }
        private void Action_DoUdstStop(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj)
        {
            tmUdstStart.Stop();
            M_UdstStartEnabledIsY = false;
        }
        /// <summary>
        /// The button caption holds the start or stop state. The caption switches to stop before
        /// Action_DoUdstStart runs, so it reads stop even when the printer is null or starting
        /// fails.
        /// </summary>
        private void btnUdstStart_Click(object sender, EventArgs e)
        {
            var tmpvRes = false;
            var tmpfTip1 = "";
            if (btnUdstStart.Text == M_Lang_UdstStart)
            {
                tmpvRes = Action_CheckData(ref tmpfTip1);
                if (!tmpvRes)
                {
                    if (tmpfTip1 != "")
                    {
                        GlobalCmnVar.ShowDefMsg(tmpfTip1);
                    }
                    return;
                }
                else
                {
                    btnUdstStart.Text = M_Lang_UdstStop;
                    Action_DoUdstStart(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);
                }

            }
            else if (btnUdstStart.Text == M_Lang_UdstStop)
            {
                btnUdstStart.Text = M_Lang_UdstStart;
                Action_DoUdstStop(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);

            }
        }
        /// <summary>
        /// Performs one timed read using the ref overload of ReadData. The length box is parsed
        /// each tick: "abc" gives 255 and "0" gives 1, but unlike Action_DoTmUdstB the corrected
        /// value is not written back to the box.
        /// </summary>
        private void Action_DoTmUdstStartTick(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj)
        {
            string tmpvDisStr = "";
            bool tmpvPortIsOpen = tmpfBritetoObj != null && tmpfBritetoObj.IsPortOpen;
            bool tmpvSetOpenY = false;
            if (tmpfBritetoObj == null)
            {
            }
            else
            {
                try
                {
                    try
                    {
                        if (!tmpvPortIsOpen)
                        {
                            tmpvSetOpenY = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        int tmpvReadNum;
                        int tmpvReadLen;
                        if (!int.TryParse(txtUdstReadLen.Text, out tmpvReadLen)) tmpvReadLen = 255;
                        if (tmpvReadLen < 1) tmpvReadLen = 1;
                        byte[] tmpfReadBArr = new byte[tmpvReadLen];
                        tmpvReadNum = tmpfBritetoObj.ReadData(ref tmpfReadBArr, 0, tmpfReadBArr.Length);
                        rtxtUdstInfo_AddALine(GetLangStr1("读到字节数:") + tmpvReadNum.ToString());
                    }
                    finally
                    {
                        if (tmpvSetOpenY)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpvDisStr = "";
                    GlobalCmnVar.ShowDefMsg(tmpvDisStr + GlobalCmnVar.GetErrNoStr("20210107_133301", ex.Message));
                }
            }
        }
        /// <summary>
        /// The timer is stopped while the read and any error message run, so ticks cannot stack up.
        /// If stop is clicked meanwhile, for example while the modal error box is open, the flag is
        /// false and the finally block does not restart the timer.
        /// </summary>
        private void tmUdstStart_Tick(object sender, EventArgs e)
        {
            try
            {
                tmUdstStart.Stop();
                if (M_UdstStartEnabledIsY)
                {
                    Action_DoTmUdstStartTick(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);
                }
            }
            finally
            {
                if (M_UdstStartEnabledIsY)
                {
                    tmUdstStart.Start();
                }
            }
        }

        private void btnUdstBStart_Click(object sender, EventArgs e)
        {
            Action_DoTmUdstB(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);
        }

        /// <summary>
        /// Writes the line to the status box and appends it to the log. DateTime.Now is read
        /// separately for each, so the two timestamps can differ by a few milliseconds. Refresh
        /// forces an immediate repaint, which matters because Action_DoTmUdstB keeps the UI thread
        /// busy.
        /// </summary>
        private void rtxtUdstInfo_AddALine(string tmpvALineStr)
        {
            txtLbl_Info.Text = tmpvALineStr + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            txtLbl_Info.Refresh();
            rtxtUdstInfo.AppendText(tmpvALineStr + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + Environment.NewLine);
            rtxtUdstInfo.Refresh();
        }
        /// <summary>
        /// Runs a blocking batch of reads. The count box falls back to 5 when unparsable and is
        /// clamped to 0 when negative. The length box falls back to 255 and is clamped to at least
        /// 1. Both corrected values are written back to their boxes.
        /// </summary>
        private void Action_DoTmUdstB(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj)
        {
            string tmpvDisStr = "";
            bool tmpvCheckDataIsOkY = false;
            bool tmpvPortIsOpen = tmpfBritetoObj != null && tmpfBritetoObj.IsPortOpen;
            bool tmpvSetOpenY = false;
            bool tmpvIsForeverY = false;
            Int32 tmpfNum1 = 5;
            Int32 tmpfReadL = 255;
            int tmpvReadNum = 0;
            byte[] tmpfReadBArr = new byte[255];
            Int32 tmpfReadBALen = 0;
            bool tmpfIsCT = false;
            if (tmpfBritetoObj == null)
            {
            }
            else
            {
                try
                {
                    try
                    {
                        if (!tmpvPortIsOpen)
                        {
                            tmpvSetOpenY = true;
                            tmpfBritetoObj.OpenPort();
                        }
                        // The forever flag is read here and again after every read, so it reflects
                        // the check box at the moment of each pass.
                        tmpvIsForeverY = chkUdstReadForever.Checked;
                        tmpvCheckDataIsOkY = int.TryParse(txtUdstReadNum.Text, out tmpfNum1);
                        if (!tmpvCheckDataIsOkY)
                        {
                            tmpfNum1 = 5;
                            txtUdstReadNum.Text = tmpfNum1.ToString();
                        }
                        if (tmpfNum1 < 0)
                        {
                            tmpfNum1 = 0;
                            txtUdstReadNum.Text = tmpfNum1.ToString();
                        }
                        tmpvCheckDataIsOkY = int.TryParse(txtUdstReadLen.Text, out tmpfReadL);
                        if (!tmpvCheckDataIsOkY)
                        {
                            tmpfReadL = 255;
                            txtUdstReadLen.Text = tmpfReadL.ToString();
                        }
                        if (tmpfReadL < 1)
                        {
                            tmpfReadL = 1;
                            txtUdstReadLen.Text = tmpfReadL.ToString();
                        }
                        tmpfReadBALen = tmpfReadL;
                        tmpfReadBArr = new byte[tmpfReadBALen];


                        // The loop has no condition. It leaves through the break when "read
                        // forever" is unchecked and i reaches the count. Pending window messages are
                        // handled after each read, so unchecking the box during a run ends it, and
                        // closing or hiding the log ends it as well.
                        for (int i = 0; ; i++)
                        {
                            tmpvDisStr = "";
                            if (!tmpvIsForeverY)
                            {
                                // Worked example: with a count of 3 the loop reads for i = 0, 1
                                // and 2, logging the labels for passes 1 to 3, and at i = 3 it
                                // logs the finish message and leaves. A count of 0 logs only the
                                // finish message.
                                if (!(i < tmpfNum1)) { 
                                    tmpvDisStr = GetLangStr1("执行结束");
                                    rtxtUdstInfo_AddALine(tmpvDisStr);
                                    rtxtUdstInfo.Refresh();
                                    break;
                                }
                            }

                            tmpvDisStr = "";
                            tmpvDisStr = tmpvDisStr + GetLangStr1("第") + (i + 1).ToString() + GetLangStr1("次");
                            try
                            {
                                tmpfIsCT = false;
                                // The four-argument ReadData overload, called with tmpfIsCT false;
                                // the buffer is reused on every pass.
                                tmpvReadNum = tmpfBritetoObj.ReadData(tmpfReadBArr, 0, tmpfReadBALen, tmpfIsCT);
                                tmpvDisStr = tmpvDisStr + "," + GetLangStr1("读到字节数:") + tmpvReadNum.ToString();
                            }
                            catch
                            {
                            }

                            rtxtUdstInfo_AddALine(tmpvDisStr);
                            rtxtUdstInfo.Refresh();
                            Application.DoEvents();
                            // IsDisposed is tested first so that Visible is not read on a disposed
                            // control.
                            if (rtxtUdstInfo.IsDisposed || !rtxtUdstInfo.Visible) break;
                            tmpvIsForeverY = chkUdstReadForever.Checked;
                        }
                    }
                    finally
                    {
                        if (tmpvSetOpenY)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpvDisStr = "";
                    // Unlike the timed path, which shows a message box, errors here go into the
                    // log with their own error code.
                    rtxtUdstInfo_AddALine(tmpvDisStr + GlobalCmnVar.GetErrNoStr("20210303_180100", ex.Message));

                }
            }
        }
    }
}
