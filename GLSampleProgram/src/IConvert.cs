namespace GLSampleProgram
{
	/// <summary>
	/// 変換インターフェース: marks a converter; the typed Exec forms are in the two below
	/// </summary>
	interface IConvert
	{
	}

	/// <summary>
	/// 変換インターフェース（double型）
	/// </summary>
	interface IConvertDouble
    {
        /// <summary>
        /// Converts a raw AD value to a number; false means it could not be converted.
        /// </summary>
        bool Exec(long ad, out double d);
    }

	/// <summary>
	/// 変換インターフェース（string型）
	/// </summary>
    interface IConvertString
    {
        /// <summary>
        /// Converts a raw AD value to display text; false means it could not be converted.
        /// </summary>
        bool Exec(long ad, out string s);
    }
}
