using System;
using System.Linq;
using DevIo;

namespace GLSampleProgram
{
	//////////////////////////////////////////////////////
	///== リアルデータクラス(GL7000,τ7000用大量データ取得)
	//////////////////////////////////////////////////////
	/// <summary>
	/// リアルデータクラス
	/// </summary>
    public class RealtimeData
    {
		/// <summary>
		/// コマンド(単発測定)
		/// </summary>
		protected string commandOne = ":MEAS:OUTP:ONE?";

		/// <summary>
		/// コマンド(単発測定)CSV
		/// </summary>
		protected string commandOneCsv = "";

		/// <summary>
		/// コマンド(アクイジション)
		/// </summary>
		protected string commandAck = ":MEAS:OUTP:ACK?";

		/// <summary>
		/// ＤｅｖＩｏ
		/// </summary>
        protected DevIo.DevIo devIo = null;

        /// <summary>
        /// バイナリデータ
        /// </summary>
        protected BinaryData binaryData = null;

        /// <summary>
        /// (デバイス依存)１レコードサイズ
        /// </summary>
        protected uint recordByte = 0;

        public RealtimeData(DevIo.DevIo d)
		{
            devIo = d;
            binaryData = new BinaryData(d);
		}


		/// <summary>
		/// [単発測定]
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="readdata"></param>
		/// <returns></returns>
		public bool One(out short[] bytes, ref uint readdata)
		{
            bytes = null;

			// データを取得
			byte[] bdata = null;
			// The single-measurement reply is a "#6" block of 16-bit big-endian values.
			bool ret = binaryData.GetData(commandOne, out bdata, ref readdata);

			// 変換
			var data = new System.Collections.Generic.List<short>();
			// Each pair of bytes becomes one signed value; bytes 01 2C give 300, so 4 bytes give
			// two values.
			for (int i = 0; i < readdata; i += sizeof(short))
			{
				data.Add((short)((bdata[i] << 8) + bdata[i + 1]));
			}
			bytes = data.ToArray<short>();

			return ret;
		}
        

		/// <summary>
		/// [単発測定(CSV)]
		/// </summary>
		/// <param name="readdata"></param>
		/// <returns></returns>
		public bool OneCsv(out string readdata)
		{
			readdata = "";

			// データを取得
			bool ret = devIo.SendRead(commandOneCsv, out readdata);

			return ret;
		}        
       

		/// <summary>
		/// [アクイジション]
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public virtual bool Ack(out short[][] table)
        {
            table = null;

            bool ret = true;
			
			// 全レコードサイズ
            if (this.recordByte == 0)
            {
			    ret = GetRecordBytes(out this.recordByte);
                if (!ret)
                    return false;
            }
			
			// データを取得
			byte[] bdata = null;
            uint readdata = 0;
			ret = binaryData.GetData(this.commandAck, out bdata, ref readdata);
            if (!ret)
                return ret;

            // Any bytes left over after whole records are ignored; 5000 bytes with 1024-byte
            // records give 4 records.
            uint blkNum = readdata / this.recordByte;

			// ２次元配列の配列に変更
            table = new short[blkNum][];
            int offset = 0;
            for (int i = 0; i < blkNum; i++, offset += (int)this.recordByte)
            {
                // Each record is split into 16-bit values, half its byte count, so the record size
                // is assumed to be even.
                table[i] = new short[this.recordByte >> 1];
                // Each pair of bytes is joined big-endian, as One does.
                for (int j = 0; j < table[i].Length; j++)
                    table[i][j] = (short)((bdata[offset + 2 * j] << 8) + bdata[offset + 2 * j + 1]);
            }

            return true;
        }

		/// <summary>
		/// [(デバイス依存)全レコードサイズ取得]
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		protected virtual bool GetRecordBytes(out uint num)
		{
			num = 0;

			// データを取得
			short[] data = null;
			uint readdata = 0;
			bool ret = One(out data, ref readdata);
            if (!ret)
                return ret;

            // 読込み時のバイト数＝全レコードサイズ
			num = readdata;

			return true;
        }
    }

	/// <summary>
	/// リアルデータ(GL7000用)
	/// </summary>
    public class RealtimeDataGL7000 : RealtimeData
    {
        public RealtimeDataGL7000(DevIo.DevIo d) : base(d)
        {
			// 単発測定
			commandOne = ":MEAS:OUTP:ONE?";

			// 単発測定(CSV)
			commandOneCsv = ":MEAS:OUTP:ONECSV?";

			// アクイジション
			commandAck = ":MEAS:OUTP:ACK?";
		}
        

		/// <summary>
		/// [(デバイス依存)全レコードサイズ取得]
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		protected override bool GetRecordBytes(out uint num)
        {
			num = 0;

			// データを取得
			string data = ""; 
            bool ret = devIo.SendRead(":MEAS:OUTP:REC?", out data);
            if (!ret)
                return ret;

			// The reply is stripped to its parameters and the first comma-separated field is the
			// size; "1024,1,U1-1-CH1,2048" gives 1024.
			data = DevIo.DevIo.GetParam(data);
			//"1024,1,U1-1-CH1,2048"
			data = data.Substring(0, data.IndexOf(","));
			num = UInt32.Parse(data);

			return ret;
        }
    }
}
