/*
 * Supplies every interface text of the utility as a public static string, chosen from English,
 * Simplified Chinese or Traditional Chinese by the private helper L according to MY_CurCulture.
 * The static constructor fills the fields once with English. Callers then set MY_CurCulture and
 * call InitLanguage again, which overwrites each field with the matching language. Only
 * GetSLang_FactoryMode picks its language on every call; the fields keep the values of the last
 * InitLanguage run. SCmn_ResourceMine_InvalidGateway is filled separately from the ResourceMine
 * resources by InitLanguage_ResourceMine_2.
 */
namespace BRITETO.Printer
{
    /// <summary>
    /// Interface texts in English, Simplified Chinese (zh-CN) and Traditional Chinese (zh-TW),
    /// picked by MY_CurCulture when InitLanguage runs; any other culture gets English.
    /// </summary>
    public static class GlobalLangVar
    {
        /// <summary>
        /// L compares this value exactly and case-sensitively with "zh-CN" and "zh-TW". Any other
        /// value gives English, including "", null, "zh-cn" or "zh-HK". Changing it has no effect
        /// on the fields until InitLanguage runs again.
        /// </summary>
        public static string MY_CurCulture = "";
        /// <summary>
        /// Only InitLanguage_ResourceMine_2 assigns this field, so it reads "" until that method
        /// has been called. Neither InitLanguage nor the static constructor touches it.
        /// </summary>
        public static string SCmn_ResourceMine_InvalidGateway = "";

