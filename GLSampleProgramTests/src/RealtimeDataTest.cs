/*
 * Reads live samples from the logger: One returns a sample as shorts, OneCsv returns it as text,
 * Ack returns a table of rows, and BinaryData.GetData returns a query's raw reply bytes. The
 * polling tests read ten samples a second apart and close the device in a finally block. The later
 * tests assert exact values, which need the logger to return samples starting at -14400, then
 * -13800.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using DevIo;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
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
            try
            {
                for (int num = 0; num < 10; num++)
                {
                    // timeStamp goes in by ref. OneCsvAndAckOfBothFamilies asserts that the record
                    // length is half of this value, so it is checked there as a byte count of
                    // two-byte samples.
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
            }
            finally
            {
                // デバイスI/O停止
                ret = devIo.Close();
            }
            // ret holds Close's result from the finally block, so this asserts the close. If a
            // read threw, the exception leaves before this line is reached.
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
            try
            {
                for (int num = 0; num < 10; num++)
                {
                    ret = rtd.OneCsv(out record);
                    Assert.IsTrue(ret);
                    Trace.WriteLine("Record = " + record);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            finally
            {
                // デバイスI/O停止
                ret = devIo.Close();
            }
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
            ret = rtd.Ack(out record);
            Assert.IsTrue(ret);
            // デバイスI/O停止
            ret = devIo.Close();
            Assert.IsTrue(ret);
        }
        [TestMethod()]
        public void OneCsvAndAckOfBothFamilies()
        {
            foreach (bool gl7000 in new[] { true, false })
            {
                DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
                Assert.IsTrue(devIo.Open(0));
                // Both families go through the base RealtimeData type, so the same assertions
                // cover RealtimeDataGL7000 and RealtimeDataGL980_2000.
                RealtimeData rtd = gl7000 ? new RealtimeDataGL7000(devIo) : (RealtimeData)new RealtimeDataGL980_2000(devIo);
                short[] record;
                uint bytes = 0;
                Assert.IsTrue(rtd.One(out record, ref bytes));
                // Worked: a record reported as 40 bytes must come back as 20 shorts, and every Ack
                // row below is held to the same length.
                Assert.AreEqual(bytes / 2, (uint)record.Length);
                Assert.AreEqual(-14400, record[0]);
                string csv;
                Assert.IsTrue(rtd.OneCsv(out csv));
                // Each read takes the next sample: One returned -14400, so OneCsv's text starts
                // with -13800.
                Assert.IsTrue(csv.StartsWith("-13800,"), csv);
                // samples 1 to 3 were acquired since the last (no) ACK
                short[][] table;
                Assert.IsTrue(rtd.Ack(out table));
                Assert.AreEqual(3, table.Length);
                foreach (short[] row in table)
                    Assert.AreEqual(bytes / 2, (uint)row.Length);
                // record 1 is the sample that One read
                CollectionAssert.AreEqual(record, table[0]);
                Assert.IsTrue(devIo.Close());
            }
        }

        [TestMethod()]
        public void GetDataDrainsAReplyThatIsNoBlock()
        {
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
            Assert.IsTrue(devIo.Open(0));
            BinaryData binaryData = new BinaryData(devIo);
            byte[] bytes;
            uint length = 0;
            Assert.IsFalse(binaryData.GetData(":MEAS:OUTP:NONE?", out bytes, ref length));
            // This query runs right after the refused one, so it passes only if the refused reply
            // left nothing behind to be read as its answer.
            Assert.IsTrue(binaryData.GetData(":MEAS:OUTP:ONE?", out bytes, ref length));
            // Worked: the first two bytes are combined big-endian. -14400 arrives as bytes C7 and
            // C0, because 0xC7C0 = 51136 = 65536 - 14400.
            Assert.AreEqual(-14400, (short)((bytes[0] << 8) | bytes[1]));
            // two bytes more than the block holds: a short read fails
            Assert.IsFalse(binaryData.GetData(":MEAS:OUTP:ONE?", out bytes, ref length, 2));
            Assert.IsTrue(devIo.Close());
        }
    }
}
