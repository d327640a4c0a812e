/*
 * Holds a signed integer offset, 1 by default, which DcbCal multiplies into its exponent estimate.
 */
namespace GLSampleProgram
{
	public class DcbBas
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
		public DcbBas()
		{
		}
		public DcbBas(long d)
		{
			this.val = d;
		}
	}
}
