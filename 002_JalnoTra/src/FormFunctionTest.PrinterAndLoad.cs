/*
 * Implements the printer side of the function-test window: it builds printer and port objects from
 * the list control's selection, gates and lays out the form's buttons for the chosen model,
 * gathers incoming port bytes, and handles language switching and form load. A list change closes
 * the old port, sets portChanged, and refreshes the model name, port type and button rights.
 * Selecting a printer sets strPrinterName as a side effect of CheckButtonRightsByPrinterType, and
 * the protocol choice in SetCurrentPrinter relies on that. Port data and port errors arrive off
 * the UI thread and are marshalled onto it through btnQuit.Invoke before the shared receive buffer
 * or the exception handler is touched.
 */
namespace JalnoTra
{
  using System;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO.Ports;
  using System.Net.NetworkInformation;
  using System.Net.Sockets;
  using System.Reflection;
  using System.Resources;
  using System.Threading;
  using System.Timers;
  using System.Windows.Forms;

  using Microsoft.Win32;

  using BRITETO.EntLib.Ports;
  using BRITETO.EntLib.Ports.DeviceInfo;
  using BRITETO.Printer;
  using BRITETO.Printer.Res;

  /// <summary>
  /// testForm类
  /// </summary>
  public partial class FormFunctionTest : System.Windows.Forms.Form
  {
    /// <summary>
    /// 获取打印机资源方法
    /// </summary>
    private void setResouresPrinter()
    {
      // These three localized strings are copied into fields so they follow the current UI
      // culture; CurrentCulture calls this again after a switch, and communicate becomes the
      // prefix of every port error message.
      choicePrinter = MyResources.choicePrinter;
      choiceCom = MyResources.choiceCom;
      communicate = MyResources.communicate;
    }

    /// <summary>
    /// 获取配置端口对象
    /// </summary>
    private void SetCurrentPort()
    {
      // The port object is rebuilt from the list control's current settings, and the receive
      // buffer is cleared so bytes from an earlier port are not joined to new ones.
      IPortSettings settings = this.ucPrinterListWithConfigure1.GetCurrentPortSettings();
      this.currentPort = PortUtility.CreatePortObjectFromPortSettins(settings);
      this.dataReceived = null;
      // The error handler is attached to each newly created port object, so errors from it reach
      // port_ErrorReceived.
      this.currentPort.Error += new EventHandler(port_ErrorReceived);
      this.portChanged = false;
    }

    /// <summary>
    /// 当打印机列表改变事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void PrinterListChanged(object sender, EventArgs e)
    {
      // The handler only forwards, so the same refresh can be started without an event.
      Act_PrinterListChanged();
    }

