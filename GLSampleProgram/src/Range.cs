/*
 * Fixed range descriptors, one class per range code, each returning Code, Div, Exp, Format and
 * Unit as overrides of Range. AdConvert obtains one through CreateRang, hands it to the converter,
 * reports its Unit, and uses its Code as the default range name. The classes form inheritance
 * chains within each family (acceleration, sound pressure, strain, mV/V, temperature, logic and
 * pulse). Each subclass overrides only what differs and inherits the rest from its parent, usually
 * Unit and often Exp and Format.
 */
using System;

namespace GLSampleProgram
{
	/// <summary> 
	/// Range1mpssの枠組み
	/// </summary>
	public class Range1mpss : Range
	{
		/// <summary>
		/// Root of the acceleration family: every m/s2 class below derives from it, directly or
		/// through another, and inherits Unit "m/s2" from here.
		/// </summary>
		public Range1mpss()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1MSS; }
        }

        public override double Div
        {
            // In this family, Div × 10^(Exp − 4) gives the number in the class name: here 10000 ×
            // 10^−4 = 1, and for Range50mpss 5000 × 10^−2 = 50.
            get { return 10000; }
        }

        public override double Exp
        {
            get { return 0; }
        }

        public override string Format
        {
            // For Exp from −1 to 4, every shown Format carries 4 − Exp decimals; here Exp 0 gives
            // four decimals.
            get { return "0.0000"; }
        }

        public override string Unit
        {
            get { return "m/s2"; }
        }
	}

	/// <summary> 
	/// Range2mpssの枠組み
	/// </summary>
	public class Range2mpss : Range1mpss
    {
		public Range2mpss()
		{
		}

        /// <summary>
        /// Only Code and Div change. Exp 0 and Unit come from Range1mpss, so 20000 × 10^−4 = 2, and
        /// the Format repeats the parent's.
        /// </summary>
        public override enRangCode Code
        {
            get { return enRangCode.RANG_2MSS; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }
	}

	/// <summary> 
	/// Range5mpssの枠組み
	/// </summary>
	public class Range5mpss : Range1mpss
    {
		public Range5mpss()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_5MSS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        public override double Exp
        {
            // Exp steps to 1 while Div drops to 5000, so 5000 × 10^−3 = 5. Range10mpss and
            // Range20mpss inherit this Exp and set Div to 10000 and 20000.
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range10mpssの枠組み
	/// </summary>
	public class Range10mpss : Range5mpss
    {
		/// <summary>
		/// Inherits Exp 1 and Unit through Range5mpss: 10000 × 10^−3 = 10.
		/// </summary>
		public Range10mpss()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10MSS; }
        }

        public override double Div
        {
            get { return 10000; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range20mpssの枠組み
	/// </summary>
	public class Range20mpss : Range5mpss
    {
		public Range20mpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_20MSS; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range50mpssの枠組み
	/// </summary>
	public class Range50mpss : Range1mpss
    {
		/// <summary>
		/// Derives directly from Range1mpss, so it sets Exp and Format itself and inherits only
		/// Unit. Range100mpss and Range200mpss then inherit Exp 2 from it.
		/// </summary>
		public Range50mpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50MSS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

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
	/// Range100mpssの枠組み
	/// </summary>
	public class Range100mpss : Range50mpss
    {
		public Range100mpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100MSS; }
        }

        /// <summary>
        /// With Exp 2 inherited from Range50mpss: 10000 × 10^−2 = 100.
        /// </summary>
        public override double Div
        {
            get { return 10000; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range200mpssの枠組み
	/// </summary>
	public class Range200mpss : Range50mpss
    {
		public Range200mpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_200MSS; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range500mpssの枠組み
	/// </summary>
	public class Range500mpss : Range1mpss
    {
		/// <summary>
		/// Derives from Range1mpss and sets Exp 3 and Format "0.0" itself: 5000 × 10^−1 = 500.
		/// </summary>
		public Range500mpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500MSS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        public override double Exp
        {
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }

	/// <summary> 
	/// Range1kmpssの枠組み
	/// </summary>
	public class Range1kmpss : Range500mpss
    {
		/// <summary>
		/// Overrides only Code and Div. Exp 3 and Format come from Range500mpss and Unit from
		/// Range1mpss, so 10000 × 10^−1 = 1000.
		/// </summary>
		public Range1kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1000MSS; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range2kmpssの枠組み
	/// </summary>
	public class Range2kmpss : Range1kmpss
    {
		/// <summary>
		/// Inherits through Range1kmpss: 20000 × 10^−1 = 2000.
		/// </summary>
		public Range2kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2000MSS; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range5kmpssの枠組み
	/// </summary>
	public class Range5kmpss : Range1kmpss
    {
		public Range5kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_5000MSS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        /// <summary>
        /// Exp 4 with Format "0" shows whole numbers: 5000 × 10^0 = 5000. Range10kmpss and
        /// Range20kmpss inherit both and change only Div.
        /// </summary>
        public override double Exp
        {
            get { return 4; }
        }

        public override string Format
        {
            get { return "0"; }
        }
    }

	/// <summary> 
	/// Range10kmpssの枠組み
	/// </summary>
	public class Range10kmpss : Range5kmpss
    {
		public Range10kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10000MSS; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range20kmpssの枠組み
	/// </summary>
	public class Range20kmpss : Range5kmpss
    {
		public Range20kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_20000MSS; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range50kmpssの枠組み
	/// </summary>
	public class Range50kmpss : Range5kmpss
    {
		public Range50kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_50000MSS; }
        }

        public override double Div
        {
            get { return 5000; }
        }

        public override double Exp
        {
            // Exp 5 with Div 5000 gives 5000 × 10^1 = 50000. Format is not overridden and stays
            // "0" from Range5kmpss, so here the decimals are not 4 − Exp. Range100kmpss inherits
            // Exp and Format and sets only Div: 10000 × 10^1 = 100000.
            get { return 5; }
        }
    }

	/// <summary> 
	/// Range100kmpssの枠組み
	/// </summary>
	public class Range100kmpss : Range50kmpss
    {
		public Range100kmpss()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_100000MSS; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }


	/// <summary> 
	/// Range200mPaの枠組み
	/// </summary>
	public class Range200mPa : Range
	{
		/// <summary>
		/// Root of the sound-pressure family. Its "mPa" unit holds for Range400mPa and Range500mPa
		/// until Range1Pa overrides it; here 20000 × 10^−2 = 200.
		/// </summary>
		public Range200mPa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_200MPA; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        public override double Exp
        {
            get { return 2; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }

        public override string Unit
        {
            get { return "mPa"; }
        }
    }

	/// <summary> 
	/// Range400mPaの枠組み
	/// </summary>
	public class Range400mPa : Range200mPa
    {
		public Range400mPa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_400MPA; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Div 4000 with Exp 3 gives 400. Range500mPa inherits this Exp and Format and sets
            // only Div 5000.
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }

	/// <summary> 
	/// Range500mPaの枠組み
	/// </summary>
	public class Range500mPa : Range400mPa
    {
		public Range500mPa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_500MPA; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range1Paの枠組み
	/// </summary>
	public class Range1Pa : Range500mPa
    {
		public Range1Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_1PA; }
        }

        public override double Div
        {
            get { return 10000; }
        }

        public override double Exp
        {
            // Exp goes back to 0 because the unit becomes "Pa": 10000 × 10^−4 = 1. Every later
            // sound-pressure class derives from this one and inherits "Pa".
            get { return 0; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }

        public override string Unit
        {
            get { return "Pa"; }
        }
    }

	/// <summary> 
	/// Range2Paの枠組み
	/// </summary>
	public class Range2Pa : Range1Pa
    {
		public Range2Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_2PA; }
        }

        public override double Div
        {
            // Inherits Exp 0, Format and Unit from Range1Pa: 20000 × 10^−4 = 2.
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range4Paの枠組み
	/// </summary>
	public class Range4Pa : Range2Pa
    {
		public Range4Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_4PA; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Div 4000 with Exp 1 gives 4. Range5Pa, Range10Pa and Range20Pa inherit Exp 1 and
            // "0.000" in a chain and change only Div.
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range5Paの枠組み
	/// </summary>
	public class Range5Pa : Range4Pa
    {
		public Range5Pa()
		{
        }
        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_5PA; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range10Paの枠組み
	/// </summary>
	public class Range10Pa : Range5Pa
    {
		public Range10Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_10PA; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range20Paの枠組み
	/// </summary>
	public class Range20Pa : Range10Pa
    {
		public Range20Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_20PA; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range40Paの枠組み
	/// </summary>
	public class Range40Pa : Range20Pa
    {
		public Range40Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_40PA; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Exp 2 with Div 4000 gives 40. Range50Pa, Range100Pa and Range200Pa inherit this and
            // change only Div, for example 20000 × 10^−2 = 200.
            get { return 2; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Range50Paの枠組み
	/// </summary>
	public class Range50Pa : Range40Pa
    {
		public Range50Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_50PA; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range100Paの枠組み
	/// </summary>
	public class Range100Pa : Range50Pa
    {
		public Range100Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_100PA; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range200Paの枠組み
	/// </summary>
	public class Range200Pa : Range100Pa
    {
		public Range200Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_200PA; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range400Paの枠組み
	/// </summary>
	public class Range400Pa : Range200Pa
    {
		public Range400Pa()
		{
        }

        public override enRangCode Code
        {
            get { return enRangCode.RANG_MIC_400PA; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // The last step of the chain: Exp 3 and Format "0.0" with Div 4000 give 400.
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }

	/// <summary> 
	/// ひずみレンジ: ad / GetAdDiv / GetFmtFact(Exp) reads the span at full scale.
	/// </summary>
	public class Range400ust : Range
    {
		public Range400ust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_400UST; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Range500ust, Range800ust, Range1kust and Range2kust derive directly from this class,
            // change only Div, and keep Exp 3: for example 8000 × 10^−1 = 800.
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }

        public override string Unit
        {
            // Every strain class below inherits this unit; none of them overrides Unit.
            get { return "uST"; }
        }
    }

	/// <summary> 
	/// Range500ustの枠組み
	/// </summary>
	public class Range500ust : Range400ust
    {
		public Range500ust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_500UST; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range800ustの枠組み
	/// </summary>
	public class Range800ust : Range400ust
    {
		public Range800ust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_800UST; }
        }

        public override double Div
        {
            get { return 8000; }
        }
    }

	/// <summary> 
	/// Range1kustの枠組み
	/// </summary>
	public class Range1kust : Range400ust
    {
		public Range1kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1KUST; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range2kustの枠組み
	/// </summary>
	public class Range2kust : Range400ust
    {
		public Range2kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2KUST; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range4kustの枠組み
	/// </summary>
	public class Range4kust : Range400ust
    {
		public Range4kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_4KUST; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Exp 4 with Format "0": 4000 × 10^0 = 4000. Range5kust, Range8kust, Range10kust and
            // Range20kust derive directly from here and change only Div.
            get { return 4; }
        }

        public override string Format
        {
            get { return "0"; }
        }
    }

	/// <summary> 
	/// Range5kustの枠組み
	/// </summary>
	public class Range5kust : Range4kust
    {
		public Range5kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_5KUST; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range8kustの枠組み
	/// </summary>
	public class Range8kust : Range4kust
    {
		public Range8kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_8KUST; }
        }

        public override double Div
        {
            get { return 8000; }
        }
    }

	/// <summary> 
	/// Range10kustの枠組み
	/// </summary>
	public class Range10kust : Range4kust
    {
		public Range10kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10KUST; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range20kustの枠組み
	/// </summary>
	public class Range20kust : Range4kust
    {
		public Range20kust()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_20KUST; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// mV/Vレンジ: Div × 10^(Exp − 4) is the span, as ConvertDcbStrainSens.GetDcbRangFactor reads it.
	/// </summary>
	public class Range0_2mVpV : Range
    {
		public Range0_2mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_0_2MVV; }
        }

        public override double Div
        {
            get { return 20000; }
        }

        public override double Exp
        {
            // Exp −1 goes with the five-decimal Format. Range0_25mVpV inherits both, giving 25000
            // × 10^−5 = 0.25.
            get { return -1; }
        }

        public override string Format
        {
            get { return "0.00000"; }
        }

        public override string Unit
        {
            get { return "mV/V"; }
        }
    }

	/// <summary> 
	/// Range0_25mVpVの枠組み
	/// </summary>
	public class Range0_25mVpV : Range0_2mVpV
    {
		public Range0_25mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_0_25MVV; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range0_4mVpVの枠組み
	/// </summary>
	public class Range0_4mVpV : Range0_2mVpV
    {
		public Range0_4mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_0_4MVV; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Exp 0 and four decimals: 4000 × 10^−4 = 0.4. The 0.5, 1, 2 and 2.5 mV/V classes
            // derive directly from here and change only Div, for example 25000 × 10^−4 = 2.5.
            get { return 0; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }
    }

	/// <summary> 
	/// Range0_5mVpVの枠組み
	/// </summary>
	public class Range0_5mVpV : Range0_4mVpV
    {
		public Range0_5mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_0_5MVV; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range1mVpVの枠組み
	/// </summary>
	public class Range1mVpV : Range0_4mVpV
    {
		public Range1mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1MVV; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// Range2mVpVの枠組み
	/// </summary>
	public class Range2mVpV : Range0_4mVpV
    {
		public Range2mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2MVV; }
        }

        public override double Div
        {
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Range2_5mVpVの枠組み
	/// </summary>
	public class Range2_5mVpV : Range0_4mVpV
    {
		public Range2_5mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_2_5MVV; }
        }

        public override double Div
        {
            get { return 25000; }
        }
    }

	/// <summary> 
	/// Range4mVpVの枠組み
	/// </summary>
	public class Range4mVpV : Range0_4mVpV
    {
		public Range4mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_4MVV; }
        }

        public override double Div
        {
            get { return 4000; }
        }

        public override double Exp
        {
            // Exp 1 with Div 4000 gives 4. Range5mVpV and Range10mVpV inherit it and give 5 and
            // 10.
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Range5mVpVの枠組み
	/// </summary>
	public class Range5mVpV : Range4mVpV
    {
		public Range5mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_5MVV; }
        }

        public override double Div
        {
            get { return 5000; }
        }
    }

	/// <summary> 
	/// Range10mVpVの枠組み
	/// </summary>
	public class Range10mVpV : Range4mVpV
    {
		public Range10mVpV()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_10MVV; }
        }

        public override double Div
        {
            get { return 10000; }
        }
    }

	/// <summary> 
	/// 温度レンジ: temperatures are read in tenths of a degree.
	/// </summary>
	public class Range2000degC : Range
    {
		public Range2000degC()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_TEMP_2000; }
        }

        public override double Div
        {
            // Div 10 and Exp 3 are shared with Range3000degF. AdConvert picks RANG_TEMP_2000 or
            // RANG_TEMP_3000 from GetIscels for both the temperature and the temperature EU paths,
            // so the two ranges differ only in Code and Unit.
            get { return 10; }
        }

        public override double Exp
        {
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }

        public override string Unit
        {
            get { return "degC"; }
        }
    }

	/// <summary> 
	/// Range3000degFの枠組み
	/// </summary>
	public class Range3000degF : Range2000degC
    {
		/// <summary>
		/// Inherits Div, Exp and Format from Range2000degC and overrides only Code and Unit.
		/// </summary>
		public Range3000degF()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_TEMP_3000; }
        }

        public override string Unit
        {
            get { return "degF"; }
        }
    }

	/// <summary> 
	/// ロジックレンジ: ConvertLogic shows the bits, so only the code matters.
	/// </summary>
	public class RangeHi : Range
    {
		public RangeHi()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_HI; }
        }

        public override double Div
        {
            // Div 1, Exp 4 and Format "0". AdConvert registers logic channels under RANG_HI.
            get { return 1; }
        }

        public override double Exp
        {
            get { return 4; }
        }

        public override string Format
        {
            get { return "0"; }
        }

        public override string Unit
        {
            get { return ""; }
        }
    }

	/// <summary> 
	/// パルスカウントレンジ: the count is shown as it is.
	/// </summary>
	public class RangePulseC : RangeHi
    {
		/// <summary>
		/// Inherits Div 1, Exp 4 and Format "0" from RangeHi. AdConvert uses RANG_PULSEC for both
		/// the pulse-count and the constant-pulse modes.
		/// </summary>
		public RangePulseC()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_PULSEC; }
        }

        public override string Unit
        {
            get { return "count"; }
        }
    }

	/// <summary> 
	/// RangePulseRpmの枠組み
	/// </summary>
	public class RangePulseRpm : RangePulseC
    {
		/// <summary>
		/// Inherits everything except Code and Unit from RangePulseC. AdConvert requests
		/// RANG_PULSERPM for LOGPUL_PULSE_REVO channels.
		/// </summary>
		public RangePulseRpm()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_PULSERPM; }
        }

        public override string Unit
        {
            get { return "rpm"; }
        }
    }
}
