/*
 * Holds menu and panel handlers for the function-test form. The menu items show other forms and a
 * debug-only name check, and run a port test that opens the selected printer's port and closes it
 * again in a finally block. The MB2 panel holds a second set of buttons plus some btnOfMainFm
 * buttons. CheckButtonRightsByPrinterType__After rebuilds the layout manager's list from the
 * current button states, and in one OEM style it resizes the panel and the form to match. Each MB2
 * click passes the matching main button to Do.
 */
namespace JalnoTra
{
    using System;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using BRITETO.Printer;
    using BRITETO.EntLib.Ports;
    using BRITETO.PrinterSetting; 
    using USBMan;
    using BRITETO.ControlsInfo.Res;

    public partial class FormFunctionTest : Form
    {
        /// <summary>
        /// Runs only in debug mode and does nothing otherwise. tBritetoDefName is filled through ref by
        /// the same call that returns the name.
        /// </summary>
        private void mitemGetBritetoBasName_Click_1(object sender, EventArgs e)
        {
            string tBritetoName = "";
            string tBritetoDefName = "";
            if (GlobalUtilityVar.GIsDebug)
            {
                // The printer name comes from the printer list's trimmed text, and the second
                // argument is passed as true.
                tBritetoName = Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref tBritetoDefName);
                // The message shows both names only as a debug check, and nothing is stored.
                GlobalCmnVar.ShowDefMsg("Test - BritetoDefName:" + tBritetoDefName + ",BritetoBasName:" + tBritetoName);
            }
        }

        private void mitemShowFmUltPrinter_Click(object sender, EventArgs e)
        {
            // The form to open is chosen by a string key, so the key must match one known to
            // Cmds_ShowForm.
            GlobalCmdsVar.Cmds_ShowForm("UltPrinter");
        }

        private void mitemShowFmUltFunctn_Click(object sender, EventArgs e)
        {
            GlobalCmdsVar.Cmds_ShowForm("UltFunctn");
        }

        private void mitem_Show_FormSettingMobileIntKeyDynamicA_Click(object sender, EventArgs e)
        {
            // The form is opened modally, so this handler returns only after the dialog closes.
            FormSetting_Mobile_IntKey_DynamicA tF = new FormSetting_Mobile_IntKey_DynamicA();
            tF.ShowDialog();
        }

        private void mitemBritetoIoTest_Click(object sender, EventArgs e)
        {
            // The printer list is refreshed before the selection is checked, so the check sees the
            // list's current state.
            Act_PrinterListChanged();
            try
            {
                if (!ucPrinterListWithConfigure1.SelectedPrinter())
                {
                    /// Select printer first please !
                    MessageBox.Show(choicePrinter);
                    return;
                }
                // SetCurrentPrinter runs only when portChanged is set; otherwise the printer
                // object set earlier is reused.
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                if (printer != null)
                {
                    printer.ReadOldData();
                }
                GlobalUtilityVar.TempLog(printer.ReadTimeout.ToString());
                if (printer.CanClaimPort == false)
                {
                    /// Another application has claimed the selected printer. Make another selection, and run
                    /// this example again.
                    MessageBox.Show(choiceCom);
                    return;
                }
                // The form's printer becomes the global printer only when none is set yet, so an
                // existing global printer is never replaced here.
                if (GlobalDevBriteto.MYPriObjIsNull())
                {
                    GlobalDevBriteto.MY_SetPrinter(printer);
                }
                /// If printer.PortType is not TCPIP, set ReadTimeout to 500.
                if (printer.PortType != "TCPIP")
                {
                    printer.ReadTimeout = 500;
                }
                if (printer.IsPortOpen == false)
                {
                    // The port is opened only if it is not already open.
                    printer.OpenPort();///打开指定端口
                }
            }
            catch (Exception ex)
            {
                // Any exception raised by the steps above goes to the provider's handler rather
                // than leaving the event handler.
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // The finally block also runs after the early returns for no selection or a
                // claimed port. The null-conditional keeps this log line from throwing when
                // printer is null.
                GlobalUtilityVar.TempLog(printer?.ReadTimeout.ToString());
                if (printer!=null)
                {
                    if (printer.IsPortOpen)
                    {
                        // The port opened in the try block is closed again before the handler
                        // exits.
                        printer.ClosePort();
                    }
                } 
                if (this.currentPort != null)
                {
                    if (currentPort.IsOpen)
                    {
                        currentPort.ClosePort();
                    }
                    // Asynchronous receiving on currentPort is switched off whether or not the
                    // port was open.
                    currentPort.ReceiveDataAsync = false;
                } 
            }
        }

