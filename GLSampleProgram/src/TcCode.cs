/*
 * Gives each thermocouple type its own class whose only member, Code, returns a fixed enTcCode
 * value. st_AmpTcCodeName stores one of these in Obj beside its enum Code. Nine subclasses cover
 * TC_K through TC_W; the Pt members of enTcCode have none here.
 */
namespace GLSampleProgram
{
    //// 熱   電   対
    /////==========================================

	/// <summary>
	/// 熱電対基底クラス: the type that Setup converts for
	/// </summary>
    public abstract class TcCode
    {
        public abstract enTcCode Code { get; }
    }
    /// <summary>
    /// The subclasses keep no state, so two instances of one subclass behave the same.
    /// </summary>
    public class TcCodeK : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_K; }
        }
    }
    public class TcCodeJ : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_J; }
        }
    }
    public class TcCodeT : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_T; }
        }
    }
    public class TcCodeR : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_R; }
        }
    }
    public class TcCodeE : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_E; }
        }
    }
    public class TcCodeB : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_B; }
        }
    }

	/// <summary>
	/// 熱電対クラス
	/// </summary>
    public class TcCodeS : TcCode
    {
        /// <summary>
        /// TC_S has value 6 in enTcCode.
        /// </summary>
        public override enTcCode Code
        {
            get { return enTcCode.TC_S; }
        }
    }
    public class TcCodeN : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_N; }
        }
    }
    public class TcCodeW : TcCode
    {
        public override enTcCode Code
        {
            get { return enTcCode.TC_W; }
        }
    }
}
