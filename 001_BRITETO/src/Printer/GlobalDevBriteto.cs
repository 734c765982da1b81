/*
 * Holds one shared printer connection in static fields and provides the device operations a
 * settings tool runs against it: a connection test, a model-name check, head-length and
 * cutter-count reads, protocol detection, and get/set pairs for serial, RJ45, Bluetooth, Wi-Fi,
 * feed, cover, print-mode, code-page and machine-code settings. MY_CreatePrinter (or
 * MY_SetPrinter) installs the BasePrinter and builds the PrinterGDS and Command_Key wrappers
 * around it; most operations then use those statics or take them as parameters. Most helpers open
 * the port only if it is closed, close it only if they opened it, and report failure as a bool
 * plus a message string rather than by throwing. DoCreate resets per-model state and registers six
 * callbacks that route the GlobalCmdsVar command library's I/O to MY_PriObj. ModelName, Area and
 * the comma-delimited model lists in GlobalConst decide which command variant each method sends.
 */
using System;
using System.Data;
using System.Text;
using BRITETO.ControlsInfo.Res;
using BRITETO.EntLib.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BRITETO.Printer
{
    /// <summary>
    /// Every member is static, so the printer object, its wrappers, Area and ModelName are shared
    /// by the whole process. Two callers cannot hold different printers at the same time, and
    /// nothing here locks the shared fields.
    /// </summary>
    public class GlobalDevBriteto
    {
        /// <summary>
        /// The printer that every driver callback and most helpers act on. It is null until
        /// MY_CreatePrinter or MY_SetPrinter runs. GetHeadLength and GetCutOpNum dereference it
        /// before their try blocks, so a null printer throws to their caller. GetPrinterName
        /// catches the same failure and returns an empty string.
        /// </summary>
        public static BasePrinter MY_PriObj = null;
        /// <summary>
        /// String-key wrapper used through GetVal with PrinterGDS.PARA_* names. MY_SetPrinterGDS
        /// rebuilds it every time a printer is installed, so it wraps the MY_PriObj of that moment.
        /// </summary>
        public static PrinterGDS MY_BritetoGDS = null;
        /// <summary>
        /// Numeric-key wrapper that reads and writes keys per area through GetVal, SetVal and
        /// DoActive. It is always built in the same call as MY_BritetoGDS.
        /// </summary>
        public static Command_Key MY_BritetoCmdKey = null;
        /// <summary>
        /// Printer-list control that supplies the selected printer type, port settings and port
        /// object. MY_CreatePrinter and GetConnectTest dereference it without a null check, so it
        /// must be assigned before either is called.
        /// </summary>
        public static ucPrinterListWithConfigure MY_ucPrinterListWithConfigure1 = null;

        /// <summary>
        /// Context object passed to every MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg
        /// call in this class. The field is private and nothing in the class assigns it, so the
        /// handler always receives null.
        /// </summary>
        private static object M_ProcessExceptionMsgParaObj = null;
    
        #region   ===不需要操作驱动==界面的函数===

        /// <summary>
        /// Startup entry point. It first clears model-dependent state and then hands the native
        /// command library its callbacks. Registration only stores function pointers; MY_PriObj is
        /// read later, each time the library invokes one of them.
        /// </summary>
        public static void DoCreate()
        {
            InitPara_ModelName();

            // Registers the callbacks that send the command library's writes, reads and port
            // open/close calls to MY_PriObj. It has to run before any ByCmds helper relies on the
            // library reaching the printer.
            DoRegIo();
        }

        public static void DoDestory()
        {
        }

        #region ==Public 变量==

        private static string _ModelName = "";
        /// <summary>
        /// Model name checked against GlobalConst's comma-delimited lists by wrapping it in commas.
        /// For example, ",TP80," matches only a whole entry and not the middle of ",TP80BL,".
        /// </summary>
        public static string ModelName
        {
            get
            {
                return _ModelName;
            }
            set
            {
                _ModelName = value;
            }
        }
        private static string _PortType = "";
        /// <summary>
        /// Port type string kept next to ModelName and cleared with it by InitPara_ModelName.
        /// </summary>
        public static string PortType
        {
            get
            {
                return _PortType;
            }
            set
            {
                _PortType = value;
            }
        }
        private static bool _IsFactory = false;
        /// <summary>
        /// Factory flag with both method and property forms. The property calls these methods, so
        /// both paths read and write the same field.
        /// </summary>
        public static bool GetIsFactory()
        {
            return _IsFactory;
        }
        public static void SetIsFactory(bool tmpfValue)
        {
            _IsFactory = tmpfValue;
        }
        public static bool IsFactory
        {
            get
            {
                return GetIsFactory();
            }
            set
            {
                SetIsFactory(value);
            }
        }

        /// <summary>
        /// Public field that can also be written directly, which bypasses SetArea. Every reader
        /// goes through GetArea or the Area property. The default of 1 selects the user area
        /// described in the comment below.
        /// </summary>
        public static int _Area = 1;
        /// <summary>
        /// 0--工程模式，1--用户模式
        /// </summary>
        public static int Area
        {
            get
            {
                return _Area;
            }
            set
            {
                SetArea(value);
            }
        }
        public static int GetArea()
        {
            return _Area;
        }
        /// <summary>
        /// Narrows Area to the single byte the device commands carry. An int above 255 wraps
        /// around, so 256 becomes 0 and 257 becomes 1.
        /// </summary>
        public static byte GetTheArea()
        {
            return (byte)GetArea();
        }
        public static void SetArea(int tmpfValue)
        {
            _Area = tmpfValue;
        }

        /// <summary>
        /// Parameter-zone save flag. InitPara_ModelName resets it, DoAfterInitPara_ModelName sets
        /// it for three models, and callers read it through Is_DOSaveParamZone.
        /// </summary>
        private static bool _Is_DOSaveParamZone = false;
        public static bool PrinterIsSet = false;
        #endregion   

        /// <summary>
        /// 改变了型号名后，初始化
        /// </summary>
        public static void InitPara_ModelName()
        {
            //临时设置为每次都初始化
            ModelName = "";
            // Every model switch starts from an empty name and port type.
            // DoAfterInitPara_ModelName can only set the save flag correctly after ModelName has
            // been assigned again.
            PortType = "";

            _Is_DOSaveParamZone = false;

            // Clearing this flag makes the next Action_Do_Get_iWhichProtocol call query the device
            // again, instead of reusing the protocol read for the previous model.
            Set_iWhichProtocol_IsGet(false);
        }
        /// <summary>
        /// Turns the parameter-zone save on for GlobalConst.Briteto_Printer1400, "TP80BL" and
        /// "TP80CL". It only ever sets the flag to true, so every other model keeps the false
        /// written by InitPara_ModelName.
        /// </summary>
        public static void DoAfterInitPara_ModelName()
        {
            if (ModelName == GlobalConst.Briteto_Printer1400 || ModelName == "TP80BL" || ModelName == "TP80CL")
            {
                Is_DOSaveParamZone = true;
            }
        }


        public static bool Is_DOSaveParamZone
        {
            get
            {
                return _Is_DOSaveParamZone;
            }
            set
            {
                _Is_DOSaveParamZone = value;
            }
        }

        /// <summary>
        /// 参数有没有更改过
        /// true则保存需要重新打开端口
        /// </summary>
        private static bool _BritetoParaChanged_2 = true;
        /// <summary>
        /// Starts as true, so until a caller clears it the first save behaves as if parameters had
        /// changed. The setter goes through SetBritetoParaChanged, which means both write paths hit
        /// the same field.
        /// </summary>
        public static bool BritetoParaChanged
        {
            get
            {
                return _BritetoParaChanged_2;
            }
            set
            {
                SetBritetoParaChanged(value);
            }
        }
        public static void SetBritetoParaChanged(bool tmpvBritetoParaChanged)
        {
            _BritetoParaChanged_2 = tmpvBritetoParaChanged;
        }
        /// <summary>
        /// Drops only the printer reference. MY_BritetoGDS and MY_BritetoCmdKey still point at the
        /// old object, and the port is left in whatever state it was.
        /// </summary>
        public static void SetMYPriObjToNull()
        {
            if (MY_PriObj != null)
            {
                MY_PriObj = null;
            }
        }
        public static bool MYPriObjIsNull()
        {
            bool tmpToReturn = true;
            if (MY_PriObj != null)
            {
                tmpToReturn = false;
            }
            return tmpToReturn;
        }
        /// <summary>
        /// Installs a printer built elsewhere and rebuilds both wrappers. Unlike MY_CreatePrinter
        /// it does not set MY_CreateBritetoIs, so MY_DestroyPrinter will not clear a printer
        /// installed only through this method.
        /// </summary>
        public static void MY_SetPrinter(BasePrinter tmpfPrn)
        {
            MY_PriObj = tmpfPrn;
            MY_SetPrinterGDS(tmpfPrn);
        }
        /// <summary>
        /// Replaces both wrappers with new ones bound to tmpfPrn. The earlier wrapper objects are
        /// simply dropped.
        /// </summary>
        public static void MY_SetPrinterGDS(BasePrinter tmpfPrn)
        {
            MY_BritetoGDS = new PrinterGDS(tmpfPrn);
            MY_BritetoCmdKey = new Command_Key(tmpfPrn);
        }


        /// <summary>
        /// Guard shared by MY_CreatePrinter and MY_DestroyPrinter. It becomes true as soon as
        /// creation starts. If creation throws part-way, it stays true and blocks further attempts
        /// until MY_DestroyPrinter clears it.
        /// </summary>
        public static bool MY_CreateBritetoIs = false;



        #region ==主动创建&释放打印机==

        /// <summary>
        /// Creates the shared printer at most once. The MY_CreateBritetoIs guard makes repeated
        /// calls harmless until MY_DestroyPrinter clears it. MY_ucPrinterListWithConfigure1 must be
        /// set beforehand.
        /// </summary>
        public static void MY_CreatePrinter()
        {
            string tmpfPrinterType = "";
            // Creation needs both conditions: no printer installed and no earlier creation
            // recorded. If either fails, the call returns without changing anything.
            if (MY_PriObj == null)
            {
                if (!MY_CreateBritetoIs)
                {
                    MY_CreateBritetoIs = true;

                    // The printer type chosen in the list control decides the concrete printer
                    // class here and, a few lines below, the starting protocol.
                    tmpfPrinterType = MY_ucPrinterListWithConfigure1.GetCurrentPrinterType();


                    MY_PriObj = PrinterUtility.CreatePrinterObject(tmpfPrinterType);

                    MY_PriObj.SetPortsettings(MY_ucPrinterListWithConfigure1.GetCurrentPortSettings());
                    // TCP/IP ports keep their own read timeout. Every other port type gets 500.
                    if (MY_PriObj.PortType != "TCPIP")
                    {
                        MY_PriObj.ReadTimeout = 500;
                    }
                    // The protocol comes from the type name alone: types in TSPL_PrinterList get
                    // TSPL and all others get ESC. Action_Do_Get_iWhichProtocol can later replace
                    // it with the device's own answer.
                    MY_PriObj.iWhichProtocol = (GlobalConst.TSPL_PrinterList.Contains(tmpfPrinterType)) ? BasePrinter.TSPL_PROTOCOL : BasePrinter.ESC_PROTOCOL;

                    // The wrappers are built last, so they bind to the object after its port
                    // settings, timeout and protocol are in place.
                    MY_SetPrinterGDS(MY_PriObj);
                }
            }
        }

        /// <summary>
        /// Undoes MY_CreatePrinter only. If the guard flag is false (never created, or installed
        /// through MY_SetPrinter), nothing is cleared. Otherwise it drops the three references and
        /// makes no port call.
        /// </summary>
        public static void MY_DestroyPrinter()
        {
            if (MY_CreateBritetoIs)
            {
                MY_CreateBritetoIs = false;
                if (MY_BritetoGDS != null)
                {
                    MY_BritetoGDS = null;
                }
                if (MY_BritetoCmdKey != null)
                {
                    MY_BritetoCmdKey = null;
                }
                if (MY_PriObj != null)
                {
                    SetMYPriObjToNull();
                }
            }
        }
        #endregion

        #region ==获取各种通常设备型号信息的函数,不操作界面==
        /// <summary>
        /// Asks the device for its model name, choosing one of five read methods from permissions
        /// and model lists. tmpfArea is used only by the numeric-key read. Every exception is
        /// swallowed, so any failure returns an empty string.
        /// </summary>
        public static string GetPrinterName(string tmpfBritetoName, int tmpfArea)
        {
            // True only when this call opened the port, so the finally block never closes a port
            // the caller already had open.
            bool tmpvCreateTempObj = false;
            bool tmpvIsGDS = false;
            bool tmpvIs_owd8f = false;
            bool tmpvIs_TSPL = false;

            string tmpvReturnPrinterName = "";
            byte tmpvArea = (byte)tmpfArea;

            bool tmpvDoneIs_NumKey = false;

            int tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_000_Unknown;

            // The list checks run before the try and depend only on the name passed in, not on the
            // device.
            tmpvIsGDS = Get_IsGDS(tmpfBritetoName);
            tmpvIs_owd8f = Get_owd8f(tmpfBritetoName);
            tmpvIs_TSPL = Get_isTSPL_Init(tmpfBritetoName);

            try
            {
                try
                {
                    // MY_PriObj is used without a null check. A null printer throws here, and the
                    // outer catch turns that into an empty result.
                    if (MY_PriObj.IsPortOpen == false)
                    {
                        MY_PriObj.OpenPort();
                        tmpvCreateTempObj = true;
                    }


                    // Queries the device protocol once per model, guarded by
                    // _iWhichProtocol_IsGet, so the TSPL test on the next line sees the device's
                    // answer rather than the value guessed from the type name.
                    Action_Do_Get_iWhichProtocol(MY_PriObj);

                    // Replaces the initial TSPL value with a comparison between the object's
                    // protocol and its TSPL constant.
                    tmpvIs_TSPL = Get_isTSPL_Get(tmpfBritetoName, MY_PriObj);

                    tmpvDoneIs_NumKey = false;
                    tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_000_Unknown;

                    // tmpvDoneIs_NumKey turns the following blocks into a priority chain where the
                    // first match wins and later blocks are skipped. The order is: numeric-key
                    // permission, DeviceInfo_StringValue list, GDS list, KeyCMD list, then TSPL
                    // versus the generic command.
                    if (!tmpvDoneIs_NumKey)
                    {
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_All_GetAndSetType == GlobalConstVar.CV_Permission_Set_All_GetAndSetType01_NumKey)
                        {
                            tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_001_NumKey;
                            tmpvDoneIs_NumKey = true;
                        }
                    }

                    if (!tmpvDoneIs_NumKey)
                    {
                        // Comma-wrapped membership test. A name "X" is searched as ",X,", so a
                        // list entry ",XY," does not match it.
                        if (GlobalConst.DeviceInfo_StringValue.Contains("," + tmpfBritetoName + ","))
                        {
                            tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_005_StrKey;
                            tmpvDoneIs_NumKey = true;
                        }
                    }

                    if (!tmpvDoneIs_NumKey)
                    {
                        // GDS models read the model string key. KeyCMD models use the same numeric
                        // printer-name read as the permission case above.
                        if (tmpvIsGDS)
                        {
                            tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_002_StrKey;
                            tmpvDoneIs_NumKey = true;
                        }
                        else if (tmpvIs_owd8f)
                        {
                            tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_001_NumKey;
                            tmpvDoneIs_NumKey = true;
                        }
                        else
                        {
                            // Fallback for names that appear in no list: the read method is chosen
                            // from the protocol just queried.
                            if (tmpvIs_TSPL)
                                tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_003_TsplZzz;
                            else
                                tmpvParaSetPrintPrinterNameType = GlobalConstVar.ParaSetPrintPrinterNameType_004_CmdHlp;
                            tmpvReturnPrinterName = GlobalCmnVar.TrimZero(tmpvReturnPrinterName.Trim());
                            tmpvDoneIs_NumKey = true;
                        }
                    }

                    // When GlobalUtilityVar.GIsDebug is set, a prompt pre-filled with the chosen
                    // read-method number lets the tester type another one. Whatever they enter
                    // overrides the chain above.
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        tmpvParaSetPrintPrinterNameType = GlobalUtilityVar.Test_MyInputBox_GetTypeAsInt("SetParaSetPrintPrinterNameType:", "Title:Test - SetParaSetPrintPrinterNameType", tmpvParaSetPrintPrinterNameType.ToString());
                    }

                    if (tmpvParaSetPrintPrinterNameType == GlobalConstVar.ParaSetPrintPrinterNameType_001_NumKey)
                    {
                        // Numeric-key read of PARA_printer_name in the given area, with 32 passed
                        // as the last argument.
                        tmpvReturnPrinterName = MY_BritetoCmdKey.GetVal(tmpvArea, Command_Key.PARA_printer_name, (byte)32);
                    }
                    else if (tmpvParaSetPrintPrinterNameType == GlobalConstVar.ParaSetPrintPrinterNameType_002_StrKey)
                    {
                        tmpvReturnPrinterName = MY_BritetoGDS.GetVal(PrinterGDS.PARA_model);
                    }
                    else if (tmpvParaSetPrintPrinterNameType == GlobalConstVar.ParaSetPrintPrinterNameType_003_TsplZzz)
                    {
                        // The TSPL and generic-command reads bypass both wrappers and ask the
                        // printer object directly with a Command constant.
                        tmpvReturnPrinterName = MY_PriObj.GetPrinterAnyInfo(Command.GET_PRINTER_NAME_TSPL);
                    }
                    else if (tmpvParaSetPrintPrinterNameType == GlobalConstVar.ParaSetPrintPrinterNameType_004_CmdHlp)
                    {
                        tmpvReturnPrinterName = MY_PriObj.GetPrinterAnyInfo(Command.GET_PRINTER_NAME);
                    }
                    else if (tmpvParaSetPrintPrinterNameType == GlobalConstVar.ParaSetPrintPrinterNameType_005_StrKey)
                    { tmpvReturnPrinterName = MY_BritetoGDS.GetVal(PrinterGDS.PARA_printer_name); }
                }
                finally
                {
                    // Closes only a port this call opened. If GetPrinterName was entered with the
                    // port open, as CheckDevBritetoName arranges, the port stays open.
                    if (tmpvCreateTempObj)
                    {
                        if (MY_PriObj.IsPortOpen)
                        {
                            MY_PriObj.ClosePort();
                        }
                    }
                }
            }
            catch { }

            // Empty when no branch produced a value, the device returned nothing, or any exception
            // was caught.
            return tmpvReturnPrinterName;
        }



        /// <summary>
        /// Comma-wrapped membership test in GlobalConst.IsGDS. For example, "TP80BL" is searched as
        /// ",TP80BL,".
        /// </summary>
        public static bool Get_IsGDS(string tmpfBritetoName)
        {
            bool tmpfReturnIs = false;
            tmpfReturnIs = GlobalConst.IsGDS.Contains("," + tmpfBritetoName + ",");
            return tmpfReturnIs;
        }
        /// <summary>
        /// Same test against GlobalConst.KeyCMD. A true result selects the numeric-key name read in
        /// GetPrinterName.
        /// </summary>
        public static bool Get_owd8f(string tmpfBritetoName)
        {
            bool tmpfReturnIs = false;
            tmpfReturnIs = GlobalConst.KeyCMD.Contains("," + tmpfBritetoName + ",");
            return tmpfReturnIs;
        }
        public static bool Get_isTSPL_Init(string tmpfBritetoName)
        {
            bool tmpfReturnIs = false;
            return tmpfReturnIs;
        }
        /// <summary>
        /// True when the printer's current protocol equals its TSPL constant, and false for a null
        /// printer. The result is only as current as iWhichProtocol, which MY_CreatePrinter sets
        /// from the type name and Action_Do_Get_iWhichProtocol sets from the device.
        /// </summary>
        public static bool Get_isTSPL_Get(string tmpfBritetoName, BasePrinter tmpfPriObj)
        {
            bool tmpfReturnIs = false;
            if (tmpfPriObj != null)
            {
                tmpfReturnIs = (tmpfPriObj.iWhichProtocol == tmpfPriObj.TSPL_Protocol);
            }

            return tmpfReturnIs;
        }
        #endregion
        #region ==检查连接测试==
        /// <summary>
        /// Opens the port object selected in the list control directly (not MY_PriObj), sends a
        /// status query chosen by model, and reports whether any reply arrived. tmpfMsgOld is
        /// cleared first and receives the reason on failure. When tmpfRaiseEctIs is true,
        /// exceptions are rethrown as ExceptionData after the message is set; otherwise the method
        /// returns false.
        /// </summary>
        public static bool GetConnectTest(ref string tmpfMsgOld, bool tmpfRaiseEctIs)
        {
            tmpfMsgOld = "";

            //此函数，不要有界面操作
            bool blResults = false;
            // Tells the finally block whether it must close the port. The early-failure branch
            // resets it after closing the port itself.
            bool isOpenPort = false;


            bool GotCutOpNum = false;
            bool tmpvLenChecked = false;
            // Despite its name, this flag means "stop here": once it is true, every later block is
            // skipped and the current blResults is returned.
            bool tmpvDoSupply = false;

            // OpenThePort reports its outcome through stateValue, and only 1 counts as opened. The
            // two message strings are also filled by that call.
            int stateValue = 0;
            string message = "";
            string writeCmdMessage = "";
            byte[] buff;

            // The port object comes from the list control, so the test works even before MY_PriObj
            // has been created.
            IPort portobject = MY_ucPrinterListWithConfigure1.GetCurrentPortObject();
            try
            {
                // Asynchronous receiving is switched off before opening and again on every close
                // path, so the port object is left in that mode afterwards.
                portobject.ReceiveDataAsync = false;
                portobject.OpenThePort(false, ref stateValue, ref message, ref writeCmdMessage);
                isOpenPort = true;


                // A failed open closes the port in its own try, ignoring errors there, and returns
                // the port's write message. The finally block then skips closing because
                // isOpenPort was reset.
                if (stateValue != 1)
                {
                    tmpvDoSupply = true;
                    try
                    {
                        portobject.ClosePort();
                        portobject.ReceiveDataAsync = false;
                        isOpenPort = false;
                    }
                    catch
                    {
                    }
                    tmpfMsgOld = writeCmdMessage;
                    return false;
                }


                if (!tmpvDoSupply)
                {
                    // Models in the just-open-port list pass as soon as the port opens, with no
                    // bytes exchanged.
                    if (GlobalCmnVar.ContainsBritetoName(ModelName, GlobalConst.FTN_GetConnectTest_DoStyle__01_JustOpenPort))
                    {
                        blResults = true;
                        tmpvDoSupply = true;
                    }
                }

                // The comma-wrapped model name is reused for every list test below, for example
                // ",TP80BL,".
                string tmpfStr192 = "";
                tmpfStr192 = "," + ModelName + ",";

                #region 不支持读取的端口直接返回

                if (!tmpvDoSupply)
                {
                    // Reading back is only tried on serial ports, non-LPT USB ports and TCP/IP
                    // ports, or on any port for models in LPT_Read_Support_Series. Anything else,
                    // such as an LPT-style USB port for an unlisted model, returns false with
                    // GlobalLang_ResourceMine.justSupplyComTest.
                    if (
                        !GlobalConst.LPT_Read_Support_Series.Contains(tmpfStr192)
                            && !(portobject is SerialPortObject)
                            && !(portobject is USBObject && !((USBObject)portobject).IsUsbLPT)
                            && !(portobject is TCPIPPortObject)
                        )
                    {
                        portobject.ClosePort();
                        portobject.ReceiveDataAsync = false;
                        tmpfMsgOld = GlobalLang_ResourceMine.justSupplyComTest;
                        return false;
                    }
                }

                #endregion

                bool tmpvGetAny = false;
                buff = new byte[4];
                int tmpvReceivedLen = 0;

                #region 写入状态查询命令

                if (!tmpvDoSupply)
                {
                    // A 300 ms read timeout keeps the up to six read attempts below short. TCP/IP
                    // ports keep their configured timeout.
                    if (portobject.PortType != "TCPIP")
                    {
                        portobject.ReadTimeout = 300;
                    }

                    byte[] arrayvCmd;
                    // The query bytes are chosen by model list in this order: CheckProtocol,
                    // HLP106_Serial, ConnectTestCMD10_04, then the default. A model that appears
                    // in several lists gets the first match.
                    if (GlobalConst.CheckProtocol.Contains(tmpfStr192))
                    {
                        arrayvCmd = new byte[] { 27, 27, 0X08 };
                    }
                    else if (GlobalConst.HLP106_Serial.Contains(tmpfStr192))
                    {
                        arrayvCmd = new byte[] { 27, 33, 63 };
                    }
                    else if (GlobalConst.ConnectTestCMD10_04.Contains(tmpfStr192))
                    {
                        arrayvCmd = new byte[] { Convert.ToByte(16), Convert.ToByte(4), Convert.ToByte(1) };
                    }
                    else
                    {
                        //设置为非实时命令返回
                        if (!GlobalConst.NIsAutoReturnStatus.Contains(tmpfStr192))
                        {
                            // On the default path, models not in NIsAutoReturnStatus get this
                            // extra three-byte command written ahead of the status request. Listed
                            // models receive the status request alone.
                            byte[] arrayvElseCmd = new byte[] { Convert.ToByte(27), Convert.ToByte(57), Convert.ToByte(70) };
                            portobject.WriteData(arrayvElseCmd, 0, arrayvElseCmd.Length);
                        }

                        arrayvCmd = new byte[] { 29, 114, 1 };//Get printer status
                    }

                    portobject.WriteData(arrayvCmd, 0, arrayvCmd.Length);
                }
                #endregion

                #region 读取返回数据

                if (!tmpvDoSupply)
                {
                    try
                    {
                        // The first attempt reads a single byte, and any byte counts as a reply. A
                        // TimeoutException here is ignored and the retries below take over.
                        tmpvReceivedLen = portobject.ReadData(buff, 0, 1);
                        GlobalUtilityVar.WriteALineToLogFile("tmpvReceivedLen____x1:" + tmpvReceivedLen.ToString());
                        tmpvGetAny = tmpvReceivedLen >= 1;
                    }
                    catch (System.TimeoutException) { }

                    // If nothing arrived, up to five more reads of up to four bytes follow. A
                    // TimeoutException only moves on to the next attempt, and the first accepted
                    // reply leaves the loop.
                    if (!tmpvGetAny)
                    {
                        for (int tmpfRTimes = 0; tmpfRTimes < 5; tmpfRTimes++)
                        {
                            try
                            {
                                tmpvReceivedLen = portobject.ReadData(buff, 0, 4);
                                GlobalUtilityVar.WriteALineToLogFile("tmpvReceivedLen____x2:" + tmpvReceivedLen.ToString());
                                tmpvLenChecked = false;

                                if (!tmpvLenChecked)
                                {
                                    // Models in the ReceivedMinLen 0001 list accept a reply of one
                                    // byte or more. All other models need more than two bytes, so
                                    // a 2-byte reply keeps looping and a 3-byte reply succeeds.
                                    if (GlobalCmnVar.ContainsBritetoName(ModelName, GlobalConst.FTN_GetConnectTest_ReceivedMinLen__01_LenIs0001))
                                    {
                                        tmpvLenChecked = true;
                                        if (tmpvReceivedLen >= 1)
                                        {
                                            tmpvGetAny = true;
                                            break;
                                        }
                                    }
                                }

                                if (!tmpvLenChecked)
                                {
                                    tmpvLenChecked = true;
                                    if (tmpvReceivedLen > 2)
                                    {
                                        tmpvGetAny = true;
                                        break;
                                    }

                                }
                                if (!tmpvLenChecked)
                                {
                                    tmpvLenChecked = true;
                                    System.Threading.Thread.Sleep(2);
                                }
                            }
                            catch (TimeoutException) { }

                        }
                    }
                }
                #endregion

                #region 收发判断
                // Result phase: any accepted reply means success. With no reply, PAT_POS models
                // get msgPNR and all others get connectFailure.
                if (!tmpvDoSupply)
                {
                    if (tmpvGetAny == false)
                    {
                        if (GlobalConst.PAT_POS.Contains(tmpfStr192))
                        { tmpfMsgOld = GlobalLang_ResourceMine.msgPNR; }
                        else
                        {
                            tmpfMsgOld = GlobalLang_ResourceMine.connectFailure;
                        }
                        // isOpenPort is still true on this path, so the text of
                        // GlobalLangVar.SLang_All_00210082_16 is appended in parentheses to the
                        // no-reply message.
                        if (isOpenPort)
                        {
                            tmpfMsgOld = tmpfMsgOld + "(" + GlobalLangVar.SLang_All_00210082_16 + ")";
                        }
                    }
                    else
                    {
                        blResults = true;
                    }
                }
                #endregion

            }
            catch (System.ArgumentException exception)
            {
                // Argument errors become parameterError. When raising is requested they are
                // rethrown wrapped in ExceptionData with the Prompt action.
                tmpfMsgOld = GlobalLang_ResourceMine.parameterError;

                if (tmpfRaiseEctIs)
                {
                    throw new BRITETO.ProvideBase.ExceptionData(exception, tmpfMsgOld, BRITETO.ProvideBase.ExceptionAction.Prompt);
                }
            }
            catch (BRITETO.ProvideBase.ExceptionData exceptionData)
            {
                // An ExceptionData already carries a user message, so its text is copied and, if
                // requested, the same object is rethrown.
                tmpfMsgOld = exceptionData.Message;

                if (tmpfRaiseEctIs)
                {
                    throw exceptionData;
                }
            }
            catch (Exception exception)
            {
                // For any other error the message is the communication-failure text, then the
                // error-message label plus the exception text on a new line. A rethrown
                // ExceptionData wraps a fresh Exception, so the original stack trace is not
                // attached.
                tmpfMsgOld = GlobalLang_ResourceMine.communicationfailure + Environment.NewLine + GlobalLang_ResourceMine.errorMessage + exception.Message;

                if (tmpfRaiseEctIs)
                {
                    throw new BRITETO.ProvideBase.ExceptionData(new Exception(), tmpfMsgOld, BRITETO.ProvideBase.ExceptionAction.Prompt);
                }
            }
            finally
            {
                // Closes only while the port is still marked open. The early-failure branch
                // cleared the flag after closing the port itself.
                if (isOpenPort)
                {
                    portobject.ClosePort();
                    portobject.ReceiveDataAsync = false;
                }
            }


            return blResults;
        }
        #endregion
        #region ==检查打印机LZ用==

        /// <summary>
        /// bool = CheckDevIsMe();
        /// </summary>
        /// <returns></returns>
        public static bool CheckDevBritetoName()
        {
            // Starts as true but is set to false once the port is ready, so any failure before the
            // comparison completes returns false.
            bool tmpReturnOk = true;

            bool tmpvCreateTempObj = false;

            string tmpfCheckNewModelName;
            int tmpfArea;

            string tmpNewModelName = "";
            try
            {
                try
                {
                    // Opening the port here means GetPrinterName finds it open and leaves it open.
                    // This method's own finally closes it.
                    if (MY_PriObj.IsPortOpen == false)
                    {
                        MY_PriObj.OpenPort();
                        tmpvCreateTempObj = true;
                    }

                    // Takes one snapshot of ModelName and Area, so the name read and the
                    // comparison both use the same values.
                    tmpfCheckNewModelName = ModelName;
                    tmpfArea = Area;

                    tmpReturnOk = false;


                    tmpNewModelName = GetPrinterName(tmpfCheckNewModelName, tmpfArea);
                    // Trims whitespace, passes the result through GlobalCmnVar.TrimZero, and then
                    // compares it exactly and case-sensitively with the configured name.
                    tmpNewModelName = GlobalCmnVar.TrimZero(tmpNewModelName.Trim());



                    // On a mismatch it shows a message naming both the reported and the configured
                    // model; for example, a device answering "TP80CL" when "TP80BL" is configured
                    // returns false. An empty reported name, which GetPrinterName returns on
                    // failure, also counts as a mismatch.
                    if (tmpNewModelName != tmpfCheckNewModelName)
                    {
                        GlobalCmnVar.ShowDefMsg(string.Format(GlobalLangVar.SLang_All_00210008_11, tmpNewModelName, tmpfCheckNewModelName));
                        tmpReturnOk = false;
                    }
                    else
                    { tmpReturnOk = true; }
                }
                finally
                {
                    if (tmpvCreateTempObj)
                    {
                        if (MY_PriObj.IsPortOpen)
                        {
                            MY_PriObj.ClosePort();
                        }
                    }
                }
            }
            catch (Exception tmpvEx)
            {
                // Errors are shown through ShowMsg_EctData with a fixed tag string, and the result
                // is forced to false.
                if (GlobalCmnDalnerixVar.ShowMsg_EctData("20200407_101601", tmpvEx))
                { }
                tmpReturnOk = false;
            }
            return tmpReturnOk;
        }

        #endregion

        #region ==GetStringFromPrinter执行前的做的检测无提示框==
        /// <summary>
        /// Set once the protocol has been queried, so later calls skip the device round trip.
        /// InitPara_ModelName clears it when the model changes.
        /// </summary>
        private static bool _iWhichProtocol_IsGet = false;
        public static bool Get_iWhichProtocol_IsGet()
        {
            return _iWhichProtocol_IsGet;
        }
        public static void Set_iWhichProtocol_IsGet(bool tmpfValue)
        {
            _iWhichProtocol_IsGet = tmpfValue;
        }

        /// <summary>
        /// Queries the device protocol and stores it on tmpfPriObj, but only the first time after
        /// the flag was cleared. A null printer returns without touching the flag.
        /// </summary>
        public static void Action_Do_Get_iWhichProtocol(BasePrinter tmpfPriObj)
        {
            bool blRes = false;

            if (tmpfPriObj == null)
            {
                return;
            }
            if (Get_iWhichProtocol_IsGet() == false)
            {
                tmpfPriObj.iWhichProtocol = tmpfPriObj.QueryProtocol();
                blRes = tmpfPriObj.SupportBidi;

                // The flag is set only after QueryProtocol returns. If QueryProtocol throws, the
                // flag stays false and the next call asks again.
                Set_iWhichProtocol_IsGet(true);
            }
        }
        #endregion
        #region ==具体函数获取打印机中的某些值==

        #region == 设备初始化-Flash unlog 版本号获取设置==

        #region == 获取纸张切刀偏移==

        /// <summary>
        /// 获取纸张切刀偏移
        /// </summary>
        public static bool GetHeadLength(ref decimal tmpfHeadLen, ref string tmpfMsgOld, string tmpfPrinterName, string tmpfPrinterNameForDifferenceFunction)
        {
            // Returns the cutter-offset value as a decimal plus a formatted message. The
            // command-library path is tried first. If it did not run, the method falls back to a
            // GDS mileage read, an info query for ESC or other models, or a ZZZGETJOURNEY query
            // for TSPL, chosen by model lists and the current protocol.
            bool blResult = false;
            decimal tmpvHeadLen = 0;
            bool createPortByMYSelf = false;
            double tmpvDouble = 0;
            bool tmpfDoneIs_GetHeadLength = false;

            // Both outputs are reset first, so a failure reports 0 and, unless a branch set a
            // message, an empty string.
            tmpfHeadLen = 0;

            tmpfMsgOld = "";

            // The port is opened before the try, so an OpenPort exception reaches the caller
            // instead of ShowMsg_EctData. createPortByMYSelf makes finally close only a port
            // opened here.
            if (MY_PriObj.IsPortOpen == false)
            {
                MY_PriObj.OpenPort();

                createPortByMYSelf = true;
            }



            try
            {
                try
                {
                    // An empty name defaults to the printer's own model wrapped in commas. A name
                    // passed in is used as given, so it must already be wrapped. The second name,
                    // by contrast, is wrapped here at each test.
                    if (string.IsNullOrEmpty(tmpfPrinterName))
                    {
                        tmpfPrinterName = "," + MY_PriObj.ModelName + ",";
                    }

                    string tmpStr = "";

                    // Drains pending input, so the first reply read belongs to this request.
                    GlobalDalnerixVar.ClearReadBuffer(MY_PriObj);

                    #region 使用cmd--所有
                    if (!tmpfDoneIs_GetHeadLength)
                    {
                        // Command-library attempt. Whenever the library reports the command ran,
                        // tmpfDoneIs_GetHeadLength becomes true and every fallback below is
                        // skipped, even if no value was parsed; in that case 0 is reported.
                        GetHeadLength_ByCmds(ref tmpfHeadLen, ref tmpfMsgOld, tmpfPrinterName, tmpfPrinterNameForDifferenceFunction, false, ref tmpfDoneIs_GetHeadLength);
                        if (tmpfDoneIs_GetHeadLength)
                        {
                            tmpvHeadLen = tmpfHeadLen;
                            blResult = true;
                            // The {0} placeholder in the message template is replaced with the
                            // value, so 12.5 fills in "12.5".
                            tmpfMsgOld = GlobalLang_MyResources.HeadLength.Replace("{0}", tmpvHeadLen.ToString());
                        }

                    }
                    #endregion

                    if (!tmpfDoneIs_GetHeadLength)
                    {
                        #region GDS机型直接使用mileage的值
                        // GDS models, found through either list, read the mileage key instead of
                        // querying the cutter.
                        if (GlobalConst.IsGDS.Contains(tmpfPrinterName) || GlobalConst.IsbtnHeadLength_GDS.Contains(tmpfPrinterName))
                        {
                            if (GlobalConst.IsbtnHeadLength_mm.Contains(tmpfPrinterName))
                            {
                                // Models in the mm list take the mileage string unchanged.
                                tmpStr = MY_BritetoGDS.GetVal(PrinterGDS.PARA_mileage);
                            }
                            else
                            {
                                // Other models convert it as mileage × 2.54 / 100, so "1000" gives
                                // 25.4. int.Parse rejects a non-integer mileage, and that failure
                                // lands in the catch.
                                tmpvDouble = int.Parse(MY_BritetoGDS.GetVal(PrinterGDS.PARA_mileage)) * 2.54 / 100;
                                if (GlobalConst.IsbtnHeadLength_DecimalNumberStype__01_Len02.Contains(tmpfPrinterName)
                                    || GlobalConst.IsbtnHeadLength_DecimalNumberStype__01_Len02.Contains("," + tmpfPrinterNameForDifferenceFunction + ","))
                                {
                                    // Models listed under either name are rounded to two places
                                    // with GlobalCmnVar.DoRound.
                                    tmpvDouble = GlobalCmnVar.DoRound(tmpvDouble, 2);
                                }
                                if (GlobalConst.IsbtnHeadLength_DecimalNumberStrStype__01_Len02.Contains(tmpfPrinterName)
                                || GlobalConst.IsbtnHeadLength_DecimalNumberStrStype__01_Len02.Contains("," + tmpfPrinterNameForDifferenceFunction + ","))
                                {
                                    // Listed models are formatted with exactly two decimals, so
                                    // 25.4 becomes "25.40". Others use the default ToString and
                                    // give "25.4".
                                    tmpStr = tmpvDouble.ToString("0.00");
                                }
                                else
                                {
                                    tmpStr = tmpvDouble.ToString();
                                }
                            }

                        }
                        #endregion


                        else
                        {
                            #region ESC
                            // The ESC path is taken when the model is in the ESC list or the
                            // current protocol is ESC. It is tested before TSPL, so a model
                            // matching both takes this path.
                            if (GlobalConst.ESC_PrinterList.Contains(tmpfPrinterName) || GlobalConstVar.ESC_PROTOCOL == MY_PriObj.iWhichProtocol)
                            {
                                bool tmpvIsESCOldPriList = GlobalConst.ESC_PrinterList.Contains(tmpfPrinterName);

                                tmpStr = MY_PriObj.GetPrinterAnyInfo(Command.GET_HEAD_LENGTH);
                                // The integer reply is converted as value × 0.125 / 1000 and
                                // rounded to two places. For example, 80000 gives 10 and 12345
                                // gives 1.54, from 1.543125.
                                tmpStr = Math.Round((int.Parse(tmpStr) * 0.125 / 1000), 2).ToString();
                            }
                            #endregion
                            #region TSPL
                            else if (GlobalConst.TSPL_PrinterList.Contains(tmpfPrinterName) || GlobalConstVar.TSPL_PROTOCOL == MY_PriObj.iWhichProtocol)
                            {
                                byte[] tmpBt;
                                // The TSPL path sends the ASCII text ZZZGETJOURNEY followed by
                                // \n\r and waits 20 ms before reading.
                                tmpBt = Encoding.GetEncoding("ASCII").GetBytes("ZZZGETJOURNEY\n\r");

                                MY_PriObj.WriteData(tmpBt, tmpBt.Length);
                                GlobalCmnVar.DoSleep(20);

                                byte[] tmpBuf3 = new byte[4];
                                // Up to 4 bytes are read. An empty read returns false with
                                // ReciveDataError, and the finally block still closes a port
                                // opened here.
                                if (MY_PriObj.ReadData(ref tmpBuf3, 0, 4, 3) > 0)
                                {
                                    // The four bytes are combined big-endian, so 00 00 63 38 gives
                                    // 0x6338 = 25400.
                                    long tmpLen = tmpBuf3[0] * 256 * 256 * 256 + tmpBuf3[1] * 256 * 256 + tmpBuf3[2] * 256 + tmpBuf3[3];
                                    if (GlobalConst.IsbtnHeadLength_mm.Contains(tmpfPrinterName))
                                    {
                                        // Models in the mm list divide by 1000, so 25400 gives
                                        // 25.4.
                                        tmpStr = (tmpLen / 1000f).ToString();
                                    }
                                    else
                                    {
                                        // Other models multiply by 3 and divide by 10 in integer
                                        // arithmetic, which drops the fraction, then divide by
                                        // 100. For example, 25400 → 7620 → 76.2 and 12345 → 3703 →
                                        // 37.03.
                                        tmpLen = tmpLen * 3 / 10;
                                        tmpStr = (tmpLen / 100f).ToString();
                                    }
                                }
                                else
                                {
                                    tmpfMsgOld = GlobalLang_MyResources.ReciveDataError;

                                    return false;
                                }
                            }
                            #endregion
                            #region 其他
                            else
                            {
                                // Models and protocols outside both families use the same info
                                // query and formula as the ESC path.
                                tmpStr = MY_PriObj.GetPrinterAnyInfo(Command.GET_HEAD_LENGTH);
                                tmpStr = Math.Round((int.Parse(tmpStr) * 0.125 / 1000), 2).ToString();
                            }
                            #endregion
                        }

                        // Models flagged mm2m divide again by 1000. This step needs an integer
                        // string: "25400" gives 25.4, while a string such as "25.4" fails
                        // int.Parse and the method returns false.
                        if (GlobalCmnVar.ContainsBritetoName(BRITETO.Printer.GlobalCmnDalnerixVar.ModelName2ModelName(tmpfPrinterName), GlobalConst.IsbtnHeadLength_mm2mIsY))
                        {
                            tmpStr = (int.Parse(tmpStr) / 1000.0).ToString();
                        }

                        // decimal.Parse uses the current culture, the same culture the ToString
                        // calls above used, so the text converts back consistently.
                        tmpvHeadLen = decimal.Parse(tmpStr);

                        blResult = true;

                        tmpfMsgOld = GlobalLang_MyResources.HeadLength.Replace("{0}", tmpStr);
                    }
                }
                finally
                {
                    if (createPortByMYSelf)
                    {
                        if (MY_PriObj.IsPortOpen)
                        {
                            MY_PriObj.ClosePort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (GlobalCmnDalnerixVar.ShowMsg_EctData("20200408_130601", ex))
                { }
            }

            // The value is copied out even after a failure, so tmpfHeadLen is 0 unless a branch
            // completed.
            tmpfHeadLen = tmpvHeadLen;

            return blResult;

        }

        #region == 获取纸张切刀偏移执行cmd指令==
        /// <summary>
        /// 获取纸张切刀偏移
        /// </summary>
        public static bool GetHeadLength_ByCmds(ref decimal tmpfHeadLen, ref string tmpfMsgOld, string tmpfPrinterName, string tmpfPrinterNameForDifferenceFunction, bool tmpfToOpenPort, ref bool tmpfDoneIs_GetHeadLength)
        {

            // Runs the head-length command number through Cmds_BritetoExecuteCmdByNo. Only
            // tmpfToClosePort and tmpfCmdResStr are read back; the other locals exist to fill the
            // call's fixed parameter list.
            bool tmpfReturnIs = false;
            tmpfHeadLen = 0;
            string tmpvCmdStr = "";

            bool tmpvDlgOpenIs = false;

            string tmpfCmdNo = GlobalConstVar.CV_CmdNo_CMD0303000004;
            bool tmpfToOpenPort2 = tmpfToOpenPort;
            bool tmpfToClosePort = false;
            int tmpfProIdx = 0;
            string tmpfPortType = "";

            int tmpfBritetoStatus = 0;
            string tmpfResponseCmdMessage = "";
            int tmpfServoCode = 0;
            string tmpfHardReturnValue = "";

            int tmpfProType = 0;
            string tmpfSendCmdMessage = "";

            int tmpfSuppWinErrCode___3 = 0;

            int tmpfZpl_HighLen = 0;

            int tmpfZpl_WinError_Idx = 0;
            string tmpfZpl_WinError_Msg = "";
            int tmpfSuppWinErrCode = 0;
            string tmpfDevReturnValue = "";
            int tmpfDevReturnLen = 0;
            string tmpfDevReturnMsg = "";
            int tmpfHandleIdx = 0;
            string tmpfCmdResStr = "";
            int tmpfZpl_LowLen = 0;
            string tmpfZpl_BcLabelInfo = "";
            int tmpfZpl_StateLen = 0;


            // tmpfToOpenPort is passed on as given. GetHeadLength passes false and has already
            // opened MY_PriObj's port itself.
            tmpvDlgOpenIs = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(tmpfCmdNo,
                    tmpfToOpenPort2, ref tmpfToClosePort, tmpfProIdx, tmpfPortType, tmpfBritetoStatus, tmpfResponseCmdMessage, tmpfServoCode, tmpfHardReturnValue, tmpfProType, tmpfSendCmdMessage, tmpfSuppWinErrCode___3, "", tmpfZpl_HighLen,
                    ref tmpfZpl_WinError_Idx, ref tmpfZpl_WinError_Msg, ref tmpfSuppWinErrCode, ref tmpfDevReturnValue, ref tmpfDevReturnLen, ref tmpfDevReturnMsg, ref tmpfHandleIdx, ref tmpfCmdResStr, ref tmpfZpl_LowLen, ref tmpfZpl_BcLabelInfo, ref tmpfZpl_StateLen);

            // The returned tmpfToClosePort is treated as "the command ran". It marks the work done
            // even when the reply holds no usable value.
            if (tmpfToClosePort)
            {
                tmpfDoneIs_GetHeadLength = true;

                // The reply is used only if it starts with the CV_CmdCED_CmdRes prefix. Every
                // occurrence of the prefix is removed and the rest is parsed as a decimal, so
                // prefix + "12.5" gives 12.5. A non-numeric remainder throws FormatException to
                // the caller.
                if (tmpfCmdResStr.IndexOf(GlobalConstVar.CV_CmdCED_CmdRes) == 0)
                {
                    //以这个命令开头的
                    tmpvCmdStr = GlobalCmnVar.StringFullReplace(tmpfCmdResStr, GlobalConstVar.CV_CmdCED_CmdRes, "");
                    tmpfHeadLen = decimal.Parse(tmpvCmdStr);
                    tmpfReturnIs = true;
                }

            }

            return tmpfReturnIs;


        }
        #endregion

        #endregion

        #region ==DoStartLearn==

        public static bool DoStartLearn(ref bool tmpfDoneIs_DoStartLearn, BasePrinter tmpfBritetoObj, ref string tmpfTip1)
        {

            // Runs the start-learn command. The pattern here is shared by the helpers below: a
            // null printer returns false; the port is opened only if closed and closed only if
            // opened here; errors are logged with TempLog and passed to the exception handler.
            tmpfTip1 = "";

            if (tmpfBritetoObj == null)
            {
                return false;
            }

            // The port state is captured once at entry, and the finally block uses it to decide
            // whether this call owns the port.
            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;


            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // Passes false as the open flag because the port state was settled above. The
                    // command itself goes through GlobalCmdsVar, not through tmpfBritetoObj.
                    tmpVal = DoStartLearn_ByCmds(false, ref tmpfDoneIs_DoStartLearn);
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                // tmpfTip1 receives the handler's message only when the handler leaves
                // tmpfException false.
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }

        /// <summary>
        /// Runs the start-learn command number. Success is the library's tmpfToClosePort output,
        /// and the reply text is not inspected.
        /// </summary>
        public static bool DoStartLearn_ByCmds(bool tmpfToOpenPort, ref bool tmpfDoneIs_DoStartLearn)
        {
            bool tmpfReturnIs = false;
            tmpfDoneIs_DoStartLearn = false;

            bool tmpvDlgOpenIs = false;

            string tmpfCmdNo = GlobalConstVar.CV_CmdNo_CMD0305000004;
            bool tmpfToOpenPort2 = tmpfToOpenPort;
            bool tmpfToClosePort = false;
            int tmpfProIdx = 0;
            string tmpfPortType = "";

            int tmpfBritetoStatus = 0;
            string tmpfResponseCmdMessage = "";
            int tmpfServoCode = 0;
            string tmpfHardReturnValue = "";

            int tmpfProType = 0;
            string tmpfSendCmdMessage = "";

            int tmpfSuppWinErrCode___3 = 0;

            int tmpfZpl_HighLen = 0;

            int tmpfZpl_WinError_Idx = 0;
            string tmpfZpl_WinError_Msg = "";
            int tmpfSuppWinErrCode = 0;
            string tmpfDevReturnValue = "";
            int tmpfDevReturnLen = 0;
            string tmpfDevReturnMsg = "";
            int tmpfHandleIdx = 0;
            string tmpfCmdResStr = "";
            int tmpfZpl_LowLen = 0;
            string tmpfZpl_BcLabelInfo = "";
            int tmpfZpl_StateLen = 0;


            tmpvDlgOpenIs = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(tmpfCmdNo,
                    tmpfToOpenPort2, ref tmpfToClosePort, tmpfProIdx, tmpfPortType, tmpfBritetoStatus, tmpfResponseCmdMessage, tmpfServoCode, tmpfHardReturnValue, tmpfProType, tmpfSendCmdMessage, tmpfSuppWinErrCode___3, "", tmpfZpl_HighLen,
                    ref tmpfZpl_WinError_Idx, ref tmpfZpl_WinError_Msg, ref tmpfSuppWinErrCode, ref tmpfDevReturnValue, ref tmpfDevReturnLen, ref tmpfDevReturnMsg, ref tmpfHandleIdx, ref tmpfCmdResStr, ref tmpfZpl_LowLen, ref tmpfZpl_BcLabelInfo, ref tmpfZpl_StateLen);

            if (tmpfToClosePort)
            {
                tmpfDoneIs_DoStartLearn = true;
                tmpfReturnIs = true;
            }

            return tmpfReturnIs;
        }

        #endregion

        #region == DoFrontLearn  --front==

        public static bool DoFrontLearn(ref bool tmpfDoneIs_DoFrontLearn
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            #region 参数区
            // Neither branch checks for null or opens the port. tmpfBritetoObj.ModelName is read
            // first, so a null printer throws, and the writes go to whatever port state the caller
            // set up.
            bool tmpReturn = false;
            tmpfDoneIs_DoFrontLearn = false;
            tmpfTip1 = "";
            #endregion

            // Models in FrontLearn_N31 get a fixed byte command. All others get the ASCII text
            // ZZZFRONT followed by \r\n.
            if (GlobalConst.FrontLearn_N31.Contains("," + tmpfBritetoObj.ModelName + ","))
            {
                byte[] N31_Cmd = new byte[] { 0x1b,0x1c, 0x26, 0x20, 0x56, 0x31, 0x20, 0x67, 0x65, 0x74, 0x76, 0x61, 0x6c, 0x20, 0x22, 0x66, 0x72, 0x6f, 0x6e, 0x74, 0x5f, 0x61, 0x64, 0x22, 0x0d, 0x0a};

                tmpfBritetoObj.WriteData(N31_Cmd, N31_Cmd.Length);
                // The 100 ms wait and the buffer clear discard whatever the printer answers, so
                // later reads start clean. No device reply is reported.
                GlobalCmnVar.DoSleep(100);
                GlobalDalnerixVar.ClearReadBuffer(tmpfBritetoObj);

                tmpReturn = true;

                tmpfDoneIs_DoFrontLearn = true;
            }
            else
            {
                string tmpvCmdStr = "ZZZFRONT" + "\r" + "\n";
                byte[] arrayvCmdStr = Encoding.GetEncoding("ASCII").GetBytes(tmpvCmdStr);
                tmpfBritetoObj.WriteData(arrayvCmdStr, arrayvCmdStr.Length);
                // Both branches return true once the write has been issued.
                tmpReturn = true;

                tmpfDoneIs_DoFrontLearn = true;
            }
            return tmpReturn;
        }
        #endregion

        #region == DoRestoreFactorySetting  --RESET==

        public static bool DoRestoreFactorySetting(ref bool tmpfDoneIs_1
            , BasePrinter tmpfBritetoObj, ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            // Follows the DoStartLearn pattern with the restore-defaults command number in place
            // of the learn command.
            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;


            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    tmpVal = DoRestoreFactorySetting_ByCmds(false, ref tmpfDoneIs_1);
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }

        /// <summary>
        /// Success again means the library set tmpfToClosePort. Nothing is read from the reply.
        /// </summary>
        public static bool DoRestoreFactorySetting_ByCmds(bool tmpfToOpenPort, ref bool tmpfDoneIs_1)
        {
            bool tmpfReturnIs = false;
            tmpfDoneIs_1 = false;

            bool tmpvDlgOpenIs = false;

            string tmpfCmdNo = GlobalConstVar.CV_CmdNo_CMD0304000004;
            bool tmpfToOpenPort2 = tmpfToOpenPort;
            bool tmpfToClosePort = false;
            int tmpfProIdx = 0;
            string tmpfPortType = "";

            int tmpfBritetoStatus = 0;
            string tmpfResponseCmdMessage = "";
            int tmpfServoCode = 0;
            string tmpfHardReturnValue = "";

            int tmpfProType = 0;
            string tmpfSendCmdMessage = "";

            int tmpfSuppWinErrCode___3 = 0;

            int tmpfZpl_HighLen = 0;

            int tmpfZpl_WinError_Idx = 0;
            string tmpfZpl_WinError_Msg = "";
            int tmpfSuppWinErrCode = 0;
            string tmpfDevReturnValue = "";
            int tmpfDevReturnLen = 0;
            string tmpfDevReturnMsg = "";
            int tmpfHandleIdx = 0;
            string tmpfCmdResStr = "";
            int tmpfZpl_LowLen = 0;
            string tmpfZpl_BcLabelInfo = "";
            int tmpfZpl_StateLen = 0;


            tmpvDlgOpenIs = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(tmpfCmdNo,
                    tmpfToOpenPort2, ref tmpfToClosePort, tmpfProIdx, tmpfPortType, tmpfBritetoStatus, tmpfResponseCmdMessage, tmpfServoCode, tmpfHardReturnValue, tmpfProType, tmpfSendCmdMessage, tmpfSuppWinErrCode___3, "", tmpfZpl_HighLen,
                    ref tmpfZpl_WinError_Idx, ref tmpfZpl_WinError_Msg, ref tmpfSuppWinErrCode, ref tmpfDevReturnValue, ref tmpfDevReturnLen, ref tmpfDevReturnMsg, ref tmpfHandleIdx, ref tmpfCmdResStr, ref tmpfZpl_LowLen, ref tmpfZpl_BcLabelInfo, ref tmpfZpl_StateLen);

            if (tmpfToClosePort)
            {
                tmpfDoneIs_1 = true;
                tmpfReturnIs = true;
            }

            return tmpfReturnIs;
        }

        #endregion

        #region == 获取切刀计时器==
        /// <summary>
        /// 获取切刀计时器
        /// </summary>
        /// <param name="tmpfCutOpNum">切刀次数</param>
        /// <returns></returns>
        public static bool GetCutOpNum(ref int tmpfCutOpNum)
        {
            // Reads the cutter count from MY_PriObj with a raw six-byte query rather than through
            // the command library. The port is opened before the try, so an open failure reaches
            // the caller.
            bool blResult = false;
            int CutOpNum = 0;
            bool tmpvCreateTempObj = false;
            bool writeOk = false;

            tmpfCutOpNum = 0;

            if (MY_PriObj.IsPortOpen == false)
            {
                MY_PriObj.OpenPort();
                tmpvCreateTempObj = true;
            }
            try
            {
                try
                {
                    byte[] buff = new byte[6];
                    buff[0] = 29; //GS
                    buff[1] = 103;//g // GS g m a A nL nH
                    buff[2] = (byte)('2');//查询统计功能
                    buff[3] = (byte)0;
                    buff[4] = (byte)'2';
                    buff[5] = (byte)0;
                    writeOk = MY_PriObj.WriteData(buff, buff.Length);

                    // Waits CWaitTimeBeforeRead01 milliseconds so the reply has time to arrive
                    // before reading.
                    System.Threading.Thread.Sleep(GlobalConstVar.CWaitTimeBeforeRead01);

                    byte[] buf = new byte[255];
                    // Reads until a 0 byte arrives or the 255-byte buffer is full.
                    int tmpvBytes = MY_PriObj.ReadDataUtilEOF(buf, 0, (byte)0, buf.Length);
                    if (tmpvBytes > 0)
                    {
                        string tmpvStr = System.Text.Encoding.Default.GetString(buf, 0, buf[buf.Length - 1] == 0 ? tmpvBytes - 1 : tmpvBytes);

                        // A reply needs at least two characters. The first is dropped and the rest
                        // is parsed as an int, so "#123" gives 123. A non-numeric remainder throws
                        // into the catch, which reports it and leaves the count at 0.
                        if (tmpvStr.Length >= 2)
                        {
                            CutOpNum = int.Parse(tmpvStr.Substring(1));
                            blResult = true;
                        }
                    }
                }
                finally
                {
                    if (tmpvCreateTempObj)
                    {
                        if (MY_PriObj.IsPortOpen)
                        {
                            MY_PriObj.ClosePort();
                        }
                    }
                }
            }
            catch (Exception tmpvEx)
            {
                if (GlobalCmnDalnerixVar.ShowMsg_EctData("20200408_150801", tmpvEx))
                { }
            }

            // The count is written out on every path, so callers see 0 after a failure.
            tmpfCutOpNum = CutOpNum;
            return blResult;
        }
        #endregion

        #region == GetManuId  查询生产厂家==
        /// <summary>
        /// Reads the manufacturer id with the DoStartLearn open/close and error pattern. tmpfManuId
        /// is cleared first.
        /// </summary>
        public static bool GetManuId(ref string tmpfManuId
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            tmpfManuId = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            string ToWriteKey = "";

            int tmpvSuccLen = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // The getval request for the manu_id key is built with the GDS wrapper but
                    // sent through tmpfBritetoObj directly.
                    ToWriteKey = tmpfBritetoGdsObj.MY_Get_sWOfGetval_String(PrinterGDS.PARA_manu_id);
                    tmpfBritetoObj.WriteData(System.Text.Encoding.GetEncoding(GlobalConstVar.CV_Encoding_IKey).GetBytes(ToWriteKey), ToWriteKey.Length);
                    GlobalCmnVar.DoSleep(GlobalConstVar.CWaitTimeBeforeRead02);

                    byte[] readBytes = new byte[2];
                    tmpvSuccLen = tmpfBritetoObj.ReadData(ref readBytes);

                    // A valid reply is exactly two bytes with a 0 second byte; the id is the first
                    // byte in decimal, so {5, 0} gives "5". Any other reply leaves the id empty
                    // and returns false.
                    if (tmpvSuccLen == 2 && readBytes[1] == 0)
                    {
                        tmpfManuId = readBytes[0].ToString();
                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }


        #endregion

        #region == 取打印机配置蓝牙==
        /// <summary>
        /// Shortcut that reads the Bluetooth mode using the shared MY_* objects and the 8-bit key
        /// type.
        /// </summary>
        public static bool GetTheBritetoCfgBt(ref string tmpfBritetoCfgBt, ref string tmpfTip1)
        {
            bool tmpReturn = false;
            tmpReturn = GetBritetoCfgBt(GlobalConstVar.CV_NumKey_Int08, ref tmpfBritetoCfgBt, MY_PriObj, MY_BritetoGDS, MY_BritetoCmdKey, ref tmpfTip1);
            return tmpReturn;
        }

        /// <summary>
        /// 取打印机配置蓝牙
        /// </summary>
        public static bool GetBritetoCfgBt(int tmpfNumKeyType, ref string tmpfBritetoCfgBt
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfBritetoCfgBt = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;//----byte
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // Only the 8-bit key type is handled. Any other tmpfNumKeyType returns false
                    // with an empty value, after still opening and closing the port.
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // Reads PARA_bt_mode in the current Area and returns it as a decimal
                        // string, so byte 2 gives "2".
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_bt_mode, ref tmpfDevReturnValue);
                        tmpfBritetoCfgBt = tmpfDevReturnValue.ToString();
                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == DOUnlockPara锁住参数==
        /// <summary>
        /// Unlocks parameters ahead of a write, but only in the factory area and only for models in
        /// FTN_DOUnlockPara. In every other case nothing is sent, and the result is still true.
        /// </summary>
        public static bool DOUnlockPara(
            BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }


            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    //工厂模式下先解锁参数
                    if (Area == GlobalConstVar.Area_0_Factory)
                    {
                        if (GlobalConst.FTN_DOUnlockPara.Contains("," + ModelName + ","))
                        {
                            // DoActive is called on the numeric-key wrapper with a PrinterGDS key
                            // constant.
                            tmpfBritetoCmkObj.DoActive(PrinterGDS.PARA_unlock_para);//DO Unlock
                        }

                    }
                    tmpVal = true;
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == DoSaveParamZone保存打印机参数区==
        /// <summary>
        /// 保存打印机参数区
        /// </summary>
        /// <returns></returns>
        public static bool DoSaveParamZone(
            BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }


            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            bool tmpfToReadRes = false;
            bool tmpfResult = false;
            int tmpvReturnSkrState = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // Models in FTN_DevReadDoActiveRes also have the device's acknowledgement read
                    // after the save.
                    if (GlobalConst.FTN_DevReadDoActiveRes.Contains("," + ModelName + ","))
                    {
                        tmpfToReadRes = true;
                    }

                    // Only models in FTN_DevDOSaveParamZone send the save command. Other models
                    // succeed without any I/O.
                    if (GlobalConst.FTN_DevDOSaveParamZone.Contains("," + ModelName + ","))
                    {
                        // Clears pending input first so the acknowledgement read is not mixed with
                        // older bytes.
                        GlobalDalnerixVar.ClearReadBuffer(tmpfBritetoObj);

                        tmpfBritetoCmkObj.DoActive(PrinterGDS.DO_save_param_zone);

                        if (tmpfToReadRes)
                        {
                            // The acknowledgement state goes into tmpvReturnSkrState. The method's
                            // result is true whenever no exception occurred, whatever the device
                            // answered.
                            tmpfResult = tmpfBritetoCmkObj.DevReadDoActiveRes_DoSaveParamZone(ref tmpvReturnSkrState);
                        }
                    }


                    tmpVal = true;
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 取打印机配置串口==

        /// <summary>
        /// Passes the caller's key type together with the shared MY_* objects.
        /// </summary>
        public static bool GetTheBritetoCfgCom(int tmpfNumKeyType, ref string tmpfBritetoCfgCom, ref string tmpfTip1)
        {
            bool tmpReturn = false;
            tmpReturn = GetBritetoCfgCom(tmpfNumKeyType, ref tmpfBritetoCfgCom, MY_PriObj, MY_BritetoGDS, MY_BritetoCmdKey, ref tmpfTip1);
            return tmpReturn;
        }
        /// <summary>
        /// 取打印机配置串口
        /// </summary>
        public static bool GetBritetoCfgCom(int tmpfNumKeyType, ref string tmpfBritetoCfgCom
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfBritetoCfgCom = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_bt_mode, ref tmpfDevReturnValue);
                        // The serial setting is derived by inverting the Bluetooth mode: 1 gives
                        // "0", and every other value (0, 2 and so on) gives "1".
                        if (tmpfDevReturnValue == 1)
                        {
                            tmpfDevReturnValue = 0;
                        }
                        else
                        {
                            tmpfDevReturnValue = 1;
                        }
                        tmpfBritetoCfgCom = tmpfDevReturnValue.ToString();
                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 取打印机配置串口波特率==
        public static bool GetComBaudRate(int tmpfNumKeyType, ref string tmpfComBaudRate
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComBaudRate = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            int tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // Baud rate uses the 32-bit key type and an int buffer. Passing the 8-bit type
                    // returns false.
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int32)
                    {
                        // The int is returned in decimal, so 115200 comes back as "115200".
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_uart_baudrate, ref tmpfDevReturnValue);
                        tmpfComBaudRate = tmpfDevReturnValue.ToString();
                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口波特率==
        public static bool SetComBaudRate(int tmpfNumKeyType, string tmpfComBaudRate
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            // Read-back locals. The state starts as CSKRState_Fail and only DevReadSetKeyRes
            // changes it.
            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            int tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int32)
                    {
                        // Models in FTN_DevReadSetKeyRes have the device's answer read after the
                        // write. Other models get the write alone.
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_uart_baudrate;
                        // int.Parse throws on non-numeric text such as "9600bps". The catch turns
                        // that into a tmpfTip1 message and a false result.
                        tmpfDevSetValue = int.Parse(tmpfComBaudRate);
                        // The value is written into the area Area currently selects: 0 for
                        // factory, 1 for user, per Area's comment.
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        // True means the write was issued for a matching key type. It does not
                        // reflect the read-back state.
                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口数据位==
        public static bool GetComDataBit(int tmpfNumKeyType, ref string tmpfComDataBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComDataBit = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    // Data bits are an 8-bit key, returned as the raw byte in decimal, so 8 gives
                    // "8".
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_uart_databits, ref tmpfDevReturnValue);
                        tmpfComDataBit = tmpfDevReturnValue.ToString();


                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口数据位==
        public static bool SetComDataBit(int tmpfNumKeyType, string tmpfComDataBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_uart_databits;
                        // byte.Parse accepts 0–255. "256" throws OverflowException and "7.5"
                        // throws FormatException, and both are caught and reported through
                        // tmpfTip1.
                        tmpfDevSetValue = byte.Parse(tmpfComDataBit);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口停止位==
        public static bool GetComStopBit(int tmpfNumKeyType, ref string tmpfComStopBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComStopBit = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // Stop bits come back as the device's raw byte, not mapped to any
                        // System.IO.Ports value.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_uart_stopbits, ref tmpfDevReturnValue);
                        tmpfComStopBit = tmpfDevReturnValue.ToString();


                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口停止位==
        public static bool SetComStopBit(int tmpfNumKeyType, string tmpfComStopBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_uart_stopbits;
                        // Expects the raw byte as text, the same form GetComStopBit returns, so a
                        // value that was read can be written back unchanged.
                        tmpfDevSetValue = byte.Parse(tmpfComStopBit);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口奇偶校验==
        public static bool GetComParityCheck(int tmpfNumKeyType, ref string tmpfComParityCheck
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComParityCheck = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // Parity is also returned as the raw device byte in decimal.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_uart_parity, ref tmpfDevReturnValue);
                        tmpfComParityCheck = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口奇偶校验==
        public static bool SetComParityCheck(int tmpfNumKeyType, string tmpfComParityCheck
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_uart_parity;
                        // The parity text must parse as a byte. The key constant and the read-back
                        // rule match the other serial setters.
                        tmpfDevSetValue = byte.Parse(tmpfComParityCheck);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口流控制==
        public static bool GetComFlowControl(int tmpfNumKeyType, ref string tmpfComFlowControl
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComFlowControl = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // Flow control is an 8-bit key returned as its raw byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_uart_flow_mode, ref tmpfDevReturnValue);
                        tmpfComFlowControl = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口流控制==
        public static bool SetComFlowControl(int tmpfNumKeyType, string tmpfComFlowControl
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_uart_flow_mode;
                        // The flow-control byte is parsed and written in the current Area, with a
                        // read-back for FTN_DevReadSetKeyRes models.
                        tmpfDevSetValue = byte.Parse(tmpfComFlowControl);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口RJ45波特率==
        public static bool GetRj45ComBaudRate(int tmpfNumKeyType, ref string tmpfComBaudRate
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComBaudRate = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            int tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int32)
                    {
                        // Same as GetComBaudRate but for the RJ45 port's baud-rate key; the 32-bit
                        // key type is required.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_RJ45_uart_baudrate, ref tmpfDevReturnValue);
                        tmpfComBaudRate = tmpfDevReturnValue.ToString();
                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口RJ45波特率==
        public static bool SetRj45ComBaudRate(int tmpfNumKeyType, string tmpfComBaudRate
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            int tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int32)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_RJ45_uart_baudrate;
                        // Same int parsing and overflow rules as SetComBaudRate. Only the key
                        // constant differs.
                        tmpfDevSetValue = int.Parse(tmpfComBaudRate);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口RJ45数据位==
        public static bool GetRj45ComDataBit(int tmpfNumKeyType, ref string tmpfComDataBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComDataBit = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // RJ45 data bits are read as one byte with the 8-bit key type.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_RJ45_uart_databits, ref tmpfDevReturnValue);
                        tmpfComDataBit = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口RJ45数据位==
        public static bool SetRj45ComDataBit(int tmpfNumKeyType, string tmpfComDataBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_RJ45_uart_databits;
                        // RJ45 data bits must parse as a byte, so 0–255 is accepted.
                        tmpfDevSetValue = byte.Parse(tmpfComDataBit);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口RJ45停止位==
        public static bool GetRj45ComStopBit(int tmpfNumKeyType, ref string tmpfComStopBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComStopBit = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // RJ45 stop bits are returned as the raw device byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_RJ45_uart_stopbits, ref tmpfDevReturnValue);
                        tmpfComStopBit = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口RJ45停止位==
        public static bool SetRj45ComStopBit(int tmpfNumKeyType, string tmpfComStopBit
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }

                        tmpvIkey = Command_Key.PARA_RJ45_uart_stopbits;
                        // RJ45 stop bits are written as a byte in the current Area.
                        tmpfDevSetValue = byte.Parse(tmpfComStopBit);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口RJ45奇偶校验==
        public static bool GetRj45ComParityCheck(int tmpfNumKeyType, ref string tmpfComParityCheck
             , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComParityCheck = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // RJ45 parity is returned as the raw device byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_RJ45_uart_parity, ref tmpfDevReturnValue);
                        tmpfComParityCheck = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口RJ45奇偶校验==
        public static bool SetRj45ComParityCheck(int tmpfNumKeyType, string tmpfComParityCheck
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_RJ45_uart_parity;
                        // RJ45 parity must parse as a byte before SetVal is called.
                        tmpfDevSetValue = byte.Parse(tmpfComParityCheck);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置串口RJ45流控制==
        public static bool GetRj45ComFlowControl(int tmpfNumKeyType, ref string tmpfComFlowControl
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfComFlowControl = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        // RJ45 flow control is returned as the raw device byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_RJ45_uart_flow_mode, ref tmpfDevReturnValue);
                        tmpfComFlowControl = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置串口RJ45流控制==
        public static bool SetRj45ComFlowControl(int tmpfNumKeyType, string tmpfComFlowControl
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_RJ45_uart_flow_mode;
                        // RJ45 flow control is parsed as a byte and written with the usual
                        // optional read-back.
                        tmpfDevSetValue = byte.Parse(tmpfComFlowControl);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置Wifi==
        public static bool GetTheBritetoCfgWifi(ref string tmpfBritetoCfgWifi, ref string tmpfTip1)
        {
            bool tmpReturn = false;
            string tmpfDevReturnValue = "";
            // Reads into a local first and copies it afterwards, so tmpfBritetoCfgWifi ends up as
            // "" when the read fails.
            tmpReturn = GetBritetoCfgWifi(GlobalConstVar.CV_NumKey_Int08, ref tmpfDevReturnValue, MY_PriObj, MY_BritetoGDS, MY_BritetoCmdKey, ref tmpfTip1);

            tmpfBritetoCfgWifi = tmpfDevReturnValue;
            return tmpReturn;
        }

        /// <summary>
        /// 取打印机配置Wifi
        /// </summary>
        public static bool GetBritetoCfgWifi(int tmpfNumKeyType, ref string tmpfBritetoCfgWifi
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfBritetoCfgWifi = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // The Wi-Fi switch is an 8-bit key returned as its raw byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_WifiSwitch, ref tmpfDevReturnValue);
                        tmpfBritetoCfgWifi = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 取开始走纸设置==
        public static bool GetFeedAfterPowerOn(int tmpfNumKeyType, ref string tmpfFeedAfterPowerOn
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfFeedAfterPowerOn = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // Reads the feed-after-power-on key as a raw byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_feed_after_power_on, ref tmpfDevReturnValue);
                        tmpfFeedAfterPowerOn = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }


        #endregion

        #region == 设置走纸设置==
        public static bool SetFeedAfterPowerOn(int tmpfNumKeyType, string tmpfFeedAfterPowerOn
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_feed_after_power_on;
                        // The feed setting must parse as a byte before it is written.
                        tmpfDevSetValue = byte.Parse(tmpfFeedAfterPowerOn);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打开盖情况==
        public static bool GetTPHClosedMode(int tmpfNumKeyType, ref string tmpfTPHClosedMode
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTPHClosedMode = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // Reads PARA_act_after_cover_in, the key this method exposes as the
                        // cover-closed mode.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_act_after_cover_in, ref tmpfDevReturnValue);
                        tmpfTPHClosedMode = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打开盖情况==
        public static bool SetTPHClosedMode(int tmpfNumKeyType, string tmpfTPHClosedMode
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_act_after_cover_in;
                        // The cover-closed mode is parsed as a byte and written to
                        // PARA_act_after_cover_in.
                        tmpfDevSetValue = byte.Parse(tmpfTPHClosedMode);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion

        #region == 取打印机配置打印模式==
        public static bool GetPrintModeOrRibbonSw(int tmpfNumKeyType, ref string tmpfPrintModeOrRibbonSw
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfPrintModeOrRibbonSw = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // Reads PARA_print_mode as a raw byte.
                        tmpfBritetoCmkObj.GetVal((byte)Area, Command_Key.PARA_print_mode, ref tmpfDevReturnValue);
                        tmpfPrintModeOrRibbonSw = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion

        #region == 设置打印机配置打印模式==
        public static bool SetPrintModeOrRibbonSw(int tmpfNumKeyType, string tmpfPrintModeOrRibbonSw
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            Int16 tmpvIkey;
            byte tmpfDevSetValue;
            try
            {
                try
                {
                    #region 100始化区
                    if (!isOpenPort)
                    {
                        CreatePrinterByMySelf = true;
                        tmpfBritetoObj.OpenPort();
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        tmpvIkey = Command_Key.PARA_print_mode;
                        // The print-mode text must parse as a byte before it is written.
                        tmpfDevSetValue = byte.Parse(tmpfPrintModeOrRibbonSw);
                        tmpfBritetoCmkObj.SetVal((byte)Area, tmpvIkey, tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(tmpvIkey, tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }
        #endregion


        #region == 获取Codepage配置==
        public static bool GetCodepage(int tmpfNumKeyType, ref string tmpfCodepage
           , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
           , ref string tmpfTip1, bool tmpfToOpenPort)
        {
            tmpfCodepage = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            byte tmpfDevReturnValue = 0;
            // The key constant is turned into a string and later parsed back with short.Parse,
            // which gives the same value as PARA_character_code_page.
            string tmpvIkey = Command_Key.PARA_character_code_page.ToString();
            try
            {
                try
                {
                    #region 100始化区
                    // With tmpfToOpenPort false, the port state is left entirely to the caller and
                    // CreatePrinterByMySelf stays false, so finally never closes the port.
                    if (!tmpfToOpenPort)//USB传入false可解决
                    {
                    
                    }
                    else
                    {
                        if (!isOpenPort)
                        {
                            CreatePrinterByMySelf = true;
                            tmpfBritetoObj.OpenPort();
                        }
                    }
                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)//Byte数值类型
                    {
                        tmpfBritetoCmkObj.GetVal((byte)Area, short.Parse(tmpvIkey), ref tmpfDevReturnValue);
                        tmpfCodepage = tmpfDevReturnValue.ToString();

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }

        #endregion
        #region == 设置Codepage配置==
        public static bool SetCodepage(int tmpfNumKeyType, string tmpfCodepage
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1, bool tmpfToOpenPort, bool tmpfToDounlockpara, bool tmpfToReadSetKeyRes)
        {
            // Writes the code page and can wrap the write in an unlock and a parameter-zone save.
            // Each of the three flags is independent, and the port is handled the same way as in
            // GetCodepage.
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            int tmpvReturnSkrState = GlobalConstVar.CSKRState_Fail;
            bool tmpvDevReturnFlag = false;
            bool tmpfToReadRes = false;

            bool tmpvToDoLogic = false;
            bool tmpvResult = false;

            byte tmpfDevSetValue;

            string tmpvCodepageIKey = Command_Key.PARA_character_code_page.ToString();

            try
            {
                try
                {
                    #region 100始化区
                    if (!tmpfToOpenPort)//USB传入false可解决
                    {

                    }
                    else
                    {
                        if (!isOpenPort)
                        {
                            CreatePrinterByMySelf = true;
                            tmpfBritetoObj.OpenPort();
                        }
                    }

                    // When requested, the unlock runs first. DOUnlockPara opens and closes the
                    // port itself if it is still closed at this point.
                    if (tmpfToDounlockpara)
                    {
                        DOUnlockPara(tmpfBritetoObj, tmpfBritetoGdsObj, tmpfBritetoCmkObj, ref tmpfTip1);
                    }

                    #endregion

                    #region 200具体功能
                    if (tmpfNumKeyType == GlobalConstVar.CV_NumKey_Int08)
                    {
                        // Read-back is forced by tmpfToReadSetKeyRes or enabled by the
                        // FTN_DevReadSetKeyRes model list.
                        if (tmpfToReadSetKeyRes)
                        {
                            tmpfToReadRes = true;
                        }
                        else if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + ModelName + ","))
                        {
                            tmpfToReadRes = true;
                        }
                        // The code page must parse as a byte. Invalid text throws before anything
                        // is written, and the catch reports it.
                        tmpfDevSetValue = byte.Parse(tmpfCodepage);
                        tmpfBritetoCmkObj.SetVal((byte)Area, short.Parse(tmpvCodepageIKey), tmpfDevSetValue);

                        //读取反馈值
                        if (tmpfToReadRes)
                        {
                            tmpvResult = tmpfBritetoCmkObj.DevReadSetKeyRes(short.Parse(tmpvCodepageIKey), tmpvDevReturnFlag, ref tmpvReturnSkrState);
                        }

                        tmpvToDoLogic = true;
                    }
                    #endregion

                    // The flag that triggered the unlock also triggers DoSaveParamZone after the
                    // write. Both helpers reset tmpfTip1 on entry, so a message left by the unlock
                    // is replaced by the save call.
                    if (tmpfToDounlockpara)
                    {
                        DoSaveParamZone(tmpfBritetoObj, tmpfBritetoGdsObj, tmpfBritetoCmkObj, ref tmpfTip1);
                    }
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpvToDoLogic;
        }//End
        #endregion

        /// <summary>
        /// Sends the flash-after-cut value through the library command CV_CMD0142040006 and returns
        /// the library's tmpfToClosePort as the success flag.
        /// </summary>
        public static bool SetFlashAfterCut(bool tmpfToOpenPort
            ,string tmpfValue_FlashAfterCut)
        {
            bool tmpReturn = false;

            bool tmpvDlgOpenIs = false;

            string tmpfCmdNo = GlobalConstVar.CV_CMD0142040006;
            bool tmpfToOpenPort2 = tmpfToOpenPort;
            bool tmpfToClosePort = false;
            int tmpfProIdx = 1;
            // The value string travels in the slot named tmpfPortType and its length in
            // tmpfBritetoStatus, with tmpfProIdx set to 1. For example, "1" is passed with length
            // 1.
            string tmpfPortType = tmpfValue_FlashAfterCut;
            int tmpfBritetoStatus = tmpfValue_FlashAfterCut.Length;
            string tmpfResponseCmdMessage = "";
            int tmpfServoCode = 0;
            string tmpfHardReturnValue = "";

            int tmpfProType = 0;
            string tmpfSendCmdMessage = "";

            int tmpfSuppWinErrCode___3 = 0;

            int tmpfZpl_HighLen = 0;

            int tmpfZpl_WinError_Idx = 0;
            string tmpfZpl_WinError_Msg = "";
            int tmpfSuppWinErrCode = 0;
            string tmpfDevReturnValue = "";
            int tmpfDevReturnLen = 0;
            string tmpfDevReturnMsg = "";
            int tmpfHandleIdx = 0;
            string tmpfCmdResStr = "";
            int tmpfZpl_LowLen = 0;
            string tmpfZpl_BcLabelInfo = "";
            int tmpfZpl_StateLen = 0;



            tmpvDlgOpenIs = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(tmpfCmdNo, tmpfToOpenPort2
                , ref tmpfToClosePort, tmpfProIdx, tmpfPortType, tmpfBritetoStatus, tmpfResponseCmdMessage, tmpfServoCode, tmpfHardReturnValue, tmpfProType, tmpfSendCmdMessage, tmpfSuppWinErrCode___3, "", tmpfZpl_HighLen, ref tmpfZpl_WinError_Idx
                , ref tmpfZpl_WinError_Msg, ref tmpfSuppWinErrCode, ref tmpfDevReturnValue, ref tmpfDevReturnLen, ref tmpfDevReturnMsg, ref tmpfHandleIdx, ref tmpfCmdResStr, ref tmpfZpl_LowLen, ref tmpfZpl_BcLabelInfo, ref tmpfZpl_StateLen);

            tmpReturn = tmpfToClosePort;

            
            return tmpReturn;

        }

        #region == GetBritetoMachineCode==
        public static bool GetBritetoMachineCode(ref string tmpfDevReturnValue
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1, bool tmpfToOpenPort)
        {
            tmpfDevReturnValue = "";
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            string tmpvCmdStr = "";
            int tmpvHexStrLen = 0;
            byte[] tmpvBytes = null;
            byte[] buffer = null;
            int i = 0;
            int receivedLen = 0;
            try
            {
                try
                {
                    #region 100始化区
                    if (!tmpfToOpenPort)//USB传入false可解决
                    {

                    }
                    else
                    {
                        if (!isOpenPort)
                        {
                            CreatePrinterByMySelf = true;
                            tmpfBritetoObj.OpenPort();
                        }
                    }
                    #endregion

                    #region 200具体功能
                    // The command bytes come from a hex string: GetHexadecimalStrNum gives the
                    // byte count and HexadecimalStr2Bytes converts the string.
                    tmpvCmdStr = GlobalCommands.GetCommandHexStr_BritetoMachineCode__01_ZZZGETMACH();
                    tmpvHexStrLen = GlobalCmnVar.GetHexadecimalStrNum(tmpvCmdStr);

                    tmpvBytes = GlobalCmnVar.HexadecimalStr2Bytes(tmpvCmdStr, tmpvHexStrLen);

                    tmpfBritetoObj.WriteData(tmpvBytes, tmpvBytes.Length);
                    GlobalCmnVar.DoSleep(GlobalConstVar.CWaitTimeBeforeRead01);


                    // The reply must be exactly 8 bytes. A shorter read returns false with an
                    // empty value.
                    i = 8;//固定值8

                    buffer = new byte[i];
                    receivedLen = tmpfBritetoObj.ReadData(ref buffer, 0, buffer.Length);
                    if (receivedLen == 8)
                    {
                        // The 8 bytes are turned into text with GlobalCmnVar.Byte2Str_Char_1.
                        tmpfDevReturnValue = GlobalCmnVar.Byte2Str_Char_1(buffer, 0, buffer.Length);

                        tmpVal = true;
                    }
                    #endregion
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }
        #endregion
        #region == SetBritetoMachineCode设置==
        public static bool SetBritetoMachineCode(string tmpfBritetoMachineCode_Str, int tmpfBritetoMachineCode_MaxLen
            , BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj
            , ref string tmpfTip1, bool tmpfToOpenPort)
        {
            tmpfTip1 = "";
            if (tmpfBritetoObj == null)
            {
                return false;
            }

            bool isOpenPort = tmpfBritetoObj.IsPortOpen;
            bool CreatePrinterByMySelf = false;//用来记录是不是自己创建的对象

            string tmpfMsgOld = "";
            bool tmpfException = false;

            bool tmpVal = false;

            int j = 0;
            string tmpvStrcommandCommandBin = "";
            byte[] tmpfbHead = null;

            string tmppvCmdStr = "";
            int txtLen = 0;
            byte[] TxtBytes = null;
            try
            {
                try
                {
                    #region 100始化区
                    if (!tmpfToOpenPort)//USB传入false可解决
                    {

                    }
                    else
                    {
                        if (!isOpenPort)
                        {
                            CreatePrinterByMySelf = true;
                            tmpfBritetoObj.OpenPort();
                        }
                    }
                    #endregion

                    #region 200具体功能
                    // The machine code is encoded as GB2312 and emitted as space-separated
                    // two-digit hex per byte.
                    tmpfbHead = System.Text.Encoding.GetEncoding("gb2312").GetBytes(tmpfBritetoMachineCode_Str);

                    tmpvStrcommandCommandBin = "";
                    for (j = 0; j < tmpfbHead.Length; j++)
                    {
                        tmpvStrcommandCommandBin = tmpvStrcommandCommandBin + " " + GlobalCmnVar.IntToHexStr(tmpfbHead[j], 2);
                    }

                    tmpvStrcommandCommandBin = tmpvStrcommandCommandBin.Trim();

                    j = tmpfBritetoMachineCode_MaxLen - tmpfBritetoMachineCode_Str.Length;

                    // The padding count uses the character count, not the encoded byte count. A
                    // 4-character code with MaxLen 8 gets four "00" bytes appended; a code of
                    // MaxLen characters or more gets none and is not cut.
                    if (tmpfBritetoMachineCode_Str.Length < tmpfBritetoMachineCode_MaxLen)
                    {
                        for (j = 0; j < tmpfBritetoMachineCode_MaxLen - tmpfBritetoMachineCode_Str.Length; j++)
                        {
                            tmpvStrcommandCommandBin = tmpvStrcommandCommandBin + " " + "00";
                        }
                    }

                    tmpvStrcommandCommandBin = tmpvStrcommandCommandBin.Trim();

                    tmppvCmdStr = GlobalCommands.GetCommandHexStr_BritetoMachineCode_Set__01_ZZZSETMACH();
                    // The padded hex replaces every {0} in the command template before the string
                    // is converted to bytes.
                    tmppvCmdStr = GlobalCmnVar.StringFullReplace(tmppvCmdStr, "{0}", tmpvStrcommandCommandBin);
                    txtLen = GlobalCmnVar.GetHexadecimalStrNum(tmppvCmdStr);
                    TxtBytes = GlobalCmnVar.HexadecimalStr2Bytes(tmppvCmdStr, txtLen);

                    tmpfBritetoObj.WriteData(TxtBytes, TxtBytes.Length);
                              
                    #endregion
                    // True means the bytes were written. No reply is read.
                    tmpVal = true;
                }
                finally
                {
                    if (CreatePrinterByMySelf)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalCmnVar.TempLog(ex.Message);
                MyCurrentProvider.ExceptionHandler.GetProcessExceptionMsg(M_ProcessExceptionMsgParaObj, ex, ref tmpfMsgOld, ref tmpfException);
                if (!tmpfException)
                { tmpfTip1 = tmpfMsgOld; }
            }

            return tmpVal;
        }//End
        #endregion

        #region == 07 cmdhex 1.2hex6.2 92090101==

        #region == ===CreateCKSum====
        /// <summary>
        /// 计算前254字节的校验和
        /// </summary>
        public static int CreateCKSum_CmdHex12Hex62(byte[] tmpf_dataReceived)
        {
            // Sums bytes 0–253 as an int, so the array needs at least 254 entries. The maximum is
            // 254 × 255 = 64770, which always fits the two checksum bytes at 254 (low) and 255
            // (high).
            int ckSum = 0;

            for (int i = 0; i < 254; i++)
            {
                ckSum += tmpf_dataReceived[i];
            }
            return ckSum;
        }
        #endregion
        /// <summary>
        /// 步骤1//-获取设备中的数据
        /// </summary>
        public static void GetDataFromDev_CmdHex12Hex62(BasePrinter tmpfBritetoObj, ref byte[] tmpf_dataReceived, ref string tmpf_DlgMsg, ref bool tmpf_DataOkIsY, ref bool tmpf_ToDoCloseFrom)
        {
            // Step 1 of the block workflow: request the 256-byte settings block, read it into the
            // caller's buffer, and check its leading byte and checksum. On success tmpf_DataOkIsY
            // is true and the port is closed.
            tmpf_DlgMsg = "";
            tmpf_DataOkIsY = false;
            tmpf_ToDoCloseFrom = false;

            // Two-byte read request (18, 98). SetDataToDev uses 18, 99 for the matching write.
            byte[] tmpCmd = new byte[2];
            tmpCmd[0] = (byte)18;
            tmpCmd[1] = (byte)98;

            // OpenPort(true) is called unconditionally, and success is judged by IsPortOpen
            // afterwards. A port that stayed closed gives connectFailure.
            tmpfBritetoObj.OpenPort(true);
            if (!tmpfBritetoObj.IsPortOpen) 
            {
                tmpf_DlgMsg = GlobalLang_ResourceMine.connectFailure;
                return; 
            }

            tmpfBritetoObj.WriteData(tmpCmd, tmpCmd.Length);
            // Waits 1000 ms on TCP/IP and 200 ms on other port types before reading.
            System.Threading.Thread.Sleep(tmpfBritetoObj.PortType == "TCPIP" ? 1000 : 200);

            // Fills the caller's buffer directly. It must hold at least 256 bytes, because the
            // checks below index positions 254 and 255.
            int readLen = tmpfBritetoObj.ReadData(ref tmpf_dataReceived);

            #region 读取不到最后两个字节时再读一次
            byte[] tmpBytes;
            // If the checksum bytes are still zero and the first read did not return exactly 256
            // bytes, one more read after 100 ms appends after the bytes already received. For
            // example, 200 bytes read first and 56 more fill positions 200–255.
            if (tmpf_dataReceived[254] == 0 && tmpf_dataReceived[255] == 0 && readLen != 256)
            {
                System.Threading.Thread.Sleep(100);

                tmpBytes = new byte[256];

                int count = tmpfBritetoObj.ReadData(ref tmpBytes);

                for (int i = 0; i < count && readLen + i < tmpf_dataReceived.Length; i++)
                {
                    // Appends after the bytes already read, never past the end of the block.
                    tmpf_dataReceived[readLen + i] = tmpBytes[i];
                }
            }
            #endregion

            //生成校验和
            int ckSum = CreateCKSum_CmdHex12Hex62(tmpf_dataReceived);


            // The first byte must be 120; otherwise the block is rejected as not read
            // successfully.
            if (tmpf_dataReceived[0] != 120)
            { 
                tmpf_DlgMsg = GlobalLang_ResourceMine.ReadDataNotSucess;
                tmpfBritetoObj.ClosePort();
                // Both rejection paths set tmpf_ToDoCloseFrom and close the port. The
                // connect-failure path sets neither.
                tmpf_ToDoCloseFrom = true;
                return;
            }

            //校验和不匹配
            if ((tmpf_dataReceived[254] != (byte)(ckSum % 256)) || tmpf_dataReceived[255] != (byte)(ckSum / 256))
            {
                // Checksum check: a sum of 30000 needs byte 254 = 48 and byte 255 = 117, because
                // 117 × 256 + 48 = 30000. Any other pair is rejected as mismatched.
                tmpf_DlgMsg = GlobalLang_ResourceMine.CheckCodeMismatched;
                tmpfBritetoObj.ClosePort();
                tmpf_ToDoCloseFrom = true;
                return;
            }

            //接收全部成功
            tmpf_DataOkIsY = true;

            tmpfBritetoObj.ClosePort();
        }

        //步骤2，将读取来的数据数组 分解成各个存储变量 开关控制
        public static void DataReceivedToVar_CmdHex12Hex62(BasePrinter tmpfBritetoObj, byte[] tmpf_dataReceived, ref DevData tmpf_DevData, bool tmpf_IsProgramType, int tmpf_InternatCharSet_HighIdx)
        {
            // Step 2: copies fields out of the block using the offsets held in DevData's M_Pos_*
            // members. Two-byte numbers are little-endian, with the low byte at the offset and the
            // high byte at offset + 1.
            byte temp = (byte)0;

            bool tmpIsProject = false;

            byte[] tmp_BtName = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                tmp_BtName[i] = (byte)tmpf_dataReceived[tmpf_DevData.M_Pos_BtName + i];
            }
            // The Bluetooth name is the 16 raw bytes decoded with Encoding.Default, including any
            // trailing zero bytes as \0 characters.
            tmpf_DevData.BtName = (System.Text.Encoding.Default.GetString(tmp_BtName));
            //<蓝牙设置>
            //---------------------
            byte[] tmp_BtPwd = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                tmp_BtPwd[i] = (byte)tmpf_dataReceived[tmpf_DevData.M_Pos_BtPwd + i];
            }
            // The password is 4 bytes, decoded the same way.
            tmpf_DevData.BtPwd = (System.Text.Encoding.Default.GetString(tmp_BtPwd));

            //---------------------
            temp = (byte)tmpf_dataReceived[tmpf_DevData.M_Pos_BtSimplePairing];
            // Only 1 means simple pairing is on; any other byte means off.
            if (temp == 1)
                tmpf_DevData.BtSimplePairing = true;
            else
                tmpf_DevData.BtSimplePairing = false;

            // The code-page byte is mapped through the printer's GetCodeTableIndex, with an empty
            // first argument.
            tmpf_DevData.Codepage = tmpfBritetoObj.GetCodeTableIndex("", tmpf_dataReceived[tmpf_DevData.M_Pos_Codepage].ToString());

            //---------------------
            if (tmpf_dataReceived[tmpf_DevData.M_Pos_InternatCharSet] > tmpf_InternatCharSet_HighIdx)
            {
                // An international charset byte above tmpf_InternatCharSet_HighIdx falls back to
                // "0". With a high index of 15, byte 20 becomes "0" and byte 10 stays "10".
                tmpf_DevData.InternatCharSet = "0";
            }
            else
            {
                tmpf_DevData.InternatCharSet = tmpf_dataReceived[tmpf_DevData.M_Pos_InternatCharSet].ToString();
            }


            tmpf_DevData.StandBy = (tmpf_dataReceived[tmpf_DevData.M_Pos_StandBy]).ToString();


            // Shutdown time from two bytes: 0x2C at the offset and 0x01 after it give 1 × 256 + 44
            // = 300.
            tmpf_DevData.ShutdownTime = (tmpf_dataReceived[tmpf_DevData.M_Pos_ShutdownTime + 1] * 256 + tmpf_dataReceived[tmpf_DevData.M_Pos_ShutdownTime]).ToString();


            tmpf_DevData.PrintDensity = (tmpf_dataReceived[tmpf_DevData.M_Pos_PrintDensity]).ToString();

            // ProgramType is read only when tmpf_IsProgramType is true. Otherwise it keeps
            // whatever the DevData already held.
            if (tmpf_IsProgramType)
            {
                tmpIsProject = true;
            }
            else
            {
                tmpIsProject = false;
            }

            if (tmpIsProject)
            {
                tmpf_DevData.ProgramType = (tmpf_dataReceived[tmpf_DevData.M_Pos_ProgramType]).ToString();
            }

            //---------------------
            tmpf_DevData.FeedPaperAfterLid = (tmpf_dataReceived[tmpf_DevData.M_Pos_FeedPaperAfterLid]).ToString();
            //---------------------
            tmpf_DevData.FeedAfterLocation = (tmpf_dataReceived[tmpf_DevData.M_Pos_FeedAfterLocation] + tmpf_dataReceived[tmpf_DevData.M_Pos_FeedAfterLocation + 1] * 256).ToString();

            //---------------------
            tmpf_DevData.FirstPageFeed = (tmpf_dataReceived[tmpf_DevData.M_Pos_FirstPageFeed] + tmpf_dataReceived[tmpf_DevData.M_Pos_FirstPageFeed + 1] * 256).ToString();

            //---------------------
            tmpf_DevData.PaperType = tmpf_dataReceived[tmpf_DevData.M_Pos_PaperType].ToString();

            // Photoelectric and paper type are single raw bytes, stored as decimal strings.
            tmpf_DevData.Photoelectric = (tmpf_dataReceived[tmpf_DevData.M_Pos_Photoelectric]).ToString();
        }

        //步骤3，将设置值送打印机
        public static void SetDataToDev_CmdHex12Hex63(BasePrinter tmpfBritetoObj, ref byte[] tmpf_dataReceived, ref string tmpf_DlgMsg) 
        {
            // Step 3: recomputes the checksum into bytes 254 and 255, writes the 18, 99 request,
            // waits 50 ms, then writes the whole buffer. The message names whichever write failed.
            // The finally block closes any open port, including one the caller had opened.
            tmpf_DlgMsg = "";
            try
            {
                bool success = false;
                byte[] tmpCmd = new byte[2];
                tmpCmd[0] = (byte)18;
                tmpCmd[1] = (byte)99;

                // The checksum must be refreshed after the step-4 edits. It covers bytes 0–253, so
                // the old checksum bytes are never included; a sum of 30000 stores 48 and 117.
                int ckSum = CreateCKSum_CmdHex12Hex62(tmpf_dataReceived);
                tmpf_dataReceived[254] = (byte)(ckSum % 256);
                tmpf_dataReceived[255] = (byte)(ckSum / 256);

                if (!tmpfBritetoObj.IsPortOpen)
                {
                    tmpfBritetoObj.OpenPort();
                }
                //写入命令
                success = tmpfBritetoObj.WriteData(tmpCmd, tmpCmd.Length);

                if (!success)
                {
                    tmpf_DlgMsg = GlobalLang_ResourceMine.SettingsFailure;
                }
                else
                {
                    // Waits 50 ms between the request and the data block.
                    System.Threading.Thread.Sleep(50);
                    //写入数据
                    success = tmpfBritetoObj.WriteData(tmpf_dataReceived, tmpf_dataReceived.Length);

                    if (!success)
                    {
                        tmpf_DlgMsg = GlobalLang_ResourceMine.SettingsFailure;
                    }
                    else
                    {
                        tmpf_DlgMsg = GlobalLang_ResourceMine.SettingsSuccess;
                    }
                }
            }
            finally
            {
                if (tmpfBritetoObj.IsPortOpen)
                {
                    tmpfBritetoObj.ClosePort();
                }
            }
        }

        //把各个控件中的值存储到 读取的数据数组中 tmpf_DataReceived //步骤4,3充值 开关控制
        public static void VarToDataReceived_BtName_CmdHex12Hex63(ref byte[] tmpf_dataReceived, ref DevData tmpf_DevData,
            bool tmpf_IsProgramType, string tmpfBtName)
        {
            // Step 4 for the name: writes it into its 16-byte slot, dropping bytes beyond 16 and
            // zero-padding shorter names, so "BT01" fills 4 bytes and zeroes 12. The checksum is
            // left for SetDataToDev to recompute.
            byte[] arrayBtName = System.Text.Encoding.Default.GetBytes(tmpfBtName);
            for (int i = 0; i < 16; i++)
            {
                if (i < arrayBtName.Length)
                    tmpf_dataReceived[tmpf_DevData.M_Pos_BtName + i] = (byte)arrayBtName[i];
                else
                    tmpf_dataReceived[tmpf_DevData.M_Pos_BtName + i] = 0;
            }
        }

        //步骤4,3充值 开关控制
        public static void VarToDataReceived_BtPwd_CmdHex12Hex63(ref byte[] tmpf_dataReceived, ref DevData tmpf_DevData,
            bool tmpf_IsProgramType, string tmpfBtPwd)
        {
            // The password slot is 4 bytes, cut or zero-padded like the name. A character that
            // encodes to several bytes can be split at the cut.
            byte[] arrayBtPwd = Encoding.Default.GetBytes(tmpfBtPwd);
            for (int i = 0; i < 4; i++)
            {
                if (i < arrayBtPwd.Length)
                    tmpf_dataReceived[tmpf_DevData.M_Pos_BtPwd + i] = (byte)arrayBtPwd[i];
                else
                    tmpf_dataReceived[tmpf_DevData.M_Pos_BtPwd + i] = 0;
            }
        }

        //步骤4,3充值 开关控制
        public static void VarToDataReceived_BtSimplePairing_CmdHex12Hex63(ref byte[] tmpf_dataReceived, 
            ref DevData tmpf_DevData, bool tmpf_IsProgramType, bool tmpfBtSimplePairing)
        {
            // Stores 1 for true and 0 for false, the inverse of step 2, where only 1 reads as on.
            byte temp = 0;
            if (tmpfBtSimplePairing == true)
            {
                temp = 1;
            }
            else
            {
                temp = 0;
            }
            tmpf_dataReceived[tmpf_DevData.M_Pos_BtSimplePairing] = temp;
        }

        #endregion//07 cmdhex 1.2hex6.2 92090101


        #region == 04 获取打印机-返回值协议类型==

        /// <summary>
        /// 获取协议类型
        /// </summary>
        /// <param name="tmpfProtocolType"></param>
        /// <returns></returns>
        public static bool GetSetOfProtocolType(ref string tmpfProtocolType)
        {
            // Returns the protocol as a string and, when the permission says to query the device,
            // maps the answer into CurrBriteto.Permission_Set_ProtocolType. Returns true on every
            // path that does not throw.
            bool tmpfReturnIs = false;

            // Captured before QueryProtocol, so the helpers below open and close the port only if
            // it was closed when this method started.
            bool tmpvToCreatePort = !MY_PriObj.IsPortOpen;
            bool tmpfOldUseCmd = false;

            // QueryProtocol's number is the answer unless a helper below replaces it. The IntKey
            // helper clears the value on entry, so a failed read there leaves it empty.
            tmpfProtocolType = MY_PriObj.QueryProtocol().ToString();

            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_QueryProtocolType == GlobalConstVar.CV_Permission_Set_QueryProtocolType_02_ByQryFormDevIsY)
            {
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_All_GetAndSetType == GlobalConstVar.CV_Permission_Set_All_GetAndSetType01_NumKey)
                {
                    tmpfOldUseCmd = GetSetOfProtocolType_IntKey(MY_PriObj, MY_BritetoGDS, MY_BritetoCmdKey, tmpvToCreatePort, ref tmpfProtocolType);
                    // On success the state is marked as read. Value type 01 maps "1" to CPCL and
                    // anything else to ZPL; value type 02 maps "0" to CPCL and anything else to
                    // ESC. A reply of 1 therefore gives CPCL under 01 and ESC under 02.
                    if (tmpfOldUseCmd)
                    {
                        GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolStateType = GlobalConstVar.CV_Permission_Set_ProtocolStateType_01_GetIsY;
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolValueType == GlobalConstVar.CV_ProtocolValueType_01)
                        {
                            if (tmpfProtocolType == "1")
                            {
                                GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_03_Cpcl;
                            }
                            else
                            {
                                GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_04_Zpl;
                            }
                        }
                        else if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolValueType == GlobalConstVar.CV_ProtocolValueType_02)
                        {
                            if (tmpfProtocolType == "0")
                            {
                                GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_03_Cpcl;
                            }
                            else
                            {
                                GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_00_Esc;
                            }
                        }

                    }
                }
                else if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_All_GetAndSetType == GlobalConstVar.CV_Permission_Set_All_GetAndSetType02_StrKey)
                {
                    // String-key models read the ppl key. TSC and TSPL both map to TSPL, and ZPL
                    // and EPL map to themselves. Anything else, including the CPCL and ESC strings
                    // the helper accepts, becomes Unknown.
                    tmpfOldUseCmd = GetSetOfProtocolType_StrKey(MY_PriObj, MY_BritetoGDS, MY_BritetoCmdKey, tmpvToCreatePort, ref tmpfProtocolType);
                    if (tmpfOldUseCmd)
                    {
                        GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolStateType = GlobalConstVar.CV_Permission_Set_ProtocolStateType_01_GetIsY;
                        if (tmpfProtocolType == GlobalConstVar.CProtocolStr_Tsc || tmpfProtocolType == GlobalConstVar.CProtocolStr_Tspl)
                        {
                            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_01_Tspl;
                        }
                        else if (tmpfProtocolType == GlobalConstVar.CProtocolStr_Zpl)
                        {
                            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_04_Zpl;
                        }
                        else if (tmpfProtocolType == GlobalConstVar.CProtocolStr_Epl)
                        {
                            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_05_Epl;
                        }
                        else
                        {
                            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_ProtocolType = GlobalConstVar.CV_Protocol_99_Unknown;
                        }

                    }
                }
            }

            tmpfReturnIs = true;

            return tmpfReturnIs;
        }

        public static bool GetSetOfProtocolType_IntKey(BasePrinter tmpfPriObj, PrinterGDS tmpfBritetoGDS, Command_Key tmpfBritetoCmdKey, bool tmpfToOpenPort, ref string tmpfProtocolType)
        {
            bool tmpvFunctionResult = false;

            bool tmpvPortOpened = false;
            DevData tmpv_DD = new DevData();
            tmpv_DD.InitTempData();

            int tmpvState = -1;

            // This initial 1 is replaced by GetTheArea before it is used.
            byte tmpvArea = (byte)1;

            string tmpvCmdStr = "";
            int tmpvHexStrLen = 0;
            byte[] tmpvBytes = null;

            tmpfProtocolType = "";
            try
            {
                // When tmpfToOpenPort is true, the port is opened unconditionally and closed again
                // in finally.
                if (tmpfToOpenPort)
                {
                    tmpfPriObj.OpenPort();
                    tmpvPortOpened = true;
                }

                tmpvArea = GetTheArea();//Area是放屏幕显示的，要获取驱动层区域值
                // Builds the get-byte request for the protocol key in the current area, then
                // converts the hex string back to bytes.
                tmpvCmdStr = GetCommandHexStrOfIK_GetVal_Byte(tmpvArea, GlobalConstKeyIVar.CV_IK_PARA_protocol);
                tmpvHexStrLen = GlobalCmnVar.GetHexadecimalStrNum(tmpvCmdStr);
                tmpvBytes = GlobalCmnVar.HexadecimalStr2Bytes(tmpvCmdStr, tmpvHexStrLen);

                tmpfPriObj.WriteData(tmpvBytes, 0, tmpvBytes.Length);
                System.Threading.Thread.Sleep(GlobalConstVar.CWaitTimeBeforeRead02);

                // Reads one byte into DevData's scratch buffer, and its decimal value becomes the
                // result, so a reply of 0 gives "0".
                tmpv_DD.Temp_ReadReturnByteNum = tmpfPriObj.ReadData(ref tmpv_DD.Temp_AryByteOne01, 0, 1);
                if (tmpv_DD.Temp_ReadReturnByteNum > 0)
                {
                    tmpfProtocolType = tmpv_DD.Temp_AryByteOne01[0].ToString();
                    tmpvFunctionResult = true;
                }
            }
            finally
            {
                if (tmpvPortOpened)
                {
                    tmpfPriObj.ClosePort();
                }
            }

            return tmpvFunctionResult;
        }

        public static bool GetSetOfProtocolType_StrKey(BasePrinter tmpfPriObj, PrinterGDS tmpfBritetoGDS, Command_Key tmpfBritetoCmdKey, bool tmpfToOpenPort, ref string tmpfProtocolType)
        {
            bool tmpvFunctionResult = false;

            bool tmpvPortOpened = false;

            try
            {
                if (tmpfToOpenPort)
                {
                    tmpfPriObj.OpenPort();
                    tmpvPortOpened = true;
                }

                // The request text is Begin_CMD + "getval " + PARA_ppl + CMD_End, encoded as
                // ASCII. ASCII gives one byte per character, so the string length passed equals
                // the byte count.
                string tmpvCmdStr = PrinterGDS.Begin_CMD + "getval " + PrinterGDS.PARA_ppl + PrinterGDS.CMD_End;
                tmpfPriObj.WriteData(System.Text.Encoding.GetEncoding("ASCII").GetBytes(tmpvCmdStr), 0, tmpvCmdStr.Length);

                byte[] receiveBuf = new byte[10];
                // Reads until a 0 byte, at most 10 bytes, so a protocol name longer than the
                // buffer is cut and then matches nothing.
                int tmpvBufLen = tmpfPriObj.ReadDataUtilEOF(receiveBuf, 0, (byte)0, receiveBuf.Length);

                string tmpvStr = tmpvBufLen > 0 ? System.Text.Encoding.Default.GetString(receiveBuf, 0, receiveBuf[receiveBuf.Length - 1] == 0 ? tmpvBufLen - 1 : tmpvBufLen) : "";

                // Only the five known protocol strings are accepted, by exact case-sensitive
                // match. Any other reply returns false and leaves tmpfProtocolType unchanged.
                if (tmpvStr == GlobalConstVar.CProtocolStr_Tsc || tmpvStr == GlobalConstVar.CProtocolStr_Tspl)
                {
                    tmpfProtocolType = tmpvStr;
                    tmpvFunctionResult = true;
                }
                else if (tmpvStr == GlobalConstVar.CProtocolStr_Zpl)
                {
                    tmpfProtocolType = tmpvStr;
                    tmpvFunctionResult = true;
                }
                else if (tmpvStr == GlobalConstVar.CProtocolStr_Epl)
                {
                    tmpfProtocolType = tmpvStr;
                    tmpvFunctionResult = true;
                }
                else if (tmpvStr == GlobalConstVar.CProtocolStr_Cpcl)
                {
                    tmpfProtocolType = tmpvStr;
                    tmpvFunctionResult = true;
                }
                else if (tmpvStr == GlobalConstVar.CProtocolStr_Esc)
                {
                    tmpfProtocolType = tmpvStr;
                    tmpvFunctionResult = true;
                }

            }
            finally
            {
                if (tmpvPortOpened)
                {
                    tmpfPriObj.ClosePort();
                }
            }

            return tmpvFunctionResult;
        }

        #endregion//04 获取打印机-返回值

        #region == 函数套函数 - 02命令GetCommandHexStrOfIK_GetVal_Byte ==
        public static string GetCommandHexStrOfIK_GetVal_Byte(byte tmpfArea, short tmpfIkey)
        {
            // Patches a fixed get-byte template: byte 15 = area, bytes 16–17 = key little-endian,
            // byte 18 = 1. Area 1 with key 0x0123 sets 01, 23, 01, 01 at positions 15–18. The
            // template must encode to at least 19 bytes in GB2312, or the index writes throw.
            string tmpvFunctionResult = "";
            string tmpCmdContent = "";
            string tmpCmdHexStr = "";

            tmpCmdContent = GlobalCommands.GetCommandStr_IK_GetVal_Byte();

            System.Text.Encoding tmpvEncoding = null;
            byte[] tmpbCmdContent = null;

            tmpvEncoding = Encoding.GetEncoding("gb2312");

            tmpbCmdContent = tmpvEncoding.GetBytes(tmpCmdContent);
            tmpbCmdContent[15] = tmpfArea;
            tmpbCmdContent[16] = (byte)(tmpfIkey & 0x00FF);
            tmpbCmdContent[17] = (byte)((tmpfIkey & 0xFF00) >> 8);
            tmpbCmdContent[18] = 1;

            // Returned as a hex string, which HexadecimalStr2Bytes turns back into bytes at the
            // call site.
            tmpCmdHexStr = GlobalCmnVar.Bytes2HexadecimalStr(tmpbCmdContent);
            tmpvFunctionResult = tmpCmdHexStr;

            return tmpvFunctionResult;
        }
        #endregion

        #endregion

        #region ==驱动回调函数==
        /// <summary>
        /// Write callback for the command library. It ignores tmpfPByteLen1 and writes the whole
        /// array to MY_PriObj.
        /// </summary>
        public static bool MyWriteData(byte[] tmpfPByte1, int tmpfPByteLen1)
        {
            bool tmpReturn = false;
            try
            {
                tmpReturn = MY_PriObj.WriteData(tmpfPByte1, 0, tmpfPByte1.Length);
            }
            finally
            {
            }

            return tmpReturn;
            
        }

        /// <summary>
        /// Read callback: reads up to tmpfPIn_ExpectLen bytes into the buffer at offset 0 and
        /// reports the count through tmpfPOut_ActualLen. It returns true whenever ReadData returns
        /// without throwing.
        /// </summary>
        public static bool MyReadData(byte[] tmpfPOut_RecvBuf, int tmpfPIn_ExpectLen, ref int tmpfPOut_ActualLen)
        {
            bool tmpReturn = false;
            bool tmpfUseOldIsJustNeed2Y = false;
            try
            {
                tmpfUseOldIsJustNeed2Y = false;

                tmpfPOut_ActualLen = MY_PriObj.ReadData(tmpfPOut_RecvBuf, 0, tmpfPIn_ExpectLen, tmpfUseOldIsJustNeed2Y);

                tmpReturn = true;
            }
            finally
            {
            }

            return tmpReturn;
        }

        /// <summary>
        /// Buffered read callback that reads at tmpfPIn_Offset for up to tmpfPIn_ExpectLen bytes
        /// and reports the count.
        /// </summary>
        public static bool MyReadBuf(byte[] tmpfPOut_RecvBuf, int tmpfPIn_Offset, int tmpfPIn_ExpectLen, ref int tmpfPOut_ActualLen, int tmpfPIn_RetryTimes, int tmpfPIn_SleepMilliseconds)
        {
            bool tmpReturn = false;
            try
            {
                tmpfPOut_ActualLen = MY_PriObj.ReadData(ref tmpfPOut_RecvBuf, tmpfPIn_Offset, tmpfPIn_ExpectLen);
                tmpReturn = true;
            }
            finally
            {
            }

            return tmpReturn;
        }

        /// <summary>
        /// Reports MY_PriObj's port state to the library.
        /// </summary>
        public static bool MyIsPortOpen()
        {
            bool tmpReturn = false;

            tmpReturn = MY_PriObj.IsPortOpen;

            return tmpReturn;
            
        }
        /// <summary>
        /// Opens the port only if it is closed. The state is CV_PortOpenState_01_Succ after an open
        /// attempt, with the return value showing whether it worked, or 03_OriginalIsOk when the
        /// port was already open.
        /// </summary>
        public static bool MyOpenPort(ref int tmpfPOut_State1)
        {
            bool tmpReturn = false;

            tmpfPOut_State1 = GlobalConstVar.CV_PortOpenState_00_Unknown;

            if (!MY_PriObj.IsPortOpen)
            {
                MY_PriObj.OpenPort();
                tmpReturn = MY_PriObj.IsPortOpen;
                tmpfPOut_State1 = GlobalConstVar.CV_PortOpenState_01_Succ;
            }
            else
            {
                tmpReturn = MY_PriObj.IsPortOpen;
                tmpfPOut_State1 = GlobalConstVar.CV_PortOpenState_03_OriginalIsOk;
            }

            return tmpReturn;
        }
        /// <summary>
        /// Always calls ClosePort and returns true. The state shows whether the port had been open
        /// (01_Succ) or was already closed (03_OriginalIsOk).
        /// </summary>
        public static bool MyClosePort(ref int tmpfPOut_State1)
        {
            bool tmpReturn = false;

            tmpfPOut_State1 = GlobalConstVar.CV_PortCloseState_00_Unknown;

            bool tmpfOriOpen = false;

            tmpfOriOpen = MY_PriObj.IsPortOpen;
            MY_PriObj.ClosePort();
            tmpReturn = true;

            if (tmpfOriOpen)
            {
                tmpfPOut_State1 = GlobalConstVar.CV_PortCloseState_01_Succ;
            }
            else
            {
                tmpfPOut_State1 = GlobalConstVar.CV_PortCloseState_03_OriginalIsOk;
            }

            return tmpReturn;
        }
        #endregion

        #region == SetKeyRes ==
        /// <summary>
        /// CSKRState_Succ and CSKRState_NeedRestart both count as success. CSKRState_Fail and any
        /// other state do not.
        /// </summary>
        public static bool CheckSetKeyResStateSucc(int tmpfSKRState)
        {
            bool tmpReturn = false;

            
            if (tmpfSKRState == GlobalConstVar.CSKRState_Succ || tmpfSKRState == GlobalConstVar.CSKRState_NeedRestart)
            {
                tmpReturn = true;
            }

            return tmpReturn;
        }

        /// <summary>
        /// Chooses the success message from the OEM tip type. An unrecognised type falls back to
        /// the plain settings-success text.
        /// </summary>
        public static void ShowDevSetOkTip()
        {
            if (GlobalCmnDalnerixVar.OemTC.Dev_SetOkTipType == GlobalConstVar.DevSetOkTipType_SuccNow)
            {
                GlobalCmnVar.ShowDefMsg(GlobalLang_ResourceMine.SettingsSuccess);
            }
            else if (GlobalCmnDalnerixVar.OemTC.Dev_SetOkTipType == GlobalConstVar.DevSetOkTipType_SuccWaitRestart)
            {
                GlobalCmnVar.ShowDefMsg(GlobalLang_ResourceMine.SetOKRestaring);
            }
            else if (GlobalCmnDalnerixVar.OemTC.Dev_SetOkTipType == GlobalConstVar.DevSetOkTipType_SuccNeedRestart)
            {
                GlobalCmnVar.ShowDefMsg(GlobalLang_ResourceMine.SavingSettingOK);
            }
            else
            {
                GlobalCmnVar.ShowDefMsg(GlobalLang_ResourceMine.SettingsSuccess);
            }
        }

        #endregion
        #endregion


        #endregion
        #region ==驱动IO==
        /// <summary>
        /// Delegate signatures the native library calls back through. SizeParamIndex = 1 tells the
        /// marshaller to size the byte array from tmpfPByteLen1.
        /// </summary>
        public delegate bool TCBFunWriteData([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] tmpfPByte1, int tmpfPByteLen1);
        /// <summary>
        /// Static fields keep each delegate reachable. A pointer from
        /// Marshal.GetFunctionPointerForDelegate does not by itself stop the garbage collector from
        /// collecting the delegate.
        /// </summary>
        public static TCBFunWriteData CBFunWriteData = null;

        /// <summary>
        /// The read buffer is [In, Out], so bytes written by MyReadData are copied back to the
        /// native caller. Its size comes from parameter 1, tmpfPIn_ExpectLen.
        /// </summary>
        public delegate bool TCBFunReadData([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), In, Out]  byte[] tmpfPOut_RecvBuf
            , int tmpfPIn_ExpectLen
            , ref int tmpfPOut_ActualLen
            );
        public static TCBFunReadData CBFunReadData = null;

        /// <summary>
        /// Here the size comes from parameter 2, tmpfPIn_ExpectLen, not from the offset at
        /// parameter 1.
        /// </summary>
        public delegate bool TCBFunReadBuf([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In, Out]  byte[] tmpfPOut_RecvBuf
            , int tmpfPIn_Offset
            , int tmpfPIn_ExpectLen
            , ref int tmpfPOut_ActualLen
            , int tmpfPIn_RetryTimes
            , int tmpfPIn_SleepMilliseconds);
        public static TCBFunReadBuf CBFunReadBuf = null;

        public delegate bool TCBFunIsPortOpen();
        public static TCBFunIsPortOpen CBFunIsPortOpen = null;

        public delegate bool TCBFunOpenPort(ref int tmpfPOut_State1);
        public static TCBFunOpenPort CBFunOpenPort = null;

        public delegate bool TCBFunClosePort(ref int tmpfPOut_State1);
        public static TCBFunClosePort CBFunClosePort = null;
        /// <summary>
        /// Wraps each My* method in a delegate, stores it in its static field, converts it to a
        /// function pointer and registers the pointer with GlobalCmdsVar. Calling it again replaces
        /// the stored delegates and registers new pointers.
        /// </summary>
        public static void DoRegIo()
        {
            #region TCBFunWriteData
            CBFunWriteData = new TCBFunWriteData(MyWriteData);
            IntPtr tmpf_CBFunWriteData;
            tmpf_CBFunWriteData = Marshal.GetFunctionPointerForDelegate(CBFunWriteData);
            #region END
            GlobalCmdsVar.Cmds_RegIoWriteData(tmpf_CBFunWriteData);
            #endregion
            #endregion

            #region TCBFunReadData
            CBFunReadData = new TCBFunReadData(MyReadData);
            IntPtr tmpf_CBFunReadData;
            tmpf_CBFunReadData = Marshal.GetFunctionPointerForDelegate(CBFunReadData);
            #region END
            GlobalCmdsVar.Cmds_RegIoReadData(tmpf_CBFunReadData);
            #endregion
            #endregion

            #region TCBFunReadBuf
            CBFunReadBuf = new TCBFunReadBuf(MyReadBuf);
            IntPtr tmpf_Cmds_RegIoReadBuf;
            tmpf_Cmds_RegIoReadBuf = Marshal.GetFunctionPointerForDelegate(CBFunReadBuf);
            #region END
            GlobalCmdsVar.Cmds_RegIoReadBuf(tmpf_Cmds_RegIoReadBuf);
            #endregion
            #endregion

            #region TCBFunIsPortOpen
            CBFunIsPortOpen = new TCBFunIsPortOpen(MyIsPortOpen);
            IntPtr tmpf_Cmds_RegIoIsPortOpen;
            tmpf_Cmds_RegIoIsPortOpen = Marshal.GetFunctionPointerForDelegate(CBFunIsPortOpen);
            #region END
            GlobalCmdsVar.Cmds_RegIoIsPortOpen(tmpf_Cmds_RegIoIsPortOpen);
            #endregion
            #endregion

            #region TCBFunOpenPort
            CBFunOpenPort = new TCBFunOpenPort(MyOpenPort);
            IntPtr tmpf_Cmds_RegIoOpenPort;
            tmpf_Cmds_RegIoOpenPort = Marshal.GetFunctionPointerForDelegate(CBFunOpenPort);
            #region END
            GlobalCmdsVar.Cmds_RegIoOpenPort(tmpf_Cmds_RegIoOpenPort);
            #endregion
            #endregion

            #region TCBFunClosePort
            CBFunClosePort = new TCBFunClosePort(MyClosePort);
            IntPtr tmpf_Cmds_RegIoClosePort;
            tmpf_Cmds_RegIoClosePort = Marshal.GetFunctionPointerForDelegate(CBFunClosePort);
            #region END
            GlobalCmdsVar.Cmds_RegIoClosePort(tmpf_Cmds_RegIoClosePort);
            #endregion
            #endregion

        }
        #endregion
    }
}
