namespace GLSampleProgram
{
    //// 測 温 抵 抗 体
    /////==========================================

	/// <summary>
	/// 測温抵抗体基底クラス: the sensor that Setup converts for
	/// </summary>
    public abstract class PtCode
    {
        public abstract enPtCode Code { get; }
    }
    public class PtCodePt100 : PtCode
    {
        public override enPtCode Code
        {
            get { return enPtCode.PT_PT100; }
        }
    }
    public class PtCodeJPt100 : PtCode
    {
        public override enPtCode Code
        {
            get { return enPtCode.PT_JPT100; }
        }
    }
    public class PtCodePt1000 : PtCode
    {
        public override enPtCode Code
        {
            get { return enPtCode.PT_PT1000; }
        }
    }
}
