/*
 * Classifies raw ADC counts and engineering-unit (EU) values as usable or not, turns failing
 * values into fixed marker strings, and supplies the scaling helpers the converter classes use to
 * turn a count into a displayed number. Every range check returns true when a value is a reserved
 * status code or lies beyond a limit, so true means the value must not be converted. Scaling runs
 * in steps: GetAdDiv or GetAdDivRms picks a divisor from the range, and GetFmtFact picks a power
 * of ten from the range exponent. ExpLimit, cnvDp and AdjustSetValue move a value's exponent while
 * keeping value × 10^exponent unchanged, so the lookup stays inside the table. Most members are
 * static; the shared state is the public adFmtFact table and adFmtFactOffset, which GetFmtFact
 * reads.
 */
using System;

namespace GLSampleProgram
{
    public class AdExpect
    {
        /// <summary>
        /// Holds one multiplier that the constructor and Set default to 1.0; new stFactor() with no
        /// arguments zero-initializes the struct without running this constructor, so fct is then
        /// 0.0.
        /// </summary>
        public struct stFactor
        {
            public double       fct;

            public stFactor(double d = 1.0)
            {
                this.fct = d;
            }

            public void Set(double d = 1.0)
            {
                this.fct = d;
            }
        }

        /// <summary>
        /// Holds one integer offset, defaulting to 0 in the constructor and Set.
        /// </summary>
        public struct stOffset
        {
            public int      ofs;

            public stOffset(int n = 0)
            {
                this.ofs = n;
            }

            public void Set(int n = 0)
            {
                this.ofs = n;
            }
        }

        /// <summary>
        /// Bundles a factor, an integer offset and an exponent; the fields are private, so they are
        /// written only through the constructor or Set and read through the Get methods.
        /// </summary>
        public struct stCollect
        {
            stFactor        fct;
            stOffset        ofs;
            int             exp;

            public stCollect(stFactor f, stOffset o, int e)
            {
                fct.fct = f.fct;
                ofs.ofs = o.ofs;
                exp = e;
            }

            public void Set(double f, int o, int e)
            {
                fct.fct = f;
                ofs.ofs = o;
                exp = e;
            }

            public double GetFct()
            {
                return fct.fct;
            }

            public int GetOfs()
            {
                return ofs.ofs;
            }

            public int GetExp()
            {
                return exp;
            }

        }

        /// <summary>
        /// A value as mantissa f and power-of-ten exponent e, both doubles; AdjustSetValue keeps f
        /// × 10^e unchanged while moving e, and GetAuxUnit reads f as a range divisor.
        /// </summary>
        public struct SET_VALUE
        {
            public double  f;
            public double  e;
        }

        /// <summary>
        /// AD_FS is the full-scale count, but the range checks and GetExpectStrAd flag only counts
        /// strictly beyond ±AD_OVR, so counts between AD_FS and AD_OVR still convert.
        /// </summary>
        public const long AD_FS = 20000;                      // ＡＤＣの最大計測値
        public const long AD_OVR = 22000;                      // ＡＤＣからの＋オーバ信号：工学値：kkk.999999k			
        public const long AD_OVR_EU = 99999;                      // ＡＤＣからの＋オーバ信号：工学値：(3桁 + 3桁)					
        public const long AD_OVR_C = 24000;                      // ＡＤＣからの＋オーバ信号：工学値：kkk.99999k			
        public const long AD_OVR_F = 30000;                      // ＡＤＣからの＋オーバ信号：工学値：kkk.99999k			
        public const long AD_UND_C = -2700;                      // ＡＤＣからの−アンダ信号：工学値：kkk.99999k			
        /// <summary>
        /// FS_UNDER and the four codes from 32764 to 32767 are reserved status values in the count
        /// space; the checks match them exactly before any limit test.
        /// </summary>
        public const long FS_UNDER = -32767;                     // ＡＤＣからの−オーバ信号       			
        public const long AD_MATH_ERR = 32767;                      // エラー：ＦＰＧＡ内部での数式演算エラー    	
        public const long AD_MEAS_OFF = 32766;                      // エラー：計測オフ（0xD0000001）            	
        public const long AD_BURN_OUT = 32765;                      // エラー：バーンアウトまたは外部電源異常	
        public const long FS_UPPER = 32764;                      // ＡＤＣからの＋オーバ信号

