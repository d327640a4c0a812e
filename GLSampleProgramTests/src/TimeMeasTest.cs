using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// Elapsed time from Start to Lap, and the remaining time estimated from it.
    /// </summary>
    [TestClass()]
    public class TimeMeasTest
    {
        [TestMethod()]
        public void ElapsedAndRemainTime()
        {
            TimeMeas timeMeas = new TimeMeas();
            timeMeas.Start();
            System.Threading.Thread.Sleep(200);
            timeMeas.Lap();
            TimeSpan elapsed = timeMeas.GetElapsedTime();
            Assert.IsTrue(elapsed >= TimeSpan.FromMilliseconds(200), elapsed.ToString());
            // 2 done, 30 to go: fifteen times the elapsed time, in whole seconds
            Assert.AreEqual(TimeSpan.FromSeconds((int)(elapsed.TotalSeconds * 30 / 2)), timeMeas.GetRemainTime(2, 30));
        }
    }
}
