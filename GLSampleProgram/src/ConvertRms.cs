/*
 * Scales an RMS count by the measurement's AD divisor and by a format factor. That factor's
 * exponent is the Range's Exp shifted by the difference for the auxiliary unit that AdExpect
 * derives from Div and Exp.
 */
using System;
namespace GLSampleProgram
{
	public class ConvertRms : ConvertDc
	{
		public eAmpMeasCode m_AmpMeasCode;
		public ConvertRms(eAmpMeasCode AmpMeasCode)
		{
			this.m_AmpMeasCode = AmpMeasCode;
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
				double num = base.Range.Exp;
				AdExpect.SET_VALUE sv = new AdExpect.SET_VALUE
				{
					f = base.Range.Div,
					e = base.Range.Exp
				};
				char auxUnit = AdExpect.GetAuxUnit(sv);
				num += AdExpect.GetExpDiff(auxUnit);
				d = ad;
				// ExpLimit may change both the value and the exponent, so it runs before the two
				// divisions that use them.
				AdExpect.ExpLimit(ref d, ref num);
				d /= adDiv;
				d /= AdExpect.GetFmtFact(num);
				result = true;
			}
			return result;
		}
	}
}
