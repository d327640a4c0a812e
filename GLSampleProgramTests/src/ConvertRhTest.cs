/*
 * Traces ConvertRh over a symmetric sweep of AD counts, from +100000 down through zero to -100000,
 * converting each count both to a double and to a string. No range is set and nothing is asserted,
 * so each conversion only has to not throw.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using System.Diagnostics;

namespace GLSampleProgram.Tests
{
    [TestClass()]
    public class ConvertRhTest
    {
        [TestMethod()]
        public void ConvertRh()
        {
            ConvertTestConcrete(100000);
            ConvertTestConcrete(50000);
            ConvertTestConcrete(22001);
            ConvertTestConcrete(22000);
            ConvertTestConcrete(20000);
            ConvertTestConcrete(1000);
            ConvertTestConcrete(500);
            ConvertTestConcrete(10);
            ConvertTestConcrete(0);
            ConvertTestConcrete(-10);
            ConvertTestConcrete(-234);
            ConvertTestConcrete(-5678);
            ConvertTestConcrete(-12345);
            ConvertTestConcrete(-20000);
            ConvertTestConcrete(-22000);
            ConvertTestConcrete(-22001);
            ConvertTestConcrete(-50000);
            ConvertTestConcrete(-100000);
        }
        /// <summary>
        /// Helper, not a test. It builds a new converter for each count and traces the count beside
        /// both results.
        /// </summary>
        public void ConvertTestConcrete(int ad)
        {
            ConvertRh convertRh = new ConvertRh();
            double real = double.NaN;
            convertRh.Exec(ad, out real);
            string str = string.Empty;
            convertRh.Exec(ad, out str);
            Trace.WriteLine(string.Format("AD={0}, R={1}, S={2}", ad, real, str));

        }
    }
}
