/*
 * Defines the numeric codes for unit types, measurement items, logic and pulse modes, Pt sensors,
 * thermocouple and Pt conversion, ranges and rated-output units. Every enum starts at zero and
 * counts up by one per member. Each ends in a _MAX member equal to the number of members before
 * it, which can serve as a bound. Because values come only from position, inserting or removing a
 * member shifts every later value. Members marked unused stay in place so the numbers after them
 * hold.
 */
namespace GLSampleProgram
{
	//////////////////////////////////////////////////
	///== ユニット種別
	//////////////////////////////////////////////////
	/// <summary>
	/// ユニット種別
	/// </summary>
    public enum eUnitTypeCode
    {
        /// <summary>
        /// NC_AMP is 0 and UNIT_MAX is 32; the seven DUMMYn_UNIT members take 25 through 31.
        /// </summary>
        NC_AMP = 0,
        V_AMP,
        M_AMP,
        /// <summary>
        /// Marked unused, but removing it would move LP_AMP from 4 to 3 and shift every later code.
        /// </summary>
        HSV_AMP,	// 欠番（ひずみ）
        LP_AMP,
        DCO_AMP,    // 欠番
        HV_AMP,
        CHA_AMP,
        DCB_AMP,
        PWR_AMP,
        OM_AMP,
        WV_AMP,
        TH_AMP,
        AT_AMP,	    // 欠番（回転数）
        VT_AMP,		// 欠番
        TSR_AMP,
        LU_AMP,
        CO2_AMP,
        AC_AMP,
        TH_LU_AMP,
        TH_CO2_AMP,
        LU_CO2_AMP,
        DUMMY_AMP,
        DUMMYLP_AMP,
        HEAD_UNIT,
        DUMMY1_UNIT,
        DUMMY2_UNIT,
        DUMMY3_UNIT,
        DUMMY4_UNIT,
        DUMMY5_UNIT,
        DUMMY6_UNIT,
        DUMMY7_UNIT,
        UNIT_MAX,
    }

    //////////////////////////////////////////////////
    ///== 測定項目
    //////////////////////////////////////////////////
	/// <summary>
	/// 測定項目（欠番有り）
	/// </summary>
    public enum eAmpMeasCode
    {
        /// <summary>
        /// Counting unused members too gives MEAS_DC = 3, MEAS_STRNG = 15 and MEAS_MAX = 23.
        /// </summary>
        MEAS_NOP = 0,
        MEAS_OFF,
        MEAS_AC,
        MEAS_DC,
        MEAS_RMS,
        MEAS_ACRMS,
        MEAS_DCRMS,
        MEAS_GND,
        MEAS_CAL,
        MEAS_TEMP,		// 欠番
        MEAS_RH,		// 欠番
        MEAS_OC,
        MEAS_CALP,
        MEAS_CALM,
        MEAS_ZERO,	// 欠番（ひずみ）
        MEAS_STRNG,
        MEAS_STRNS,
        MEAS_RESI,
        MEAS_IEPE,	// 欠番（加速度）
        MEAS_CHAR,
        MEAS_IEPERMS,
        MEAS_CHARRMS,
        MEAS_MIC,
        MEAS_MAX,
    }

	/// <summary>
	/// 測定項目（欠番なし）
	/// </summary>
    public enum eLogPulCode
    {
        /// <summary>
        /// Unlike eAmpMeasCode this list has no gaps: LOGPUL_PULSE_COUNT is 4 and LOGPUL_MAX is 6.
        /// </summary>
        LOGPUL_NOP = 0,
        LOGPUL_OFF,
        LOGPUL_LOGIC,
        LOGPUL_PULSE_CONST,
        LOGPUL_PULSE_COUNT,
        LOGPUL_PULSE_REVO,
        LOGPUL_MAX,
    }


    #region [ 列挙体定義 ]

	/// <summary>
	/// Ｐｔ種
	/// </summary>
    public enum enPtCode
    {
        /// <summary>
        /// PT_PT100 here is 0, while enTcCode.PT100 is 9, so a value cast between the two enums
        /// lands on a different member.
        /// </summary>
        PT_PT100 = 0,
        PT_JPT100,
        PT_PT1000,
        PT_MAX,
    }

    /// <summary>
    /// [熱電対電圧～温度変換用列挙体]
    /// </summary>
    public enum enTcCode
    {
        TC_K = 0,
        TC_J,
        TC_T,
        TC_R,
        TC_E,
        TC_B,
        TC_S,
        TC_N,
        TC_W,
        /// <summary>
        /// The three Pt members continue the thermocouple sequence. TC_W is 8, so PT100 is 9,
        /// JPT100 is 10 and PT1000 is 11, and TC_MAX is 12.
        /// </summary>
        PT100,
        JPT100,
        PT1000,
        TC_MAX
    }