    /// <summary>
    /// 当打印机列表改变事件
    /// </summary>
    private void Act_PrinterListChanged()
    {
      // i_01 and the debug reads of the protocol value before and after the refresh change
      // nothing; they only make the value visible while debugging.
      int i_01 =0;

      if (GlobalUtilityVar.GIsDebug)
      {
        if (this.printer != null)
        {
          i_01 = printer.Get_iWhichProtocol_01_Temp();
        }
      }

      try
      {
        if (this.printer != null)
        {
          // The previous printer's port is closed before anything else, so a new printer object
          // does not find the port still held open.
          this.printer.ClosePort();
        }
        // portChanged stays true until SetCurrentPort or SetCurrentPrinter clears it.
        this.portChanged = true;

        AddALineToRichTextBoxA("PrinterListChanged");

        // The model name is re-initialised in both globals before Act_SetModelName and the
        // button-rights checks read it.
        GlobalDevBriteto.InitPara_ModelName();
        GlobalCmnDalnerixVar.CurrBriteto.InitPara_TheModelName();

        Act_SetModelName();
        Act_SetPortType();
        CheckButtonRightsByPrinterType();
        CheckButtonRightsByPrinterType__After();

        {
          //备注说明：针对特定OEM公司，需要注意如下代码
          if (Standard.company == OemCompany.HYD_DZX__118)
          {
            {
              // For these two OEM builds the printer object is created again right away, and the
              // new object is handed to that build's main form, so the form never keeps a printer
              // whose port was just closed.
              Action_CheckSetCurrentPrinter(false);
            }
            {
              FormMain_PtcTstA.GFrmMain_PtcTstA.SetPrinter(this.printer);
            }
          }
          else if (Standard.company == OemCompany.IxriDex_AND_BRITETO_119)
          {
            {
              Action_CheckSetCurrentPrinter(false);
            }
            {
              FormMain_Tellenor.GFrmMain_Tellenor.SetPrinter(this.printer);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure in the refresh is passed to the exception handler instead of propagating out
        // of the list-change event.
        CurrentProvider.ExceptionHandler.ProcessException(this, ex);
      }

      if (GlobalUtilityVar.GIsDebug)
      {
        if (this.printer != null)
        {
          i_01 = printer.Get_iWhichProtocol_01_Temp();
        }
      }
    }

    /// <summary>
    /// 配置打印机对象
    /// </summary>
    private void SetCurrentPrinter()
    {
      string printerType = "";
      bool bRes_01_IsNull = false;
      bool bRes_02_IsOpen = false;
      string strPtl_02_Name = "";

      printerType = this.ucPrinterListWithConfigure1.GetCurrentPrinterType();
      // Creating the object from the type string alone leaves it without a port; the port settings
      // are applied further down, after the factory flag.
      this.printer = PrinterUtility.CreatePrinterObject(printerType);

      this.printer.SetIsFactory1(GlobalConst.IsFactory);

      if (GlobalUtilityVar.GIsDebug)
      {
        // These debug-only checks of the port state lead to no action.
        bRes_01_IsNull = printer.currentPort_IsNull();
        if (bRes_01_IsNull)
        {
        }
      }

      this.printer.SetPortsettings(this.ucPrinterListWithConfigure1.GetCurrentPortSettings());

      if (GlobalUtilityVar.GIsDebug)
      {
        bRes_01_IsNull = printer.currentPort_IsNull();
        if (bRes_01_IsNull)
        {
        }

        bRes_02_IsOpen = printer.currentPort_IsOpen();
        if (bRes_02_IsOpen)
        {
        }
      }

      {
        this.printer.SetInitFlag(true);
      }

      // Any port type other than "TCPIP" gets a read timeout of 500; TCPIP keeps whatever value
      // the printer object was created with.
      if (printer.PortType != "TCPIP") { printer.ReadTimeout = 500; }

      // Connect Test is disabled when the model is in NIsHaveConnectTestPrinterList; this lookup
      // uses the name as returned, not the comma-wrapped strPrinterName.
      this.ucPrinterListWithConfigure1.btnConnectTest.Enabled = !GlobalConst.NIsHaveConnectTestPrinterList.Contains(Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref strPtl_02_Name));
      // This call sets strPrinterName, which the protocol choice below reads, so it must stay
      // ahead of that line.
      CheckButtonRightsByPrinterType();
      CheckButtonRightsByPrinterType__After();

      {
        // A model in TSPL_PrinterList gets the TSPL protocol; every other model gets ESC.
        printer.iWhichProtocol = GlobalConst.TSPL_PrinterList.Contains(strPrinterName) ? BasePrinter.TSPL_PROTOCOL : BasePrinter.ESC_PROTOCOL;
      }

      // The printer is registered globally only after port, timeout and protocol are set.
      GlobalDevBriteto.MY_SetPrinter(this.printer);

      this.portChanged = false;
    }

    /// <summary>
    /// 打印机数据接收
    /// </summary>
    /// <param name="args">数据接收参数</param>
    private void printerDataReceived(BRITETO.EntLib.Ports.DataReceivedEventArgs args)
    {
      // Invoke blocks the receiving thread until DataReceivedAction has finished on the UI thread,
      // so appends to dataReceived happen one at a time on that thread.
      this.btnQuit.Invoke((MethodInvoker)delegate()
      {
        this.DataReceivedAction(args.Data);
      }
      );
    }

    /// <summary>
    /// 端口数据接收时处理
    /// </summary>
    /// <param name="data">接收到数据</param>
    private void DataReceivedAction(byte[] data)
    {
      byte[] data2 = new byte[16];
      // A 16-byte read is made only when the event arrives with no data, and its count sizes the
      // copy below.
      int revLength = 0;
      if (data == null || data.Length == 0)
      {
        // The read goes through currentPort, so SetCurrentPort must have created it before an
        // empty event can arrive.
        revLength = this.currentPort.ReadData(data2, 0, 16);
        data = new byte[revLength];
        for (int i = 0; i < revLength; i++)
        {
          data[i] = data2[i];
        }
      }

      // A null buffer means nothing has been gathered since SetCurrentPort; the first chunk
      // becomes the buffer itself.
      if (this.dataReceived == null)
      {
        this.dataReceived = data;
      }
      else
      {
        // Later chunks are appended by copying into a fresh array: a 3-byte buffer plus a 2-byte
        // chunk gives a 5-byte array with the new bytes at indexes 3 and 4.
        byte[] data3 = new byte[this.dataReceived.Length + data.Length];
        int i;
        for (i = 0; i < this.dataReceived.Length; i++)
        {
          data3[i] = this.dataReceived[i];
        }

        for (i = 0; i < data.Length; i++)
        {
          data3[this.dataReceived.Length + i] = data[i];
        }

        this.dataReceived = data3;
      }
    }

    /// <summary>
    /// 当端口发生错误信息时的处理方法
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void port_ErrorReceived(object sender, EventArgs e)
    {
      // Port errors are marshalled onto the UI thread like received data, so the exception handler
      // runs there.
      this.btnQuit.Invoke((MethodInvoker)delegate()
      {
        this.portErrorAction(e);
      }
      );
    }

    private void portErrorAction(EventArgs e)
    {
      // The message is the localized communicate text followed by the event arguments' text;
      // ThrowAndContinue is passed as the action for the handler.
      CurrentProvider.ExceptionHandler.ProcessException(this, new BRITETO.ProvideBase.ExceptionData(new Exception(), this.communicate + e.ToString(), BRITETO.ProvideBase.ExceptionAction.ThrowAndContinue));
    }

    /// <summary>
    /// 退出按钮Click事件处理方法
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnQuit_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// 当前文化
    /// </summary>
    /// <param name="culture">文化语言</param>
    private void CurrentCulture(string culture)
    {
      // Both the formatting culture and the UI resource culture of the current thread are
      // switched, so numbers and dates follow the new language as well as the texts.
      Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
      // The culture name is stored in two globals, and the language texts and printer resources
      // are reloaded from it.
      GlobalConst.CurCulture = culture;
      GlobalLangVar.MY_CurCulture = culture;
      Action_InitLanguage();
      this.setResouresPrinter();
      this.Refresh();
      // Program.isRun is set before Close, so the flag is already true by the time the form
      // closes.
      Program.isRun = true;
      Close();
    }

    /// <summary>
    /// 英文点击菜单事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void englishToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Each language menu item only picks a culture name and leaves the rest to CurrentCulture.
      string culture = "en-US";
      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 简体中文菜单单击事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string culture = "zh-CN";
      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 繁體中文菜单单击事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void chinesehToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string culture = "zh-TW";
      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 葡萄牙文菜单单击事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void PortugueseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string culture = "pt-BR";
      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 西班牙文菜单单击事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void SpaishToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string culture = "es-VE";
      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 切换当前语言
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnChangeLange_Click(object sender, EventArgs e)
    {
      string culture;
      // The button caption is checked for "繁" before "English"; a caption with neither falls
      // through to zh-CN.
      if (this.btnChangeLange.Text.Contains("繁"))
      {
        culture = "zh-TW";
      }
      else if (this.btnChangeLange.Text.Contains("English"))
      {
        culture = "en-US";
      }
      else
      {
        culture = "zh-CN";
      }

      this.CurrentCulture(culture);
    }

    /// <summary>
    /// 帮助文档单击菜单事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void helpDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The help window is given the UI culture name, for example "zh-TW" after switching to
      // traditional Chinese.
      string loca = Thread.CurrentThread.CurrentUICulture.Name.ToString();
      JalnoTra.FormPrinterTestHelp helpForm = new JalnoTra.FormPrinterTestHelp(loca);
      helpForm.Show();
    }

    /// <summary>
    /// 点击关于菜单事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      JalnoTra.FormPrinterTestAbout help = new JalnoTra.FormPrinterTestAbout();
      help.Show();
    }

