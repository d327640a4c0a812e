//==================================================
//	ファイル名		: ConvertChaChar.cs
//	
//	機能説明		:	CHAR系解析クラス
//						① 変換して返す
//==================================================
using System;

namespace GLSampleProgram
{
    /// <summary>
    /// Converts charge, IEPE and microphone channel counts. The numeric Exec rejects status and
    /// over-range counts, then applies the sensitivity correction, the range divisor and the format
    /// power of ten. The string Exec formats that number with Range.Format.
    /// </summary>
    public class ConvertChaChar : ConvertDc
    {
        //===============================
        //  外部公開インスタンス
        //===============================
        public eAmpMeasCode m_AmpMeasCode;
        /// <summary>
        /// Sensor sensitivity read by GetSensFactor; 0.0 is treated as 1.0.
        /// </summary>
        public double m_SensFactor;
        public bool m_teds;

        /// <summary>
        /// Sensitivity steps for the IEPE codes, ascending, with a final 0 that stops the search
        /// loop in GetSensFactor.
        /// </summary>
        int[] CnvSensTblV = {
			100,	200,	500,	1000,	2000,	5000,
			10000,	20000,	50000,	100000,	200000,	500000,
			1000000,	2000000,	5000000,	10000000,
			0,							//	終端
		};

        /// <summary>
        /// Same layout for the CHAR codes.
        /// </summary>
        int[] CnvSensTblC = {
                   100,	200,	400,	1000,	2000,	5000,
			10000,	20000,	50000,	100000,	200000,	500000,
			1000000,	2000000,	5000000,	10000000,
			0,							//	終端
	};

        /// <summary>
        /// Same layout for MIC, with fewer steps.
        /// </summary>
        int[] CnvSensTblM = {
			5000,		10000,	20000,	50000,	100000,	200000,
			500000,		1000000,
			0,							//	終端
	};

        ///<summary>
        /// コンストラクタ
        ///</summary>
        public ConvertChaChar(eAmpMeasCode AmpMeasCode, double SensFactor, bool teds)
        {
            m_AmpMeasCode = AmpMeasCode;
            m_SensFactor = SensFactor;
            m_teds = teds;
        }

        /// <summary>
        /// Example: with a sensitivity factor of 1.0, Range.Div 8000 and Range.Exp 3, a count of
        /// 20000 gives 20000 / 2.5 = 8000, then / GetFmtFact(3) = 10, so d = 800.0.
        /// </summary>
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
                ad = CnvAdFactorCha(ad);
                double div = AdExpect.GetAdDiv(m_AmpMeasCode, Range);              // ＡＤ値の分解能がコード桁数に収まっているか
                double exp = Range.Exp;
                d = ad;
                d = d / div;
                d = d / AdExpect.GetFmtFact(exp);                           // ここからデフォルトフォーマットの単位Max{GGG.gggggg}から画面で表現可能単位Max{kkk.kkkkkk}に単位変換する
                return true;
            }
        }

        /// <summary>
        /// A failing count returns false with the GetExpectStrAd marker in s; otherwise the number
        /// from the numeric Exec is formatted by double.ToString with Range.Format.
        /// </summary>
        public override bool Exec(long ad, out String s)
        {
            s = "";                                                     // 初期化
            bool b = AdExpect.CheckExpectValAd(ad, out s);              // ＡＤ値が範囲外チェック
            if (b)
            {                                                           // 範囲外
                return false;
            }
            else
            {                                                           // 範囲内
                double d = 0.0;
                if (!this.Exec(ad, out d))
                {                                                       // Ａｄ値を実数値に変換
                    s = "Error";
                    return false;
                }
                else
                {                                                       // 変換成功
                    string f = this.Range.Format;                       // レンジフォーマットを取得
                    s = d.ToString(f);                                  // フォーマット単位に一致させる

                    return true;                                    // 正常終了
                }
            }
        }

        /// <summary>
        /// Applies the sensitivity factor only for the five charge, IEPE and microphone codes;
        /// other codes, and counts beyond ±Define.AD_FS, come back untouched. The scaled value is
        /// truncated toward zero through an int cast, except for MIC, which rounds half away from
        /// zero: 1000 × 1.0005 = 1000.5 gives 1000 for CHAR but 1001 for MIC.
        /// </summary>
        public long CnvAdFactorCha(long value)
        {
            if (m_AmpMeasCode != eAmpMeasCode.MEAS_IEPE
            && m_AmpMeasCode != eAmpMeasCode.MEAS_CHAR
            && m_AmpMeasCode != eAmpMeasCode.MEAS_IEPERMS
            && m_AmpMeasCode != eAmpMeasCode.MEAS_CHARRMS
            && m_AmpMeasCode != eAmpMeasCode.MEAS_MIC)
                                                        // ｑＭＥＡＳがCHAR以外の時
                return value;

            // FSは補正しないのチェック
            if (AdExpect.CheckExpectVal(value, Define.AD_FS, -Define.AD_FS))
                return value;

            double fVal = value;
            fVal *= this.GetSensFactor();
            value = (int)(fVal);

            if (m_AmpMeasCode == eAmpMeasCode.MEAS_MIC)
            {
                value = (long)(fVal + ((fVal < 0.0) ? -0.5 : 0.5));
            }
            return value;
        }

        /// <summary>
        /// Finds the first table entry at or above the sensitivity and returns entry / sensitivity.
        /// Example: IEPE sensitivity 150 stops at 200, giving about 1.333. A sensitivity above the
        /// last entry leaves val at the terminating 0, making the factor 0, and codes without a
        /// table return 1.0.
        /// </summary>
        public double GetSensFactor()
        {
            double res, cal = m_SensFactor;

            res = 1.0;
            double val = 0.0;

            if (cal == 0.0)
                cal = 1.0;

            if (m_AmpMeasCode == eAmpMeasCode.MEAS_IEPE
             || m_AmpMeasCode == eAmpMeasCode.MEAS_IEPERMS)
            {							                                        // ＣＨＡがIEPEで有ったら
                for (int i = 0; (val = CnvSensTblV[i]) != 0; i++)
                {
                    if (cal <= val)
                    {
                        break;
                    }
                }
                res = val / cal;
            }
            else if (m_AmpMeasCode == eAmpMeasCode.MEAS_CHAR
                  || m_AmpMeasCode == eAmpMeasCode.MEAS_CHARRMS)
            {                                                           // ＣＨＡがCHARで有ったら
                for (int i = 0; (val = CnvSensTblC[i]) != 0; i++)
                {
                    if (cal <= val)
                    {
                        break;
                    }
                }
                res = val / cal;
            }
            else if (m_AmpMeasCode == eAmpMeasCode.MEAS_MIC)
            {                                                           // ＣＨＡがMICで有ったら
                for (int i = 0; (val = CnvSensTblM[i]) != 0; i++)
                {
                    if (cal <= val)
                    {
                        break;
                    }
                }
                res = val / cal;
            }
            return res;
        }
    }
}
