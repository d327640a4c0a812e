/*
 * Base converter whose two Exec overloads always succeed with NaN or an empty string; subclasses
 * override them and read the shared Range.
 */
using System;
namespace GLSampleProgram
{
	public class Convert : IConvert, IConvertDouble, IConvertString
	{
		public Range Range
		{
			get;
			set;
		}
		public virtual bool Exec(long ad, out double d)
		{
			d = double.NaN;
			return true;
		}
		public virtual bool Exec(long ad, out string s)
		{
			s = string.Empty;
			return true;
		}
	}
}