    /// <summary>
    /// 窗体加载事件处理方法
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void FormFunctionTest_Load(object sender, EventArgs e)
    {
      // i_01 and the debug reads of the protocol value have no effect on what the load does.
      int i_01 = 0;
      string strPtNo_2 = "";

      // b_IsDone keeps Action_CheckSetCurrentPrinter(false) to a single call, whether the OEM
      // block or the debug block reaches it first.
      bool b_IsDone = false;

      if (GlobalUtilityVar.GIsDebug)
      {
        if (this.printer != null)
        {
          i_01 = printer.Get_iWhichProtocol_01_Temp();
        }
      }

      // Factory and DQA modes need an exact match of the program type string, so "-Factory" sets
      // only IsFactory.
      GlobalConst.IsFactory = Program.ProgramType == "-Factory";
      GlobalConst.IsDQA = Program.ProgramType == "-DQA";

      // An empty stored culture is filled from the thread's current culture, so later code always
      // has a name to compare.
      if (GlobalConst.CurCulture == "")
      {
        GlobalConst.CurCulture = Thread.CurrentThread.CurrentCulture.Name;
      }

      this.SetFormFunctionTestText(true);
      Act_SetIsFactory();

      Act_SetModelName();
      CheckButtonRightsByPrinterType();
      CheckButtonRightsByPrinterType__After();
      // The Connect Test button follows the same rule as in SetCurrentPrinter, so it is right even
      // before any printer has been selected.
      this.ucPrinterListWithConfigure1.btnConnectTest.Enabled = !GlobalConst.NIsHaveConnectTestPrinterList.Contains(Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref strPtNo_2));

