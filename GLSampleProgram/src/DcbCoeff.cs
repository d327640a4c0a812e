/*
 * Holds a gain stored as an integer scaled by 10000; dVal reads it back, so 25000 becomes 2.5.
 */
namespace GLSampleProgram
{
	public class DcbCoeff
	{
		private long val = 1L;
		public long Val
		{
			get
			{
				return this.val;
			}
			set
			{
				this.val = value;
			}
		}
		public double dVal
		{
			get
			{
				return this.val / 10000.0;
			}
			set
			{
			}
		}
		public DcbCoeff()
		{
		}
		public DcbCoeff(long d)
		{
			this.val = d;
		}
	}
}
