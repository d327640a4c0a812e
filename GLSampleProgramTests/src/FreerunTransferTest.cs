/*
 * Reads live measurements through FreerunTransfer, which uses the same calls as FileTransfer. The
 * header text feeds AdConvert.Create, GetTransData fetches values, and SearchTransData finds a
 * unit and channel among them. GetFreerunDataTransfer polls once a second and traces the converted
 * value of unit 1, channel 1. DecodeMeasurements asserts the raw values of two successive reads.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using DevIo;
using System.Diagnostics;
using System.Collections;



namespace GLSampleProgram.Tests

{
    [TestClass()]
    public class FreerunTransferTest
    {
        [TestMethod()]
        public void GetFreerunDataTransfer()
        {
            //接続
            enIfType connectType = enIfType.USB;
            string connectStr = "192.168.4.221";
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

            //フリーラントランスファ
            FreerunTransfer freerunTransfer = new FreerunTransfer(ref devio);
            bool ret = freerunTransfer.TransOpen("");

            //変換の初期化
            string trsHeaderStr;
            ret = freerunTransfer.GetTransHeaderString(out trsHeaderStr);
            AdConvert adCnv = new AdConvert();
            adCnv.Create(trsHeaderStr);

            //全レコードデータ取得
            ArrayList transDataList;
            st_AdConvertData conversedData = new st_AdConvertData();
            // At most 10 polls, as in RealtimeDataTest. The loop ends early when unit 1, channel 1
            // drops out of the data.
            try
            {
                for (int num = 0; num < 10; num++)
                {
                    // Both numeric arguments are 0 here, where file transfer passes a record
                    // number. The index from the search is then read from the list this call
                    // returned.
                    ret = freerunTransfer.GetTransData(ref adCnv, out transDataList, 0, 0);
                    //ユニット=1 / チャネル=1 を取り出す
                    int unitNo = 1;
                    int chNo = 1;

                    int lst = freerunTransfer.SearchTransData(ref adCnv, unitNo, chNo);

                    if (-1 == lst)
                    {
                        break;
                    }

                    long ad = (long)transDataList[lst];

                    adCnv.Exec(unitNo, chNo, ad, ref conversedData);
                    Trace.WriteLine(string.Format("CnvName ={0}, Unit={1}, Ch={2}, Range={3}, AD={4}, Data={5}, Str={6} {7} [{8}],[Teds = {9}]",
                        conversedData.CnvName, conversedData.Unit, conversedData.Ch, conversedData.RangeName,
                        conversedData.Ad, conversedData.CnvData, conversedData.StrCnvData, conversedData.ExpUnitName, conversedData.AmpUnitName,
                        conversedData.Teds));

                    // A one-second pause follows each poll, so the full ten polls take at least
                    // ten seconds.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            finally
            {
                // Closing runs, also when a poll throws, in the reverse order of opening, as in
                // FileTransferTest.
                adCnv.Close();
                ret = freerunTransfer.TransClose();
                Assert.IsTrue(ret);
                ret = devio.Close();
                Assert.IsTrue(ret);
            }
        }
        [TestMethod()]
        public void DecodeMeasurements()
        {
            DevIo.DevIo devio = DevIo.DevIo.Factory(enIfType.COM);
            Assert.IsTrue(devio.Open("COM3"));
            FreerunTransfer freerunTransfer = new FreerunTransfer(ref devio);
            string header;
            // Here the header is requested straight from the new transfer. Create returning 0 is
            // then asserted as success.
            Assert.IsTrue(freerunTransfer.GetTransHeaderString(out header));
            AdConvert adCnv = new AdConvert();
            Assert.AreEqual(0, adCnv.Create(header));
            int analog = freerunTransfer.SearchTransData(ref adCnv, 1, 1);
            int logic = freerunTransfer.SearchTransData(ref adCnv, 2, 1);
            int pulse = freerunTransfer.SearchTransData(ref adCnv, 3, 2);
            // In this layout the search index reads straight into AmpList, while FileTransferTest
            // reads DataOrderList one place further on.
            Assert.AreEqual("PulseU3-2", adCnv.AmpList[pulse]);

            // each measurement is the logger's next sample
            ArrayList data;
            // Called with its default arguments, GetTransData is expected to return exactly one
            // value per AmpList entry.
            Assert.IsTrue(freerunTransfer.GetTransData(ref adCnv, out data));
            Assert.AreEqual(adCnv.AmpList.Count, data.Count);
            Assert.AreEqual(-14400L, data[analog]);
            Assert.AreEqual(1L, data[logic]);
            Assert.AreEqual(1020L, data[pulse]);
            // The second read returns the next sample: -14400 becomes -13800, 1 becomes 2, and
            // 1020 becomes 1040. These are the same pairs FileTransferTest reads as records 1 and
            // 2.
            Assert.IsTrue(freerunTransfer.GetTransData(ref adCnv, out data));
            Assert.AreEqual(-13800L, data[analog]);
            Assert.AreEqual(2L, data[logic]);
            Assert.AreEqual(1040L, data[pulse]);
            Assert.IsTrue(devio.Close());
        }
    }
}