      // Any running DALNERIXServer or KMServer process is killed at startup, and the flags record
      // that it had been running.
      Process[] theProc = Process.GetProcesses();
      foreach (Process p in theProc)
      {
        try { _ = p.ProcessName; } catch (InvalidOperationException) { continue; } // exited meanwhile: skipped (the name read is kept)
        // The flags are set before Kill, so they record the process even if the kill then fails.
        if (p.ProcessName == "DALNERIXServer")
        {
          this._IsDALNERIX = true;
          p.Kill();
        }

        if (p.ProcessName == "KMServer")
        {
          this._IsKM = true;
          p.Kill();
        }
      }

      if (GlobalUtilityVar.GIsDebug)
      {
        if (!menuStrip1.Visible)
        {
          menuStrip1.Visible = true;
        }
      }

      {
        //备注说明：针对特定OEM公司，需要注意如下代码
        if (Standard.company == OemCompany.HYD_DZX__118)
        {
          {
            if (!b_IsDone)
            {
              b_IsDone = true;
              Action_CheckSetCurrentPrinter(false);
            }
          }
          {
            // For these OEM builds the printer is created during load and handed to that build's
            // main form.
            FormMain_PtcTstA.GFrmMain_PtcTstA.SetPrinter(this.printer);
          }
        }
        else if (Standard.company == OemCompany.IxriDex_AND_BRITETO_119)
        {
          {
            if (!b_IsDone)
            {
              b_IsDone = true;
              Action_CheckSetCurrentPrinter(false);
            }
          }
          {
            FormMain_Tellenor.GFrmMain_Tellenor.SetPrinter(this.printer);
          }
        }
      }

      if (GlobalUtilityVar.GIsDebug)
      {
        // Debug builds also run the post-start test and setup warning and open the command form
        // with the current printer.
        GlobalDalnerixVar.DoTestAfterMainFormOk();
        GlobalDalnerixVar.ShowSetupWarn();

        {
          if (!b_IsDone)
          {
            b_IsDone = true;
            Action_CheckSetCurrentPrinter(false);
          }
        }
        GlobalCmnDalnerixVar.ShowFrmCommands(printer);
      }

      // The test menu is shown only when the debug flag came from the arguments; mitemTestA only
      // when GIsDebug is set.
      testToolStripMenuItem.Visible = false;
      if (GlobalUtilityVar.GIsDbgInArgs)
      {
        testToolStripMenuItem.Visible = true;
      }

      mitemTestA.Visible = false;
      if (GlobalUtilityVar.GIsDebug)
      {
        mitemTestA.Visible = true;
      }

      if (GlobalUtilityVar.GIsDebug)
      {
        if (this.printer != null)
        {
          i_01 = printer.Get_iWhichProtocol_01_Temp();
        }
      }

      {
        // Only the creation flag of the OEM form is read here; neither outcome leads to an action.
        if (Standard.company == OemCompany.HYD_DZX__118)
        {
          if (FormMain_PtcTstA.GCreateIs_OfFrmMain_PtcTstA)
          {
          }
        }
      }
    }

    /// <summary>
    /// Act_SetPos_btnFWUpdate
    /// </summary>
    private void Act_SetPos_btnFWUpdate()
    {
      // For models using the tabbed layout the tool panel goes 12 below the tab control, so
      // tabcMain must already be placed; with Top 100 and Height 300 it lands at 412. Other models
      // get the saved top back.
      if (GlobalCmnVar.ContainsBritetoName(GlobalCmnDalnerixVar.ModelName2ModelName(strPrinterName), GlobalConst.FTN_MainForm_tabcMainStyle__02_UseIsY))
      {
        this.pnlToolA.Top = this.tabcMain.Top + this.tabcMain.Height + 12;
      }
      else
      {
        this.pnlToolA.Top = this.M_pnlToolA_Top;
      }

      {
        // The firmware-update, language and quit buttons share one row, aligned to btnFWUpdate.
        this.btnFWUpt.Top = this.btnFWUpdate.Top;
        this.btnChangeLange.Top = this.btnFWUpdate.Top;
        this.btnQuit.Top = this.btnFWUpdate.Top;
      }

      {
        // btnOpFwUpdate is moved into the tool panel just right of btnFWUpdate at the same height,
        // and stays hidden.
        this.btnOpFwUpdate.Parent = this.pnlToolA;
        this.btnOpFwUpdate.Top = this.btnFWUpdate.Top;
        this.btnOpFwUpdate.Left = this.btnFWUpdate.Left + this.btnFWUpdate.Width;
        this.btnOpFwUpdate.Height = btnFWUpdate.Height;
        this.btnOpFwUpdate.Visible = false;
      }
    }

