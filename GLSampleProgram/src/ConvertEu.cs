/*
 * Applies an Eu's linear factor and offset to an A/D count and divides the rounded result by
 * EuExpFct[Exp]; for example, 1250 with Exp 2 gives 12.5. The string overload formats the value
 * with EuExpFormat[Exp].
 */
using System;
namespace GLSampleProgram
{
	public class ConvertEu : Convert
	{
		public virtual Eu Eu
		{
			get;
			set;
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
				long num = this.Eu.ExeEu(ad);
				// The Eu result is checked again because ExeEu returns limit codes for results out
				// of range.
				bool flag2 = AdExpect.CheckExpectValEu(num);
				if (flag2)
				{
					d = double.MaxValue;
					result = false;
				}
				else
				{
					// An Exp outside 0..4 has no entry, so the dictionary lookup throws
					// KeyNotFoundException.
					double num2 = this.Eu.EuExpFct[this.Eu.Exp];
					d = num;
					d /= num2;
					result = true;
				}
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
				double num = double.NaN;
				if (!this.Exec(ad, out num))
				{
					s = "Error";
					result = false;
				}
				else
				{
					string text = this.Eu.EuExpFormat[this.Eu.Exp];
					s = num.ToString(text);
					result = true;
				}
			}
			return result;
		}
	}
}
