/*
 * Converts IEPE channel counts like ConvertChaChar, with one difference: when an Eu object is
 * attached, Eu.ExeEu turns the count into engineering units. That result is checked against the EU
 * limits, divided by EuExpFct and formatted with EuExpFormat, both chosen by Eu.Exp. Without Eu,
 * the sensitivity factor, range divisor and format factor apply as in the base class, with
 * ExpLimit clamping the exponent first.
 */
using System;

namespace GLSampleProgram
{
    public class ConvertChaIepe : ConvertChaChar
    {
        //===============================
        //  外部公開インスタンス
        //===============================
        public virtual Eu       Eu { get; set; }

        ///<summary>
        /// コンストラクタ
        ///</summary>
        public ConvertChaIepe(eAmpMeasCode AmpMeasCode, double SensFactor, bool teds) : base(AmpMeasCode, SensFactor, teds)
        {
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
                // The Eu branch skips CnvAdFactorCha, so EU-converted readings get no sensitivity
                // correction.
                if(this.Eu != null)
                {
                    long at = this.Eu.ExeEu(ad);
                    if (AdExpect.CheckExpectValEu(at))
                    {
                        d = double.MaxValue;
                        return false;
                    }
                    else
                    {
                        double eu = this.Eu.EuExpFct[this.Eu.Exp];
                        d = at;
                        d = d / eu;
                    }
                }
                else
                {
                    ad = CnvAdFactorCha(ad);
                    double div = AdExpect.GetAdDiv(m_AmpMeasCode, Range);              // ＡＤ値の分解能がコード桁数に収まっているか
                    double exp = Range.Exp;
                    d = ad;
                    // Clamping keeps the table lookup in range without changing the quotient. For
                    // exp 6 and d 1234, d becomes 123400 and is divided by GetFmtFact(4) = 1,
                    // which matches 1234 / GetFmtFact(6) = 1234 / 0.01. Exponents below -3 or
                    // above 7 no longer read a 0.0 factor.
                    AdExpect.ExpLimit(ref d, ref exp);                          // 指数を余裕を持って最適化する
                    d = d / div;
                    d = d / AdExpect.GetFmtFact(exp);                           // ここからデフォルトフォーマットの単位Max{GGG.gggggg}から画面で表現可能単位Max{kkk.kkkkkk}に単位変換する
                }
                return true;
            }
        }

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
                    // The format is picked by Eu.Exp, the same index that chose the divisor in the
                    // numeric Exec, so the digits match the scaling.
                    if(this.Eu != null)
                    {
                        string f = this.Eu.EuExpFormat[this.Eu.Exp];                // レンジフォーマットを取得
                        s = d.ToString(f);                                  // フォーマット単位に一致させる
                    }
                    else
                    {
                        string f = this.Range.Format;                       // レンジフォーマットを取得
                        s = d.ToString(f);                                  // フォーマット単位に一致させる
                    }
                    return true;                                    // 正常終了
                }
            }
        }
    }
}
