/*
 * Maps 0..AD_FS counts to 0.00..100.00 % through an Eu with output 0..10000 and Exp 2.
 */
namespace GLSampleProgram
{
	public class ConvertRh : ConvertEu
	{
		public ConvertRh()
		{
			base.Eu = new Eu(0L, AdExpect.AD_FS, 0L, 10000L, 2, "%");
		}
	}
}