    //////////////////////////////////////////////////
    ///== レンジ
    //////////////////////////////////////////////////
	/// <summary>
	/// レンジ
	/// </summary>
    public enum enRangCode
    {
        RANG_NOP = 0,
        /// <summary>
        /// RANG_OFF is set to 1 explicitly, which matches its position; RANG_1MV then follows as 2
        /// and RANG_1V as 11.
        /// </summary>
        RANG_OFF = 1,
	    RANG_1MV,
        RANG_2MV,
        RANG_5MV,
        RANG_10MV,
        RANG_20MV,
        RANG_50MV,
        RANG_100MV,
        RANG_200MV,
        RANG_500MV,
        RANG_1V,
        RANG_2V,
        RANG_5V,
        RANG_10V,
        RANG_20V,
        RANG_50V,
        RANG_100V,
        RANG_200V,
        RANG_500V,
        /// <summary>
        /// RANG_1KV (20) and RANG_1000V (21) are separate members with separate values, as are
        /// RANG_1KVRMS and RANG_1000VRMS.
        /// </summary>
        RANG_1KV,
        RANG_1000V,
        RANG_1_5V,
        RANG_10MVRMS,
        RANG_20MVRMS,
        RANG_25MVRMS,
        RANG_50MVRMS,
        RANG_100MVRMS,
        RANG_200MVRMS,
        RANG_250MVRMS,
        RANG_500MVRMS,
        RANG_1VRMS,
        RANG_2VRMS,
        RANG_2_5VRMS,
        RANG_5VRMS,
        RANG_10VRMS,
        RANG_20VRMS,
        RANG_25VRMS,
        RANG_50VRMS,
        RANG_100VRMS,
        RANG_200VRMS,
        RANG_250VRMS,
        RANG_500VRMS,
        RANG_1000VRMS,
        RANG_1KVRMS,

        /// <summary>
        /// Members such as RANG_STRN, RANG_RESI and RANG_TEMP sit before their groups but are
        /// ordinary values, each taking the next number.
        /// </summary>
        RANG_STRN,
        RANG_400UST,
        RANG_500UST,
        RANG_800UST,
        RANG_1KUST,
        RANG_2KUST,
        RANG_4KUST,
        RANG_5KUST,
        RANG_8KUST,
        RANG_10KUST,
        RANG_20KUST,

        RANG_0_2MVV,
        RANG_0_25MVV,
        RANG_0_4MVV,
        RANG_0_5MVV,
        RANG_1MVV,
        RANG_2MVV,
        RANG_2_5MVV,
        RANG_4MVV,
        RANG_5MVV,
        RANG_10MVV,

        RANG_RESI,
        RANG_1OHM,
        RANG_2OHM,
        RANG_5OHM,
        RANG_10OHM,
        RANG_20OHM,
        RANG_25OHM,
        RANG_50OHM,
        RANG_100OHM,
        RANG_200OHM,
        RANG_250OHM,
        RANG_500OHM,
        RANG_1KOHM,
        RANG_2KOHM,
        RANG_5KOHM,
        RANG_10KOHM,
        RANG_20KOHM,
        RANG_50KOHM,

        RANG_1MSS,
        RANG_2MSS,
        RANG_5MSS,
        RANG_10MSS,
        RANG_20MSS,
        RANG_50MSS,
        RANG_100MSS,
        RANG_200MSS,
        RANG_500MSS,
        RANG_1000MSS,
        RANG_2000MSS,
        RANG_5000MSS,
        RANG_10000MSS,
        RANG_20000MSS,
        RANG_50000MSS,
        RANG_100000MSS,

	    RANG_MIC_500PA,
        RANG_MIC_400PA,
        RANG_MIC_200PA,
        RANG_MIC_100PA,
        RANG_MIC_50PA,
	    RANG_MIC_40PA,
        RANG_MIC_20PA,
        RANG_MIC_10PA,
	    RANG_MIC_5PA,
	    RANG_MIC_4PA,
	    RANG_MIC_2PA,
	    RANG_MIC_1PA,
	    RANG_MIC_500MPA,
	    RANG_MIC_400MPA,
	    RANG_MIC_200MPA,

	    RANG_TEMP,
        RANG_TCK,
        RANG_TCJ,
        RANG_TCT,
        RANG_TCR,
        RANG_TCE,
        RANG_TCB,
        RANG_TCS,
        RANG_TCN,
        RANG_TCW,
        RANG_PT,
        RANG_JPT,
        RANG_PT1K,

	    RANG_2G,
	    RANG_5G,
	    RANG_10G,
        RANG_20M_SS,
        RANG_50M_SS,
        RANG_100M_SS,

        RANG_HI,
        RANG_LO,

	    RANG_2000LX,
	    RANG_20000LX,
        RANG_200KLX,
        RANG_200000LX,

	    RANG_30MW,

	    RANG_50A,
	    RANG_100A,
        RANG_200A,

	    RANG_20KW,
	    RANG_50KW,
        RANG_100KW,
	    RANG_5000PPM,

	    RANG_ON_A,
        RANG_ON_J,
	    RANG_TEMP_100,
	    RANG_TEMP_200,
	    RANG_TEMP_500,
	    RANG_TEMP_2000,
	    RANG_TEMP_150,
	    RANG_TEMP_300,
	    RANG_TEMP_750,
	    RANG_TEMP_3000,
	    RANG_RH_100,
	    RANG_PULSEC,
	    RANG_PULSERPM,
	    RANG_PULSEEU,
        /// <summary>
        /// RANG_MAX follows every listed range; a new range inserted before it renumbers all
        /// members after the insertion point.
        /// </summary>
        RANG_MAX,
    }

    /// <summary>
    /// 定格出力単位
    /// </summary>
    public enum enRatedOutputUnit
    {
        /// <summary>
        /// RATED_OUTP_NOP is 0 and RATED_OUTP_UST is 3; st_RatedOutputUnit pairs these with a text
        /// label.
        /// </summary>
        RATED_OUTP_NOP = 0,
        RATED_OUTP_UV,
        RATED_OUTP_MV,
        RATED_OUTP_UST,
        RATED_OUTP_MAX
    }
    #endregion
}