    /// <summary>
    /// Act_ChkButtonRightsByPrinterType_btnFontDownload
    /// </summary>
    /// <param name="tmpfDevPort">tmpfDevPort</param>
    private void Act_ChkButtonRightsByPrinterType_btnFontDownload(string tmpfDevPort)
    {
      bool b1 = false;
      bool b2 = false;
      bool b3 = false;

      // The button is disabled for models in NIsbtnFontDownload, and on a COM port also for models
      // in IsbtnFontDownload_COMNot; on USB a model only in the COM list stays enabled.
      this.btnFontDownload.Enabled = !GlobalConst.NIsbtnFontDownload.Contains(strPrinterName) && (!(tmpfDevPort == "COM") || !GlobalConst.IsbtnFontDownload_COMNot.Contains(strPrinterName));

      if (GlobalUtilityVar.GIsDebug)
      {
        // b1, b2 and b3 recompute the same rule in parts so it can be inspected while debugging;
        // btnFontDownload.Enabled does not read them.
        b1 = GlobalConst.NIsbtnFontDownload.Contains(strPrinterName);

        b2 = GlobalConst.IsbtnFontDownload_COMNot.Contains(strPrinterName);

        b1 = !GlobalConst.NIsbtnFontDownload.Contains(strPrinterName);
        b2 = !(tmpfDevPort == "COM") || !GlobalConst.IsbtnFontDownload_COMNot.Contains(strPrinterName);
        b3 = (b1) ? b2 : false;
      }

      if (!this.btnFontDownload.Enabled)
      {
        // In factory mode a disabled button can be enabled again when the model is in
        // IsbtnFontDownloadWhenIsFactory.
        if (GlobalConst.IsFactory)
        {
          this.btnFontDownload.Enabled = GlobalConst.IsbtnFontDownloadWhenIsFactory.Contains(strPrinterName);
        }
      }
    }

    /// <summary>
    /// 根据选择的打印机型号控制按容是否可用
    /// </summary>
    /// <param name="tmpfDevPort">端口类型</param>
    private void Act_ChkButtonRightsByPrinterType_btnFWUpdate(string tmpfDevPort)
    {
      bool isSet = false;
      bool b_IsFTNNo = false;
      string strPtNo = "";

      {
        if (!isSet)
        {
          // The DFU path enables the button only when the firmware lookup reports the DFU file
          // type, the model is in DFU_Command, and the port is USB; in any other case the checks
          // below decide.
          b_IsFTNNo = GlobalDalnerixFuncFTN.GetFTNIsByModelName(GlobalCmnDalnerixVar.ModelName2ModelName(strPrinterName), GlobalConstVar.CFTNNo_DFU_Type1_DfuFile, ref strPtNo);
          if (b_IsFTNNo)
          {
            if (GlobalConst.DFU_Command.Contains(strPrinterName))
            {
              if (tmpfDevPort == "USB")
              {
                this.btnFWUpdate.Enabled = true;
                isSet = true;
              }
            }
          }
        }
      }

      if (!isSet)
      {
        // COM blocks the update for models in NotUpdateByCom before any YModem list is consulted.
        if (tmpfDevPort == "COM" && GlobalConst.NotUpdateByCom.Contains(strPrinterName))
        {
          this.btnFWUpdate.Enabled = false;
        }
        else if ((Act_Get_lstPrinter_Text_TrimIsN() != "") && ((GlobalConst.DFU_YModemCOM.Contains(strPrinterName))
            || (GlobalConst.DFU_YModemUSB.Contains(strPrinterName))) || (GlobalConst.DFU_YModemTCPIP.Contains(strPrinterName)))
        {
          // For a YModem model the button is enabled only when the current port matches a list the
          // model is in: a model only in DFU_YModemUSB is disabled on COM.
          this.btnFWUpdate.Enabled = (tmpfDevPort == "USB" && GlobalConst.DFU_YModemUSB.Contains(strPrinterName))
                                     || (tmpfDevPort == "COM" && GlobalConst.DFU_YModemCOM.Contains(strPrinterName))
                                     || (tmpfDevPort == GlobalConstVar.PortTypeB_ETH && GlobalConst.DFU_YModemTCPIP.Contains(strPrinterName));
        }
        else
        {
          // Models in no YModem list fall back to the general block list NIsbtnDFU.
          this.btnFWUpdate.Enabled = !GlobalConst.NIsbtnDFU.Contains(strPrinterName);
        }
      }
    }

