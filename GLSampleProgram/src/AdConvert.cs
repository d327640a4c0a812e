/*
 * Converts a raw AD value for a given unit and channel into a measured value, its formatted text
 * and its unit, using settings parsed from a header string. Create parses the header through
 * AnalysisHeaderParam, records the data order, builds AmpList and reads the firmware version.
 * Create must succeed before Exec, because Exec uses that parser directly. Each full Exec call
 * reloads the channel's amp, measure-scale and pulse settings, then picks one CreateConvert_*
 * builder by pulse code, EU switch or measurement mode. The builder fills shared private fields
 * (convert, RangeObj, names) and may replace the AD value; Exec then runs convert and copies those
 * fields into st_AdConvertData.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace GLSampleProgram
{
    /// <summary>
    /// AD変換モジュール
    /// </summary>
    public class AdConvert
    {
        #region パブリック変数
        /// <summary>
        /// ファームver
        /// </summary>
        public double m_FirmVer = 0;
        /// <summary>
        /// Teds
        /// </summary>
        public String m_Teds = "Off";
        /// <summary>
        /// データ配列情報格納リスト
        /// </summary>
        public ArrayList DataOrderList = null;
        /// <summary>
        /// ヘッダー解析モジュール
        /// </summary>
        public AnalysisHeaderParam AnalysisHeaderParamobj = null;
        /// <summary>
        /// Unit配列情報格納リスト
        /// </summary>
        public ArrayList UnitOrderList = null;
        /// <summary>
        /// AmpCh情報格納リスト
        /// </summary>
        public ArrayList AmpChList = null;
        /// <summary>
        /// MeasureScale情報格納リスト
        /// </summary>
        public ArrayList MeasureScaleList = null;
        /// <summary>
        /// Mic情報格納リスト
        /// </summary>
        public ArrayList MicList = null;
        /// <summary>
        /// Pulse_MaesureScale情報格納リスト
        /// </summary>
        public ArrayList MeasureScalePulseList = null;
        /// <summary>
        /// ストレイン情報格納リスト
        /// </summary>
        public ArrayList StrainList = null;
        /// <summary>
        /// Calibration情報格納リスト
        /// </summary>
        public ArrayList CalibrationList = null;
        /// <summary>
        /// Calc情報格納リスト
        /// </summary>
        public ArrayList CalcList = null;
        /// <summary>
        /// Amp情報格納リスト
        /// </summary>
        public ArrayList AmpList = null;
        #endregion

        #region プライベート変数
        /// <summary>
        /// 工学単位
        /// </summary>
        private String EuUnitName = "";
        /// <summary>
        /// 入力機種単位
        /// </summary>
        private String AmpUnitName = "";
        /// <summary>
        /// 変換プログラム名名
        /// </summary>
        private String CnvName = "";
        /// <summary>
        /// レンジ名
        /// </summary>
        private String RangeName = "";
        /// <summary>
        /// パルスcode種類
        /// </summary>
        private eLogPulCode LogPulCode = eLogPulCode.LOGPUL_NOP;
        /// <summary>
        /// 単位
        /// </summary>
        private String eusw = "";
        /// <summary>
        /// 測定種類取得			
        /// </summary>
        private eAmpMeasCode AmpMeasCode = eAmpMeasCode.MEAS_NOP;
        /// <summary>
        /// レンジcode
        /// </summary>
        private enRangCode AmpRangCode = enRangCode.RANG_NOP;
        /// <summary>
        /// en
        /// </summary>
        private Boolean en = false;
        /// <summary>
        /// SensFactor
        /// </summary>
        private double SensFactor = 0;
        /// <summary>
        /// TempFactor
        /// </summary>
        private double TempFactor = 0;
        /// <summary>
        /// Appliedcurrent
        /// </summary>
        private String Appliedcurrent = "";
        /// <summary>
        /// Teds
        /// </summary>
        private Boolean Teds = false;
        /// <summary>
        /// RangeObj
        /// </summary>
        private Range RangeObj = null;
        /// <summary>
        /// convert
        /// </summary>
        private Convert convert = null;
        /// <summary>
        /// 変換計算結果データ
        /// </summary>
        private st_AdConvertData AdConvertData = new st_AdConvertData();
        #endregion

        #region パブリックメソッド
        /*==================================================
 *		AD変換モジュールバージョンを取得する
 *==================================================*/
        /// <summary>
        /// バージョンコードを取得する
        /// </summary>
        /// <returns>バージョンコード</returns>
        public String GetVersion()
        {
            // Returns a fixed string; it does not depend on the loaded header.
            return "1.00";
        }
        /*==================================================
         *		変換モジュール生成
         *==================================================*/
        /// <summary>
        /// AD変換モジュール生成
        /// </summary>
        /// <param name="HeaderString">ヘッダ文字列</param>
        /// <returns>正常終了:0, 異常終了:-1</returns>
        public int Create(string HeaderString)
        {
            // Close nulls the parser, so the check below always builds a new AnalysisHeaderParam
            // and no state from an earlier header reaches the parse. The public lists are not
            // cleared here.
            Close();

            if (AnalysisHeaderParamobj == null)
            {
                AnalysisHeaderParamobj = new AnalysisHeaderParam();
            }

            // If parsing fails, Create returns -1 before reading any list. m_FirmVer stays 0 from
            // the Close above.
            if (AnalysisHeaderParamobj.CreateAnalysisHeaderParam(HeaderString) == true)
            {
                AnalysisHeaderParamobj.SearchAnalysisHeaderParam("$Common$Data$Order", out DataOrderList);
                AmpList = AnalysisHeaderParamobj.GetAmpList();

                string value;
                int cnt = DataOrderList.Count;
                for (int i = 0; i < cnt; i++)
                {
                    value = (String)DataOrderList[i];
                    // IndexOf == 0 keeps only entries that begin with "LogicU". For example,
                    // "LogicU1" is appended, while "xLogicU" is skipped.
                    if (value.IndexOf("LogicU") == 0)
                    {
                        AmpList.Add(value);
                    }
                }
                AnalysisHeaderParamobj.GetPulseList(ref AmpList);
                // Read only after a successful parse. It stays 0 when Create fails.
                m_FirmVer = AnalysisHeaderParamobj.GetFirmVer();
                
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// AD変換(Data取得のみ)
        /// </summary>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">  チャネル</param>
        /// <param name="ad">  アンプ出力値(AD値)</param>
        /// <param name="Data">変換後データ格納変数</param>
        /// <returns>0：正常　-1：異常</returns>
        public int Exec(int Unit, int Ch, long ad, out double Data)
        {
            // Runs the full overload on this object's AdConvertData with CnvDataOnly true, so only
            // CnvData is refreshed. Because the full overload sets NaN before any step that can
            // fail, a -1 return always comes with Data = NaN.
            int intRet = 0;

            intRet = Exec(Unit, Ch, ad, ref AdConvertData, true);
            Data = AdConvertData.CnvData;

            return intRet;
        }

        /// <summary>
        /// AD変換
        /// </summary>
        /// <param name="Unit">     ユニット番号</param>
        /// <param name="Ch">       チャネル</param>
        /// <param name="ad">       値</param>
        /// <param name="AdConvertData">  値</param>
        /// <param name="CnvDataOnly">  true:フォーマット済の値のみ取得(省略可)</param>
        /// <returns>正常終了:0、 異常終了:-1</returns>
        public int Exec(int Unit, int Ch, long ad, ref st_AdConvertData AdConvertData, bool CnvDataOnly = false)
        {
            // ret stays -1 unless a converter is built and run. Each early return, and any path
            // where no builder assigns convert, reports -1.
            int ret = -1;
            Double CnvData = 0;
            string strCnvData;

            // Every per-call field is reset first, because the class reuses them between channels.
            // A leftover RangeObj, RangeName, en or Teds from the previous channel would otherwise
            // leak into this conversion. CnvData starts as NaN, so a failed call never looks like a
            // real zero reading.
            AdConvertData.CnvData = Double.NaN;
            AdConvertData.ExpUnitName = "";
            AmpMeasCode = eAmpMeasCode.MEAS_NOP;
            AmpRangCode = enRangCode.RANG_NOP;
            en = false;
            SensFactor = 0;
            TempFactor = 0;
            Appliedcurrent = "";
            Teds = false;
            RangeName = "";

            RangeObj = null;

            // Only valid after a successful Create, since the parser is used here without a null
            // check.
            UnitOrderList = AnalysisHeaderParamobj.GetUnitOrder();
            AmpChList = AnalysisHeaderParamobj.GetAmp(Unit, Ch);
            MeasureScaleList = AnalysisHeaderParamobj.GetMeasureScale(Unit, Ch);
            MicList = null;
            MeasureScalePulseList = null;
            StrainList = null;

            // A pulse code other than LOGPUL_NOP sends the channel down the pulse path, whatever
            // its measurement mode or EU switch.
            LogPulCode = AnalysisHeaderParamobj.GetLogPulCode(Unit, Ch);

            // When the channel has no amp entry, the mode and range codes keep the NOP values set
            // by the reset above.
            if (AmpChList != null)
            {
                AmpMeasCode = AnalysisHeaderParamobj.GetMeasCode(AmpChList);
                AmpRangCode = AnalysisHeaderParamobj.GetRangCode(AmpChList);
            }

            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_AmpChList.ID_ChaEU, out eusw);

            // Cleared so that a builder that assigns nothing leaves it null and the call returns
            // -1, instead of running the previous channel's converter.
            convert = null;

            //パルスユニットの場合は、パルスによるコンバートを行う
            if (LogPulCode != eLogPulCode.LOGPUL_NOP)
            {
                ad = CreateConvert_LogPul(ad, Unit, Ch);
            }
            else
            {
                //ひずみ計測とEUの場合はStrain単位をEUにする
                if (AmpMeasCode == eAmpMeasCode.MEAS_STRNS)
                {
                    //ストレインレシオセンサをEU時は入力単位をMeasureScaleのEUにする
                    eusw = "";
                }

                //工学単位(EU)スケーリングONはEUスケーリングによるコンバートを行う
                if (eusw == "On")
                {
                    ad = CreateConvert_Eu(ad, Unit, Ch);
                }
                else
                {
                    //アンプ単位名の設定
                    AmpUnitName = (String)AmpChList[(int)e_AmpChList.ID_AmpManufacturer] + " " + (String)AmpChList[(int)e_AmpChList.ID_AmpModel];

                    // The range is built from the channel's range code before the mode switch, so
                    // each builder can pass RangeObj to its converter. CreateConvert_Temp replaces
                    // it with a temperature range.
                    RangeObj = AnalysisHeaderParamobj.CreateRang(AmpRangCode);
                    if (RangeObj != null)
                    {
                        //計測モードによってレンジのDivを変更する必要があるため、計測モードを取得して、
                        //食い違う可能性があれば調整を行う
                        switch (AmpMeasCode)
                        {
                            case eAmpMeasCode.MEAS_NOP:
                                // No converter is built for MEAS_NOP, so the call gets a default
                                // range name and then returns -1 at the convert check, with
                                // CnvData left NaN.
                                CnvName = "MEAS_NOP";
                                break;

                            case eAmpMeasCode.MEAS_STRNS:
                                ad = CreateConvert_StrnS(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_STRNG:
                                ad = CreateConvert_StrnG(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_TEMP:
                                ad = CreateConvert_Temp(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_RESI:
                                ad = CreateConvert_Resi(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_IEPE:
                                ad = CreateConvert_Iepe(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_IEPERMS:
                                ad = CreateConvert_IepeRms(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_CHAR:
                                ad = CreateConvert_Char(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_CHARRMS:
                                ad = CreateConvert_CharRms(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_MIC:
                                ad = CreateConvert_Mic(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_DCRMS:
                                ad = CreateConvert_DcRms(ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_DC:
                                // DC, AC RMS and AC all use ConvertDc; only the CnvName label
                                // passed in differs.
                                ad = CreateConvert_Dc("ConvertDc", ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_ACRMS:
                                ad = CreateConvert_Dc("ConvertAcRms", ad, Unit, Ch);
                                break;

                            case eAmpMeasCode.MEAS_AC:
                                ad = CreateConvert_Dc("ConvertAc", ad, Unit, Ch);
                                break;

                            default:
                                // An unknown mode is logged with its unit, channel and AD value,
                                // and the call returns -1 before any converter exists.
                                Trace.WriteLine(
                                    string.Format("Error!! AmpMeasCode Not Found , AmpMeasCode={0},Unit={1}, Ch={2}, AD={3}",
                                          AmpMeasCode.ToString(), Unit, Ch, ad
                                                  )
                                               );

                                return ret;
                        }

                        //レンジ名称が空白の場合はdefaultを設定する
                        if (RangeName == "")
                        {
                            // Mode builders that don't name a range leave RangeName empty and get
                            // the range code's name.
                            RangeName = RangeObj.Code.ToString();
                        }
                    }
                    else
                    {
                        // Without a range object no range-path converter can be built, so the call
                        // logs the range code and returns -1.
                        Trace.WriteLine(
                            string.Format("Error!! RangeObj=null, AmpRangCode={0},Unit={1}, Ch={2}, AD={3}",
                                          AmpRangCode.ToString(), Unit, Ch, ad
                                         )
                                       );

                        return ret;
                    }
                }
            }
            if (convert != null)
            {
                // The IEPE EU branch gives the converter its range and then nulls RangeObj.
                // Skipping a null here therefore keeps that range, and the unit name below comes
                // from EuUnitName.
                if (RangeObj != null)
                {
                    convert.Range = RangeObj;
                }

                // The numeric overload always runs, so both overloads of Exec get CnvData even
                // when the rest of the result is skipped.
                convert.Exec(ad, out CnvData);
                //計測値セット
                AdConvertData.CnvData = CnvData;

                if (CnvDataOnly == false)
                {
                    // The string overload runs only when the full result is requested, which keeps
                    // formatting out of the short overload.
                    convert.Exec(ad, out strCnvData);

                    //単位
                    if (RangeObj == null)
                    {
                        // A null range means an EU-style path, such as Rh, general EU, pulse EU or
                        // IEPE EU. For example, an Rh channel reports "%".
                        AdConvertData.ExpUnitName = EuUnitName;
                    }
                    else
                    {
                        //ユニット名
                        if (AmpMeasCode == eAmpMeasCode.MEAS_STRNS)
                        {
                            AdConvertData.ExpUnitName = EuUnitName;
                        }
                        else
                        {
                            // For example, a temperature channel reports its range unit, "degC" or
                            // "degF", and a pulse-count channel reports the unit of the range
                            // built for RANG_PULSEC.
                            AdConvertData.ExpUnitName = RangeObj.Unit;
                        }
                    }

                    //ユニット、チャネル、AD値についてはそのまま出力
                    AdConvertData.Ad = ad;
                    // Ad above holds the value after the builder ran, not the caller's raw input.
                    // The temperature builder replaces it with the value returned by Setup.
                    AdConvertData.Ch = Ch;
                    AdConvertData.Unit = Unit;

                    //単位関連
                    AdConvertData.AmpUnitName = AmpUnitName;
                    AdConvertData.CnvName = CnvName;
                    AdConvertData.RangeName = RangeName;
                    AdConvertData.StrCnvData = strCnvData;

                    // This is the public m_Teds text, not the private Teds flag read by the IEPE
                    // builders.
                    AdConvertData.Teds = m_Teds;

                }
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// AD変換実行終了
        /// </summary>
        /// <returns>正常終了:0、 異常終了:-1</returns>
        public int Close()
        {
            // Only the parser and the firmware version are dropped; the lists are kept. Exec needs
            // a new Create after this, because it uses the parser without checking it.
            AnalysisHeaderParamobj = null;
            m_FirmVer = 0;

            // Always returns 0; there is no failure case.
            return 0;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 変換モジュール生成（パルス入力時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_LogPul(long ad, int Unit, int Ch)
        {
            // Builds the converter for pulse and logic channels. It either uses the pulse EU scale
            // or picks a converter and range code from the pulse code, and it returns ad
            // unchanged.
            String T_AmpUnitName;
            String T_RangeName = "";

            T_AmpUnitName = "Pulse";

            MeasureScalePulseList = AnalysisHeaderParamobj.GetMeasureScalePulse(Unit, Ch);
            AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSCaShoeEu, out eusw);
            // The pulse-scale list's own EU switch overrides the value Exec read from the
            // measure-scale list.
            if (eusw == "On")
            {
                int res_int;

                T_AmpUnitName = "PulseEU";

                long R_Max, R_Min, F_Max, F_Min;
                String Txt_Unit;

                AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSResolRMax, out R_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSResolRMin, out R_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSResolFMax, out F_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSResolFMin, out F_Min);
                // The resolution is fixed at 4 here, whereas the measure-scale EU builders read it
                // from the list.
                res_int = 4;
                AnalysisHeaderParamobj.GetListData(MeasureScalePulseList, (int)e_MeasureScalePulseList.ID_PulPSResolUnit, out Txt_Unit);


                Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);

                convert = new ConvertEu();

                // The factor is built with 0, while the temperature EU branch passes the divisor
                // from AdExpect.GetAdDiv.
                EuObj.BuildEuFactor(0);
                ((ConvertEu)convert).Eu = EuObj;

                EuUnitName = EuObj.Unit;
                CnvName = "ConvertPulseEu";
                T_RangeName = "PulseEU";

                // RangeObj stays null on this branch, because Exec reset it and no range is
                // created from this code. The result's unit therefore comes from EuUnitName.
                AmpRangCode = enRangCode.RANG_PULSEEU;
            }
            else
            {
                switch (LogPulCode)
                {
                    case eLogPulCode.LOGPUL_LOGIC:
                        convert = new ConvertLogic();
                        CnvName = "ConvertLogic";
                        T_AmpUnitName = "Logic";
                        T_RangeName = "Logic";
                        AmpRangCode = enRangCode.RANG_HI;  //Lは使用しないのでHiで登録しておく
                        break;

                    case eLogPulCode.LOGPUL_PULSE_REVO:
                        CnvName = "ConvertPulseRevo";
                        T_RangeName = "PulseRPM";
                        AmpRangCode = enRangCode.RANG_PULSERPM;
                        convert = new ConvertPulseRevo();
                        break;

                    case eLogPulCode.LOGPUL_PULSE_COUNT:
                        CnvName = "ConvertPulseCount";
                        T_RangeName = "PulseC";
                        AmpRangCode = enRangCode.RANG_PULSEC;
                        convert = new ConvertPulseCount();
                        break;

                    case eLogPulCode.LOGPUL_PULSE_CONST:
                        CnvName = "ConvertPulseConst";
                        T_RangeName = "PulseC";
                        AmpRangCode = enRangCode.RANG_PULSEC;
                        convert = new ConvertPulseConst();
                        break;

                    default:
                        // An unknown pulse code leaves convert null, so Exec returns -1. The empty
                        // names are still stored.
                        CnvName = "";
                        T_AmpUnitName = "";
                        break;
                }

                // The range is created from the code chosen above. For example, LOGPUL_PULSE_COUNT
                // and LOGPUL_PULSE_CONST both use RANG_PULSEC.
                RangeObj = AnalysisHeaderParamobj.CreateRang(AmpRangCode);
            }

            // Both names are assigned only at the end, so every branch, including the default one,
            // writes them.
            AmpUnitName = T_AmpUnitName;
            RangeName = T_RangeName;

            return ad;
        }


        /// <summary>
        /// 変換モジュール生成（EU有の時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Eu(long ad, int Unit, int Ch)
        {
            AmpUnitName = (String)AmpChList[(int)e_AmpChList.ID_AmpManufacturer] + " " + (String)AmpChList[(int)e_AmpChList.ID_AmpModel];

            // Rh builds no Eu object and no range, so Exec reports the fixed "%" unit.
            if (AmpMeasCode == eAmpMeasCode.MEAS_RH)
            {
                CnvName = "ConvertRh";
                convert = new ConvertRh();
                RangeName = "Rh";
                EuUnitName = "%";
            }
            else if (AmpMeasCode == eAmpMeasCode.MEAS_TEMP)
            {
                CnvName = "ConvertTempEu";
                convert = new ConvertEu();

                long R_Max, R_Min, F_Max, F_Min;
                int  res_int;
                String Txt_Unit;
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMax, out R_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMin, out R_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMax, out F_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMin, out F_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUResolution, out res_int);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUUnits, out Txt_Unit);

                // The temperature EU branch sets RangeObj, so Exec reports the range's unit rather
                // than the EU unit text.
                Boolean bIscels = AnalysisHeaderParamobj.GetIscels();
                if (bIscels == true)
                {
                    RangeObj = AnalysisHeaderParamobj.CreateRang(enRangCode.RANG_TEMP_2000);
                }
                else
                {
                    RangeObj = AnalysisHeaderParamobj.CreateRang(enRangCode.RANG_TEMP_3000);
                }
                convert.Range = RangeObj;

                // The divisor depends on both the mode and the chosen temperature range, and it is
                // given to BuildEuFactor below.
                double xdiv = AdExpect.GetAdDiv(AmpMeasCode, RangeObj);

                Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);

                EuObj.BuildEuFactor(xdiv);
                ((ConvertEu)convert).Eu = EuObj;

                EuUnitName = EuObj.Unit;

                RangeName = "EU";
                // The out parameter always overwrites the "EU" set just above, so RangeName ends
                // as the list's TC range text, and the range code is then reparsed from that text.
                AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaTCRange, out RangeName);
                AmpRangCode = AnalysisHeaderParamobj.GetRangCode(RangeName);
            }
            else if (AmpMeasCode == eAmpMeasCode.MEAS_IEPE)
            {
                CnvName = "ConvertChaIepeEU";

                convert = new ConvertChaIepe(AmpMeasCode, SensFactor, Teds);
                
                long R_Max, R_Min, F_Max, F_Min;
                int  res_int;
                String Txt_Unit;
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMax, out R_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMin, out R_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMax, out F_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMin, out F_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUResolution, out res_int);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUUnits, out Txt_Unit);

                Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);

                ((ConvertChaIepe)convert).Eu = EuObj;

                EuUnitName = EuObj.Unit;

                // The range comes from the channel's range code and goes to the converter, and
                // then RangeObj is cleared. Exec thus keeps this range on the converter and takes
                // the unit from EuUnitName.
                RangeObj = AnalysisHeaderParamobj.CreateRang(AmpRangCode);

                convert.Range = RangeObj;

                RangeObj = null;
                RangeName = "ChaIepeEU";
            }
            else
            {
                // For every other mode RangeObj stays null after Exec's reset, so the unit comes
                // from the EU list.
                CnvName = "ConvertEu";
                convert = new ConvertEu();

                long R_Max, R_Min, F_Max, F_Min;
                int  res_int;
                String Txt_Unit;
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMax, out R_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMin, out R_Min);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMax, out F_Max);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMin, out F_Min);

                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUResolution, out res_int);
                AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUUnits, out Txt_Unit);

                Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);
                ((ConvertEu)convert).Eu = EuObj;

                EuUnitName = EuObj.Unit;

                RangeName = "EU";

            }

            //極反転を確認
            if (en)
            {
                ad = -ad;
            }

            return (ad);
        }

        /// <summary>
        /// 変換モジュール生成（ストレインレシオ出力有の時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_StrnS(long ad, int Unit, int Ch)
        {
            // Strain ratio keeps the RangeObj that Exec built and passes it to the converter
            // together with the EU scale.
            CnvName = "ConvertDcbStrainSens";

            AmpUnitName = (String)AmpChList[(int)e_AmpChList.ID_AmpManufacturer] + " " + (String)AmpChList[(int)e_AmpChList.ID_AmpModel];

            long R_Max, R_Min, F_Max, F_Min;
            int  res_int;
            String Txt_Unit;
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMax, out R_Max);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMin, out R_Min);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMax, out F_Max);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMin, out F_Min);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUResolution, out res_int);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUUnits, out Txt_Unit);

            Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);

            //Calibration/Strain情報格納リスト生成
            CalibrationList = AnalysisHeaderParamobj.GetCalibration(Unit, Ch);
            // CalibrationList and StrainList are filled before the converter is constructed with
            // this object, so both lists are current when it is built.
            StrainList = AnalysisHeaderParamobj.GetStrain(Unit, Ch);

            //工学単位
            EuUnitName = EuObj.Unit;
            CnvName = "ConvertDcbStrainSens";
            convert = new ConvertDcbStrainSens(this, AmpMeasCode, RangeObj, EuObj);

            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（ストレイン計測有の時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_StrnG(long ad, int Unit, int Ch)
        {
            // Strain gauge reads only the arm polarity; the gain and offset are not used here.
            StrainList = AnalysisHeaderParamobj.GetStrain(Unit, Ch);

            String type;
            AnalysisHeaderParamobj.GetListData(StrainList, (int)e_StrainList.ID_ChaGFArmPolarity, out type);


            CnvName = "ConvertDcbStrainGage";

            AmpUnitName = (String)AmpChList[(int)e_AmpChList.ID_AmpManufacturer] + " " + (String)AmpChList[(int)e_AmpChList.ID_AmpModel];

            en = false;
            // Any value other than exactly "On" leaves polarity off.
            if (type == "On") en = true;
            DcbPolarity DcbPolarity = new DcbPolarity(en);

            convert = new ConvertDcbStrainGage(AmpMeasCode, RangeObj, DcbPolarity);

            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（温度測定時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Temp(long ad, int Unit, int Ch)
        {
            // Every value is read from the amp entry before the temperature range is chosen.
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaTCOffset, out TempFactor);
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaTCRange, out RangeName);
            TcCode tccode = AnalysisHeaderParamobj.GetTcCode(AmpChList);
            PtCode ptcode = AnalysisHeaderParamobj.GetPtCode(AmpChList);

            Boolean bIscels = AnalysisHeaderParamobj.GetIscels();


            CnvName = "ConvertTemp";
            convert = new ConvertTemp();

            // The unit setting picks the range, and this replaces the range Exec built from the
            // channel's range code.
            if (bIscels == true)
            {
                RangeObj = AnalysisHeaderParamobj.CreateRang(enRangCode.RANG_TEMP_2000);
            }
            else
            {
                RangeObj = AnalysisHeaderParamobj.CreateRang(enRangCode.RANG_TEMP_3000);
            }

            convert.Range = RangeObj;

            long res = 0;
            // A thermocouple code takes priority over a platinum code. When neither is found, res
            // stays 0, so the value passed on is 0.
            if (tccode != null)
            {
                ((ConvertTemp)convert).Setup(ad, tccode, bIscels, out res);
            }
            else
            {
                if (ptcode != null)
                {
                    ((ConvertTemp)convert).Setup(ad, ptcode, bIscels, out res);
                }
            }

            // The value returned by Setup replaces the raw AD value, and Exec runs the converter
            // on it.
            ad = res;


            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（抵抗測定時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Resi(long ad, int Unit, int Ch)
        {
            // Resistance uses the EU scale together with the strain list's polarity, tare offset
            // and gain.
            CnvName = "ConvertDcbResi";
            AmpUnitName = (String)AmpChList[(int)e_AmpChList.ID_AmpManufacturer] + " " + (String)AmpChList[(int)e_AmpChList.ID_AmpModel];

            long R_Max, R_Min, F_Max, F_Min;
            int  res_int;
            String Txt_Unit;
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMax, out R_Max);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEURangeMin, out R_Min);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMax, out F_Max);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUScaleMin, out F_Min);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUResolution, out res_int);
            AnalysisHeaderParamobj.GetListData(MeasureScaleList, (int)e_MeasureScaleList.ID_ChaEUUnits, out Txt_Unit);

            StrainList = AnalysisHeaderParamobj.GetStrain(Unit, Ch);

            Eu EuObj = new Eu(R_Max, R_Min, F_Max, F_Min, res_int, Txt_Unit);

            //ひずみ計測モードが不定な為、極性判定がまだ未実施なのであとで行う

            String type;
            AnalysisHeaderParamobj.GetListData(StrainList, (int)e_StrainList.ID_ChaGFArmPolarity, out type);
            en = false;
            if (type == "On") en = true;
            DcbPolarity DcbPolarity = new DcbPolarity(en);

            long coeffWk = 0;
            // coeffWk is reused: it first holds the tare offset for DcbBas and then the gain for
            // DcbCoeff, each copied into its object before the next read.
            AnalysisHeaderParamobj.GetListData(StrainList, (int)e_StrainList.ID_ChaGFTareOffset, out coeffWk);
            DcbBas DcbBas = new DcbBas(coeffWk);
            AnalysisHeaderParamobj.GetListData(StrainList, (int)e_StrainList.ID_ChaGFGain, out coeffWk);
            DcbCoeff DcbCoeff = new DcbCoeff(coeffWk);

            // The Eu object is attached to the calibration, which goes to the converter together
            // with the range and the polarity.
            DcbCal DcbCal = new DcbCal(DcbCoeff, DcbBas);
            DcbCal.Eu = EuObj;

            convert = new ConvertDcbStrainResi(this, AmpMeasCode, RangeObj, DcbCal, DcbPolarity);

            return ad;
        }


        /// <summary>
        /// 変換モジュール生成（Iepe計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Iepe(long ad, int Unit, int Ch)
        {
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeCurrent, out Appliedcurrent);
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeSensitivity, out SensFactor);

            String type;
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeTeds, out type);
            // Teds only becomes true on "On"; otherwise it keeps the false value from Exec's
            // reset.
            if (type == "On") Teds = true;

            CnvName = "ConvertChaIepe";
            convert = new ConvertChaIepe(AmpMeasCode, SensFactor, Teds);


            return ad;
        }


        /// <summary>
        /// 変換モジュール生成（Iepe RMS計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_IepeRms(long ad, int Unit, int Ch)
        {
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeCurrent, out Appliedcurrent);
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeSensitivity, out SensFactor);

            String type;
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeTeds, out type);
            // The same settings as the plain IEPE mode, given to the RMS converter.
            if (type == "On") Teds = true;

            CnvName = "ConvertIepeRms";
            convert = new ConvertChaIepeRms(AmpMeasCode, SensFactor, Teds);


            return ad;
        }


        /// <summary>
        /// 変換モジュール生成（電荷計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Char(long ad, int Unit, int Ch)
        {
            // Only the sensitivity is read. Teds is still false from Exec's reset.
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeSensitivity, out SensFactor);

            CnvName = "ConvertChaChar";
            convert = new ConvertChaChar(AmpMeasCode, SensFactor, Teds);


            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（電荷RMS計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_CharRms(long ad, int Unit, int Ch)
        {
            // Only the sensitivity is read, and Teds is still false from Exec's reset.
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeSensitivity, out SensFactor);

            CnvName = "ConvertCharRms";
            convert = new ConvertChaCharRms(AmpMeasCode, SensFactor, Teds);


            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（DcRms計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_DcRms(long ad, int Unit, int Ch)
        {
            CnvName = "ConvertDcRms";
            // The converter receives only the mode; no list settings are read.
            convert = new ConvertRms(AmpMeasCode);

            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（Dc計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Dc(String name ,long ad, int Unit, int Ch)
        {
            CnvName = name;
            // The converter is the same for every caller; the name parameter only sets the label.
            convert = new ConvertDc();

            return ad;
        }

        /// <summary>
        /// 変換モジュール生成（Mic計測時の内容）
        /// </summary>
        /// <param name="ad">AD値</param>
        /// <param name="Unit">ユニット</param>
        /// <param name="Ch">チャネル</param>
        /// <returns>アンプ出力値(AD値)</returns>
        private long CreateConvert_Mic(long ad, int Unit, int Ch)
        {
            AnalysisHeaderParamobj.GetListData(AmpChList, (int)e_AmpChList.ID_ChaIepeSensitivity, out SensFactor);

            CnvName = "ConvertMic";
            // The microphone mode shares the charge converter and passes only the sensitivity and
            // the false Teds flag.
            convert = new ConvertChaChar(AmpMeasCode, SensFactor, Teds);

            // The microphone list is fetched after the converter is built, and it is not passed to
            // the converter.
            MicList = AnalysisHeaderParamobj.GetMic(Unit, Ch);


            return ad;
        }

        #endregion
    }
}
