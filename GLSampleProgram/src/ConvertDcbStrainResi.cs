/*
 * Converts bridge-input counts for the resistance measurement into numbers and display strings.
 * With TEDS on, Exec derives a linear factor and offset from the calibration's Eu limits, writes
 * them into both the calibration's Eu and this converter's Eu, and lets Eu.ExeEu produce the
 * value. Otherwise it divides by the range divisor and by a power of ten corrected for the range's
 * unit prefix. Measurement codes other than MEAS_RESI return false. Alongside sit a table pairing
 * strain ranges with mV/V ranges and helpers for calibration factor, exponent and polarity.
 */
using System;

namespace GLSampleProgram
{
    public class ConvertDcbStrainResi : ConvertEu
    {
        public eAmpMeasCode           m_AmpMeasCode;

        private enum enStrainUnit
        {
            DCB_SU_NOP = 0,         // 未定義
            DCB_SU_UE,              // μＳｔ
            DCB_SU_MV,              // ｍＶ／Ｖ
            DCB_SU_MAX              // 要素数
        }

        private enum enRatedOutputUnit
        {
            RATED_OUTP_NOP  = 0,    // 未定義
            RATED_OUTP_UV,          // μＶ
            RATED_OUTP_MV,          // ｍＶ
            RATED_OUTP_UST,         // μＳｔ
            RATED_OUTP_MAX          // 予約
        }

        public struct st_RangToRang
        {
            public enRangCode rang1;
            public enRangCode rang2;
        }

        /// <summary>
        /// The constructor overwrites both fields with its cal and pola arguments.
        /// </summary>
        DcbCal                        m_cal = new DcbCal();
        DcbPolarity                   m_polarity = new DcbPolarity();

        public AdConvert              m_func = null;
        public AnalysisHeaderParam    m_AnalysisHeaderParamobj = null;

        /// <summary>
        /// Ends with a RANG_MAX pair, at which DcbUeToMvv stops without examining it.
        /// </summary>
        public static ConvertDcbStrainResi.st_RangToRang[] Table = new st_RangToRang[]
        {
            new st_RangToRang() { rang1 = enRangCode.RANG_400UST,    rang2 = enRangCode.RANG_0_2MVV  },
            new st_RangToRang() { rang1 = enRangCode.RANG_500UST,    rang2 = enRangCode.RANG_0_25MVV },
            new st_RangToRang() { rang1 = enRangCode.RANG_800UST,    rang2 = enRangCode.RANG_0_4MVV  },
            new st_RangToRang() { rang1 = enRangCode.RANG_1KUST,     rang2 = enRangCode.RANG_0_5MVV  },
            new st_RangToRang() { rang1 = enRangCode.RANG_2KUST,     rang2 = enRangCode.RANG_1MVV    },
            new st_RangToRang() { rang1 = enRangCode.RANG_4KUST,     rang2 = enRangCode.RANG_2MVV    },
            new st_RangToRang() { rang1 = enRangCode.RANG_5KUST,     rang2 = enRangCode.RANG_2_5MVV  },
            new st_RangToRang() { rang1 = enRangCode.RANG_8KUST,     rang2 = enRangCode.RANG_4MVV    },
            new st_RangToRang() { rang1 = enRangCode.RANG_10KUST,    rang2 = enRangCode.RANG_5MVV    },
            new st_RangToRang() { rang1 = enRangCode.RANG_20KUST,    rang2 = enRangCode.RANG_10MVV   },
            new st_RangToRang() { rang1 = enRangCode.RANG_MAX,       rang2 = enRangCode.RANG_MAX     },
        };

        /// <summary>
        /// func must not be null, because its AnalysisHeaderParamobj is read here.
        /// </summary>
        public ConvertDcbStrainResi(AdConvert func, eAmpMeasCode meas, Range range, DcbCal cal, DcbPolarity pola)
        {
            m_func = func;
            m_AmpMeasCode = meas;
            Range = range;
            m_cal = cal;
            m_polarity = pola;
            this.m_AnalysisHeaderParamobj = func.AnalysisHeaderParamobj;
        }

