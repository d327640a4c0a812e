using System.Collections;
using DevIo;

namespace GLSampleProgram
{
	/// <summary>
	/// 転送クラス
	/// </summary>
    public class Transfer
    {
		/// <summary>
		/// ＤｅｖＩｏ
		/// </summary>
        protected DevIo.DevIo devIo = null;

        /// <summary>
        /// バイナリデータ
        /// </summary>
        protected BinaryData binaryData = null;

        /// <summary>
        /// オープンしたファイル名
        /// </summary>
        protected string openFile = "";

        /// <summary>
        /// 転送１回のサイズ
        /// </summary>
        protected uint packetByte = (10 * 0x8000);

        /// <summary>
        /// ヘッダのサイズ
        /// </summary>
        protected uint headerByte = 2;

		
        /// <summary>
        /// The base class does nothing with the device: its methods are default answers that
        /// subclasses replace.
        /// </summary>
        public Transfer(ref DevIo.DevIo d)
		{
            devIo = d;
            binaryData = new BinaryData(d);
		}
		

        /// <summary>
        /// バッファ転送，ファイル転送のデータソースを設定し、ファイルをオープンする
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public virtual bool TransOpen(string filepath)
        {
            // The default open and close succeed without sending anything, for sources that need
            // no file.
            return true;
        }

		/// <summary>
		/// [転送ファイルをクローズする]
		/// </summary>
		/// <returns></returns>
		public virtual bool TransClose()
        {
            return true;
        }

		/// <summary>
		/// [転送ファイルのヘッダ部取得]
		/// </summary>
		/// <param name="HeaderString"></param>
		/// <returns></returns>
		public virtual bool GetTransHeaderString(out string HeaderString)
        {
            HeaderString = "";
            return true;
        }

		/// <summary>
		/// [転送ファイルのデータ開始位置検索]
		/// </summary>
		/// <param name="AdConvertObj"></param>
		/// <param name="Unit"></param>
		/// <param name="Ch"></param>
		/// <returns></returns>
		public virtual int SearchTransData(ref AdConvert AdConvertObj, int Unit, int Ch)
        {
            // The base search always returns 0, the first entry.
            return 0;
        }

		/// <summary>
		/// [転送ファイルのＡＤ値，パルスカウント値]
		/// </summary>
		/// <param name="AdConvertObj"></param>
		/// <param name="TransData"></param>
		/// <param name="Start"></param>
		/// <param name="End"></param>
		/// <returns></returns>
		public virtual bool GetTransData(ref AdConvert AdConvertObj, out ArrayList TransData, int Start, int End = 0)
        {
            // Every override calls this first so that TransData is a new, empty list even when a
            // read fails later.
            TransData = new ArrayList();
            return true;
        }
    }
}
