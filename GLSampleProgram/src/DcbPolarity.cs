/*
 * Negates a count when Enable is true and returns it unchanged otherwise; it is disabled by
 * default.
 */
namespace GLSampleProgram
{
	public class DcbPolarity
	{
		private bool enable = false;
		public bool Enable
		{
			get
			{
				return this.enable;
			}
			set
			{
				this.enable = value;
			}
		}
		public DcbPolarity()
		{
		}
		public DcbPolarity(bool en)
		{
			this.Enable = en;
		}
		public long Exec(long d)
		{
			long result;
			if (this.Enable)
			{
				result = -d;
			}
			else
			{
				result = d;
			}
			return result;
		}
	}
}
