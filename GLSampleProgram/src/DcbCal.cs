/*
 * Pairs a gain (DcbCoeff) and an offset (DcbBas) with an Eu; BuildFactor writes a range-derived
 * factor and a decimal exponent into that Eu. The factor is gain × range Div / 20, with uST ranges
 * first swapped for their mV/V counterparts. The exponent comes from log10 of gain × offset × 2.2.
 * Eu must be assigned before BuildFactor is called.
 */
using System;
namespace GLSampleProgram
{
	public class DcbCal
	{
		private DcbCoeff coeff;
		private DcbBas bas;
		public Eu Eu
		{
			get;
			set;
		}
		public DcbCal()
		{
		}
		public DcbCal(DcbCoeff c, DcbBas b)
		{
			this.coeff = c;
			this.bas = b;
		}
		public DcbCoeff GetDcbCoeff()
		{
			return this.coeff;
		}
		public DcbBas GetDcbBas()
		{
			return this.bas;
		}
		public long GetBas()
		{
			return this.bas.Val;
		}
		public long GetCoeff()
		{
			return this.coeff.Val;
		}
		public double GetdCoeff()
		{
			return this.coeff.dVal;
		}
		public void BuildFactor(Range range)
        {
            double factor = GetFactor(range);
            int num = GetExp();
            AlignFactor(ref factor, ref num);
            Eu.Factor = factor;
            Eu.Exp = num;
        }
		private double GetFactor(Range range)
		{
			range = DcbCal.ChangeRangeUstTomVpV(range);
			// For example, dVal 2.0 and a Div of 100 give a factor of 10.
			return this.coeff.dVal * range.Div / 20.0;
		}
		private int GetExp()
		{
			// Uses the raw stored gain, not dVal; for example, 20000 × 1 × 2.2 = 44000, log10 ≈
			// 4.64, giving exponent 4.
			double num = (double)this.coeff.Val * (double)this.bas.Val * 2.2;
			if (num < 0.0)
			{
				num = -num;
			}
			int result = 0;
			if (num != 0.0)
			{
				result = (int)Math.Log10(num + 1E-05);
			}
			return result;
		}
		/// <summary>
		/// Returns a new mV/V Range for each listed uST type and the argument itself for any other
		/// type.
		/// </summary>
		public static Range ChangeRangeUstTomVpV(Range range)
		{
			Range result;
			if (range is Range400ust)
			{
				result = new Range0_2mVpV();
			}
			else if (range is Range500ust)
			{
				result = new Range0_25mVpV();
			}
			else if (range is Range800ust)
			{
				result = new Range0_4mVpV();
			}
			else if (range is Range1kust)
			{
				result = new Range0_5mVpV();
			}
			else if (range is Range2kust)
			{
				result = new Range1mVpV();
			}
			else if (range is Range4kust)
			{
				result = new Range2mVpV();
			}
			else if (range is Range5kust)
			{
				result = new Range2_5mVpV();
			}
			else if (range is Range8kust)
			{
				result = new Range4mVpV();
			}
			else if (range is Range10kust)
			{
				result = new Range5mVpV();
			}
			else if (range is Range20kust)
			{
				result = new Range10mVpV();
			}
			else
			{
				result = range;
			}
			return result;
		}
		/// <summary>
		/// Same alignment as ConvertDcbStrainSens.AlignDcbRangFactor: exp 0..3 multiplies by
		/// 10^(4−exp), a negative exp by 10000, exp above 4 is clamped to 4, and a zero factor
		/// becomes 1.
		/// </summary>
		private void AlignFactor(ref double fac, ref int exp)
		{
			if (exp < 0)
			{
				fac *= 10000.0;
			}
			else if (exp < 4)
			{
				fac *= Math.Pow(10.0, 4 - exp);
			}
			else if (exp > 4)
			{
				exp = 4;
			}
			if (fac == 0.0)
			{
				fac = 1.0;
			}
		}
	}
}
