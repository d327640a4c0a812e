/*
 * Turns a raw A/D count into a number by dividing it by the Range's Div, and into text with the
 * Range's Format string. The string overload reuses the numeric one.
 */
using System;
namespace GLSampleProgram
{
	public class ConvertDc : Convert
	{
		public override bool Exec(long ad, out double d)
		{
			d = 0.0;
			// A count that AdExpect flags gives double.MaxValue and false instead of a scaled
			// value.
			bool flag = AdExpect.CheckExpectValAd(ad);
			bool result;
			if (flag)
			{
				d = double.MaxValue;
				result = false;
			}
			else
			{
				double div = base.Range.Div;
				d = ad;
				d /= div;
				result = true;
			}
			return result;
		}
		public override bool Exec(long ad, out string s)
		{
			s = "";
			// When the count is flagged, s keeps whatever text CheckExpectValAd put out.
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
	}
}
