/*
 * Sets the GL980/2000 query strings that the RealtimeData base uses, and reads the FIFO byte count
 * by sending a REC? query through the shared device object and parsing the reply.
 */
using DevIo;

namespace GLSampleProgram
{
   /// <summary>
   /// GL980/2000 リアルタイム出力制御クラス
   /// </summary>
   public class RealtimeDataGL980_2000 : RealtimeData
   {
      /// <summary>
      /// セットアップ関数
      /// </summary>
		/// <param name="d">デバイスクラス</param>
      public RealtimeDataGL980_2000(DevIo.DevIo d) : base(d)
      {
         commandOne = ":MEAS:OUTP:DATA:ONE?";
         commandOneCsv = ":MEAS:OUTP:DATA:ONECSV?";
         commandAck = ":MEAS:OUTP:DATA:ACK?";
      }

      /// <summary>
      /// FIFO のメモリ使用バイト数取得
      /// </summary>
		/// <param name="num">返答バイト数</param>
		/// <returns>正常終了：true</returns>
      protected override bool GetRecordBytes(out uint num)
      {
         num = 0;
         string result = "";

         bool success = devIo.SendRead(":MEAS:OUTP:DATA:REC?", out result, -1, -1);
         if (!success)
         {
            // On a failed send, num stays 0 and false is returned.
            return success;
         }
         result = DevIo.DevIo.GetParam(result);
			// GetParam has reduced the reply to its parameter text, which is parsed here as an
			// unsigned byte count.
			num = uint.Parse(result);
         return success;
      }
   }
}
