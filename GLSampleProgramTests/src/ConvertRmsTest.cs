/*
 * Pairs each RMS range class with a different AD count, running from +100000 down to -22001. It
 * traces the double and string results of ConvertRms built for MEAS_RMS.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// RMS conversion for each Vrms range, traced only, with no Assert.
    /// </summary>
    [TestClass()]
    public class ConvertRmsTest
    {
        [TestMethod()]
        public void ConvertTest()
        {
            // Each range gets only one count here, so the trace shows nothing about a range's
            // behaviour at other counts.
            ConvertTestConcrete(100000, new Range10mVrms());
            ConvertTestConcrete(50000, new Range25mVrms());
            ConvertTestConcrete(22001, new Range50mVrms());
            ConvertTestConcrete(22000, new Range100mVrms());
            ConvertTestConcrete(20000, new Range250mVrms());
            ConvertTestConcrete(1000, new Range500mVrms());
            ConvertTestConcrete(500, new Range1Vrms());
            ConvertTestConcrete(10, new Range2_5Vrms());
            ConvertTestConcrete(0, new Range5Vrms());
            ConvertTestConcrete(-10, new Range10Vrms());
            ConvertTestConcrete(-234, new Range25Vrms());
            ConvertTestConcrete(-5678, new Range50Vrms());
            ConvertTestConcrete(-12345, new Range100Vrms());
            ConvertTestConcrete(-20000, new Range250Vrms());
            ConvertTestConcrete(-22000, new Range500Vrms());
            ConvertTestConcrete(-22001, new Range1kVrms());
        }
        /// <summary>
        /// Helper, not a test. The range is set after construction and before Exec, the same order
        /// the DC, EU and temperature helpers use. Both Exec calls read the same AD, so each trace
        /// line pairs a number with its formatted text.
        /// </summary>
        public void ConvertTestConcrete(int ad, Range range)
        {
            // The measurement code is given at construction; only MEAS_RMS is tested here.
            ConvertRms convertRms = new ConvertRms(eAmpMeasCode.MEAS_RMS);
            convertRms.Range = range;
            double real = double.NaN;
            convertRms.Exec(ad, out real);
            string str = string.Empty;
            convertRms.Exec(ad, out str);
            Trace.WriteLine(string.Format("AD={0}, R={1}, S={2}", ad, real, str));

        }
    }
}
