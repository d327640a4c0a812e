namespace GLSampleProgram
{
    #region [ 列挙体定義 ]
    /// <summary>
    /// Positions in a channel's Amp list ($Amp$U&lt;unit&gt;-&lt;ch&gt;); position 0 is the key.
    /// </summary>
    public enum e_AmpChList
    {
        /// <summary>
        /// The EU flag ("On"/"Off"). AdConvert.Exec reads it from the MeasureScale list, where the
        /// flag stands at the same position.
        /// </summary>
        ID_ChaEU = 1,
        ID_AmpManufacturer,     // アンプメーカー
        ID_AmpModel,            // アンプ型式
        ID_ChaMeas,             // 測定項目名
        ID_ChaRange,            // レンジ名
        ID_ChaIepeSensitivity,  // 感度
        ID_ChaIepeCurrent,      // 供給電流
        ID_ChaIepeTeds,         // TEDS
        ID_ChaTCRange,          // 熱電対・測温抵抗体のレンジ名
        ID_ChaTCOffset,         // 温度オフセット
    }

    /// <summary>
    /// Positions in a channel's MeasureScale list; position 1 is the EU flag (e_AmpChList.ID_ChaEU).
    /// </summary>
    public enum e_MeasureScaleList
    {
        ID_ChaEURangeMax = 2,   // 入力上限（AD値）
        ID_ChaEURangeMin,       // 入力下限（AD値）
        ID_ChaEUScaleMax,       // 出力上限
        ID_ChaEUScaleMin,       // 出力下限
        ID_ChaEUResolution,     // 指数（Eu.Exp）
        ID_ChaEUUnits,          // 工学単位
    }

    /// <summary>
    /// Positions in a channel's Strain list that are read by name; position 4 is the TEDS flag.
    /// </summary>
    public enum e_StrainList
    {
        ID_ChaGFArmPolarity = 5,    // 極性反転
        ID_ChaGFTareOffset = 7,     // 風袋オフセット（DcbBas）
        ID_ChaGFGain,               // ゲイン×10000（DcbCoeff）
    }

    /// <summary>
    /// Positions in a pulse channel's MeasureScalePulse list.
    /// </summary>
    public enum e_MeasureScalePulseList
    {
        ID_PulPSCaShoeEu = 1,   // EU flag
        ID_PulPSResolRMax,      // 入力上限（カウント）
        ID_PulPSResolRMin,      // 入力下限（カウント）
        ID_PulPSResolFMax,      // 出力上限
        ID_PulPSResolFMin,      // 出力下限
        ID_PulPSResolUnit,      // 工学単位
    }
    #endregion
}