    /// <summary>
    /// Act_ChkButtonRightsByPrinterType_btnManageImage
    /// </summary>
    /// <param name="tmpfBritetoName">tmpfBritetoName</param>
    /// <param name="tmpfDevPort">tmpfDevPort</param>
    private void Act_ChkButtonRightsByPrinterType_btnManageImage(string tmpfBritetoName, string tmpfDevPort)
    {
      bool isSet = false;
      bool b_IsAdtSettingDefault = false;
      bool b_IsAdtSettingSetResult = false;
      bool b_Retention = false;

      {
        if (!b_IsAdtSettingDefault)
        {
          // The current device may answer with its own setting: when it reports
          // b_IsAdtSettingDefault as true, its result is used and the list below is skipped.
          GlobalCmnDalnerixVar.CurrBriteto.GetEnabledByBriteto_FormFunctionTest_btnManageImage(ref b_IsAdtSettingDefault, ref b_IsAdtSettingSetResult);
          if (b_IsAdtSettingDefault)
          {
            isSet = b_IsAdtSettingSetResult;
            b_IsAdtSettingDefault = true;
          }
        }
      }

      // Without an answer from the device, the model's membership in NIsbtnManageImage decides;
      // the decision reads strPrinterName, not the parameters.
      if (!b_IsAdtSettingDefault)
      {
        isSet = !GlobalConst.NIsbtnManageImage.Contains(strPrinterName);
        b_IsAdtSettingDefault = true;
      }

      this.btnManageImage.Enabled = isSet;
    }

    /// <summary>
    /// Act_ChkButtonRightsByPrinterType_btnDownloadImageFMode
    /// </summary>
    /// <param name="tmpfBritetoName">tmpfBritetoName</param>
    /// <param name="tmpfDevPort">tmpfDevPort</param>
    private void Act_ChkButtonRightsByPrinterType_btnDownloadImageFMode(string tmpfBritetoName, string tmpfDevPort)
    {
      bool isSet = false;
      bool b_IsAdtSettingDefault = false;
      bool b_IsAdtSettingSetResult = false;
      bool b_Retention = false;

      {
        if (!b_IsAdtSettingDefault)
        {
          // Same two-step rule as image management: the device's own setting first, then the
          // lists.
          GlobalCmnDalnerixVar.CurrBriteto.GetEnabledByBriteto_FormFunctionTest_btnDownloadImageFMode(ref b_IsAdtSettingDefault, ref b_IsAdtSettingSetResult);
          if (b_IsAdtSettingDefault)
          {
            isSet = b_IsAdtSettingSetResult;
            b_IsAdtSettingDefault = true;
          }
        }
      }

      if (!b_IsAdtSettingDefault)
      {
        isSet = !GlobalConst.NIsbtnDownloadImageFMode.Contains(strPrinterName);
        // In factory mode a model blocked by NIsbtnDownloadImageFMode can still be enabled through
        // the factory list.
        if (GlobalConst.IsFactory && !isSet)
        {
          isSet = GlobalConst.IsbtnDownloadImageFModeWhenIsFactory.Contains(strPrinterName);
        }

        b_IsAdtSettingDefault = true;
      }

      this.btnDownloadImageFMode.Enabled = isSet;
    }

    /// <summary>
    /// 根据选择的打印机型号控制按容是否可用
    /// </summary>
    private void CheckButtonRightsByPrinterType()
    {
      string strPtNo = "";
      bool b_IsFTNNo = false;

      // The model name is wrapped in commas, for example "X" becomes ",X,", and every list lookup
      // in the button checks uses this wrapped form.
      this.strPrinterName = "," + Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref strPtNo) + ",";

      string tmpfDevPort = "";

      // With an empty printer text tmpfDevPort stays "", so none of the USB, COM or Ethernet
      // conditions below can match.
      if (Act_Get_lstPrinter_Text_TrimIsY().Length > 0)
      {
        tmpfDevPort = Act_LtT_GetBritetoPortType(Act_Get_lstPrinter_Text_TrimIsN(), true);
      }

