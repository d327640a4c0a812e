/*
 * Reads stored measurement data from the instrument by text commands and binary replies. TransOpen
 * chooses a disk file or memory as the source, opens it and records it in openFile, which
 * TransClose checks before closing. GetTransHeaderString fetches the header text, and
 * SearchTransData finds a channel's column in AdConvert.DataOrderList. GetTransData requests a
 * record range and turns the reply into a list of long values laid out by that same list. Data
 * replies start with "#6" and six ASCII digits giving the payload length, and two further bytes
 * are read after the payload.
 */
using System;
using System.Collections;
using System.Text;
using DevIo;

namespace GLSampleProgram
{
	/// <summary>
	/// ファイル転送クラス
	/// </summary>
    public class FileTransfer : Transfer
    {
        public FileTransfer(ref DevIo.DevIo d) : base(ref d)
        { }

        /// <summary>
        /// バッファ転送，ファイル転送のデータソースを設定し、ファイルをオープンする
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public override bool TransOpen(string filepath)
        {
            // 転送ファイルオープン
            openFile = "";
            // An empty path succeeds without sending anything. openFile stays empty, so a later
            // TransClose sends nothing either.
            if (filepath == "")
                return true;

            bool ret;
            string source = "DISK,";

            // The path "MEM" switches the source to memory with an empty name. The command sent is
            // then TRANS:SOUR MEM"" instead of, for a file x, TRANS:SOUR DISK,"x".
            if (filepath == "MEM")
            {
                source = "MEM";
                filepath = "";
            }

            ret = devIo.SendCommand(string.Format("TRANS:SOUR {0}\"{1}\"", source, filepath));
            if (!ret)
                return ret;

            ret = devIo.SendCommand("TRANS:OPEN?");
            if (!ret)
                return ret;

            // The reply is read as three bytes and only the third is checked; nonzero means the
            // open failed. An empty reply returns success but leaves openFile empty.
            int rdLen = 3;
            byte[] data = null;
            ret = devIo.ReadBinary(out data, ref rdLen);
            if (!ret)
                return ret;
            if (rdLen == 0)
                return ret;

            if (data[2] != 0)
                return false;

            // For memory the stored name is the source "MEM", since the path was cleared above.
            openFile = filepath == "" ? source : filepath;

            return ret;
        }

        /// <summary>
        /// 転送ファイルをクローズする
        /// </summary>
        /// <returns></returns>
        public override bool TransClose()
        {
            if (openFile == "")
                return true;

            bool ret = devIo.SendCommand("TRANS:CLOSE?");
            if (!ret)
                return ret;

            // The close reply is two bytes, and only the second is checked: nonzero makes the call
            // fail.
            int rdLen = 2;
            byte[] data = null;
            ret = devIo.ReadBinary(out data, ref rdLen);
            if (!ret)
                return ret;
            if (rdLen == 0)
                return ret;

            if (data[1] != 0)
                return false;

            return ret;
        }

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
            ret = devIo.SendCommand(":TRANS:OUTP:HEAD?");
            if (!ret)
                return ret;

            // Ten bytes are read first, but only the leading "#6" and the six digits after it are
            // parsed. A reply not starting with "#6" ends in failure with an empty header.
            int recLen = 10;
            byte[] rdData = null;
            ret = devIo.ReadBinary(out rdData, ref recLen);
            if (!ret)
                return ret;

