/*
 * Checks single converters without a logger: 20000 A/D counts, full scale, must read as the
 * range's span, and −10000 as minus half of it, through both the numeric and the text Exec. The
 * second test feeds marker codes and expects each to be refused with its marker text.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// A/D full scale reads as the range's span through the converter its kind uses.
    /// </summary>
    [TestClass()]
    public class RangeTest
    {
        [TestMethod()]
        public void FullScaleAndNegativeThroughEachConverter()
        {
            Check(new ConvertDc { Range = new Range5V() }, 20000, 5, "5.0000");
            Check(new ConvertDc { Range = new Range5V() }, -10000, -2.5, "-2.5000");
            Check(new ConvertRms(eAmpMeasCode.MEAS_RMS) { Range = new Range1Vrms() }, 20000, 1, "1.0000");
            Check(new ConvertRms(eAmpMeasCode.MEAS_RMS) { Range = new Range1Vrms() }, -10000, -0.5, "-0.5000");
            Check(new ConvertDcbStrainGage(eAmpMeasCode.MEAS_STRNG, new Range2kust(), new DcbPolarity()), 20000, 2000, "2000.0");
            Check(new ConvertDcbStrainGage(eAmpMeasCode.MEAS_STRNG, new Range2kust(), new DcbPolarity()), -10000, -1000, "-1000.0");
            foreach (bool iscels in new[] { true, false })
            {
                ConvertTemp temp = new ConvertTemp();
                long ad;
                // Setup gives the A/D code used for the full-scale check; in Celsius and in
                // Fahrenheit alike it must read as 2000.0.
                Assert.IsTrue(temp.Setup(20000, new TcCodeK(), iscels, out ad));
                temp.Range = iscels ? (Range)new Range2000degC() : new Range3000degF();
                Check(temp, ad, 2000, "2000.0");
                Check(temp, -10000, -1000, "-1000.0");
            }
            // A pulse count reads its counts unchanged, with no decimals.
            Check(new ConvertPulseCount { Range = new RangePulseC() }, 20000, 20000, "20000");
            string text;
            // A negative count is refused and reads as "Error".
            Assert.IsFalse(new ConvertPulseCount { Range = new RangePulseC() }.Exec(-1, out text));
            Assert.AreEqual("Error", text);
        }

        [TestMethod()]
        public void MarkersAreNotConverted()
        {
            ConvertDc cnv = new ConvertDc { Range = new Range5V() };
            long[] ads = { AdExpect.FS_UPPER, AdExpect.FS_UNDER, AdExpect.AD_BURN_OUT, AdExpect.AD_MEAS_OFF, AdExpect.AD_OVR + 1 };
            string[] marks = { "+++++++", "-------", "BURNOUT", "*******", "+++++++" };
            for (int i = 0; i < ads.Length; i++)
            {
                double value;
                string text;
                // Each marker fails both overloads: the number comes back as double.MaxValue and
                // the text as the marker, and AD_OVR + 1 reads as over-range like FS_UPPER.
                Assert.IsFalse(cnv.Exec(ads[i], out value));
                Assert.AreEqual(double.MaxValue, value);
                Assert.IsFalse(cnv.Exec(ads[i], out text));
                Assert.AreEqual(marks[i], text);
            }
        }

        private static void Check(Convert cnv, long ad, double value, string text)
        {
            double d;
            string s;
            Assert.IsTrue(cnv.Exec(ad, out d));
            // A 1e-9 tolerance absorbs floating-point error in the scaling, while the text must
            // match exactly.
            Assert.AreEqual(value, d, 1e-9);
            Assert.IsTrue(cnv.Exec(ad, out s));
            Assert.AreEqual(text, s);
        }
    }
}