        /// <summary>
        /// EU counterparts of the status codes, used by CheckExpectValEu and GetExpectStrEu on
        /// values that already went through an EU conversion.
        /// </summary>
        public const long EU_FS_UNDER = -2147483647;             // ＡＤＣからの＋オーバ信号 
        public const long EU_AD_MATH_ERR = 2147483647;                      // エラー：ＦＰＧＡ内部での数式演算エラー	 		
        public const long EU_AD_MEAS_OFF = 2147483646;                      // エラー：計測オフ（0xD0000001）                 		
        public const long EU_AD_BURN_OUT = 2147483645;                      // エラー：バーンアウトまたは外部電源異常 		
        public const long EU_FS_UPPER = 2147483644;                      // ＡＤＣからの−オーバ信号

        /// <summary>
        /// CheckExpectValEu flags only values strictly beyond these, so ±100000 itself passes.
        /// </summary>
        public const long EU_UPPER = 100000;                     // EU値の正の最大値(6桁を超える時はＦＳ
        public const long EU_UNDER = -100000;                    // EU値の負の最小値(-は0は記号が無い)

        /// <summary>
        /// CheckExpectValPulse accepts 0 through MAX_PULSE inclusive.
        /// </summary>
        public const long MAX_PULSE = 500000000;                  // ﾊﾟﾙｽ計測ＡＤ値の正の最大値(9桁を超える時はＦＳ超)
        public const long MAX_PULSE_EU = 500000000;                  // ﾊﾟﾙｽ計測EU値の正の最大値(9桁を超える時はＦＳ超)

        /// <summary>
        /// Equals double.MaxValue, the value the converters' numeric Exec methods store in d when a
        /// reading fails its range check.
        /// </summary>
        public const double ERROR_VALUE = 1.7976931348623157E+308;   // エラー値

        /// <summary>
        /// Firmware versions above this value select the Eu-based exponent in
        /// ConvertDcbStrainResi.GetDcbCalFactor.
        /// </summary>
        public const double MAIN_VER_INT_GL7000PLUS = 1.70;      // GL7000+のメインFPGAバージョン

        /// <summary>
        /// A value passes only when both tests pass, which means it lies within ±22000 and is no
        /// status code of either kind.
        /// </summary>
        public static bool CheckExpectVal(long val)
        {
            bool ret;
            bool adret, euret;

            adret = AdExpect.CheckExpectValAd(val);
            euret = AdExpect.CheckExpectValEu(val);

            ret = adret || euret;

            return (ret);
        }

        /// <summary>
        /// Returns true for an exact status code or a count strictly beyond ±AD_OVR. Example: 22000
        /// passes, 22001 and -22001 fail, and 32765 fails through the switch before any limit is
        /// tested.
        /// </summary>
        public static bool CheckExpectValAd(long val)
        {
            bool ret = false;

            switch (val)
            {
                case FS_UNDER:		                    // ＡＤＣからの−オーバ信号 	  			
                case AD_MATH_ERR:                       // エラー：ＦＰＧＡ内部での数式演算エラー		
                case AD_MEAS_OFF:                       // エラー：計測オフ（0xD0000001）9         	
                case AD_BURN_OUT:                       // エラー：バーンアウトまたは外部電源異常	
                case FS_UPPER:                          // ＡＤＣからの＋オーバ信号
                    ret = true;
                    break;

                default:
                    break;
            }
            if (!ret)
            {                                                   // 上記のエラーでなかったらチェック
                ret = AdExpect.CheckExpectValMax(val, AD_OVR);     // ＡＤＣの正オーバチェック
                if (ret)
                {                                               // 正オーバだったら範囲外
                    return ret;                                 // 終了
                }

                ret = AdExpect.CheckExpectValMin(val, -AD_OVR);    // ＡＤＣの負オーバチェック
                if (ret)
                {                                               // 負オーバだったら範囲外
                    return ret;                                 // 終了
                }
            }

            return (ret);                                       // 範囲内
        }

        /// <summary>
        /// Fills str with the marker from GetExpectStrAd only when the check fails; str stays empty
        /// otherwise, and a false result means the value is usable.
        /// </summary>
        public static bool CheckExpectValAd(long val, out string str)
        {
            str = "";							                    // 初期化
            bool ret = AdExpect.CheckExpectValAd(val);             // ＡＤＣの値が有効値の範囲内か
            if (ret)
            {									                    // 範囲外だったら
                str = AdExpect.GetExpectStrAd(val);                // 範囲外時の出力文字列を作成
                return ret;                                     // 終了
            }
            else
                return false;
        }