        #region M_ Code
        #region CheckButtonRightsByPrinterType__After Code
        /// <summary>
        /// The MB2 layout is rebuilt on every call, so its entries follow the buttons' current
        /// Enabled and Visible states.
        /// </summary>
        private void CheckButtonRightsByPrinterType__After()
        {
            int tRtnValue__01_HeightOddPixel = 0;
            int tRtnValue__02_AddBlank__Top = 0;
             
            // The manager's list is cleared before Init1 adds its entries again.
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Clear();
            M_Obj_Ult_ManageDynamicA_MB_Init1();
            // The two ref values are filled by the manager but are not used further in this
            // method.
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_SetBtnPosByCtlVisibleIsY(ref tRtnValue__01_HeightOddPixel, ref tRtnValue__02_AddBlank__Top);
            #region Show FormMainB FixWidthByHeight Case...
            // The panel and form are resized only when the OEM setting equals the 01_IsY style
            // constant; in any other style, only the layout step above runs.
            if (GlobalCmnDalnerixVar.OemTC.M_MainFm_SetFormsize_WhenSelectpriner_SupportStyle == GlobalConstVar.CV_MainFm_SetFormsize_WhenSelectpriner_SupportStyle__01_IsY)
            {
                // The panel height is the total height that the manager worked out while placing
                // the visible buttons.
                pnlMainB.Height = M_Obj_Ult_ManageDynamicA_MB.M_Res_TotalHeight;
                /// Set the position for pnl-ToolA.
                pnlToolA.Top = pnlMainB.Top + pnlMainB.Height + 12;
                /// Set the form size, keeping this.ClientSize.Width. 
                SetFormsize_WhenSelectpriner(this.ClientSize.Width, GetHeightByRelative1_FormClientHeight_AfterSetPnlToolAPos(), GlobalConstVar.CV_SetFormsize__02_CWH);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Copies each main button's caption to its MB2 twin, so it must run after the main
        /// buttons' texts have been set for the current language.
        /// </summary>
        private void InitLanguage_btnMB2()
        {
            btnMB2_btnPrinterTest.Text = btnPrinterTest.Text;
            btnMB2_btnManageImage.Text = btnManageImage.Text;
            btnMB2_btnCodePageSetting.Text = btnCodePageSetting.Text;
            btnMB2_btnParameterSetting.Text = btnParameterSetting.Text;
            btnMB2_btnComplexTest.Text = btnComplexTest.Text;
            btnMB2_btnDownloadImageFMode.Text = btnDownloadImageFMode.Text;
            btnMB2_btnFontDownload.Text = btnFontDownload.Text;
            btnMB2_btnAdvancedSettings.Text = btnAdvancedSettings.Text;
        }

        /// <summary>
        /// Builds one entry per button in a fixed order, so the order of the Add calls is the order
        /// of the manager's list. For the eight btnMB2 copies, the flag comes from the matching
        /// main button's Enabled property. For the btnOfMainFm buttons, it comes from each button's
        /// own Visible property.
        /// </summary>
        void M_Obj_Ult_ManageDynamicA_MB_Init1()
        {
            Obj_Ult_DynamicA tObj = null;
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnPrinterTest;
            tObj.M_CtlVisibleIsY = btnPrinterTest.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnComplexTest;
            tObj.M_CtlVisibleIsY = btnComplexTest.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnManageImage;
            tObj.M_CtlVisibleIsY = btnManageImage.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnDownloadImageFMode;
            tObj.M_CtlVisibleIsY = btnDownloadImageFMode.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnCodePageSetting;
            tObj.M_CtlVisibleIsY = btnCodePageSetting.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnFontDownload;
            tObj.M_CtlVisibleIsY = btnFontDownload.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnParameterSetting;
            tObj.M_CtlVisibleIsY = btnParameterSetting.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnMB2_btnAdvancedSettings;
            tObj.M_CtlVisibleIsY = btnAdvancedSettings.Enabled;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_PrintConfigInfo ;
            tObj.M_CtlVisibleIsY = btnOfMainFm_PrintConfigInfo.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_PrintText;
            tObj.M_CtlVisibleIsY = btnOfMainFm_PrintText.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_btnStartLearn;
            tObj.M_CtlVisibleIsY = btnOfMainFm_btnStartLearn.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_btnFrontLearn;
            tObj.M_CtlVisibleIsY = btnOfMainFm_btnFrontLearn.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_btnFactorySetting;
            tObj.M_CtlVisibleIsY = btnOfMainFm_btnFactorySetting.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            tObj = new Obj_Ult_DynamicA();
            tObj.M_CtlA = btnOfMainFm_btnHeadLength;
            tObj.M_CtlVisibleIsY = btnOfMainFm_btnHeadLength.Visible;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_Add(tObj);
            // Every entry is sized from btnPrinterTest, and the width and height are set before
            // DoSetSizeOrOther, which is the step that uses them.
            M_Obj_Ult_ManageDynamicA_MB.M_Width = btnPrinterTest.Width;
            M_Obj_Ult_ManageDynamicA_MB.M_Height = btnPrinterTest.Height;
            M_Obj_Ult_ManageDynamicA_MB.LtDynamicA_DoSetSizeOrOther();
        }
         
        #region btnMB2_btnPrinterTest_Click Code
        private void btnMB2_btnPrinterTest_Click(object sender, EventArgs e)
        {
            // Passes the main-panel button in place of the sender, so Do gets the same control as
            // it would from a click on btnPrinterTest.
            Do(btnPrinterTest, e);
        }
        #endregion
        #region btnMB2_btnManageImage_Click Code
        private void btnMB2_btnManageImage_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnManageImage as the sender, the same pattern as the other MB2
            // handlers.
            Do(btnManageImage, e);
        }
        #endregion
        #region btnMB2_btnCodePageSetting_Click Code
        private void btnMB2_btnCodePageSetting_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnCodePageSetting as the sender.
            Do(btnCodePageSetting, e);
        }
        #endregion
        #region btnMB2_btnParameterSetting_Click Code
        private void btnMB2_btnParameterSetting_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnParameterSetting as the sender.
            Do(btnParameterSetting, e);
        }
        #endregion
        #region btnMB2_btnComplexTest_Click Code
        private void btnMB2_btnComplexTest_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnComplexTest as the sender.
            Do(btnComplexTest, e);
        }
        #endregion
        #region btnMB2_btnDownloadImageFMode_Click Code
        private void btnMB2_btnDownloadImageFMode_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnDownloadImageFMode as the sender.
            Do(btnDownloadImageFMode, e);
        }
        #endregion
        #region btnMB2_btnFontDownload_Click Code
        private void btnMB2_btnFontDownload_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnFontDownload as the sender.
            Do(btnFontDownload, e);
        }
        #endregion
        #region btnMB2_btnAdvancedSettings_Click Code
        private void btnMB2_btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            // Forwards to Do with btnAdvancedSettings as the sender.
            Do(btnAdvancedSettings, e);
        }
        #endregion
        #endregion
           
        /// <summary>
        /// The components container is disposed only on an explicit Dispose call (disposing is
        /// true), not from the finalizer path. The base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
