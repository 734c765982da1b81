/*
 * Fills caller-supplied string dictionaries with choice lists for printer settings, and returns
 * two fixed positions used with firmware update files. Each list is keyed by the value that gets
 * stored or sent, and holds the text taken from GlobalLangVar. Every Get...Info method first
 * empties the dictionary passed by ref and then adds its entries. Most on/off lists are built from
 * paired Value/Title getters, so other code can compare against the same value strings without
 * building the list. The only instance state read here is Permission_ShpPcdLang_Type, which
 * decides the product code language list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRITETO.Printer
{
    /// <summary>
    /// 프린터 베이스(설정)
    /// </summary>
    public partial class BritetoBase
    {
        #region 함수（Public)


        /// <summary>
        ///  获取快递信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        /// <param name="tmpfExpressState">快递形态</param>
        public void GetExpressInfo(ref Dictionary<string, string> tmpfDict1, int tmpfExpressState)
        {
            // The keys are copied with ToList before removing, because removing entries while
            // enumerating the live Keys collection throws InvalidOperationException. The caller's
            // dictionary object is emptied in place and the ref is never reassigned, so other
            // holders of the same instance see the new contents. A null dictionary throws here
            // before anything is added.
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            #region 快递形态05


            // tmpWhether records that a block has already filled the dictionary. Each later block
            // tests it first, so only one list is ever added. Because the last block ends in an
            // unconditional else, every int state, known or unknown, gets exactly one list.
            bool tmpWhether = false;
            { if (tmpWhether == false) { if (tmpfExpressState == GlobalConstVar.CV_ExpressState_05) { tmpWhether = true;

            // Express state 05 produces 17 entries keyed "0" to "16". The keys are positions, and
            // the label suffixes are not in numeric order: "5" maps to _98 and "10" maps to _99.
            // Dictionary.Add would throw on a repeated key, which cannot happen here because the
            // dictionary was just emptied and the keys are distinct.
            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00210089_11);
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210089_30);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210089_12);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210089_13);
            tmpfDict1.Add("4", GlobalLangVar.SLang_All_00210089_14);
            tmpfDict1.Add("5", GlobalLangVar.SLang_All_00210089_98);
            tmpfDict1.Add("6", GlobalLangVar.SLang_All_00210089_16);
            tmpfDict1.Add("7", GlobalLangVar.SLang_All_00210089_20);
            tmpfDict1.Add("8", GlobalLangVar.SLang_All_00210089_19);
            tmpfDict1.Add("9", GlobalLangVar.SLang_All_00210089_29);
            tmpfDict1.Add("10", GlobalLangVar.SLang_All_00210089_99);
            tmpfDict1.Add("11", GlobalLangVar.SLang_All_00210089_17);
            tmpfDict1.Add("12", GlobalLangVar.SLang_All_00210089_25);
            tmpfDict1.Add("13", GlobalLangVar.SLang_All_00210089_22);
            tmpfDict1.Add("14", GlobalLangVar.SLang_All_00210089_31);
            tmpfDict1.Add("15", GlobalLangVar.SLang_All_00210089_32);
            tmpfDict1.Add("16", GlobalLangVar.SLang_All_00210089_33);

            } } } 
            #endregion


            #region 快递形态06(老版本02)

            { if (tmpWhether == false) { if (tmpfExpressState == GlobalConstVar.CV_ExpressState_06_Old02) { tmpWhether = true;

            // Express state 06 repeats the first 13 entries of the state 05 list ("0" to "12")
            // with identical labels, and drops keys "13" to "16".
            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00210089_11);
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210089_30);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210089_12);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210089_13);
            tmpfDict1.Add("4", GlobalLangVar.SLang_All_00210089_14);
            tmpfDict1.Add("5", GlobalLangVar.SLang_All_00210089_98);
            tmpfDict1.Add("6", GlobalLangVar.SLang_All_00210089_16);
            tmpfDict1.Add("7", GlobalLangVar.SLang_All_00210089_20);
            tmpfDict1.Add("8", GlobalLangVar.SLang_All_00210089_19);
            tmpfDict1.Add("9", GlobalLangVar.SLang_All_00210089_29);
            tmpfDict1.Add("10", GlobalLangVar.SLang_All_00210089_99);
            tmpfDict1.Add("11", GlobalLangVar.SLang_All_00210089_17);
            tmpfDict1.Add("12", GlobalLangVar.SLang_All_00210089_25);

            } } }
            #endregion
            
            #region 快递形态01～04及其他

            { if (tmpWhether == false) { if (tmpfExpressState == GlobalConstVar.CV_ExpressState_01_Dalnerix) { tmpWhether = true;

            // Express state 01 is keyed by the CV_Express_* constants rather than by position
            // strings, giving 12 entries. If two of those constants ever shared a value, Add would
            // throw ArgumentException.
            tmpfDict1.Add(GlobalConstVar.CV_Express_Default, GlobalLangVar.SLang_All_00210089_11);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ZhongTong, GlobalLangVar.SLang_All_00210089_12);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YuanTong, GlobalLangVar.SLang_All_00210089_13);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ShenTong, GlobalLangVar.SLang_All_00210089_14);

            tmpfDict1.Add(GlobalConstVar.CV_Express_HuiTong, GlobalLangVar.SLang_All_00210089_15);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YunDa, GlobalLangVar.SLang_All_00210089_16);

            tmpfDict1.Add(GlobalConstVar.CV_Express_QianNiu, GlobalLangVar.SLang_All_00210089_17);

            tmpfDict1.Add(GlobalConstVar.CV_Express_KuaiDi100, GlobalLangVar.SLang_All_00210089_18);

            tmpfDict1.Add(GlobalConstVar.CV_Express_XiaoChengXu, GlobalLangVar.SLang_All_00210089_19);

            tmpfDict1.Add(GlobalConstVar.CV_Express_TianTian, GlobalLangVar.SLang_All_00210089_20);

            tmpfDict1.Add(GlobalConstVar.CV_Express_XF, GlobalLangVar.SLang_All_00210089_21);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YouZheng, GlobalLangVar.SLang_All_00210089_22);

            }
            else if (tmpfExpressState == GlobalConstVar.CV_ExpressState_02_Kuaimai)
            {
                // Express state 02 uses the same constant keys as state 01 but gives 11 entries.
                // It leaves out QianNiu, KuaiDi100 and XF and adds NYD (_24) and CaiNiaoGuoGuo
                // (_25).
                tmpWhether = true;

            tmpfDict1.Add(GlobalConstVar.CV_Express_Default, GlobalLangVar.SLang_All_00210089_11);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ZhongTong, GlobalLangVar.SLang_All_00210089_12);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YuanTong, GlobalLangVar.SLang_All_00210089_13);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ShenTong, GlobalLangVar.SLang_All_00210089_14);

            tmpfDict1.Add(GlobalConstVar.CV_Express_HuiTong, GlobalLangVar.SLang_All_00210089_15);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YunDa, GlobalLangVar.SLang_All_00210089_16);

            tmpfDict1.Add(GlobalConstVar.CV_Express_XiaoChengXu, GlobalLangVar.SLang_All_00210089_19);

            tmpfDict1.Add(GlobalConstVar.CV_Express_TianTian, GlobalLangVar.SLang_All_00210089_20);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YouZheng, GlobalLangVar.SLang_All_00210089_22);

            tmpfDict1.Add(GlobalConstVar.CV_Express_NYD, GlobalLangVar.SLang_All_00210089_24);

            tmpfDict1.Add(GlobalConstVar.CV_Express_CaiNiaoGuoGuo, GlobalLangVar.SLang_All_00210089_25);

            }
            else if (tmpfExpressState == GlobalConstVar.CV_ExpressState_03_Old01)
            {
                // Express state 03 has only three entries, and its keys start at "1" rather than
                // "0". Code that indexes these keys by list position would be off by one for this
                // state.
                tmpWhether = true;

            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210089_11);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210089_16);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210089_23);

            }
            else if(tmpfExpressState == GlobalConstVar.CV_ExpressState_04)
            {
                // Express state 04 uses position keys "0" to "11". Here "0" carries label _26, and
                // the _11 label that other states put first moves to "1". Labels _14 and _12 also
                // swap order compared with state 05.
                tmpWhether = true;

            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00210089_26);
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210089_11);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210089_14);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210089_12);
            tmpfDict1.Add("4", GlobalLangVar.SLang_All_00210089_13);
            tmpfDict1.Add("5", GlobalLangVar.SLang_All_00210089_16);
            tmpfDict1.Add("6", GlobalLangVar.SLang_All_00210089_15);
            tmpfDict1.Add("7", GlobalLangVar.SLang_All_00210089_27);
            tmpfDict1.Add("8", GlobalLangVar.SLang_All_00210089_28);
            tmpfDict1.Add("9", GlobalLangVar.SLang_All_00210089_20);
            tmpfDict1.Add("10", GlobalLangVar.SLang_All_00210089_29);
            tmpfDict1.Add("11", GlobalLangVar.SLang_All_00210089_25);

            }
            else
            {
                // Any state not matched above falls through to this branch, including unknown
                // values. It gives the longest constant-keyed list, 15 entries: the state 01 set
                // plus KM (_23), NYD (_24) and CaiNiaoGuoGuo (_25).
                tmpWhether = true;

            tmpfDict1.Add(GlobalConstVar.CV_Express_Default, GlobalLangVar.SLang_All_00210089_11);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ZhongTong, GlobalLangVar.SLang_All_00210089_12);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YuanTong, GlobalLangVar.SLang_All_00210089_13);

            tmpfDict1.Add(GlobalConstVar.CV_Express_ShenTong, GlobalLangVar.SLang_All_00210089_14);

            tmpfDict1.Add(GlobalConstVar.CV_Express_HuiTong, GlobalLangVar.SLang_All_00210089_15);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YunDa, GlobalLangVar.SLang_All_00210089_16);

            tmpfDict1.Add(GlobalConstVar.CV_Express_QianNiu, GlobalLangVar.SLang_All_00210089_17);

            tmpfDict1.Add(GlobalConstVar.CV_Express_KuaiDi100, GlobalLangVar.SLang_All_00210089_18);

            tmpfDict1.Add(GlobalConstVar.CV_Express_XiaoChengXu, GlobalLangVar.SLang_All_00210089_19);

            tmpfDict1.Add(GlobalConstVar.CV_Express_TianTian, GlobalLangVar.SLang_All_00210089_20);

            tmpfDict1.Add(GlobalConstVar.CV_Express_XF, GlobalLangVar.SLang_All_00210089_21);

            tmpfDict1.Add(GlobalConstVar.CV_Express_YouZheng, GlobalLangVar.SLang_All_00210089_22);

            tmpfDict1.Add(GlobalConstVar.CV_Express_KM, GlobalLangVar.SLang_All_00210089_23);

            tmpfDict1.Add(GlobalConstVar.CV_Express_NYD, GlobalLangVar.SLang_All_00210089_24);

            tmpfDict1.Add(GlobalConstVar.CV_Express_CaiNiaoGuoGuo, GlobalLangVar.SLang_All_00210089_25);
            }
                } }
            #endregion
        }
        
        /// <summary>
        ///  获取厂商ID信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        /// <param name="tmpfExpressState">快递形态</param>
        public void GetManuIdInfo(ref Dictionary<string, string> tmpfDict1, int tmpfExpressState)
        {
            // tmpfExpressState is accepted but not read. The same two manufacturer entries are
            // produced for every state.
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Each manufacturer constant is used as both key and text, so the shown text equals
            // the stored value.
            tmpfDict1.Add(GlobalConstVar.CV_ManuId_Value_01_Dalnerix, GlobalConstVar.CV_ManuId_Value_01_Dalnerix);
            tmpfDict1.Add(GlobalConstVar.CV_ManuId_Value_02_Kuaimai, GlobalConstVar.CV_ManuId_Value_02_Kuaimai);
        }
                
        /// <summary>
        /// 获取商品码语言信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetShpPcdLangInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Only the exact permission value ..._02 gives three languages; any other value gives
            // two. The simplified Chinese entry uses label _13 in the three-language case and _11
            // otherwise, while English uses _12 in both.
            if (Permission_ShpPcdLang_Type == GlobalConstVar.CV_Permission_ShpPcdLang_02_SimpChin_Engl_TradChin)
            {
                tmpfDict1.Add(GlobalConstVar.CV_Value_ShpPcdLang_SimpChinese, GlobalLangVar.SLang_All_00210092_13);
                tmpfDict1.Add(GlobalConstVar.CV_Value_ShpPcdLang_English, GlobalLangVar.SLang_All_00210092_12);
                tmpfDict1.Add(GlobalConstVar.CV_Value_ShpPcdLang_TradChinese, GlobalLangVar.SLang_All_00210092_14);
            }
            else
            {
                tmpfDict1.Add(GlobalConstVar.CV_Value_ShpPcdLang_SimpChinese, GlobalLangVar.SLang_All_00210092_11);
                tmpfDict1.Add(GlobalConstVar.CV_Value_ShpPcdLang_English, GlobalLangVar.SLang_All_00210092_12);
            }
        }





        /// <summary>
        /// 获取蜂鸣器使用设定信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetBuzzerEnableInfo(ref Dictionary<string, string> tmpfDict1)
        {
            // Builds a two-entry On/Off list from the buzzer getters below, so the keys always
            // match what GetBuzzerEnableValueOn/Off return.
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // If the On and Off getters ever returned the same value string, the second Add would
            // throw ArgumentException.
            tmpfDict1.Add(GetBuzzerEnableValueOn(), GetBuzzerEnableTitleOn());
            tmpfDict1.Add(GetBuzzerEnableValueOff(), GetBuzzerEnableTitleOff());
        }

        #region 蜂鸣器使用


        /// <summary>
        /// 获取蜂鸣器使用（On）设定值
        /// </summary>
        public string GetBuzzerEnableValueOn()
        {
            // Buzzer On is stored as "1" and Off as "0".
            return "1";
        }

        /// <summary>
        /// 获取蜂鸣器使用（Off）设定值
        /// </summary>
        public string GetBuzzerEnableValueOff()
        {
            return "0";
        }

        /// <summary>
        /// 获取蜂鸣器使用（On）名称
        /// </summary>
        public string GetBuzzerEnableTitleOn()
        {
            // The On and Off titles are the shared strings _00010004_11 and _00010005_11. The
            // cutter, paper sensor, cover action and cover cut lists reuse these same strings.
            return GlobalLangVar.SLang_All_00010004_11;
        }

        /// <summary>
        /// 获取蜂鸣器使用（Off）名称
        /// </summary>
        public string GetBuzzerEnableTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }


        #endregion

        /// <summary>
        /// 获取切刀使用设定信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetCutEnableInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Same two-entry pattern as the buzzer list: "1" is On and "0" is Off, with the shared
            // titles.
            tmpfDict1.Add(GetCutEnableValueOn(), GetCutEnableTitleOn());
            tmpfDict1.Add(GetCutEnableValueOff(), GetCutEnableTitleOff());
        }

        #region 切刀使用


        /// <summary>
        /// 获取切刀使用（On）设定值
        /// </summary>
        public string GetCutEnableValueOn()
        {
            // Cutter On value. Callers that compare a stored setting against On should use this
            // getter rather than a literal.
            return "1";
        }

        /// <summary>
        /// 获取切刀使用（Off）设定值
        /// </summary>
        public string GetCutEnableValueOff()
        {
            return "0";
        }

        /// <summary>
        /// 获取切刀使用（On）名称
        /// </summary>
        public string GetCutEnableTitleOn()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }

        /// <summary>
        /// 获取切刀使用（Off）名称
        /// </summary>
        public string GetCutEnableTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }


        #endregion


        /// <summary>
        /// 获取纸传感器/纸检测使用设定信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetPaperSensorOrPaperDetectEnableInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Paper sensor/detect list, following the same "1" = On and "0" = Off pairing.
            tmpfDict1.Add(GetPaperSensorOrPaperDetectEnableValueOn(), GetPaperSensorOrPaperDetectEnableTitleOn());
            tmpfDict1.Add(GetPaperSensorOrPaperDetectEnableValueOff(), GetPaperSensorOrPaperDetectEnableTitleOff());
        }

        #region 纸传感器/纸检测使用


        /// <summary>
        /// 获取纸传感器/纸检测使用（On）设定值
        /// </summary>
        public string GetPaperSensorOrPaperDetectEnableValueOn()
        {
            return "1";
        }

        /// <summary>
        /// 获取纸传感器/纸检测使用（Off）设定值
        /// </summary>
        public string GetPaperSensorOrPaperDetectEnableValueOff()
        {
            return "0";
        }

        /// <summary>
        /// 获取纸传感器/纸检测使用（On）名称
        /// </summary>
        public string GetPaperSensorOrPaperDetectEnableTitleOn()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }

        /// <summary>
        /// 获取纸传感器/纸检测使用（Off）名称
        /// </summary>
        public string GetPaperSensorOrPaperDetectEnableTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }


        #endregion


        /// <summary>
        /// 获取合盖后动作使用设定信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetActAfterCoverInEnableInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // The cover action list is built the same way, but its values are reversed: On is "0"
            // and Off is "1". Code that reads this setting must compare against these getters
            // rather than assume "1" means On.
            tmpfDict1.Add(GetActAfterCoverInEnableValueOn(), GetActAfterCoverInEnableTitleOn());
            tmpfDict1.Add(GetActAfterCoverInEnableValueOff(), GetActAfterCoverInEnableTitleOff());
        }

        #region 合盖后动作使用


        /// <summary>
        /// 获取合盖后动作使用（On）设定值
        /// </summary>
        public string GetActAfterCoverInEnableValueOn()
        {
            // Returns "0" for On, the reverse of the other switches in this file.
            return "0";
        }

        /// <summary>
        /// 获取合盖后动作使用（Off）设定值
        /// </summary>
        public string GetActAfterCoverInEnableValueOff()
        {
            // Returns "1" for Off; see the On getter above.
            return "1";
        }

        /// <summary>
        /// 获取合盖后动作使用（On）名称
        /// </summary>
        public string GetActAfterCoverInEnableTitleOn()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }

        /// <summary>
        /// 获取合盖后动作使用（Off）名称
        /// </summary>
        public string GetActAfterCoverInEnableTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }


        #endregion

        
        /// <summary>
        /// 获取合盖后切纸设定信息
        /// </summary>
        /// <param name="tmpfDict1">字典1</param>
        public void GetCoverCutInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Cover cut list, back to the usual pairing of "1" = On and "0" = Off.
            tmpfDict1.Add(GetCoverCutValueOn(), GetCoverCutTitleOn());
            tmpfDict1.Add(GetCoverCutValueOff(), GetCoverCutTitleOff());
        }

        #region 合盖后切纸


        /// <summary>
        /// 获取合盖后切纸（On）设定值
        /// </summary>
        public string GetCoverCutValueOn()
        {
            return "1";
        }

        /// <summary>
        /// 获取合盖后切纸（Off）设定值
        /// </summary>
        public string GetCoverCutValueOff()
        {
            return "0";
        }

        /// <summary>
        /// 获取合盖后切纸（On）名称
        /// </summary>
        public string GetCoverCutTitleOn()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }

        /// <summary>
        /// 获取合盖后切纸（Off）名称
        /// </summary>
        public string GetCoverCutTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }


        #endregion

        
        /// <summary>
        ///  获取纸宽信息
        /// </summary>
        /// <param name="tmpfDict1">字典Data项</param>
        public void GetPaperWidthInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
            tmpfDict1.Remove(tmpsRd);

            // Each key is a width in dots as a string, and its label gives millimetres and dots.
            // All three entries work out to about 11.8 dots per mm: 1674/142 ≈ 11.79, 2408/204 ≈
            // 11.80 and 2480/210 ≈ 11.81.
            tmpfDict1.Add("1674", "142mm(1674dot)");

            tmpfDict1.Add("2408", "204mm(2408dot)");

            tmpfDict1.Add("2480", "210mm(2480dot)");
        }


        #region 打印机控制


        #region 固件升级文件相关


        #region 打印机机器码相关


        /// <summary>
        /// 获取打印机机器码位置
        /// </summary>
        public int GetBritetoFirmwareUpt_File_BritetoMachineCode_Pos()
        {
            // The machine code position inside a firmware update file is fixed at 1068 for this
            // class. It is meant to be used together with the length below.
            int tmpiPos = 1068;
            return tmpiPos;
        }

        /// <summary>
        /// 获取打印机机器码长度
        /// </summary>
        public int GetBritetoFirmwareUpt_File_BritetoMachineCode_Len()
        {
            // The machine code occupies 16 positions. Starting from 1068, that covers positions
            // 1068 through 1083.
            int tmpiLen = 16;
            return tmpiLen;
        }

        #endregion

        #endregion

        #region Load方法


        /// <summary>
        /// 获取Load方法项信息
        /// </summary>
        /// <param name="tmpfDict1">字典Data项</param>
        public void GetFileLoadMethodInfo(ref Dictionary<string, string> tmpfDict1)
        {

            // The load method list is emptied the same way as the other lists before its two
            // entries are added.
            foreach (string tmpsRd in tmpfDict1.Keys.ToList())
                tmpfDict1.Remove(tmpsRd);


            // The stored values are "0" and "1", but the titles show the numbers 1 and 2. The
            // number shown is always the stored value plus one.
            tmpfDict1.Add(GetFileLoadMethod_ValueS_01(), GetFileLoadMethod_Title_01());

            tmpfDict1.Add(GetFileLoadMethod_ValueS_02(), GetFileLoadMethod_Title_02());

        }

        /// <summary>
        /// 获取Load方法值
        /// </summary>
        public string GetFileLoadMethod_ValueS_01()
        {
            // Value for the first load method, paired with the title that shows number 1.
            return "0";
        }

        /// <summary>
        /// 获取Load方法值
        /// </summary>
        public string GetFileLoadMethod_ValueS_02()
        {
            return "1";
        }

        /// <summary>
        /// 获取Load方法名称
        /// </summary>
        public string GetFileLoadMethod_Title_01()
        {
            // Replaces the placeholder "{[0]}" in the _00210275_51 template with "1". Both titles
            // come from this one template, so they differ only in the number substituted and in
            // any suffix.
            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00210275_51, "{[0]}", "1");
        }

        /// <summary>
        /// 获取Load方法名称
        /// </summary>
        public string GetFileLoadMethod_Title_02()
        {
            // Substitutes "2" into the same template, then appends "(UTF-8)" after the
            // substitution. The suffix is therefore never affected by the placeholder replacement.
            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00210275_51, "{[0]}", "2") + "(UTF-8)";
        }


        #endregion Load方法


        #endregion

        #endregion
    }
}
