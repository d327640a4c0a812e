/*
 * Sweeps the DC converter across fifteen range classes, from 20 mV up to 1 kV, giving each range
 * one AD count and tracing the number, the text and the range's unit. Nothing is asserted, so the
 * test fails only if a construction or conversion throws.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    [TestClass()]
    public class ConvertDcTest
    {
        [TestMethod()]
        public void ConvertTest()
        {
            ConvertTestConcrete(20000, new Range20mV());
            ConvertTestConcrete(-20000, new Range50mV());
            ConvertTestConcrete(10000, new Range100mV());
            ConvertTestConcrete(-10000, new Range200mV());
            ConvertTestConcrete(0, new Range500mV());
            ConvertTestConcrete(20000, new Range1V());
            ConvertTestConcrete(-20000, new Range2V());
            ConvertTestConcrete(10000, new Range5V());
            ConvertTestConcrete(-10000, new Range10V());
            ConvertTestConcrete(0, new Range20V());
            ConvertTestConcrete(0, new Range50V());
            ConvertTestConcrete(20000, new Range100V());
            ConvertTestConcrete(-20000, new Range200V());
            ConvertTestConcrete(10000, new Range500V());
            ConvertTestConcrete(-10000, new Range1kV());
        }
        /// <summary>
        /// Helper, not a test. A new ConvertDc gets its range before either Exec call. The same AD
        /// is converted once to a double and once to a string, so the trace shows both results side
        /// by side.
        /// </summary>
        public void ConvertTestConcrete(int ad, Range range)
        {
            ConvertDc convertDc = new ConvertDc();
            convertDc.Range = range;
            double real = double.NaN;
            convertDc.Exec(ad, out real);
            string str = string.Empty;
            convertDc.Exec(ad, out str);
            Trace.WriteLine(string.Format("AD={0}, R={1}, S={2} {3}", ad, real, str, range.Unit));

        }
    }
}
