/*
 * Defines the RMS voltage ranges as a chain of Range subclasses in the same form as the DC ranges:
 * code, divisor, exponent, number format and unit, with each subclass inheriting what it does not
 * override. The spans step 1, 2.5, 5 per decade, and the classes are grouped by decade, so
 * Range25mVrms and Range50mVrms take everything but Code and Div from Range10mVrms.
 * AnalysisHeaderParam indexes them by Code through reflection. CreateRang instantiates one for a
 * header range name that matches the enum name without its RANG_ prefix.
 */
using System;

namespace GLSampleProgram
{
	/// <summary> 
	/// 実効値レンジ: Div and Exp follow GetAdDivRms and GetAuxUnit, so full scale reads the span,
	/// or 20 for a 25 span, the nearest that arithmetic reaches.
	/// </summary>
	public class Range10mVrms : Range
    {
		/// <summary>
		/// Must stay public and parameterless, because Activator.CreateInstance builds this class
		/// and every subclass both for the code table and in CreateRang.
		/// </summary>
		public Range10mVrms()
		{
		}

        /// <summary>
        /// Must be unique among all Range subclasses in the assembly, DC ones included, because a
        /// duplicate code makes the ToDictionary that indexes them throw.
        /// </summary>
        public override enRangCode Code
        {
            get { return enRangCode.RANG_10MVRMS; }
        }

        /// <summary>
        /// Div repeats 5000, 20000, 25000 for the 1, 2.5 and 5 steps of the mV, 10 V and 100 V
        /// decades; the 1 V decade uses 10000, 20000, 25000, and Range1kVrms uses 5000.
        /// </summary>
        public override double Div
        {
            get { return 5000; }
        }

        /// <summary>
        /// Exp is the power of ten of the span (10 is 10^1) and Format keeps 4 − Exp decimals,
        /// giving 10.000 mV; every class here follows this except Range1Vrms.
        /// </summary>
        public override double Exp
        {
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }

        public override string Unit
        {
            get { return "mV"; }
        }
    }

	/// <summary> 
	/// Range25mVrmsの枠組み
	/// </summary>
	public class Range25mVrms : Range10mVrms
    {
		public Range25mVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_25MVRMS; }
        }

        /// <summary>
        /// Only Code and Div change; Exp 1, Format 0.000 and mV come from Range10mVrms and fit a
        /// span of 25.
        /// </summary>
        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range50mVrmsの枠組み
	/// </summary>
	public class Range50mVrms : Range10mVrms
    {
		public Range50mVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50MVRMS; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range100mVrmsの枠組み
	/// </summary>
	public class Range100mVrms : Range10mVrms
    {
		public Range100mVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100MVRMS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        /// <summary>
        /// Spans 100 to 500 have three integer digits, hence Exp 2 and two decimals; Range250mVrms
        /// and Range500mVrms inherit both, along with mV.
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
	/// Range250mVrmsの枠組み
	/// </summary>
	public class Range250mVrms : Range100mVrms
    {
		public Range250mVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_250MVRMS; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range500mVrmsの枠組み
	/// </summary>
	public class Range500mVrms : Range100mVrms
    {
		public Range500mVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500MVRMS; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range1Vrmsの枠組み
	/// </summary>
	public class Range1Vrms : Range10mVrms
    {
		public Range1Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1VRMS; }
        }

        public override double Div
        {
            get { return 10000; }
        }

        public override double Exp
        {
            // GetAuxUnit takes 'k' here, which brings the display exponent back to 0.
            get { return 3; }
        }

        /// <summary>
        /// Four decimals matches a display exponent of 0, as for Range2_5Vrms, rather than the Exp
        /// of 3 above.
        /// </summary>
        public override string Format
        {
            get { return "0.0000"; }
        }

        /// <summary>
        /// Every class below this one inherits V from here.
        /// </summary>
        public override string Unit
        {
            get { return "V"; }
        }
    }

	/// <summary> 
	/// Range2_5Vrmsの枠組み
	/// </summary>
	public class Range2_5Vrms : Range1Vrms
    {
		public Range2_5Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2_5VRMS; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        /// <summary>
        /// Brings Exp back to 0 for a one-digit span, so 2.5 V reads with four decimals; the Format
        /// override repeats the inherited one.
        /// </summary>
        public override double Exp
        {
            get { return 0; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }
    }

	/// <summary> 
	/// Range5Vrmsの枠組み
	/// </summary>
	public class Range5Vrms : Range2_5Vrms
    {
		public Range5Vrms()
		{
		}

        /// <summary>
        /// Derives from Range2_5Vrms, so Exp 0 and four decimals carry over for the 5 V span.
        /// </summary>
        public override enRangCode Code
        {
            get { return enRangCode.RANG_5VRMS; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range10Vrmsの枠組み
	/// </summary>
	public class Range10Vrms : Range1Vrms
    {
		public Range10Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10VRMS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        /// <summary>
        /// Derives from Range1Vrms, not Range5Vrms, so it must override Exp and Format itself and
        /// keeps only Unit V; Range25Vrms and Range50Vrms inherit Exp 1 and three decimals.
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
	/// Range25Vrmsの枠組み
	/// </summary>
	public class Range25Vrms : Range10Vrms
    {
		public Range25Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_25VRMS; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range50Vrmsの枠組み
	/// </summary>
	public class Range50Vrms : Range10Vrms
    {
		public Range50Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50VRMS; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range100Vrmsの枠組み
	/// </summary>
	public class Range100Vrms : Range10Vrms
    {
		public Range100Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100VRMS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        public override double Exp
        {
            get { return 2; }
        }

        /// <summary>
        /// Range250Vrms and Range500Vrms inherit Exp 2 and this two-decimal Format.
        /// </summary>
        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range250Vrmsの枠組み
	/// </summary>
	public class Range250Vrms : Range100Vrms
    {
		public Range250Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_250VRMS; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range500Vrmsの枠組み
	/// </summary>
	public class Range500Vrms : Range100Vrms
    {
		public Range500Vrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500VRMS; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range1kVrmsの枠組み
	/// </summary>
	public class Range1kVrms : Range100Vrms
    {
		public Range1kVrms()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1KVRMS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        /// <summary>
        /// A span of 1000 has four integer digits, hence Exp 3 and one decimal, 1000.0 V, with Div
        /// back to the 5000 used by the other decade starts.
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
