/*
 * Reads recorded data from the logger through FileTransfer in a fixed order. The steps are: open
 * the device, TransOpen a recording by path, fetch the header text, build an AdConvert from it,
 * and read records with GetTransData. SearchTransData then finds a unit and channel, and the
 * converter, transfer and device are closed in reverse order. The same AdConvert goes by ref into
 * both the read and the search, so one parsed header decides both record size and item positions.
 * The asserted values need the logger to hold a matching memory recording and disk file.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using DevIo;
using System.Diagnostics;
using System.Collections;



namespace GLSampleProgram.Tests
{
    [TestClass()]
    public class FileTransferTest
    {
        [TestMethod()]
        public void GetFileDataFileTransfer()
        {
            // 接続
            enIfType connectType = enIfType.USB;
            string connectStr = "192.168.0.1";
            int connectPort = 8023;
            int connectUsbIndex = 0;
            DevIo.DevIo devio = DevIo.DevIo.Factory(connectType);
            switch (connectType)
            {
                case enIfType.TCP:
                    Assert.IsTrue(devio.Open(connectStr, connectPort));
                    break;
                case enIfType.USB:
                    Assert.IsTrue(devio.Open(connectUsbIndex));
                    break;
            }

            //ファイル転送
            FileTransfer fileTransfer = new FileTransfer(ref devio);
            string ldPath = @"MEM";
            bool ret = fileTransfer.TransOpen(ldPath);

            //変換の初期化
            string trsHeaderStr;
            ret = fileTransfer.GetTransHeaderString(out trsHeaderStr);
            AdConvert adCnv = new AdConvert();
            adCnv.Create(trsHeaderStr);

            //全レコードデータ取得
            ArrayList transDataList;
            st_AdConvertData conversedData = new st_AdConvertData();
            // The third argument picks the record. This loop asks for records 1 to 19 one at a
            // time, and a -1 from the search ends it early.
            for (int rec = 1; rec < 20; rec++)
            {
                ret = fileTransfer.GetTransData(ref adCnv, out transDataList, rec, 0);
                //ユニット=1 / チャネル=1 を取り出す
                int unitNo = 1;
                int chNo = 1;
    
                int lst = fileTransfer.SearchTransData(ref adCnv, unitNo, chNo);

                if (-1 == lst)
                {
                    break;
                }

                // The found index points straight into the returned list, whose items must be
                // boxed longs for this cast. The count is then scaled by adCnv.Exec for that unit
                // and channel.
                long ad = (long)transDataList[lst];

                adCnv.Exec(unitNo, chNo, ad, ref conversedData);
                Trace.WriteLine(string.Format("CnvName ={0}, Unit={1}, Ch={2}, Range={3}, AD={4}, Data={5}, Str={6} {7} [{8}],[Teds = {9}]",
                    conversedData.CnvName, conversedData.Unit, conversedData.Ch, conversedData.RangeName,
                    conversedData.Ad, conversedData.CnvData, conversedData.StrCnvData, conversedData.ExpUnitName, conversedData.AmpUnitName, 
                    conversedData.Teds));
            }

            adCnv.Close();
            ret = fileTransfer.TransClose();
            Assert.IsTrue(ret);
            ret = devio.Close();
            Assert.IsTrue(ret);
        }
        [TestMethod()]
        public void ReadTwoRecordsOfMemory()
        {
            DevIo.DevIo devio = DevIo.DevIo.Factory(enIfType.USB);
            Assert.IsTrue(devio.Open(0));
            FileTransfer fileTransfer = new FileTransfer(ref devio);
            Assert.IsTrue(fileTransfer.TransOpen("MEM"));
            string header;
            Assert.IsTrue(fileTransfer.GetTransHeaderString(out header));
            AdConvert adCnv = new AdConvert();
            Assert.AreEqual(0, adCnv.Create(header));

            ArrayList data;
            Assert.IsTrue(fileTransfer.GetTransData(ref adCnv, out data, 1, 2));
            // Worked: the order list has one more entry than a record has items. With N entries,
            // each record holds N - 1 values and two records hold 2 × (N - 1). An item of record 2
            // sits perRecord places after the same item of record 1.
            int perRecord = adCnv.DataOrderList.Count - 1;
            Assert.AreEqual(2 * perRecord, data.Count);
            // analog CH1 of unit 1, the logic of unit 2, pulse CH2 of unit 3 (4 bytes)
            int analog = fileTransfer.SearchTransData(ref adCnv, 1, 1);
            int logic = fileTransfer.SearchTransData(ref adCnv, 2, 5);
            int pulse = fileTransfer.SearchTransData(ref adCnv, 3, 2);
            // Names in DataOrderList are read at the found index plus one, matching the extra
            // entry counted above.
            Assert.AreEqual("LogicU2", adCnv.DataOrderList[logic + 1]);
            Assert.AreEqual("PulseU3-2", adCnv.DataOrderList[pulse + 1]);
            Assert.AreEqual(-14400L, data[analog]);
            Assert.AreEqual(-13800L, data[perRecord + analog]);
            Assert.AreEqual(1L, data[logic]);
            Assert.AreEqual(2L, data[perRecord + logic]);
            Assert.AreEqual(1020L, data[pulse]);
            Assert.AreEqual(1040L, data[perRecord + pulse]);
            // A channel the header does not list gives -1 instead of an index.
            Assert.AreEqual(-1, fileTransfer.SearchTransData(ref adCnv, 1, 99));

            Assert.IsTrue(fileTransfer.TransClose());
            // the memory recording is closed on the logger too
            Assert.IsFalse(fileTransfer.GetTransHeaderString(out header));
            Assert.IsTrue(devio.Close());
        }

        [TestMethod()]
        public void TransOpenDiskFileOrUnknownPath()
        {
            DevIo.DevIo devio = DevIo.DevIo.Factory(enIfType.TCP);
            Assert.IsTrue(devio.Open("127.0.0.1", 8023));
            FileTransfer fileTransfer = new FileTransfer(ref devio);
            // A path on the logger's storage opens the same way as MEM, and its header carries a
            // data-count line. A path to a missing file makes TransOpen return false.
            Assert.IsTrue(fileTransfer.TransOpen("SD1/DATA/SAMPLE.DAT"));
            string header;
            Assert.IsTrue(fileTransfer.GetTransHeaderString(out header));
            StringAssert.Contains(header, "$Common$Data$Counts,3600\n");
            Assert.IsTrue(fileTransfer.TransClose());
            Assert.IsFalse(fileTransfer.TransOpen("SD1/DATA/NONE.DAT"));
            Assert.IsTrue(devio.Close());
        }
    }
}