        public override bool Exec(long ad, out double d)
        {
            d = 0.0;                                                        // 初期化
            bool b = AdExpect.CheckExpectValAd(ad);                         // ＡＤ値が範囲外か
            if (b)
            {                                                               // 範囲外
                d = double.MaxValue;                                        // 範囲外を格納する
                return false;
            }
            else
            {                                                               // 範囲内

                double div = AdExpect.GetAdDiv( m_AmpMeasCode, Range );            // ＡＤ値の分解能がコード桁数に収まっているか
                if (m_AmpMeasCode == eAmpMeasCode.MEAS_RESI)
                {                                                           // ひずみ抵抗
                    // The comparison is against the exact string "On"; any other value takes the
                    // user-setting path.
                    if (m_func.m_Teds == "On")
                    {                                                       // 工場出荷（TEDSの情報元が違うため）
                        double factor = 1.0;
                        double offset = 0.0;

                        div = AdExpect.GetAdDiv(eAmpMeasCode.MEAS_STRNS, Range);// ＡＤ分解能取得
                        // The bool result is not checked: when GetEuFactor returns false, its 1.0
                        // and 0.0 defaults are what get stored.
                        AdExpect.GetEuFactor(m_cal.Eu, div, out factor, out offset);
                        m_cal.Eu.Factor = factor;
                        m_cal.Eu.Offset = offset;
                        Eu.Factor = factor;
                        Eu.Offset = offset;

                        d = Eu.ExeEu(ad);
                    }
                    else
                    {                                                       // ユーザー
                        double exp = Range.Exp;                             // 指数は変更する（ＭＥＡＳ⇒ひずみへの変換のため）
                        char unt1 = AdExpect.GetAuxUnit(new AdExpect.SET_VALUE() { f = Range.Div, e = Range.Exp }); // ユーザーが設定した補助単位はなにか
                        // Example: Range.Div 10000 and Exp 4 give prefix 'k' and shift -3, so exp
                        // becomes 1. A count of 20000 divided by GetAdDiv's 2.0 gives 10000, and
                        // dividing by GetFmtFact(1) = 1000 gives d = 10.0.
                        exp += AdExpect.GetExpDiff(unt1);                   // 単位接頭記号付き値として表現するための指数差分を取得する
                        d = ad;
                        d = d / div;                                        // ＡＤ分解能をデフォルトフォーマットの単位に合致させる
                        d = d / AdExpect.GetFmtFact(exp);                   // デフォルトフォーマットの単位Max{GGG.gggggg}から画面で表現可能単位Max{kkk.kkkg}に単位変換する
                    }
                }
                else
                {                                                           // 認識できない、以上終了
                    // d is left at 0.0, and the string Exec reports this case as "Error".
                    return false;
                }
                return true;
            }
        }

        public override bool Exec(long ad, out String s)
        {
            s = "";                                                         // 初期化
            // A failing count returns false with the GetExpectStrAd marker in s.
            bool b = AdExpect.CheckExpectValAd(ad, out s);                  // ＡＤ値が範囲外チェック
            if (b)
            {                                                               // 範囲外
                return false;
            }
            else
            {                                                               // 範囲内
                double d = 0.0;
                if (!this.Exec(ad, out d))
                {                                                           // Ａｄ値を実数値に変換
                    s = "Error";
                    return false;
                }
                else
                {                                                           // 変換成功
                    string f = this.Range.Format;                       	// レンジフォーマットを取得
                    s = d.ToString(f);                                      // フォーマット単位に一致させる
                    return true;                                        // 正常終了
                }
            }
        }

        /// <summary>
        /// When the calibration balance equals the measurement-off code, the result is factor 1.0,
        /// offset 0 and that code as the exponent. Otherwise the factor is 0.01 and the offset 0.
        /// The exponent comes from the calibration's Eu on firmware newer than
        /// MAIN_VER_INT_GL7000PLUS, and from the sensitivity-balance product on older firmware.
        /// </summary>
        AdExpect.stCollect GetDcbCalFactor(int ch)
        {
            AdExpect.stCollect ret = new AdExpect.stCollect();		// 返却値
            AdExpect.stFactor fct;
            AdExpect.stOffset ofs;

            if (m_cal.GetBas() == AdExpect.AD_MEAS_OFF)
            {                                                           // 測定オフだったらファクタ＝１
                fct.fct = 1.0;
                ofs.ofs = 0;
                AdExpect.stCollect val = new AdExpect.stCollect(fct, ofs, (int)AdExpect.AD_MEAS_OFF);
                return val;
            }

            double dCoeffl = m_cal.GetdCoeff() / 10000.0;               // ＤＢＣＡＬ感度調整量
            double factor = GetDcbRangFactor(ch);                   // レンジとＥＵ変換の乗算値を求める
            if (this.m_func.m_FirmVer > AdExpect.MAIN_VER_INT_GL7000PLUS)
            {
                enRatedOutputUnit unit = enRatedOutputUnit.RATED_OUTP_UV;
                if (unit == enRatedOutputUnit.RATED_OUTP_MV) dCoeffl /= 1000.0;     // ＤｅｆＲａｔｅｄＯｕｔｐｕｔが漏れているかも・・・
                if (unit == enRatedOutputUnit.RATED_OUTP_UST) dCoeffl *= 2.0;       // ＤｅｆＲａｔｅｄＯｕｔｐｕｔが漏れているかも・・・
            }
            double coef = factor * dCoeffl;                             // ＤＢＣＡＬ感度調整量＋レンジ⇔ＥＵ変換の乗算値
            int exp;

            if (this.m_func.m_FirmVer > AdExpect.MAIN_VER_INT_GL7000PLUS)
            {
                exp = GetDcbRatedCapaExp();
            }
            else
            {
                exp = GetDcbRatedExp();                             // 感度値から小数点位置を求める
            }
            fct.fct = 0.01;
            ofs.ofs = 0;
            ret.Set(fct.fct, ofs.ofs, exp);
            return ret;
        }

