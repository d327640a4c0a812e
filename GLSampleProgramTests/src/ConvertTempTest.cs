/*
 * Traces ConvertTemp in two ways. ConvertTemp passes raw AD counts straight to Exec on the 2000
 * degC range. ConvertTempWithSetup first runs Setup with a thermocouple code class and a Celsius
 * flag, then converts the count that Setup hands back. Expected readings appear only in the ans
 * strings and trailing comments; they are traced beside the result, not asserted.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    [TestClass()]
    public class ConvertTempTest
    {
        [TestMethod()]
        public void ConvertTemp()
        {
            // This is the same count sweep as ConvertRhTest, from +100000 to -100000, with an
            // empty expected answer on every row.
            ExecConvert(100000, new Range2000degC(), "");
            ExecConvert(50000, new Range2000degC(), "");
            ExecConvert(22001, new Range2000degC(), "");
            ExecConvert(22000, new Range2000degC(), "");
            ExecConvert(20000, new Range2000degC(), "");
            ExecConvert(1000, new Range2000degC(), "");
            ExecConvert(500, new Range2000degC(), "");
            ExecConvert(10, new Range2000degC(), "");
            ExecConvert(0, new Range2000degC(), "");
            ExecConvert(-10, new Range2000degC(), "");
            ExecConvert(-234, new Range2000degC(), "");
            ExecConvert(-5678, new Range2000degC(), "");
            ExecConvert(-12345, new Range2000degC(), "");
            ExecConvert(-20000, new Range2000degC(), "");
            ExecConvert(-22000, new Range2000degC(), "");
            ExecConvert(-22001, new Range2000degC(), "");
            ExecConvert(-50000, new Range2000degC(), "");
            ExecConvert(-100000, new Range2000degC(), "");
        }
        /// <summary>
        /// The range is assigned before Exec, as in ExecConvertWithSetup.
        /// </summary>
        private void ExecConvert(int ad, Range range, string ans)
        {
            ConvertTemp cnv = new ConvertTemp();
            cnv.Range = range;
            double real = double.NaN;
            cnv.Exec(ad, out real);
            string str = string.Empty;
            cnv.Exec(ad, out str);

            Trace.WriteLine(string.Format("AD={0}, R={1}, S={2}, ANS={3}",
                ad, real, str ,ans));
        }
        [TestMethod()]
        public void ConvertTempWithSetup()
        {
            // mode goes into Setup's iscels flag. Here true is paired with the Celsius range;
            // below, false is paired with the Fahrenheit range.
            bool mode = true;
            // K熱電対
            ExecConvertWithSetup(100000, new TcCodeK(), new Range2000degC(), mode, "");
            ExecConvertWithSetup(50000, new TcCodeK(), new Range2000degC(), mode, "");
            ExecConvertWithSetup(22001, new TcCodeK(), new Range2000degC(), mode, "");
            ExecConvertWithSetup(22000, new TcCodeK(), new Range2000degC(), mode, "");
            ExecConvertWithSetup(20000, new TcCodeK(), new Range2000degC(), mode, "");
            // From here on, each thermocouple class gets one count, with its expected reading in
            // the trailing comment. The five K rows above reuse the large counts from the plain
            // sweep.
            ExecConvertWithSetup(499, new TcCodeK(), new Range2000degC(), mode, "31"); // 31℃
            ExecConvertWithSetup(2173, new TcCodeJ(), new Range2000degC(), mode, "201.5"); // 201.5℃
            ExecConvertWithSetup(835, new TcCodeT(), new Range2000degC(), mode, "21"); // 21℃
            ExecConvertWithSetup(-53, new TcCodeR(), new Range2000degC(), mode, "-10.7"); // -10.7℃
            ExecConvertWithSetup(340, new TcCodeE(), new Range2000degC(), mode, "28.3"); // 28.3℃
            ExecConvertWithSetup(712, new TcCodeB(), new Range2000degC(), mode, "381"); // 381℃
            ExecConvertWithSetup(170, new TcCodeS(), new Range2000degC(), mode, "29.3"); // 29.3℃
            ExecConvertWithSetup(47, new TcCodeW(), new Range2000degC(), mode, "8.5"); // 8.5℃

            // Switching to false moves every row onto the Fahrenheit range and the degF expected
            // values.
            mode = false;
            ExecConvertWithSetup(1188, new TcCodeK(), new Range3000degF(), mode, "163"); // 163℉
            ExecConvertWithSetup(3074, new TcCodeJ(), new Range3000degF(), mode, "540.9"); // 540.9℉
            ExecConvertWithSetup(1679, new TcCodeT(), new Range3000degF(), mode, "106.5"); // 106.5℉
            ExecConvertWithSetup(-88, new TcCodeR(), new Range3000degF(), mode, "-0.3"); // -0.3℉
            ExecConvertWithSetup(457, new TcCodeE(), new Range3000degF(), mode, "99.9"); // 99.9℉
            ExecConvertWithSetup(1784, new TcCodeB(), new Range3000degF(), mode, "1109.5"); // 1109.5℉
            ExecConvertWithSetup(1783, new TcCodeS(), new Range3000degF(), mode, "463.3"); // 463.3℉
            ExecConvertWithSetup(424, new TcCodeW(), new Range3000degF(), mode, "165.7"); // 165.7℉
        }
        /// <summary>
        /// Setup is called before the range is assigned and takes the raw count. Exec then gets
        /// adSetup, not ad, and the trace shows both counts beside the result.
        /// </summary>
        private void ExecConvertWithSetup(int ad, TcCode tccode, Range range, bool iscels, string ans)
        {
            ConvertTemp cnv = new ConvertTemp();
            // The zero never reaches Exec, because Setup must assign its out parameter before
            // returning.
            long adSetup = 0;
            cnv.Setup(ad, tccode, iscels, out adSetup);
            cnv.Range = range;
            double real = double.NaN;
            cnv.Exec(adSetup, out real);
            string str = string.Empty;
            cnv.Exec(adSetup, out str);

            Trace.WriteLine(string.Format("AD={0}, ADS={1}, R={2}, S={3}, ANS={4}",
                ad, adSetup, real, str, ans));
        }
    }
}