        /// <summary>
        /// Plain writable fields, not properties, so each one holds a fixed string from the last
        /// InitLanguage run. A declared field that InitLanguage does not assign keeps the default
        /// value null. Texts containing {0}, {1} or {2} are format strings and need that many
        /// arguments when formatted.
        /// </summary>
        public static string SLang_All_00010002_11, SLang_All_00010004_11, SLang_All_00010005_11, SLang_All_00010009_11, SLang_All_00010009_12, SLang_All_00010010_11,
            SLang_All_00010011_11, SLang_All_00010013_11, SLang_All_00010018_11, SLang_All_00010019_11, SLang_All_00010021_11, SLang_All_00010022_13,
            SLang_All_00010023_11, SLang_All_00010024_11, SLang_All_00010026_13, SLang_All_00010026_16, SLang_All_00010026_24, SLang_All_00010026_32,
            SLang_All_00010026_33, SLang_All_00010027_11, SLang_All_00010027_12, SLang_All_00010029_11, SLang_All_00010029_13, SLang_All_00210008_11,
            SLang_All_00210015_11, SLang_All_00210024_11, SLang_All_00210026_11, SLang_All_00210027_11, SLang_All_00210030_11, SLang_All_00210038_11,
            SLang_All_00210045_11, SLang_All_00210046_11, SLang_All_00210047_11, SLang_All_00210048_11, SLang_All_00210049_11, SLang_All_00210050_11,
            SLang_All_00210051_11, SLang_All_00210052_11, SLang_All_00210053_11, SLang_All_00210054_11, SLang_All_00210060_11, SLang_All_00210064_11,
            SLang_All_00210082_16, SLang_All_00210082_22, SLang_All_00210082_23, SLang_All_00210082_51, SLang_All_00210089_11, SLang_All_00210089_12,
            SLang_All_00210089_13, SLang_All_00210089_14, SLang_All_00210089_15, SLang_All_00210089_16, SLang_All_00210089_17, SLang_All_00210089_18,
            SLang_All_00210089_19, SLang_All_00210089_20, SLang_All_00210089_21, SLang_All_00210089_22, SLang_All_00210089_23, SLang_All_00210089_24,
            SLang_All_00210089_25, SLang_All_00210089_26, SLang_All_00210089_27, SLang_All_00210089_28, SLang_All_00210089_29, SLang_All_00210089_30,
            SLang_All_00210089_31, SLang_All_00210089_32, SLang_All_00210089_33, SLang_All_00210089_98, SLang_All_00210089_99, SLang_All_00210091_11,
            SLang_All_00210091_17, SLang_All_00210092_11, SLang_All_00210092_12, SLang_All_00210092_13, SLang_All_00210092_14, SLang_All_00210092_15,
            SLang_All_00210092_16, SLang_All_00210093_21, SLang_All_00210093_22, SLang_All_00210097_11, SLang_All_00210102_11, SLang_All_00210102_16,
            SLang_All_00210103_11, SLang_All_00210105_11, SLang_All_00210105_13, SLang_All_00210106_11, SLang_All_00210117_11, SLang_All_00210120_13,
            SLang_All_00210120_14, SLang_All_00210120_51, SLang_All_00210128_16, SLang_All_00210128_51, SLang_All_00210128_99, SLang_All_00210129_13,
            SLang_All_00210129_20, SLang_All_00210129_22, SLang_All_00210129_25, SLang_All_00210135_12, SLang_All_00210139_11, SLang_All_00210143_11,
            SLang_All_00210169_11, SLang_All_00210170_11, SLang_All_00210171_20, SLang_All_00210171_21, SLang_All_00210174_12, SLang_All_00210178_11,
            SLang_All_00210179_13, SLang_All_00210186_11, SLang_All_00210186_12, SLang_All_00210186_13, SLang_All_00210187_11, SLang_All_00210188_11,
            SLang_All_00210188_12, SLang_All_00210188_13, SLang_All_00210188_14, SLang_All_00210188_15, SLang_All_00210188_16, SLang_All_00210188_17,
            SLang_All_00210188_18, SLang_All_00210188_19, SLang_All_00210189_11, SLang_All_00210190_11, SLang_All_00210193_14, SLang_All_00210194_11,
            SLang_All_00210194_12, SLang_All_00210197_11, SLang_All_00210197_12, SLang_All_00210197_13, SLang_All_00210197_14, SLang_All_00210197_15,
            SLang_All_00210197_16, SLang_All_00210197_17, SLang_All_00210198_11, SLang_All_00210198_12, SLang_All_00210200_11, SLang_All_00210200_12,
            SLang_All_00210200_13, SLang_All_00210200_14, SLang_All_00210201_11, SLang_All_00210201_12, SLang_All_00210201_13, SLang_All_00210202_11,
            SLang_All_00210202_12, SLang_All_00210202_13, SLang_All_00210202_14, SLang_All_00210202_15, SLang_All_00210209_11, SLang_All_00210209_12,
            SLang_All_00210218_11, SLang_All_00210222_11, SLang_All_00210233_12, SLang_All_00210253_17, SLang_All_00210254_12, SLang_All_00210254_14,
            SLang_All_00210255_11, SLang_All_00210256_11, SLang_All_00210257_11, SLang_All_00210258_15, SLang_All_00210269_11, SLang_All_00210270_11,
            SLang_All_00210271_11, SLang_All_00210272_13, SLang_All_00210273_11, SLang_All_00210275_51, SLang_All_00210337_11, SLang_All_00210338_11,
            SLang_All_00210339_11, SLang_All_00210349_11, SLang_All_00210349_12, SLang_All_00210349_13, SLang_All_00210350_11,
            SLang_Pos_00010001_12, SLang_Pos_00010003_11, SLang_Pos_00010004_11, SLang_Pos_00010005_11, SLang_Pos_00010024_11, SLang_Pos_00010025_11,
            SLang_Pos_00010026_11, SLang_Pos_00010037_12, SLang_Pos_00010038_11, SLang_Pos_00010038_12, SLang_Pos_00010043_11, SLang_Pos_00010044_11,
            SLang_Pos_00010059_11, SLang_Pos_00010060_11, SLang_Pos_00010068_11, SLang_Pos_00010069_11, SLang_Pos_00010081_11, SLang_Pos_00010081_12,
            SLang_Pos_00020002_11, SLang_Pos_00020003_11, SLang_Pos_00030002_11;

        /// <summary>
        /// The texts are filled once here so that a text read before the main window sets the
        /// culture is English rather than null.
        /// </summary>
        static GlobalLangVar()
        {
            // Static field initializers run before this body, so MY_CurCulture is still "" here
            // and L returns the English text for every assignment.
            InitLanguage();
        }

