namespace GLSampleProgram
{
	public static class Define
	{
		/// <summary>
		/// The same full-scale count as AdExpect.AD_FS.
		/// </summary>
		public static readonly int AD_FS = 20000;
	}
}
