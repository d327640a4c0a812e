/*
 * Connects to a logger once per interface type through DevIo.Factory, which returns the DevIo for
 * the given enIfType. The USB, TCP and COM tests run the same round trip: Open, two
 * query-and-reply exchanges through SendRead, then Close. The UDP test instead opens on a
 * broadcast address and searches. Every step is asserted, so each test needs a reachable device
 * and stops at the first step that reports false.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using DevIo;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// Each test opens the logger over one interface: USB index 0, LAN on this machine, COM3,
    /// and the UDP search.
    /// </summary>
    [TestClass()]
    public class DevIoTests
    {
        /// <summary>
        /// USB接続テスト
        /// </summary>
        [TestMethod()]
        public void ConnectUsb()
        {
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.USB);
            bool ret = devIo.Open(0);
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Open(USB 0) Success");
            string res;
            // *IDN? is the common identification query. The reply comes back through the out
            // string and is only traced.
            ret = devIo.SendRead("*IDN?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine("*IDN? = " + res);
            ret = devIo.SendRead(":OPT:DATE?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine(":OPT:DATE? = " + res);
            ret = devIo.Close();
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Close() Success");
        }
        /// <summary>
        /// TCP/IP接続テスト
        /// </summary>
        [TestMethod()]
        public void ConnectTcp()
        {
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.TCP);
            // The TCP overload of Open takes a host and port instead of an index. The rest of the
            // round trip matches ConnectUsb.
            bool ret = devIo.Open("127.0.0.1", 8023);
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Open(LAN 127.0.0.1) Success");
            string res = string.Empty;
            ret = devIo.SendRead("*IDN?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine("*IDN? = " + res);
            ret = devIo.SendRead(":OPT:DATE?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine(":OPT:DATE? = " + res);
            ret = devIo.Close();
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Close() Success");
        }
        /// <summary>
        /// COM接続テスト
        /// </summary>
        [TestMethod()]
        public void ConnectCom()
        {
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.COM);
            // The serial overload of Open takes only the port name.
            bool ret = devIo.Open("COM3");
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Open(COM 3) Success");
            string res = string.Empty;
            ret = devIo.SendRead("*IDN?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine("*IDN? = " + res);
            ret = devIo.SendRead(":OPT:DATE?", out res);
            Assert.IsTrue(ret);
            Trace.WriteLine(":OPT:DATE? = " + res);
            ret = devIo.Close();
            Assert.IsTrue(ret);
            Trace.WriteLine("devio.Close() Success");
        }
        /// <summary>
        /// UDP経由でのデバイス検索テスト
        /// </summary>
        [TestMethod()]
        public void SearchDeviceByUdp()
        {
            DevIo.DevIo devIo = DevIo.DevIo.Factory(enIfType.UDP);
            // The named arguments select the Open overload that takes a broadcast address and a
            // port.
            bool ret = devIo.Open(broadAddress : "255.255.255.255" , port : 8023);
            Assert.IsTrue(ret);
            // Search gets the list by ref, starting from null. The test asserts only the bool
            // result, not what the list holds.
            System.Collections.Generic.List<DevIo.stDeviceList> devList = null;
            ret = devIo.Search(ref devList);
            Assert.IsTrue(ret);
            ret = devIo.Close();
            Assert.IsTrue(ret);
        }


    }
}
