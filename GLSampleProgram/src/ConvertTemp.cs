/*
 * Temperature converter whose Setup overloads pass the count through unchanged and succeed, for
 * subclasses to override.
 */
namespace GLSampleProgram
{
	public class ConvertTemp : ConvertDc
	{
		public virtual bool Setup(long adi, TcCode tccode, bool iscels, out long ado)
		{
			ado = adi;
			return true;
		}
		public virtual bool Setup(long adi, PtCode ptcode, bool iscels, out long ado)
		{
			ado = adi;
			return true;
		}
	}
}
