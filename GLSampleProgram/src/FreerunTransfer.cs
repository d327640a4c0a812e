/*
 * Reads the instrument's current measurement, rather than stored data, using :MEAS:OUTP commands.
 * GetTransHeaderString returns the header text, and SearchTransData finds a channel's position in
 * AdConvert.AmpList. GetTransData fetches one record and decodes it in AmpList order into a list
 * of long values. Open and close keep the base behavior, which sends nothing. Replies begin with
 * "#6" and six length digits; unlike FileTransfer, no trailing bytes are read after the payload.
 */
using System;
using System.Collections;
using System.Text;
using DevIo;

namespace GLSampleProgram
{
	/// <summary>
	/// フリーランデータ転送クラス
	/// </summary>
    public class FreerunTransfer : Transfer
    {
        public FreerunTransfer(ref DevIo.DevIo d) : base(ref d)
        { }

        /// <summary>
        /// [転送ファイルのヘッダ部取得]
        /// </summary>
        /// <param name="HeaderString"></param>
        /// <returns></returns>
        public override bool GetTransHeaderString(out string HeaderString)
        {
            HeaderString = "";
            bool ret;
            string Dest = "";

            ///////////////////////
            // コマンド送信
            ret = devIo.SendCommand(":MEAS:OUTP:HEAD?");
            if (!ret)
                return ret;

            // Exactly eight bytes are read: the "#6" prefix and six digits, so "#6000040" gives a
            // 40-byte payload. Any other prefix fails with an empty header.
            int recLen = 8;
            byte[] rdData = null;
            ret = devIo.ReadBinary(out rdData, ref recLen);
            if (!ret)
                return ret;

            string header = Encoding.GetEncoding("shift_jis").GetString(rdData);
            if (header.Substring(0, 2) == "#6")
            {
                recLen = int.Parse(header.Substring(2, 6));
                rdData = null;
                ret = devIo.ReadBinary(out rdData, ref recLen);
                if (!ret)
                    return ret;
                Dest = Encoding.ASCII.GetString(rdData);
            }
            else
            {
                ret = false;
            }

            HeaderString = Dest;
            return ret;
        }

        /// <summary>
        /// [転送ファイルのデータ開始位置検索]
        /// </summary>
        /// <param name="AdConvertObj"></param>
        /// <param name="Unit"></param>
        /// <param name="Ch"></param>
        /// <returns></returns>
        public override int SearchTransData(ref AdConvert AdConvertObj, int Unit, int Ch)
        {
            int ret = -1;

            // Returns -1 when AmpList is null or nothing matches.
            if (AdConvertObj.AmpList == null)
                return ret;

            // Search starts at entry 0, so the result is the AmpList index itself.
            int nStart = 0;
            int nEnd = AdConvertObj.AmpList.Count - nStart;
            string StrUnit = string.Format("U{0:G}", Unit);
            // Unit 1, Ch 3 gives "U1" and "U1-3". "CH" and "Pulse" entries match by containing
            // "U1-3", and "Logic" entries by ending in "U1".
            string StrUnitCh = string.Format("U{0:G}-{1:G}", Unit, Ch);

            for (int lpw = 0; lpw < nEnd; lpw++)
            {
                string Str = (string)AdConvertObj.AmpList[lpw + nStart];
                if (Str.Contains("CH"))
                {
                    // 検索文字を含んでいる？
                    if (Str.Contains(StrUnitCh) == true)
                    {
                        ret = lpw;      // 見つかった
                        break;
                    }
                }
                else if (Str.Contains("Logic"))
                {
                    if (Str.EndsWith(StrUnit) == true)
                    {
                        ret = lpw;      // 見つかった
                        break;
                    }
                }
                else if (Str.Contains("Pulse"))
                {
                    // 検索文字を含んでいる？
                    if (Str.Contains(StrUnitCh) == true)
                    {
                        ret = lpw;      // 見つかった
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// [転送ファイルのＡＤ値，パルスカウント値]
        /// </summary>
        /// <param name="AdConvertObj"></param>
        /// <param name="TransData"></param>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public override bool GetTransData(ref AdConvert AdConvertObj, out ArrayList TransData, int Start = 0, int End = 0)
        {
            // Start and End only reach the base call, which makes an empty list; the command
            // always asks for the current record.
            base.GetTransData(ref AdConvertObj, out TransData, Start, End);

            // 1ポイントのｻｲｽﾞは、Logic, AD/S:2, Pulse:4
            bool ret = false;

            ///////////////////////
            // コマンド送信
            ret = devIo.SendCommand(":MEAS:OUTP:ONE?");
            if (!ret)
                return ret;

            int recLen = 8;
            byte[] rdData = null;
            ret = devIo.ReadBinary(out rdData, ref recLen);
            if (!ret)
                return ret;

            string header = Encoding.GetEncoding("shift_jis").GetString(rdData);
            if (header.Substring(0, 2) == "#6")
            {
                recLen = int.Parse(header.Substring(2, 6));
                rdData = null;
                ret = devIo.ReadBinary(out rdData, ref recLen);
                if (!ret)
                    return ret;

                int nOfs = 0;
                long wData = 0;
                // Decoding walks AmpList from entry 0 once, with no wrap, so only one record is
                // produced.
                int nStart = 0;
                string type = "";

                // 転送データ有り
                while (recLen > 0)
                {
                    // When AmpList runs out before the payload does, the loop stops and the
                    // remaining bytes are ignored. With 3 AD entries and a 10-byte payload, 3
                    // values are added and 4 bytes are left.
                    if (nStart < AdConvertObj.AmpList.Count)
                    {
                        type = (string)AdConvertObj.AmpList[nStart];
                        // The first five characters pick the width. "Pulse" takes 4 bytes
                        // big-endian as unsigned; "Logic" and all others take 2 bytes
                        // sign-extended, so bytes 80 00 give -32768.
                        switch (type.Substring(0, 5))
                        {
                            case "Pulse":       // パルスカウント値
                                wData = ((uint)((rdData[nOfs] << 24) | (rdData[nOfs + 1] << 16) | (rdData[nOfs + 2] << 8) | (rdData[nOfs + 3])));
                                TransData.Add(wData);
                                nOfs += 4;      // 4_byte
                                recLen -= 4;
                                break;

                            case "Logic":
                                wData = ((short)((rdData[nOfs] << 8) | (rdData[nOfs + 1])));      // 論理演算値
                                TransData.Add(wData);
                                nOfs += 2;      // 2_byte
                                recLen -= 2;
                                break;

                            default:            // ＡＤ値
                                wData = ((short)((rdData[nOfs] << 8) | (rdData[nOfs + 1])));
                                TransData.Add(wData);
                                nOfs += 2;      // 2_byte
                                recLen -= 2;
                                break;
                        }
                    }
                    else
                    {
                        // Leaving here keeps ret as the payload read's result, so a short AmpList
                        // still counts as success.
                        break;
                    }
                    nStart++;
                }
            }
            else
            {
                // 転送データ無し
                ret = false;
            }

            return ret;
        }
    }
}