      if (this.printer != null)
      {
        // Connection checking is allowed unless the model is in the no-connect-test list and its
        // printer object lacks bidirectional support; models in PPTII_Serial are always allowed.
        // This is skipped while no printer exists.
        this.ucPrinterListWithConfigure1.CanCheckConnected = !(GlobalConst.NIsHaveConnectTestPrinterList.Contains(strPrinterName) && !this.printer.SupportBidi) || GlobalConst.PPTII_Serial.Contains(strPrinterName);
      }

      Act_ChkButtonRightsByPrinterType_btnFWUpdate(tmpfDevPort);
      Act_ChkButtonRightsByPrinterType_btnManageImage(strPrinterName, tmpfDevPort);
      Act_ChkButtonRightsByPrinterType_btnFontDownload(tmpfDevPort);
      Act_ChkButtonRightsByPrinterType_btnDownloadImageFMode(strPrinterName, tmpfDevPort);
      this.btnCodePageSetting.Enabled = !GlobalConst.NIsbtnCodePageSetting.Contains(strPrinterName);

      this.btnParameterSetting.Enabled = GlobalConst.IsbtnParameterSetting.Contains(strPrinterName);

      this.btnAdvancedSettings.Enabled = this.IsAdvancedSettings();

      this.btnPrinterTest.Enabled = !GlobalConst.NoAnyTest.Contains(strPrinterName);

      // The first advanced-settings test is refined in two ways: a passing result must also pass
      // Part2, while a failing one can still be turned on by Part3.
      if (this.btnAdvancedSettings.Enabled)
      {
        this.btnAdvancedSettings.Enabled = this.IsAdvancedSettings_Part2();
      }
      else
      {
        this.btnAdvancedSettings.Enabled = this.IsAdvancedSettings_Part3();
      }

      // Each of the six extra buttons is shown only for models in its own visibility list.
      if (GlobalConst.FTN_MainFm__btnOfMainFm_PrintConfigInfo_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_PrintConfigInfo.Visible = true;
      }
      else
      {
        this.btnOfMainFm_PrintConfigInfo.Visible = false;
      }

      if (GlobalConst.FTN_MainFm__btnOfMainFm_PrintText_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_PrintText.Visible = true;
      }
      else
      {
        this.btnOfMainFm_PrintText.Visible = false;
      }

      if (GlobalConst.FTN_MainFm__btnOfMainFm_btnStartLearn_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_btnStartLearn.Visible = true;
      }
      else
      {
        this.btnOfMainFm_btnStartLearn.Visible = false;
      }

      if (GlobalConst.FTN_MainFm__btnOfMainFm_btnFrontLearn_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_btnFrontLearn.Visible = true;
      }
      else
      {
        this.btnOfMainFm_btnFrontLearn.Visible = false;
      }

      if (GlobalConst.FTN_MainFm__btnOfMainFm_btnFactorySetting_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_btnFactorySetting.Visible = true;
      }
      else
      {
        this.btnOfMainFm_btnFactorySetting.Visible = false;
      }

      if (GlobalConst.FTN_MainFm__btnOfMainFm_btnHeadLength_Visible__01_IsY.Contains(strPrinterName))
      {
        this.btnOfMainFm_btnHeadLength.Visible = true;
      }
      else
      {
        this.btnOfMainFm_btnHeadLength.Visible = false;
      }

      if (this.M_GetWidth_IsY)
      {
        // b_IsFTNNo stays false in this method, so the size step runs whenever M_GetWidth_IsY is
        // set.
        if (!b_IsFTNNo)
        {
          if (GlobalCmnDalnerixVar.OemTC.M_MainFm_SetFormsize_WhenSelectpriner_SupportStyle == GlobalConstVar.CV_MainFm_SetFormsize_WhenSelectpriner_SupportStyle__01_IsY)
          {
          }
        }

        if (!b_IsFTNNo)
        {
          if (GlobalCmnVar.ContainsBritetoName(GlobalCmnDalnerixVar.ModelName2ModelName(strPrinterName), GlobalConst.FTN_MainForm_Size__02))
          {
            // Models in FTN_MainForm_Size__02 get the saved form height plus 64; all others get
            // the saved size unchanged.
            SetFormsize_WhenSelectpriner(this.M_Width_OfOld, this.M_Height_OfOld + 64, GlobalConstVar.CV_SetFormsize__01_WH); // MainFm
          }
          else
          {
            SetFormsize_WhenSelectpriner(this.M_Width_OfOld, this.M_Height_OfOld, GlobalConstVar.CV_SetFormsize__01_WH); // MainFm
          }
        }
      }

