/*
 * Declares plain value types that pair amplifier codes from AmpEnum.cs with display names, plus
 * one record describing a converted channel reading. They hold no logic. Each pair struct couples
 * an enum code with its text, and the Pt and thermocouple pairs also carry an object.
 */
using DevIo;


namespace GLSampleProgram
{
    #region [ 構造体定義 ]
    public struct st_AdConvertData
    {
        public string CnvName;          // 換算名称
        public int Unit;                // 計測ユニット
        public int Ch;                  // ＣＨ番号
        public string RangeName;        // レンジ名称
        /// <summary>
        /// Raw value as long. This is the same type as the ad argument of IConvertDouble.Exec and
        /// IConvertString.Exec, and as the values that GetTransData adds to its list.
        /// </summary>
        public long Ad;                 // ＡＤ値
        public double CnvData;          // 換算
        public string StrCnvData;       // 換算
        public string ExpUnitName;        // 工学単位
        public string AmpUnitName;        // 工学単位
        public string Teds;
    };

    internal struct st_UnitTypeName
    {
        public eUnitTypeCode Code;
        public string Name;
    };

    //////////////////////////////////////////////////////
    internal struct st_AmpMeasName
    {
        public eAmpMeasCode Code;
        public string Name;
    };
    // ひずみ単位
    internal enum enStrainUnit
    {
        DCB_SU_NOP = 0,
        DCB_SU_UE,
        DCB_SU_MV,
        /// <summary>
        /// Equals the count of members before it (3), so it can size arrays indexed by this enum.
        /// </summary>
        DCB_SU_MAX,
    }

    // 定格出力単位
    public struct st_RatedOutputUnit
    {
        public enRatedOutputUnit en;
        public string str;
    }

    internal struct st_AmpRangName
    {
        public enRangCode Code;
        public string Name;
    };
    internal struct st_AmpPtCodeName
    {
        public enPtCode Code;
        public string Name;
        public PtCode Obj;
    }
    internal struct st_AmpTcCodeName
    {
        public enTcCode Code;
        public string Name;
        public TcCode Obj;
    }
    #endregion
}
