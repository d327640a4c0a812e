using System;

namespace GLSampleProgram
{
	/// <summary> 
	/// Rangessの枠組み
	/// </summary>
	public class Range1mpss : Range
	{
		public Range1mpss()
		{
		}

        public override enRangCode Code
        {
            get { return enRangCode.RANG_1MSS; }
        }

        public override double Div
        {
            get { return 10000; }
        }

        public override double Exp
        {
            get { return 0; }
        }

        public override string Format
        {
            get { return "0.0000"; }
        }

        public override string Unit
        {
            get { return "m/s2"; }
        }
	}

	/// <summary> 
	/// Rangess2mpssの枠組み
	/// </summary>
	public class Range2mpss : Range1mpss
    {
		public Range2mpss()
		{
		}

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
	/// Rangess5mpssの枠組み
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
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Rangess10mpssの枠組み
	/// </summary>
	public class Range10mpss : Range5mpss
    {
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
	/// Rangess20mpssの枠組み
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
	/// Rangess50mpssの枠組み
	/// </summary>
	public class Range50mpss : Range1mpss
    {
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
	/// Rangess100mpssの枠組み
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
	/// Rangess200mpssの枠組み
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
	/// Rangess500mpssの枠組み
	/// </summary>
	public class Range500mpss : Range1mpss
    {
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
	/// Rangess1kmpssの枠組み
	/// </summary>
	public class Range1kmpss : Range500mpss
    {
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
	/// Rangess2kmpssの枠組み
	/// </summary>
	public class Range2kmpss : Range1kmpss
    {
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
	/// Rangess5kmpssの枠組み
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
	/// Rangess10kmpssの枠組み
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
	/// Rangess20kmpssの枠組み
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
	/// Rangess50kmpssの枠組み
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
            get { return 5; }
        }
    }

	/// <summary> 
	/// Rangess100kmpssの枠組み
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
	/// Rangess
	/// </summary>
	public class Range200mPa : Range
	{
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
	/// Rangess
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
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }

	/// <summary> 
	/// Rangess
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
	/// Rangess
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
	/// Rangess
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
            get { return 20000; }
        }
    }

	/// <summary> 
	/// Rangess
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
            get { return 1; }
        }

        public override string Format
        {
            get { return "0.000"; }
        }
    }

	/// <summary> 
	/// Rangess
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
	/// Rangess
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
	/// Rangess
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
	/// Rangess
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
            get { return 2; }
        }

        public override string Format
        {
            get { return "0.00"; }
        }
    }

	/// <summary> 
	/// Rangess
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
	/// Rangess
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
	/// Rangess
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
	/// Rangess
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
            get { return 3; }
        }

        public override string Format
        {
            get { return "0.0"; }
        }
    }

}
