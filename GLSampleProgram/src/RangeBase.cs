using System;

namespace GLSampleProgram
{
	//////////////////////////////////////////////////////
	///== レンジ==================
	//////////////////////////////////////////////////////
	/// <summary>
	/// レンジクラス
	/// </summary>
	public abstract class Range
	{
		/// <summary>
		/// レンジコード
		/// </summary>
		public virtual enRangCode Code{ get; }

		/// <summary>
		/// 換算値
		/// </summary>
		public abstract double Div { get; }

		/// <summary>
		/// 表示桁数
		/// </summary>
		public abstract double Exp { get; }

		/// <summary>
		/// 表示書式
		/// </summary>
		public abstract string Format { get; }

		/// <summary>
		/// 単位
		/// </summary>
		public abstract string Unit { get; }
	}

	/// <summary>
	/// ＮＯＰレンジ
	/// </summary>
    public class RangeNop : Range
    {
		/// <summary>
		/// ＮＯＰ
		/// </summary>
        public override enRangCode Code
        {
            // NOP is the placeholder range: a divisor of 1 and no format or unit leaves raw values
            // unscaled and unlabelled.
            get { return enRangCode.RANG_NOP; }
        }
		/// <summary>
		/// 換算値
		/// </summary>
        public override double Div
        {
            // A divisor of 1 keeps any conversion that divides by Div from dividing by zero on an
            // unused channel.
            get { return 1; }
        }

		/// <summary>
		/// 表示桁数
		/// </summary>
        public override double Exp
        {
            get { return 0; }
        }

		/// <summary>
		/// 表示書式
		/// </summary>
		public override string Format
		{
			// Empty format and unit strings mean callers print nothing extra for a channel that
			// has no range.
			get { return ""; }
		}

		/// <summary>
		/// 単位
		/// </summary>
		public override string Unit
		{
			get { return ""; }
		}
	}

	/// <summary>
	/// ＯＦＦレンジ
	/// </summary>
    public class RangeOff : RangeNop
    {
		/// <summary>
		/// ＯＦＦ
		/// </summary>
        public override enRangCode Code
        {
            // OFF behaves exactly like NOP, inheriting Div 1, Exp 0 and empty strings, and differs
            // only in the code it reports.
            get { return enRangCode.RANG_OFF; }
        }
    }
}
