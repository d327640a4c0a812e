using System.Text;
using DevIo;

namespace GLSampleProgram
{
	/// <summary>
	/// リアルデータクラス(GL7000,τ7000用大量データ取得)
	/// </summary>
    public class BinaryData
    {
        /// <summary>
        /// ＤｅｖＩｏ
        /// </summary>
        private DevIo.DevIo devio;

        /// <summary>
        /// The DevIo instance is shared with the caller; every read and write here goes through it.
        /// </summary>
        public BinaryData(DevIo.DevIo d)
		{
            devio = d;
		}


		/// <summary>
		/// [データ取得]
		/// </summary>
		/// <param name="command"></param>
		/// <param name="bytes"></param>
		/// <param name="readdata"></param>
		/// <param name="header">ヘッダ有無</param>
		/// <returns></returns>
		public bool GetData(string command, out byte[] bytes, ref uint readdata, uint header = 0)
        {
            bytes = null;

            if (devio == null)
                return false;

            // The reply to the command is read as a "#6" block: first the size, then that many
            // bytes.
            devio.SendCommand(command);

            uint length = 0;
            bool ret = GetDataSize(out length);
            if (!ret)
			{
                return false;
			}

            // header adds extra bytes to the read beyond the announced size, such as trailing
            // bytes; the total is also what readdata returns.
            length += header;

            ret = GetDataData(length, out bytes);
            if (!ret)
			{
			    return false;
			}

			readdata = length;

            return ret;
        }
	
		
		/// <summary>
		/// [バイナリデータを取得する（サイズ取得）]
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		public bool GetDataSize(out uint number)
		{
			number = 0;
			// ヘッダの取得
			bool ret = GetDataSizeHeader();
			if(!ret)
			{
				return ret;
			}

            ret = GetDataSizeNumber(out number);
            return ret;
		}

		
		/// <summary>
		/// [バイナリデータを取得する（サイズヘッダ取得）]
		/// </summary>
        /// <returns></returns>
		private bool GetDataSizeHeader()
		{
            int readLen = 2;
            byte[] bytes = new byte[readLen];
			bool ret = devio.ReadBinary(out bytes, ref readLen);

			if(!ret)
			{
				return ret;
			}

			if (readLen != 2)
            {
                return false;
            }

			// 0x23 0x36 are the ASCII characters "#6"; any other start is drained so that the next
			// command does not read leftover bytes.
			if(bytes[0] != 0x23 ||  bytes[1] != 0x36)
            {
                // "#6"でなければ、取得データをクリアしておく
                GetGarbage();
                return false;
            }

			return true;
		}

		
		/// <summary>
		/// [バイナリデータを取得する（サイズ取得）]
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		private bool GetDataSizeNumber(out uint number)
		{
			number = 0;
			// The size field is six ASCII digits, so a block holds at most 999999 bytes.
			int readLen = 6;		// 転送サイズは6byte固定
			byte[] bytes = new byte[readLen];
			bool ret = devio.ReadBinary(out bytes, ref readLen);

			if(!ret || readLen != 6)
            {
                return false;
			}

			string str = System.Text.Encoding.ASCII.GetString(bytes, 0, readLen);
            // For example, the digits "002048" give a size of 2048.
            number = uint.Parse(str);
			return true;
		}

		
		/// <summary>
		/// [バイナリデータを取得する（データ取得）]
		/// </summary>
		/// <param name="number"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		private bool GetDataData(uint number, out byte[] bytes)
		{
			int readLen = (int)number;
            bytes = new byte[readLen];
			bool ret = true;

            // データを読み取る
            const int max = 3;
            // The read is tried up to three times, each time asking again for the full length; a
            // short read counts as a failure.
            for (int i=0; i<max; i++)
            {
                ret = devio.ReadBinary(out bytes, ref readLen);
                if (ret && readLen == number)
                    break;

                if (readLen == number)
                    break;

                readLen = (int)number;
                ret = false;
            }

            return ret;
		}
		
        
        /// <summary>
        /// [ゴミ取得]
        /// </summary>
		private void GetGarbage()
		{
			// 取得データなし
			int rdLen = -1;	// 任意
			byte[] Work = null;
			devio.ReadBinary(out Work, ref rdLen);
			return;
		}
	}
}
