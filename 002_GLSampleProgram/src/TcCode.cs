namespace GLSampleProgram
{
    //// 熱   電   対
    /////==========================================

	/// <summary>
	/// 熱電対クラス
	/// </summary>
    public class TcCodeS : TcCode
    {
        /// <summary>
        /// Each subclass only fixes which enTcCode the shared TcCode conversion uses; adding a type
        /// means adding an enum member and a matching subclass here.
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
