/*
 * Adds only a constructor that passes its three arguments to ConvertChaChar.
 */
namespace GLSampleProgram
{
	public class ConvertChaCharRms : ConvertChaChar
	{
		public ConvertChaCharRms(eAmpMeasCode AmpMeasCode, double SensFactor, bool teds) : base(AmpMeasCode, SensFactor, teds)
		{
		}
	}
}