            string header = Encoding.GetEncoding("shift_jis").GetString(rdData);
            if (header.Substring(0, 2) == "#6")
            {
                // For example "#6000128" gives a payload of 128 bytes, read in one call and
                // decoded as ASCII.
                recLen = int.Parse(header.Substring(2, 6));
                rdData = null;
                ret = devIo.ReadBinary(out rdData, ref recLen);
                if (!ret)
                    return ret;
                Dest = Encoding.ASCII.GetString(rdData);
                // Two bytes following the payload are read and discarded before returning.
                recLen = 2;
                rdData = null;
                ret = devIo.ReadBinary(out rdData, ref recLen);
                if (!ret)
                    return ret;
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
            // Returns -1 when DataOrderList is null or no entry matches.
            int ret = -1;

            if (AdConvertObj.DataOrderList == null)
                return ret;

            // Entry 0 of DataOrderList is skipped, and the index returned counts from entry 1: a
            // match at list index 3 returns 2.
            int nStart = 1;
            int nEnd = AdConvertObj.DataOrderList.Count - nStart;
            // With Unit 2 and Ch 5 these are "U2" and "U2-5". Entries containing "CH" or "Pulse"
            // match on "U2-5" anywhere, and "Logic" entries must end in "U2".
            string StrUnit = string.Format("U{0:G}", Unit);
            string StrUnitCh = string.Format("U{0:G}-{1:G}", Unit, Ch);

            for (int lpw = 0; lpw < nEnd; lpw++)
            {
                string Str = (string)AdConvertObj.DataOrderList[lpw + nStart];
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
        public override bool GetTransData(ref AdConvert AdConvertObj, out ArrayList TransData, int Start, int End = 0)
        {
            // The base call creates an empty list, so TransData is non-null even when a later step
            // fails.
            base.GetTransData(ref AdConvertObj, out TransData, Start, End);

            // 1ポイントのｻｲｽﾞは、Logic, AD/S:2, Pulse:4
            bool ret = false;
            // End 0 asks for a single record: Start 5 sends ":TRANS:OUTP:DATA 5,5".
            if (End == 0)
                End = Start;
            ret = devIo.SendCommand(string.Format(":TRANS:OUTP:DATA {0},{1}", Start, End));
            if (!ret)
                return ret;

            ///////////////////////
            // コマンド送信
            ret = devIo.SendCommand(":TRANS:OUTP:DATA?");
            if (!ret)
                return ret;

            int recLen = 10;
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
                int nStart = 1;
                string type = "";

                // 転送データ有り
                while (recLen > 0)
                {
                    // Entries are read in DataOrderList order from index 1, starting again for
                    // each record, so the list must describe the record in its byte layout or the
                    // sizes drift.
                    type = (string)AdConvertObj.DataOrderList[nStart];
                    // The first five characters of the entry choose the width, and an entry
                    // shorter than five characters makes Substring throw. Example: AD bytes FF FE
                    // give (short)0xFFFE = -2, while Pulse bytes 00 00 01 00 give 256.
                    switch (type.Substring(0, 5))
                    {
                        case "Pulse":       // パルスカウント値
                            // The uint cast keeps counts of 2^31 and above positive once widened
                            // to long; the 2-byte cases instead sign-extend through short.
                            wData = ((uint)((rdData[nOfs] << 24) | (rdData[nOfs+1] << 16) | (rdData[nOfs+2] << 8) | (rdData[nOfs+3])));
                            TransData.Add(wData);
                            nOfs += 4;      // 4_byte
                            recLen -= 4;
                            break;

                        case "Logic":
                            wData = (short)((rdData[nOfs] << 8) | (rdData[nOfs+1]));      // 論理演算値
                            TransData.Add(wData);
                            nOfs += 2;      // 2_byte
                            recLen -= 2;
                            break;

                        default:            // ＡＤ値
                            wData = (short)((rdData[nOfs] << 8) | (rdData[nOfs+1]));
                            TransData.Add(wData);
                            nOfs += 2;      // 2_byte
                            recLen -= 2;
                            break;
                    }

                    nStart++;
                    // Reaching the list's end wraps back to entry 1, so each following record is
                    // decoded with the same column order.
                    if (nStart == AdConvertObj.DataOrderList.Count)
                        nStart = 1;     // 次のレコード
                }
                recLen = 2;
                rdData = null;
                ret = devIo.ReadBinary(out rdData, ref recLen);
                if (!ret)
                    return ret;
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
