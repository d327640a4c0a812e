/*
 * Scales a strain-gage A/D count. The sign is flipped when the polarity is enabled, then the count
 * is divided by the measurement-specific AD divisor and by the format factor for the Range's Exp.
 * The string overload formats that result with Range.Format.
 */
using System;
namespace GLSampleProgram
{
	public class ConvertDcbStrainGage : ConvertDc
	{
		public eAmpMeasCode m_AmpMeasCode;
		/// <summary>
		/// This default is replaced by the constructor's pola argument.
		/// </summary>
		private DcbPolarity polarity = new DcbPolarity();
		public ConvertDcbStrainGage(eAmpMeasCode meas, Range range, DcbPolarity pola)
		{
			this.m_AmpMeasCode = meas;
			this.Range = range;
			this.polarity = pola;
		}
		public override bool Exec(long ad, out double d)
		{
			d = 0.0;
			bool flag = AdExpect.CheckExpectValAd(ad);
			bool result;
			if (flag)
			{
				d = double.MaxValue;
				result = false;
			}
			else
			{
				double adDiv = AdExpect.GetAdDiv(this.m_AmpMeasCode, base.Range);
				double exp = base.Range.Exp;
				// Negation comes before both divisions, so an enabled polarity flips the sign of
				// the final value.
				ad = this.polarity.Exec(ad);
				d = ad;
				d /= adDiv;
				d /= AdExpect.GetFmtFact(exp);
				result = true;
			}
			return result;
		}
		public override bool Exec(long ad, out string s)
		{
			s = "";
			bool flag = AdExpect.CheckExpectValAd(ad, out s);
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				double num = 0.0;
				if (!this.Exec(ad, out num))
				{
					s = "Error";
					result = false;
				}
				else
				{
					string format = base.Range.Format;
					s = num.ToString(format);
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Negates the value only for MEAS_STRNG or MEAS_STRNS, and only when AdExpect does not
		/// flag it; otherwise the value is returned unchanged.
		/// </summary>
		private long CnvAdFactorDcb(long value)
		{
			long result;
			if (this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNG && this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNS)
			{
				result = value;
			}
			else if (AdExpect.CheckExpectVal(value))
			{
				result = value;
			}
			else
			{
				value = this.polarity.Exec(value);
				result = value;
			}
			return result;
		}
	}
}
