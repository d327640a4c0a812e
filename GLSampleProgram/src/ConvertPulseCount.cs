/*
 * Passes a pulse count through as a double without scaling, once it passes the check of 0 to
 * MAX_PULSE inclusive; the string form formats the number with Range.Format.
 */
using System;

namespace GLSampleProgram
{
    public class ConvertPulseCount : ConvertDc
    {

        public override bool Exec(long ad, out double d)
        {
            d = 0.0;                                                        // 初期化

            bool b = AdExpect.CheckExpectValPulse(ad);                    // ＡＤ値が範囲外か
            if (b)
            {                                                               // 範囲外
                d = double.MaxValue;                                        // 範囲外を格納する
                return false;
            }
            else
            {                                                               // 範囲内
                // Example: 0 and 500000000 both convert unchanged; 500000001 or any negative count
                // returns false with double.MaxValue.
                d = ad;                                                     // Ａｄ値を実数値に変換
                return true;								                // 常駐正常終了
            }
        }

        public override bool Exec(long ad, out String s)
        {
            s = "";                                                     // 初期化

            // The string check accepts every value and leaves s empty, so out-of-range counts
            // surface here only through the numeric Exec, as "Error".
            bool b = AdExpect.CheckExpectValPulse(ad, out s);                // ＡＤ値が範囲外チェック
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
                    // The digits shown depend only on Range.Format, since no divisor or power of
                    // ten is applied to the count.
                    string f = this.Range.Format;                       // float and percent                          // パラメータファイル読込んだフォーマット
                    s = d.ToString(f);                                  // フォーマットが

                    return true;
                }
            }
        }
    }
}
