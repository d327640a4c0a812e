namespace GLSampleProgram
{
	public static class Define
	{
		/// <summary>
		/// This full-scale count matches the 20000 used in GetDcbRangFactor and in ConvertRh.
		/// </summary>
		public static readonly int AD_FS = 20000;
	}
}
