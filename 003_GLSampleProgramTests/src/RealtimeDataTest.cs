using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using DevIo;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// All three tests need a logger on USB index 0.
    /// </summary>
    [TestClass()]
    public class RealtimeDataTest
    {
        [TestMethod()]
        public void GetRealTimeDataOne()
        {
            // デバイスI/O開始
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
            bool ret = devIo.Open(0);
            Assert.IsTrue(ret);
            // リアルタイムデータ取得
            RealtimeDataGL7000 rtd = new RealtimeDataGL7000(devIo);
            short[] record = null;
            uint timeStamp = 0;
            for (int num = 0; num < 10; num++)
            {
                // timeStamp is passed by ref and reused across calls, so each read receives the
                // value left by the previous one.
                ret = rtd.One(out record, ref timeStamp);
                Assert.IsTrue(ret);
                Trace.Write("Record = ");
                foreach (var item in record)
                {
                    Trace.Write(string.Format("{0},", item));
                }
                Trace.WriteLine("");
                System.Threading.Thread.Sleep(1000);
            }
            // デバイスI/O停止
            ret = devIo.Close();
            Assert.IsTrue(ret);
        }
        [TestMethod()]
        public void GetRealTimeDataOneCsv()
        {
            // デバイスI/O開始
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
            bool ret = devIo.Open(0);
            Assert.IsTrue(ret);
            // リアルタイムデータ取得
            RealtimeDataGL7000 rtd = new RealtimeDataGL7000(devIo);
            string record = string.Empty;
            for (int num = 0; num < 10; num++)
            {
                // The CSV form returns one record as a single string instead of a short array.
                ret = rtd.OneCsv(out record);
                Assert.IsTrue(ret);
                Trace.WriteLine("Record = " + record);
                System.Threading.Thread.Sleep(1000);
            }
            // デバイスI/O停止
            ret = devIo.Close();
            Assert.IsTrue(ret);
        }
        [TestMethod()]
        public void GetRealTimeDataBuffer()
        {
            // デバイスI/O開始
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
            bool ret = devIo.Open(0);
            Assert.IsTrue(ret);
            // リアルタイムデータ取得
            RealtimeDataGL7000 rtd = new RealtimeDataGL7000(devIo);
            short[][] record = null;
            // Only the return value is checked; the jagged array that comes back is not inspected.
            ret = rtd.Ack(out record);
            Assert.IsTrue(ret);
            // デバイスI/O停止
            ret = devIo.Close();
            Assert.IsTrue(ret);
        }
    }
}