        /// <summary>
        /// Same pattern as CheckExpectValAd, but with the EU status codes and the wider ±100000
        /// limits. Example: 100000 passes, 100001 fails.
        /// </summary>
        public static bool CheckExpectValEu(long val)
        {
            bool ret = false;

            switch (val)
            {
                case EU_FS_UNDER:		                    // ＡＤＣからの−オーバ信号 	  	
                case EU_AD_MATH_ERR:                       // エラー：ＦＰＧＡ内部での数式演算エラー		
                case EU_AD_MEAS_OFF:                       // エラー：計測オフ（0xD0000001）9         	
                case EU_AD_BURN_OUT:                       // エラー：バーンアウトまたは外部電源異常	
                case EU_FS_UPPER:                          // ＡＤＣからの−オーバ信号アンダ
                    ret = true;
                    break;
                default:
                    break;
            }
            if (!ret)
            {                                                   // 上記のエラーでなかったらチェック
                ret = AdExpect.CheckExpectValMax(val, EU_UPPER);     // ＡＤＣの正オーバチェック
                if (ret)
                {                                               // 正オーバだったら範囲外
                    return ret;                                 // 終了
                }

                ret = AdExpect.CheckExpectValMin(val, EU_UNDER);    // ＡＤＣの負オーバチェック
                if (ret)
                {                                               // 負オーバだったら範囲外
                    return ret;                                 // 終了
                }
            }

            return (ret);                                       // 範囲内
        }

        public static bool CheckExpectValEu(long val, out string str)
        {
            str = "";							                    // 初期化
            bool ret = AdExpect.CheckExpectValEu(val);             // ＡＤＣの値が有効値の範囲内か
            if (ret)
            {									                    // 範囲外だったら
                str = AdExpect.GetExpectStrEu(val);                // 範囲外時の出力文字列を作成
                return ret;                                     // 終了
            }
            else
                return false;
        }

        /// <summary>
        /// Pulse values have no status codes; anything above MAX_PULSE or below zero fails, so 0
        /// and 500000000 both pass.
        /// </summary>
        public static bool CheckExpectValPulse(long val)
        {
            bool ret = false;

            ret = AdExpect.CheckExpectValMax(val, MAX_PULSE);       // ＡＤＣの正オーバチェック
            if (ret)
            {                                                   // 正オーバだったら範囲外
                return ret;                                     // 終了
            }
            else
            {
                ret = AdExpect.CheckExpectValMin(val, 0);           // ＡＤＣの負オーバチェック
                if (ret)
                {                                               // 負オーバだったら範囲外
                    return ret;                                 // 終了
                }
            }
            return (ret);                                       // 範囲内
        }

        /// <summary>
        /// Reports every value as in range and leaves str empty, so the pulse converters catch a
        /// failing count only in their numeric Exec.
        /// </summary>
        public static bool CheckExpectValPulse(long val, out string str)
        {
            str = "";							                    // 初期化
            return false;                                       // ＡＤＣの値が有効値の範囲内か
        }

        /// <summary>
        /// Checks against caller-supplied limits with strict comparisons on both sides, so a value
        /// equal to either limit passes.
        /// </summary>
        public static bool CheckExpectVal(long val, long maxlimit, long minlimit)
        {
            bool ret;
            bool maxret, minret;

            maxret = AdExpect.CheckExpectValMax(val, maxlimit);     // ＡＤＣの正オーバチェック
            minret = AdExpect.CheckExpectValMin(val, minlimit);     // ＡＤＣの負オーバチェック

            ret = maxret || minret;

            return (ret);
        }

        public static bool CheckExpectValMax(long val, long limit)
        {
            bool ret = false;

            if (val > limit)
            {                                                   // 正オーバだったら
                ret = true;                                     // 範囲外と
            }
            return ret;
        }

        public static bool CheckExpectValMin(long val, long limit)
        {
            bool ret = false;

            if (val < limit)
            {                                                   // 負オーバだったら
                ret = true;                                     // 範囲外と
            }
            return ret;
        }