      if (GlobalCmnVar.ContainsBritetoName(GlobalCmnDalnerixVar.ModelName2ModelName(strPrinterName), GlobalConst.FTN_MainForm_tabcMainStyle__02_UseIsY))
      {
        // In the tabbed layout the tab control is placed at the saved position, 6 wider and 32
        // taller, and the button group fills its first page from 0,0.
        this.tabcMain.Visible = true;
        this.tabcMain.Top = M_tabcMain_Top;
        this.tabcMain.Left = M_tabcMain_Left;
        this.tabcMain.Width = M_tabcMain_Width + 6;
        this.tabcMain.Height = M_tabcMain_Height + 32;

        {
          this.grpBtnRgts.Parent = this.tabpMain_OpBtn;
          this.grpBtnRgts.Top = 0;
          this.grpBtnRgts.Left = 0;
          grpBtnRgts.Width = M_tabcMain_Width;
          grpBtnRgts.Height = M_tabcMain_Height;

          // The tool panel is repositioned only after the tab control has its final top and
          // height, because Act_SetPos_btnFWUpdate reads them.
          Act_SetPos_btnFWUpdate();
        }
      }
      else
      {
        this.tabcMain.Visible = false;

        // Without tabs the button group is put back on the form at the saved tab position, so
        // switching models in either direction restores the layout.
        this.grpBtnRgts.Parent = this;
        this.grpBtnRgts.Top = M_tabcMain_Top;
        this.grpBtnRgts.Left = M_tabcMain_Left;
        grpBtnRgts.Width = M_tabcMain_Width;
        grpBtnRgts.Height = M_tabcMain_Height;

        Act_SetPos_btnFWUpdate();
      }

      {
        // The info box is reset on every check, so the firmware notes below are not repeated when
        // the selection changes.
        this.rtxtMain_Info_Init();
      }

      // Only models whose firmware ships as a bin file with OTA commands in the header and packets
      // get these lines describing the update request, packet size, packet header and supported
      // models.
      if (GlobalCmnVar.ContainsBritetoName(GlobalCmnDalnerixVar.ModelName2ModelName(strPrinterName), GlobalConst.FTN_rtxt_Fw__01_Bin_WithDoEnterOtaInHead_WithDoOtaInPacket))
      {
        {
          strPtNo = "";
          strPtNo += GlobalUtilityVar.GetLangDStr("固件更新方式:");
          strPtNo += GlobalUtilityVar.GetLangDStr("固件更新请求指令:") + "[0x1b][0x1c]& V1 do \"enter_ota\"" + GlobalUtilityVar.GetLangDStr("[回车][换行]");
          this.rtxtMain_Info_AddALine(strPtNo);
        }

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("分包大小:");
        strPtNo += GlobalUtilityVar.GetLangDStr("通过指令从固件获取");
        this.rtxtMain_Info_AddALine(strPtNo);

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("分包信息:");
        strPtNo += GlobalUtilityVar.GetLangDStr("每个分包的前面有 [0x1b][0x1c] & V1 do \"ota\" 回车字符 换行字符 (共17个字节)");
        this.rtxtMain_Info_AddALine(strPtNo);

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("机型-票据打印机:");
        strPtNo += "[" + GlobalPrintConst.GetDef__CModelName_1073() + "][TP585][" + GlobalPrintConst.GetDef__CModelName_1062() + "]";
        this.rtxtMain_Info_AddALine(strPtNo);

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("机型-便携打印机:");
        strPtNo += "[]";
        this.rtxtMain_Info_AddALine(strPtNo);

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("机型-标签打印机:");
        strPtNo += "[]";
        this.rtxtMain_Info_AddALine(strPtNo);

        strPtNo = "";
        strPtNo += GlobalUtilityVar.GetLangDStr("机型-其他打印机:");
        strPtNo += "[]";

        this.rtxtMain_Info_AddALine(strPtNo);
      }
    }

    /// <summary>
    /// A.IsAdvancedSettings_Part3
    /// </summary>
    /// <returns>bool</returns>
    private bool IsAdvancedSettings_Part3()
    {
      bool isSet = false;

      // Advanced settings are reopened only when the model is in the switch-programmer list and
      // the global GSwitchProgrammer flag is set.
      if (GlobalConst.YesAnySet_OfSwitchProgrammer.Contains(strPrinterName) && GlobalUtilityVar.GSwitchProgrammer)
      {
        isSet = true;
      }

      return isSet;
    }

    /// <summary>
    /// A.IsAdvancedSettings_Part2
    /// </summary>
    /// <returns>bool</returns>
    private bool IsAdvancedSettings_Part2()
    {
      // A model listed in NoAnySet loses advanced settings even after the first test passed.
      return !GlobalConst.NoAnySet.Contains(strPrinterName);
    }
  }
}