        /// <summary>
        /// Returns one of its three arguments and never combines them. For example, with
        /// MY_CurCulture "zh-TW", L("Off", "关闭", "關閉") returns "關閉". With "en-US" or "" it returns
        /// "Off".
        /// </summary>
        private static string L(string tmpfEn, string tmpfCn, string tmpfTw)
        {
            // The checks are ordered, but the two cultures cannot both match, so only the final
            // English fallback depends on the order.
            if (MY_CurCulture == "zh-CN") return tmpfCn;
            if (MY_CurCulture == "zh-TW") return tmpfTw;
            return tmpfEn;
        }

        /// <summary>
        /// Calls L on each use instead of reading a cached field. The result therefore follows the
        /// current MY_CurCulture even if InitLanguage has not been run again since the culture
        /// changed.
        /// </summary>
        public static string GetSLang_FactoryMode()
        {
            return L("Factory mode", "工厂模式", "工廠模式");
        }

        /// <summary>
        /// Texts kept in the ResourceMine resources; they follow CurrentUICulture.
        /// </summary>
        public static void InitLanguage_ResourceMine_2()
        {
            // The language of this value comes from the resource lookup, not from MY_CurCulture.
            // It can therefore differ from the texts set by InitLanguage when the two settings
            // disagree.
            SCmn_ResourceMine_InvalidGateway = BRITETO.Printer.PrinterConfigure.ResourceMine.InvalidGateway;
        }