        /// <summary>
        /// The switch must run first because the error codes also exceed AD_OVR and would otherwise
        /// all read as "+++++++" instead of "BURNOUT" or "*******". A count inside both limits
        /// yields an empty string.
        /// </summary>
        private static string GetExpectStrAd(long val)
        {
            string ret = "";

            switch (val)
            {
                case FS_UNDER:
                    return "-------";                           // 範囲外で−側
                case AD_BURN_OUT:
                    return "BURNOUT";                           // バーンアウトエラー
                case AD_MEAS_OFF:
                    return "*******";                           // 計測オフエラー
                case AD_MATH_ERR:
                    return "*******";                           // 演算エラー
                case FS_UPPER:
                    return "+++++++";                           // ＋ 値超過時
                default:
                    break;
            }
            if (AdExpect.CheckExpectValMax(val, AD_OVR))
                return "+++++++";                               // ＋ 値超過時
            if (AdExpect.CheckExpectValMin(val, -AD_OVR))
                return "-------";                               // － 値超過時
            return ret;
        }

        /// <summary>
        /// Maps only the five EU status codes to markers; any other value gives an empty string.
        /// </summary>
        private static string GetExpectStrEu(long val)
        {
            string ret = "";

            switch (val)
            {
                case EU_FS_UNDER:
                    ret = "-------";                           // 範囲外で−側
                    break;
                case EU_AD_BURN_OUT:
                    ret = "BURNOUT";                           // バーンアウトエラー
                    break;
                case EU_AD_MEAS_OFF:
                    ret = "*******";                           // 計測オフエラー
                    break;
                case EU_AD_MATH_ERR:
                    ret = "*******";                           // 演算エラー
                    break;
                case EU_FS_UPPER:
                    ret = "+++++++";                           // ＋ 値超過時
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Picks the divisor that brings an ADC count onto the range's own Div scale; temperature
        /// always uses 1.0 and RMS defers to GetAdDivRms. For each of the four listed Div values,
        /// divisor × Div equals 20000 (AD_FS). For example, Div 8000 gives 2.5, so a count of 20000
        /// becomes 8000. Any other Div gives 1.0, and rang.Div is cast to int before the match, so
        /// a fractional Div is truncated.
        /// </summary>
        public static double GetAdDiv(eAmpMeasCode meas, Range rang)
        {
            double ret = 1.0;

            switch (meas)
            {
                case eAmpMeasCode.MEAS_TEMP:
                    return ret;
                case eAmpMeasCode.MEAS_RMS:
                    return AdExpect.GetAdDivRms(meas, rang);
            }

            switch ((int)rang.Div)
            {
                case 10000:                                         // 10 V超
                    ret = 2.0;
                    break;
                case 8000:                                          // 8 V
                    ret = 2.5;
                    break;
                case 4000:                                          // 4 V  
                    ret = 5.0;
                    break;
                case 5000:                                          // 5 V
                    ret = 4.0;
                    break;
                default:
                    ret = 1.0;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// For RMS, Div 10000 gives 2.0 when the range exponent is 3 or above and 1.0 below that.
        /// Any other measurement goes back to GetAdDiv, and that call cannot loop back here,
        /// because GetAdDiv forwards only RMS and this method handles RMS itself.
        /// </summary>
        public static double GetAdDivRms(eAmpMeasCode meas, Range rang)
        {

            if (meas == eAmpMeasCode.MEAS_RMS)
            {
                // 時定数より分解能は決定される
                double div = 1;
                double exp = rang.Exp;

                switch ((int)rang.Div)
                {
                    case 10000:                                 // 1 V  
                        if (exp >= 3) div = 2.0;                // 100μ秒
                        else div = 1.0;                        // 10μ秒
                        break;

                    case 25000:                              // 2.5 V  
                        div = 0.4;                              // 10μ秒
                        break;

                    case 5000:                                    // 5 V 
                        div = 2.0;                              // 100μ秒
                        break;

                    default:
                        div = 1.0;                             // 10μ秒
                        break;
                }
                return div;
            }
            else
            {
                return AdExpect.GetAdDiv(meas, rang);
            }
        }

        /// <summary>
        /// Reads the prefix at index e + 9 of a string holding three slots per prefix, after
        /// lowering the exponent by one when the divisor is below 10000. Example: f 10000 and e 4
        /// give index 13, 'k'; f 5000 and e 3 give index 11, a space meaning no prefix. The
        /// exponent is truncated to int, and an index outside 0 to 20 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static char GetAuxUnit(SET_VALUE rng)
        {
            double div = rng.f;
            double exp = rng.e;

            if (div < 10000.0)
            {
                exp--;
            }

            return "nnnuuummm   kkkMMMGGG"[(int)exp + 9];
        }

        /// <summary>
        /// Returns the exponent shift for a prefix: positive for smaller prefixes ('m' gives 3),
        /// negative for larger ones ('k' gives -3). Any other character gives 0.
        /// </summary>
        public static int GetExpDiff(char c)
        {
            int tval=0;
            switch (c)
            {
                case 'n': tval = 9; break;
                case 'u': tval = 6; break;
                case 'm': tval = 3; break;
                case ' ': tval = 0; break;
                case 'k': tval = -3; break;
                case 'M': tval = -6; break;
                case 'G': tval = -9; break;
            }

            return tval;
        }

        /// <summary>
        /// Sets ret for the AD and EU error codes and the EU full-scale codes, then also returns
        /// true for any value below min or above max, so either condition marks the value as
        /// failing.
        /// </summary>
        private bool CheckExpectVal(double val, int max, int min)
        {
            bool ret = false;

            if (val == AD_BURN_OUT || val == EU_AD_BURN_OUT)
            {	// -0xD0000005:TDB               					
                ret = true;									// エラー：バーンアウトまたは外部電源異常
            }
            else if (val == AD_MATH_ERR || val == EU_AD_MATH_ERR)
            {	// +0xD0000007:TDBバーンアウト					
                ret = true;									// エラー：ＡＤＣ演算器エラー
            }
            else if (val == AD_MEAS_OFF || val == EU_AD_MEAS_OFF)
            {
                ret = true;									// エラー：計測オフ（0xD0000001）
            }
            else if (val == EU_FS_UPPER || val == EU_FS_UNDER)
            {	// +0xD0000007:TDBバーンアウト					
                ret = true;									// エラー：ＡＤＣ演算器エラー
            }

            if (this.CheckExpectValAd(val, max, min))
            {								         			 		// ＡＤＣの値が有効値の範囲内か
                return true;								 			// 範囲外だったら
            }
            else
                return ret;
        }

        /// <summary>
        /// Tests the lower bound before the upper; both comparisons are strict, so val equal to min
        /// or max passes.
        /// </summary>
        private bool CheckExpectValAd(double val, int max, int min)
        {
            if (this.CheckExpectValAdMin(val, min))
            {
                return true;                                // 範囲外だったら
            }
            else if (this.CheckExpectValAdMax(val, max))
            {
                return true;                                // 範囲外だったら
            }
            return false;
        }

        private bool CheckExpectValAdMin(double val, int min)
        {
            bool ret = false;

            if (val < min)
            {									// 負オーバだったら
                ret = true;								// 範囲外
            }
            return ret;
        }

        private bool CheckExpectValAdMax(double val, int max)
        {
            bool ret = false;

            if (val > max)
            {									// 正オーバだったら
                ret = true;								// 範囲外と
            }
            return ret;
        }

        /// <summary>
        /// Brings the exponent into 0 to 4 while keeping f × 10^e unchanged. Example: f 500, e -2
        /// becomes f 5, e 0; f 3, e 6 becomes f 300, e 4.
        /// </summary>
        public static SET_VALUE AdjustSetValue(SET_VALUE val)
        {
            val = AdjustSetValueMinus(val);                         // マイナス領域の調整
            val = AdjustSetValuePlus(val);                          // プラス領域の調整
            return val;
        }

        private static SET_VALUE AdjustSetValueMinus(SET_VALUE val)
        {
            // Steps by whole units, so a fractional exponent ends between 0 and 1, e.g. -0.5
            // becomes 0.5.
            while (val.e < 0)
            {                           // 指数がマイナスだったら
                val.f /= 10.0;                                      // 仮数を除算（指数＝符号＋絶対値と同義）
                val.e += 1.0;                                       // 指数を加算（符号付き絶対値
            }
            return val;
        }

        private static SET_VALUE AdjustSetValuePlus(SET_VALUE val)
        {
            while (val.e > 4)
            {                              // 指数が＋４を超えていたら
                val.f *= 10.0;                                   // 仮数を乗算（指数＝符号＋絶対値と同義）
                val.e -= 1.0;                                   // 指数を減算（符号付き絶対値
            }
            return val;
        }

        /// <summary>
        /// Because GetFmtFact(e) is 10^(4 - e) across its table, the result is f × 10^(e - 4).
        /// Example: f 12345, e 2 gives 12345 / 100 = 123.45. An e outside -3 to 7 makes the factor
        /// 0.0.
        /// </summary>
        public static double CnvSetValToDoubleNoPrefix(SET_VALUE val)
        {
            double ret = 0.0;
            double exp = val.e;
            ret = val.f / AdExpect.GetFmtFact(exp);
            return ret;
        }

        /// <summary>
        /// GetFmtFact adds this to the exponent, so exponent 0 reads entry 3 (10000.0).
        /// </summary>
        public static int adFmtFactOffset = 3;
        /// <summary>
        /// Entry i is 10^(7 - i), from 10^7 down to 10^-3; with the offset of 3, exponent e reads
        /// 10^(4 - e).
        /// </summary>
        public static double[] adFmtFact = new double[] {       // フォーマットファクター
             10000000.0, 1000000.0, 100000.0, 10000.0, 1000.0, 100.0, 10.0,

             1.0, 0.1, 0.01, 0.001 };

        /// <summary>
        /// Finds the straight line through (InputLower, OutputLower) and (InputUpper, OutputUpper),
        /// so output = fct × input + ofs. Example: inputs 0 to 100 mapped to outputs 10 to 110 give
        /// fct = 1 and ofs = (100 × 10 - 110 × 0) / 100 = 10. Whenever false is returned, fct and
        /// ofs keep 1.0 and 0.0.
        /// </summary>
        public static bool GetEuFactor(Eu eu, double div, out double fct, out double ofs)
        {
            fct = 1.0;
            ofs = 0.0;

            long rix = eu.InputUpper;
            long rox = eu.OutputUpper;
            long rin = eu.InputLower;
            long ron = eu.OutputLower;
            double ret,ret1;

            // Equal inputs give no slope. If the outputs are also equal, the scale falls back to
            // 1/div, with an offset that places InputUpper at OutputUpper; for example div 2,
            // inputs 100 and outputs 50 give fct 0.5 and ofs 0. Unequal outputs over one input
            // return false.
            if (rix == rin)
            {
                if (rox == ron)
                {
                    ret = 1.0 / div;
                    ret1 = rox - (rix / div);
                }
                else
                    return false;
            }
            else
            {
                // The products are taken in double, so they cannot overflow as long multiplication
                // could.
                ret = (double)(rox - ron) / (double)(rix - rin);
                ret1 = ((double)rix * (double)ron - (double)rox * (double)rin) / (rix - rin);
            }

            fct = ret;
            ofs = ret1;

            return true;
        }

        /// <summary>
        /// Looks up 10^(4 - exp) for exponents from -3 to 7; for example exp 2 reads entry 5,
        /// 100.0. The offset exponent is truncated to int, and anything outside the table returns
        /// 0.0.
        /// </summary>
        public static double GetFmtFact(double exp)
        {
            exp += adFmtFactOffset;

            int num = adFmtFact.Length;

            if (exp < 0 || exp >= num)
                return 0.0;

            return adFmtFact[(int)exp];
        }

        /// <summary>
        /// Clamps exp into 0 to 4 and rescales val through cnvDp, so that val × 10^exp is
        /// unchanged. Example: val 1234 with exp 6 becomes 123400 with exp 4. Exponents already
        /// inside the range leave both values alone.
        /// </summary>
        public static void ExpLimit(ref double val, ref double exp)
        {
            if (exp < 0.0)		                                // 値が0以下だったら
            {
                val = AdExpect.cnvDp(val, exp, 0);			    // 値を変換する
                exp = 0.0;									    // 小数点以下を0に
            }
            else if (exp > 4.0)			                // 値が4以上だったら
            {
                val = AdExpect.cnvDp(val, exp, 4.0);			// 値を変換する
                exp = 4.0;									    // 小数点以下を4に
            }
        }

        /// <summary>
        /// Moves e one step at a time toward the target exp, dividing by 10 per step up and
        /// multiplying per step down, so the result is val × 10^(e - exp). Example: val 5, e -2,
        /// target 0 gives 0.05. The loop ends only when e equals exp exactly, so the two must
        /// differ by a whole number.
        /// </summary>
        public static double cnvDp(double val, double e, double exp)
        {
            double ret = val;							            // 入力値を変数に入れる
            while (true)
            {
                if (e < exp)					                    // 指定指数が入力指数より高かったら
                {
                    ret /= 10.0;						            // 値を割っていく
                    e++;							                // 指数を進める
                }
                else if (e > exp)				                    // 指定指数が入力指数より大きかったら
                {
                    ret *= 10.0;						            // 値をかけていく
                    e--;							                // 指数を進める
                }
                else
                {
                    break;
                }
            }
            return ret;								                // 変換結果を返す
        }
    }
}