        /// <summary>
        /// Truncates the base-10 logarithm of |sensitivity × balance × 2.2| toward zero. Example:
        /// sensitivity 10 and balance 50 give 1100 and log10 ≈ 3.04, so 3; a product of 0.05 gives
        /// about -1.3, so -1. A zero product returns 0 without calling Log10.
        /// </summary>
        int GetDcbRatedExp()
        {
            double dVal = this.m_cal.GetDcbCoeff().dVal;            // 感度値
            double dVal1 = this.m_cal.GetDcbBas().Val;              // バランス値
            dVal1 *= (dVal * 2.2);                              // 感度×バランスアップアージュ

            if(dVal1 < 0.0)
            {
                dVal1 = -dVal1;
            }

            int def = 0;
            if (dVal1 != 0.0)
            {

                def = (int)Math.Log10(dVal1 + 0.00001);    // 小数点位置を求める
            }
            return def;
        }

        int GetDcbRatedCapaExp()
        {
            return m_cal.Eu.Exp;
        }

        /// <summary>
        /// The result depends on neither the range nor the channel: 2.0 × 1000 / AD_FS = 2000 /
        /// 20000 = 0.1.
        /// </summary>
        double GetDcbRangFactor(int ch)
        {
            eAmpMeasCode meas = m_AmpMeasCode;                          // ＭＥＡＳ値
            enRangCode rc = Range.Code;                                 // レンジ
            rc = DcbUeToMvv(rc, enStrainUnit.DCB_SU_MV);                // レンジをひずみ単位システムからｍＶ／Ｖº単位システムに合致するレンジを探す
            double factor = 2.0;                                        // ＲＥＳＩ計測時は、２ｍＶ／Ｖ＝２０００μＲ固定
            factor *= 1000.0;                                           // 単位調整ファクター工学単位(ｍＶ／Ｖ)とする
            double factor1 = factor / AdExpect.AD_FS;                          // ２０００００μｓｔの分解能⇒μｓｔ 分解能に変換

            return factor1;
        }

        /// <summary>
        /// Only the two strain codes get the sign from m_polarity.Exec. Other codes come back
        /// unchanged, as does any value that CheckExpectVal flags as a status code or as lying
        /// outside ±22000.
        /// </summary>
        long CnvAdFactorDcb(int ch, long value)
        {
            if (this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNG
            &&  this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNS)              // ｑＭＥＡＳがひずみ以外の時
                return value;
            if (AdExpect.CheckExpectVal(value))                             // FSの時
                return value;

            // 極性符号付加
            value = m_polarity.Exec(value);
            
            return value;
        }

        /// <summary>
        /// With DCB_SU_UE the search maps an mV/V range back to its strain range; any other unit
        /// maps a strain range to its mV/V pair, e.g. RANG_2KUST gives RANG_1MVV. A code not in the
        /// table comes back unchanged.
        /// </summary>
        enRangCode DcbUeToMvv(enRangCode rang, enStrainUnit unit)
        {
            for (int x = 0; Table[x].rang1 != enRangCode.RANG_MAX; x++)
            {
                if (unit == enStrainUnit.DCB_SU_UE)
                {
                    if (Table[x].rang2 == rang)
                    {
                        rang = Table[x].rang1;
                        break;
                    }
                }
                else
                {
                    if (Table[x].rang1 == rang)
                    {
                        rang = Table[x].rang2;
                        break;
                    }
                }
            }
            return rang;
        }
    }
}