        /// <summary>
        /// Each assignment replaces the field with a new string reference. Any text that was
        /// already copied elsewhere, for example into a shown control, keeps the old language until
        /// it is read again from the field.
        /// </summary>
        public static void InitLanguage()
        {
            #region 通用
            // The Chinese versions use the full-width colon without a trailing space, because the
            // full-width character already carries its own spacing. The English version needs the
            // explicit space after the colon.
            SLang_All_00010002_11 = L(": ", "：", "：");
            SLang_All_00010004_11 = L("On", "开启", "開啟");
            SLang_All_00010005_11 = L("Off", "关闭", "關閉");
            SLang_All_00010009_11 = L("DFU file", "DFU文件", "DFU檔案");
            SLang_All_00010009_12 = L("BIN file", "BIN文件", "BIN檔案");
            // The {0} directly follows the word with no space or separator. Whatever string is
            // passed in therefore appears right against "failed" or "失败".
            SLang_All_00010010_11 = L("Reading data failed{0}", "读取数据失败{0}", "讀取資料失敗{0}");
            // The argument goes in a different position in each language: after "failed:" in
            // English and between "读取" and "失败" in Chinese. Callers pass the same single argument
            // either way.
            SLang_All_00010011_11 = L("Read failed: {0}", "读取{0}失败", "讀取{0}失敗");
            SLang_All_00010013_11 = L("Setting failed: {0}", "设置{0}失败", "設定{0}失敗");
            SLang_All_00010018_11 = L("Password", "密码", "密碼");
            // The two arguments are a name and a count. For example, ("Password", 8) gives
            // "Password must have at least 8 characters."
            SLang_All_00010019_11 = L("{0} must have at least {1} characters.", "{0}的位数至少为{1}", "{0}的位數至少為{1}");
            // The three arguments are a name, a minimum and a maximum. For example, ("Port", 1,
            // 65535) gives "Port must be a whole number from 1 to 65535."
            SLang_All_00010021_11 = L("{0} must be a whole number from {1} to {2}.", "{0}必须是{1}到{2}之间的整数", "{0}必須是{1}到{2}之間的整數");
            // The argument is shown inside square brackets after the message, with no space before
            // the bracket.
            SLang_All_00010022_13 = L("Please check the input data.[{0}]", "请检查输入的数据[{0}]", "請檢查輸入的資料[{0}]");
            SLang_All_00010023_11 = L("Not available", "不可用", "不可用");
            SLang_All_00010024_11 = L("Can be read and set", "可以获取和设置", "可以讀取和設定");
            SLang_All_00010026_13 = L("Can only be set", "只能设置", "只能設定");
            SLang_All_00010026_16 = L("not recommended", "不推荐", "不推薦");
            SLang_All_00010026_24 = L("Used in factory mode only", "仅出厂模式下使用", "僅出廠模式下使用");
            SLang_All_00010026_32 = L("Can only be read", "只能获取", "只能讀取");
            SLang_All_00010026_33 = L("Available in factory mode only", "仅出厂模式下可用", "僅出廠模式下可用");
            SLang_All_00010027_11 = L("Enable", "启用", "啟用");
            SLang_All_00010027_12 = L("Disable", "禁用", "停用");
            SLang_All_00010029_11 = L("IP address", "IP地址", "IP位址");
            SLang_All_00010029_13 = L("Default gateway", "默认网关", "預設閘道");
            // Texts from the SLang_Pos_ group are filled in the same pass as the SLang_All_ group.
            // The prefix only tells the groups apart and does not change how L chooses the
            // language.
            SLang_Pos_00010003_11 = L("Not supported", "不支持", "不支援");
            SLang_Pos_00010004_11 = L("Supported", "支持", "支援");
            SLang_Pos_00010005_11 = L("Setting support: ", "支持设置：", "支援設定：");
            SLang_Pos_00010024_11 = L("Settings", "设置", "設定");
            SLang_Pos_00030002_11 = L("Get", "获取", "讀取");
            SLang_Pos_00010059_11 = L("Please select {0}.", "请选择{0}", "請選擇{0}");
            SLang_Pos_00010060_11 = L("Please enter {0}.", "请输入{0}", "請輸入{0}");
            // Follows the same bracket pattern as SLang_All_00010022_13, so success and error
            // messages show their argument the same way.
            SLang_All_00210097_11 = L("Setting succeeded.[{0}]", "设置成功[{0}]", "設定成功[{0}]");
            SLang_All_00210102_11 = L("Read", "读取", "讀取");
            SLang_All_00210102_16 = L("Set", "设置", "設定");
            SLang_All_00210174_12 = L("Notes", "说明", "說明");
            SLang_All_00210129_20 = L("Restore factory settings", "恢复出厂设置", "恢復出廠設定");
            SLang_All_00210257_11 = L("This function does not support the current printer model!", "本功能不支持当前型号的机型！", "本功能不支援目前型號的機型！");
            #endregion

            #region 主窗口
            SLang_Pos_00020002_11 = L("Printer Utility", "打印机工具", "印表機工具");
            // The trailing space is present in every language. A version number appended directly
            // after it is therefore separated from the word.
            SLang_Pos_00020003_11 = L("Version ", "版本 ", "版本 ");
            // Has the same three texts as SLang_Pos_00020002_11. Either field gives the same
            // result.
            SLang_All_00210171_20 = L("Printer Utility", "打印机工具", "印表機工具");
            SLang_All_00210170_11 = L("Stand-alone edition", "单机版", "單機版");
            SLang_All_00210171_21 = L("Version ", "版本 ", "版本 ");
            SLang_Pos_00010025_11 = L("Interface configuration", "接口配置", "介面設定");
            SLang_Pos_00010026_11 = L("Check printer model", "检查打印机型号", "檢查印表機型號");
            SLang_All_00210030_11 = L("Firmware update", "固件升级", "韌體更新");
            SLang_All_00210222_11 = L("Functions", "功能", "功能");
            SLang_All_00210271_11 = L("Tools", "工具", "工具");
            SLang_All_00210103_11 = L("Commands test", "指令测试", "指令測試");
            SLang_All_00210269_11 = L("Printer I/O test", "打印机IO测试", "印表機IO測試");
            SLang_All_00210337_11 = L("Print configuration page", "打印配置页", "列印設定頁");
            SLang_All_00210350_11 = L("Print text", "打印文本", "列印文字");
            SLang_All_00210338_11 = L("Start learning", "开始学习", "開始學習");
            SLang_All_00210339_11 = L("Front learning", "前置学习", "前置學習");
            SLang_All_00210169_11 = L("Read head length", "读取打印头长度", "讀取列印頭長度");
            SLang_All_00210060_11 = L("This model uses the number-key Wi-Fi settings.", "此机型使用数字键Wifi设置", "此機型使用數字鍵Wifi設定");
            SLang_All_00210272_13 = L("The machine code does not match the selected model.", "机型码与所选机型不符", "機型碼與所選機型不符");
            SLang_All_00210273_11 = L("machine code", "机型码", "機型碼");
            // The first argument is the model reported by the printer and the second is the model
            // selected. English and Chinese keep them in the same order.
            SLang_All_00210008_11 = L("The printer reports model {0}, but {1} is selected.", "打印机型号为{0}，与所选的{1}不符", "印表機型號為{0}，與所選的{1}不符");
            SLang_All_00210082_16 = L("the port is open but the printer does not answer", "端口已打开，但打印机无应答", "連接埠已開啟，但印表機無回應");
            #endregion

            #region 下载
            SLang_All_00210082_22 = L("The response data is wrong.", "应答数据错误", "回應資料錯誤");
            // The argument is the number of reads made so far. For example, 3 gives "Waiting for
            // the response (read 3 times)".
            SLang_All_00210082_23 = L("Waiting for the response (read {0} times)", "等待应答（已读取{0}次）", "等待回應（已讀取{0}次）");
            SLang_All_00210082_51 = L("Waiting for the printer to reconnect", "等待打印机重新连接", "等待印表機重新連線");
            SLang_All_00210143_11 = L("Writing to the printer failed", "向打印机写入数据失败", "向印表機寫入資料失敗");
            #endregion

            #region 参数
            SLang_All_00210091_11 = L("User parameters", "用户参数", "使用者參數");
            SLang_All_00210024_11 = L("Release paper", "出纸", "出紙");
            SLang_All_00210026_11 = L("Off", "关闭", "關閉");
            // The argument is the value that is switched on. For example, 5 gives "On, value 5".
            SLang_All_00210027_11 = L("On, value {0}", "开启，值为{0}", "開啟，值為{0}");
            SLang_Pos_00010068_11 = L("Reprint switch", "重打印开关", "重新列印開關");
            SLang_Pos_00010069_11 = L("Paper mode", "纸张模式", "紙張模式");
            SLang_All_00210064_11 = L("Black mark sensor pair", "黑标光电对管", "黑標光電對管");
            SLang_All_00210139_11 = L("Minimum learning paper length", "最小学习纸长", "最小學習紙長");
            // The range is fixed in the text. SLang_All_00210105_13 below takes the limits as
            // arguments instead, for example (1, 255) gives "Range: 1~255".
            SLang_All_00210105_11 = L("Range: 8~999", "范围：8~999", "範圍：8~999");
            SLang_All_00210105_13 = L("Range: {0}~{1}", "范围：{0}~{1}", "範圍：{0}~{1}");
            SLang_All_00210106_11 = L("Cutter position offset", "切刀位置偏移", "切刀位置偏移");
            SLang_All_00210218_11 = L("Code page", "代码页", "字碼頁");
            SLang_All_00210270_11 = L("Code page", "代码页", "字碼頁");
            SLang_All_00210117_11 = L("Line break on paper output", "出纸换行符号", "出紙換行符號");
            SLang_All_00210135_12 = L("Cash drawer pin", "打开钱箱的引脚", "開啟錢箱的接腳");
            SLang_Pos_00010001_12 = L("Signal light flashing time", "信号灯闪烁时间", "信號燈閃爍時間");
            SLang_All_00210258_15 = L("Print + feed after cut", "切刀后打印+走纸", "切刀後列印+走紙");
            SLang_All_00210186_11 = L("Character font", "字符字体", "字元字型");
            SLang_All_00210186_12 = L("Font A", "字体A", "字型A");
            SLang_All_00210186_13 = L("Font B", "字体B", "字型B");
            SLang_All_00210092_11 = L("Chinese", "中文", "中文");
            SLang_All_00210092_12 = L("English", "英文", "英文");
            // The pairs _13/_15 and _14/_16 hold identical texts in all three languages.
            SLang_All_00210092_13 = L("Simplified Chinese", "简体中文", "簡體中文");
            SLang_All_00210092_14 = L("Traditional Chinese", "繁体中文", "繁體中文");
            SLang_All_00210092_15 = L("Simplified Chinese", "简体中文", "簡體中文");
            SLang_All_00210092_16 = L("Traditional Chinese", "繁体中文", "繁體中文");
            SLang_All_00210093_21 = L("Thermal transfer (ribbon)", "热转印（碳带）", "熱轉印（碳帶）");
            SLang_All_00210093_22 = L("Direct thermal", "热敏", "熱感");
            SLang_All_00210209_11 = L("No action", "无动作", "無動作");
            SLang_All_00210209_12 = L("Feed paper", "走纸", "走紙");
            SLang_All_00210120_51 = L("Never", "不关机", "不關機");
            SLang_All_00210120_13 = L("minutes", "分钟", "分鐘");
            SLang_All_00210120_14 = L("hours", "小时", "小時");
            SLang_All_00210275_51 = L("Method {[0]}", "方式{[0]}", "方式{[0]}");
            SLang_All_00210349_11 = L("Pass", "正常", "正常");
            SLang_All_00210349_12 = L("Fail", "异常", "異常");
            SLang_All_00210349_13 = L("Not tested", "未检测", "未檢測");
            // The English text ends with a space and the Chinese ones do not. A number appended
            // directly therefore reads "Level 3" in English and "等级3" in Chinese.
            SLang_All_00210038_11 = L("Level ", "等级", "等級");
            // Ten fields for cities 0 to 9. Each field's number is one above the previous field's
            // number, and the digit in the text counts up with it.
            SLang_All_00210045_11 = L("City 0", "城市0", "城市0");
            SLang_All_00210046_11 = L("City 1", "城市1", "城市1");
            SLang_All_00210047_11 = L("City 2", "城市2", "城市2");
            SLang_All_00210048_11 = L("City 3", "城市3", "城市3");
            SLang_All_00210049_11 = L("City 4", "城市4", "城市4");
            SLang_All_00210050_11 = L("City 5", "城市5", "城市5");
            SLang_All_00210051_11 = L("City 6", "城市6", "城市6");
            SLang_All_00210052_11 = L("City 7", "城市7", "城市7");
            SLang_All_00210053_11 = L("City 8", "城市8", "城市8");
            SLang_All_00210054_11 = L("City 9", "城市9", "城市9");
            #endregion

            #region 快递
            // Entry _11 is the default. Entries _26 to _33, _98 and _99 have no specific name and
            // carry only their number, such as "Express 98".
            SLang_All_00210089_11 = L("Default", "默认", "預設");
            SLang_All_00210089_12 = L("ZhongTong", "中通", "中通");
            SLang_All_00210089_13 = L("YuanTong", "圆通", "圓通");
            SLang_All_00210089_14 = L("ShenTong", "申通", "申通");
            SLang_All_00210089_15 = L("HuiTong", "汇通", "匯通");
            SLang_All_00210089_16 = L("YunDa", "韵达", "韻達");
            SLang_All_00210089_17 = L("QianNiu", "千牛", "千牛");
            SLang_All_00210089_18 = L("KuaiDi100", "快递100", "快遞100");
            SLang_All_00210089_19 = L("Mini program", "小程序", "小程式");
            SLang_All_00210089_20 = L("TianTian", "天天", "天天");
            SLang_All_00210089_21 = L("XF", "XF", "XF");
            SLang_All_00210089_22 = L("Postal (YouZheng)", "邮政", "郵政");
            SLang_All_00210089_23 = L("KM", "KM", "KM");
            SLang_All_00210089_24 = L("NYD", "NYD", "NYD");
            SLang_All_00210089_25 = L("CaiNiao GuoGuo", "菜鸟裹裹", "菜鳥裹裹");
            SLang_All_00210089_26 = L("Express 26", "快递26", "快遞26");
            SLang_All_00210089_27 = L("Express 27", "快递27", "快遞27");
            SLang_All_00210089_28 = L("Express 28", "快递28", "快遞28");
            SLang_All_00210089_29 = L("Express 29", "快递29", "快遞29");
            SLang_All_00210089_30 = L("Express 30", "快递30", "快遞30");
            SLang_All_00210089_31 = L("Express 31", "快递31", "快遞31");
            SLang_All_00210089_32 = L("Express 32", "快递32", "快遞32");
            SLang_All_00210089_33 = L("Express 33", "快递33", "快遞33");
            SLang_All_00210089_98 = L("Express 98", "快递98", "快遞98");
            SLang_All_00210089_99 = L("Express 99", "快递99", "快遞99");
            #endregion

            #region 串口
            // The baud-rate texts are identical in all three languages. L is still used, so every
            // field is filled the same way.
            SLang_All_00210197_11 = L("2400 bps", "2400 bps", "2400 bps");
            SLang_All_00210197_12 = L("4800 bps", "4800 bps", "4800 bps");
            SLang_All_00210197_13 = L("9600 bps", "9600 bps", "9600 bps");
            SLang_All_00210197_14 = L("19200 bps", "19200 bps", "19200 bps");
            SLang_All_00210197_15 = L("38400 bps", "38400 bps", "38400 bps");
            SLang_All_00210197_16 = L("57600 bps", "57600 bps", "57600 bps");
            SLang_All_00210197_17 = L("115200 bps", "115200 bps", "115200 bps");
            // Because of the trailing "位元", the Traditional Chinese version here is longer than
            // the Simplified one.
            SLang_All_00210198_11 = L("8 bits", "8位", "8位元");
            SLang_All_00210198_12 = L("7 bits", "7位", "7位元");
            SLang_All_00210200_11 = L("0.5 stop bit", "0.5位停止位", "0.5位停止位元");
            SLang_All_00210200_12 = L("1 stop bit", "1位停止位", "1位停止位元");
            SLang_All_00210200_13 = L("1.5 stop bits", "1.5位停止位", "1.5位停止位元");
            SLang_All_00210200_14 = L("2 stop bits", "2位停止位", "2位停止位元");
            // These three entries name the parity setting, and each language uses its own wording
            // for "no check", "even" and "odd".
            SLang_All_00210201_11 = L("None", "无校验", "無校驗");
            SLang_All_00210201_12 = L("Even", "偶校验", "偶校驗");
            SLang_All_00210201_13 = L("Odd", "奇校验", "奇校驗");
            // The flow-control names are the same in every language. _11 and _14 differ only by
            // the "(2)" suffix.
            SLang_All_00210202_11 = L("CTS", "CTS", "CTS");
            SLang_All_00210202_12 = L("XON/XOFF", "XON/XOFF", "XON/XOFF");
            SLang_All_00210202_13 = L("RTS", "RTS", "RTS");
            SLang_All_00210202_14 = L("CTS (2)", "CTS (2)", "CTS (2)");
            SLang_All_00210202_15 = L("RTS/CTS", "RTS/CTS", "RTS/CTS");
            #endregion

            #region 接口配置
            SLang_All_00210193_14 = L("Interface configuration", "接口配置", "介面設定");
            SLang_All_00210129_25 = L("Bluetooth", "蓝牙", "藍牙");
            SLang_All_00210190_11 = L("Serial port", "串口", "序列埠");
            SLang_All_00210128_16 = L("Wi-Fi", "Wifi", "Wifi");
            // This text and the next state the two directions of the same rule: Bluetooth and the
            // serial port are never enabled together.
            SLang_All_00210194_11 = L("With Bluetooth enabled, the serial port is disabled.", "启用蓝牙时，串口将被禁用", "啟用藍牙時，序列埠將被停用");
            SLang_All_00210194_12 = L("With Bluetooth disabled, the serial port is enabled.", "禁用蓝牙时，串口将被启用", "停用藍牙時，序列埠將被啟用");
            #endregion

            #region Wifi
            SLang_All_00210091_17 = L("Internet parameters", "INTERNET参数", "INTERNET參數");
            SLang_All_00210255_11 = L("Hotspot (AP)", "热区", "熱區");
            SLang_All_00210256_11 = L("Wireless (STA)", "无线", "無線");
            SLang_All_00210233_12 = L("Wi-Fi MAC", "Wifi 无线 MAC", "Wifi 無線 MAC");
            SLang_All_00210179_13 = L("Program version", "程序版本", "程式版本");
            SLang_Pos_00010037_12 = L("Working mode", "工作方式", "工作方式");
            SLang_Pos_00010038_11 = L("Wi-Fi switch", "Wifi开关", "Wifi開關");
            SLang_Pos_00010038_12 = L("Wi-Fi switch", "Wifi开关", "Wifi開關");
            SLang_Pos_00010043_11 = L("Wi-Fi is on", "Wifi为开启状态", "Wifi為開啟狀態");
            SLang_Pos_00010044_11 = L("Wi-Fi is off", "Wifi为关闭状态", "Wifi為關閉狀態");
            SLang_All_00210128_51 = L("Network name (SSID)", "网络名称(SSID)", "網路名稱(SSID)");
            SLang_All_00210128_99 = L("Scan", "扫描", "掃描");
            // The English text is just the abbreviation, while the Chinese texts ask whether the
            // IP address is assigned dynamically.
            SLang_All_00210015_11 = L("DHCP", "是否动态分配 IP (DHCP)", "是否動態分配 IP (DHCP)");
            SLang_All_00210129_22 = L("Password", "密码", "密碼");
            SLang_All_00210129_13 = L("Use password", "使用密码", "使用密碼");
            SLang_All_00210187_11 = L("Authentication", "认证方式", "認證方式");
            SLang_All_00210189_11 = L("Show password", "显示密码", "顯示密碼");
            SLang_Pos_00010081_11 = L("Gateway", "网关", "閘道");
            SLang_Pos_00010081_12 = L("the gateway", "网关", "閘道");
            // Tells the user that the entered IP address is ignored while DHCP is on.
            SLang_All_00210178_11 = L("While DHCP is on, the IP address is not used.", "DHCP开启时，IP地址无效", "DHCP開啟時，IP位址無效");
            // Only the OPEN and Unknown entries are translated; the other authentication names
            // stay the same in all languages.
            SLang_All_00210188_11 = L("OPEN", "OPEN（无加密）", "OPEN（無加密）");
            SLang_All_00210188_12 = L("WEP", "WEP", "WEP");
            SLang_All_00210188_13 = L("WPA2-PSK", "WPA2-PSK", "WPA2-PSK");
            SLang_All_00210188_14 = L("WPA/WPA2-PSK", "WPA/WPA2-PSK", "WPA/WPA2-PSK");
            SLang_All_00210188_15 = L("WPA-PSK", "WPA-PSK", "WPA-PSK");
            SLang_All_00210188_16 = L("WPA", "WPA", "WPA");
            SLang_All_00210188_17 = L("WPA2", "WPA2", "WPA2");
            SLang_All_00210188_18 = L("SAE (WPA3)", "SAE (WPA3)", "SAE (WPA3)");
            SLang_All_00210188_19 = L("Unknown", "未知", "未知");
            // These three texts appear to form a single confirmation message: a statement, a
            // detail line and a question.
            SLang_All_00210254_14 = L("The selected authentication differs from the one found by the scan.", "所选认证方式与扫描到的不一致", "所選認證方式與掃描到的不一致");
            // The \r\n splits the text into two lines. The first argument is the selected
            // authentication and the second is the one found by the scan.
            SLang_All_00210254_12 = L("Selected: {0}\r\nScanned: {1}", "所选：{0}\r\n扫描到：{1}", "所選：{0}\r\n掃描到：{1}");
            SLang_All_00210253_17 = L("Continue anyway?", "是否继续？", "是否繼續？");
            #endregion
        }
    }
}
