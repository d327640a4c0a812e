/*
 * Defines the DC voltage ranges as a chain of Range subclasses, each a set of constants: code,
 * divisor, exponent, number format and unit. A subclass overrides only what differs from its
 * parent and inherits the rest, so Range50mV takes Exp, Format and Unit from Range20mV.
 * AnalysisHeaderParam finds every concrete Range subclass by reflection and builds one instance to
 * read its Code. CreateRang later builds a fresh instance for a code parsed from the header's
 * range name.
 */
using System;

namespace GLSampleProgram
{
	/// <summary> 
	/// 直流電圧レンジ: ConvertDc shows ad / Div, so Div is 20000 counts over the span.
	/// </summary>
	public class Range20mV : Range
    {
		/// <summary>
		/// Kept public and parameterless because AnalysisHeaderParam creates every range class
		/// through Activator.CreateInstance, both to index it and in CreateRang.
		/// </summary>
		public Range20mV()
		{
		}

        /// <summary>
        /// Each class must return a code that no other Range subclass returns, since the reflection
        /// table is built with ToDictionary and a duplicate key makes it throw.
        /// </summary>
        public override enRangCode Code
        {
            get { return enRangCode.RANG_20MV; }
        }

        /// <summary>
        /// Full scale over Div gives the span in Unit: 20000 / 1000 = 20 mV here.
        /// </summary>
        public override double Div
        {
            get { return 1000; }
        }

        /// <summary>
        /// Exp is the power of ten of the span (20 is 2 × 10^1) and Format keeps 4 − Exp decimals,
        /// so full scale shows five digits, 20.000 mV; every class in this file keeps this pairing.
        /// </summary>
        public override double Exp
        {
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }

        /// <summary>
        /// Range50mV through Range500mV inherit this unit; Range1V overrides it with V for the volt
        /// ranges.
        /// </summary>
        public override string Unit
        {
            get { return "mV"; }
        }
    }

	/// <summary> 
	/// Range50mVの枠組み
	/// </summary>
	public class Range50mV : Range20mV
    {
		public Range50mV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50MV; }
        }

        /// <summary>
        /// 20000 / 400 = 50 mV; Exp and Format come from Range20mV, because 50 also has two integer
        /// digits.
        /// </summary>
        public override double Div
        {
            get { return 400; }
        }
    }

	/// <summary> 
	/// Range100mVの枠組み
	/// </summary>
	public class Range100mV : Range20mV
    {
		public Range100mV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100MV; }
        }

        public override double Div
        {
            get { return 200; }
        }

        /// <summary>
        /// A span of 100 has three integer digits, so Exp rises to 2 and Format drops to two
        /// decimals, 100.00 mV; Range200mV and Range500mV inherit both.
        /// </summary>
        public override double Exp
        {
            get { return 2; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range200mVの枠組み
	/// </summary>
	public class Range200mV : Range100mV
    {
		public Range200mV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_200MV; }
        }

        public override double Div
        {
            get { return 100; }
        }
    }

	/// <summary> 
	/// Range500mVの枠組み
	/// </summary>
	public class Range500mV : Range100mV
    {
		public Range500mV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500MV; }
        }

        public override double Div
        {
            get { return 40; }
        }
    }

	/// <summary> 
	/// Range1Vの枠組み
	/// </summary>
	public class Range1V : Range20mV
    {
		public Range1V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1V; }
        }

        /// <summary>
        /// 20000 / 20000 = 1 V, and with Exp 0 and four decimals full scale reads 1.0000 V.
        /// </summary>
        public override double Div
        {
            get { return 20000; }
        }

        public override double Exp
        {
            get { return 0; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }

        /// <summary>
        /// Range2V through Range1kV inherit V from here.
        /// </summary>
        public override string Unit
        {
            get { return "V"; }
        }
    }

	/// <summary> 
	/// Range2Vの枠組み
	/// </summary>
	public class Range2V : Range1V
    {
		public Range2V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2V; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range5Vの枠組み
	/// </summary>
	public class Range5V : Range1V
    {
		public Range5V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_5V; }
        }

        public override double Div
        {
            get { return 4000; }
        }
    }

	/// <summary> 
	/// Range10Vの枠組み
	/// </summary>
	public class Range10V : Range1V
    {
		public Range10V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10V; }
        }

        public override double Div
        {
            get { return 2000; }
        }

        /// <summary>
        /// Range20V and Range50V inherit this Exp 1 and the three-decimal Format, together with the
        /// V unit.
        /// </summary>
        public override double Exp
        {
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range20Vの枠組み
	/// </summary>
	public class Range20V : Range10V
    {
		public Range20V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_20V; }
        }

        public override double Div
        {
            get { return 1000; }
        }
    }

	/// <summary> 
	/// Range50Vの枠組み
	/// </summary>
	public class Range50V : Range10V
    {
		public Range50V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50V; }
        }

        public override double Div
        {
            get { return 400; }
        }
    }

	/// <summary> 
	/// Range100Vの枠組み
	/// </summary>
	public class Range100V : Range10V
    {
		public Range100V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100V; }
        }

        public override double Div
        {
            get { return 200; }
        }

        /// <summary>
        /// Range200V and Range500V inherit Exp 2 and two decimals, e.g. 500.00 V at 20000 / 40.
        /// </summary>
        public override double Exp
        {
            get { return 2; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range200Vの枠組み
	/// </summary>
	public class Range200V : Range100V
    {
		public Range200V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_200V; }
        }

        public override double Div
        {
            get { return 100; }
        }
    }

	/// <summary> 
	/// Range500Vの枠組み
	/// </summary>
	public class Range500V : Range100V
    {
		public Range500V()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500V; }
        }

        public override double Div
        {
            get { return 40; }
        }
    }

	/// <summary> 
	/// Range1kVの枠組み
	/// </summary>
	public class Range1kV : Range100V
    {
		public Range1kV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1KV; }
        }

        public override double Div
        {
            get { return 20; }
        }

        /// <summary>
        /// Exp 3 with one decimal gives 1000.0 V at full scale, 20000 / 20.
        /// </summary>
        public override double Exp
        {
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }
}
