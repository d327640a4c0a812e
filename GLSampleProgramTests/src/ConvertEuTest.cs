/*
 * Checks engineering-unit scaling, which maps an AD count linearly from an input span onto an
 * output span and formats it with a decimal setting and a unit. ConvertEuTest1 traces ConvertEu
 * results for Eu objects built from integers and from strings, and it carries expected strings
 * only into the trace. The second test asserts how ExeEu rounds, its over-range markers, and how
 * BuildEuFactor handles a zero-width input span.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    [TestClass()]
    public class ConvertEuTest
    {
        // ユニットテスト
        [TestMethod()]
        public void ConvertEuTest1()
        {
            // The integer constructor takes input lower and upper, output lower and upper, the
            // decimal setting and the unit, as the expected strings below bear out. These rows
            // sweep over-range and in-range counts with no expected answer.
            ExecConvert(100000, new Eu(-20000, 20000, -20000, 20000, 0, "V"));
            ExecConvert(20000, new Eu(-20000, 20000, -20000, 20000, 1, "VV"));
            ExecConvert(5000, new Eu(-20000, 20000, -20000, 20000, 2, "VVV"));
            ExecConvert(-20000, new Eu(-20000, 20000, -20000, 20000, 3, "VVVV"));
            ExecConvert(-100000, new Eu(-20000, 20000, -20000, 20000, 4, "VVVVV"));
            ExecConvert(100000, new Eu(-10000, 10000, -20000, 20000, 0, "V"));
            ExecConvert(20000, new Eu(-10000, 10000, -20000, 20000, 1, "VV"));
            ExecConvert(5000, new Eu(-10000, 10000, -20000, 20000, 2, "VVV"));
            ExecConvert(0, new Eu(-10000, 10000, -20000, 20000, 3, "VVVV"));
            ExecConvert(-5000, new Eu(-10000, 10000, -20000, 20000, 3, "VVVV"));
            ExecConvert(-20000, new Eu(-10000, 10000, -20000, 20000, 3, "VVVV"));
            ExecConvert(-100000, new Eu(-10000, 10000, -20000, 20000, 4, "VVVVV"));
            ExecConvert(100000, new Eu(-20000, 20000, -10000, 10000, 0, "V"));
            ExecConvert(20000, new Eu(-20000, 20000, -10000, 10000, 1, "VV"));
            ExecConvert(5000, new Eu(-20000, 20000, -10000, 10000, 2, "VVV"));
            ExecConvert(0, new Eu(-20000, 20000, -10000, 10000, 2, "VVV"));
            ExecConvert(-5000, new Eu(-20000, 20000, -10000, 10000, 1, "VV"));
            ExecConvert(-20000, new Eu(-20000, 20000, -10000, 10000, 3, "VVVV"));
            ExecConvert(-100000, new Eu(-20000, 20000, -10000, 10000, 4, "VVVVV"));
            // Worked: (-567 + 12345) × 12345 / 24690 = 5889, printed as +0.5889. In these expected
            // strings the number of decimals is four minus the fifth argument, so 2 gives +37.42
            // and 4 gives +11337.
            ExecConvert(-567, new Eu(-12345, 12345, 0, 12345, 0, "ｱｲｳｴｵｶｷ"), "+0.5889 ｱｲｳｴｵｶｷ");
            ExecConvert(-693, new Eu(-19998, 468, -5432, 12345, 4, "+-*/ ?!["), "+11337 +-*/ ?![");
            ExecConvert(-5, new Eu(800, 4000, 5000, 10000, 2, "01234568"), "+37.42 01234568");
            ExecConvert(253, new Eu(7, 987, -33333, 11111, 4, "m/s\x13"), "-22177 m/s2");
            ExecConvert(0, new Eu(-10000, 10000, -25000, 25000, 2, "km/h\x13"), "+0.00 km/h2");
            // The string constructor takes the four span values as text, then the unit, then a
            // Range object in place of a decimal setting.
            ExecConvert(100000, new Eu("-1.0", "+1.0000", "-100.00", "+100.00", "芸能人", new Range1V()));
            ExecConvert(100000, new Eu("-10.0", "+15.0000", "-1000.0", "+200.00", "オキソ", new Range20mV()));
            ExecConvert(100000, new Eu("1.0", "+1.0", "100.0", "+100.0", "℃", new Range2000degC()));
            // a whole number has no decimals
            Assert.AreEqual(4, new Eu("-1.0", "+1.0", "-100", "+100", "kPa", new Range1V()).Exp);

        }
        [TestMethod()]
        public void ExeEuRoundsClampsAndRefusesAnOpenLine()
        {
            // Worked: the factor is 10000 / 20000 = 0.5, so 12345 gives 6172.5, expected as 6173,
            // and -12345 is expected as -6173. The half rounds away from zero for both signs.
            // 200002 scales to 100001 and is expected back as the upper marker.
            Eu eu = new Eu(0, 20000, 0, 10000, 2, "%");
            Assert.AreEqual(6173, eu.ExeEu(12345));
            Assert.AreEqual(-6173, eu.ExeEu(-12345));
            Assert.AreEqual(AdExpect.EU_FS_UPPER, eu.ExeEu(200002));
            Assert.AreEqual(AdExpect.EU_FS_UNDER, eu.ExeEu(-200002));
            // Equal input bounds leave a zero span, so BuildEuFactor must report false. The Factor
            // still read as 0.5 is the earlier 10000 / 20000 ratio, so the refused build is
            // expected to keep it.
            eu.InputLower = eu.InputUpper = 5;
            eu.OutputLower = 1;
            eu.OutputUpper = 2;
            Assert.IsFalse(eu.BuildEuFactor());
            Assert.AreEqual(0.5, eu.Factor);
        }
        private void ExecConvert(int ad, Eu eu, string ans = "")
        {
            ConvertEu cnv = new ConvertEu();
            cnv.Eu = eu;
            double real = double.NaN;
            cnv.Exec(ad, out real);
            string str = string.Empty;
            cnv.Exec(ad, out str);
            string unit = Eu.ConvertUnit(eu.Unit);

            Trace.WriteLine(string.Format("AD={0}, R={1}, S={2} {3}, ANS={4}", ad, real, str, unit, ans));

        }
    }
}
