/*
 * Adds only a constructor that passes its three arguments to ConvertChaIepe.
 */
namespace GLSampleProgram
{
	public class ConvertChaIepeRms : ConvertChaIepe
	{
		public ConvertChaIepeRms(eAmpMeasCode AmpMeasCode, double SensFactor, bool teds) : base(AmpMeasCode, SensFactor, teds)
		{
		}
	}
}
