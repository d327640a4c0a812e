/*
 * Reads the memory recording's header and record 1 from the logger at USB index 0, builds an
 * AdConvert from the header, and checks the converter, range, formatted value and unit of every
 * listed channel against a fixed table. The other two tests need no logger: they probe Create and
 * AnalysisHeaderParam with incomplete or unparsable text.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgram;
using DevIo;
using System.Collections;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// AdConvert on the logger's header: every channel kind of record 1 of its memory recording.
    /// </summary>
    [TestClass()]
    public class AdConvertTest
    {
        [TestMethod()]
        public void ExecEveryChannelKind()
        {
            DevIo.DevIo devio = DevIo.DevIo.Factory(enIfType.USB);
            // Index 0 is the only USB index the DevIo logger answers on; any other index makes
            // Open return false.
            Assert.IsTrue(devio.Open(0));
            FileTransfer fileTransfer = new FileTransfer(ref devio);
            // MEM chooses the memory recording of 1000 records; the header and data can only be
            // read after TransOpen succeeds.
            Assert.IsTrue(fileTransfer.TransOpen("MEM"));
            string header;
            Assert.IsTrue(fileTransfer.GetTransHeaderString(out header));
            AdConvert adCnv = new AdConvert();
            Assert.AreEqual(0, adCnv.Create(header));
            // The header's first line is $Common$FirmVer,1.80, so exact equality with 1.8 holds.
            Assert.AreEqual(1.8, adCnv.m_FirmVer);
            ArrayList record;
            Assert.IsTrue(fileTransfer.GetTransData(ref adCnv, out record, 1));

            // entry of the channel list; converter, range, value and unit
            string[,] expected = {
                { "CHU1-1", "ConvertDc RANG_5V -3.6000 V" },
                { "CHU1-2", "ConvertAc RANG_5V -2.8800 V" },
                { "CHU1-3", "ConvertAcRms RANG_5V 1.0400 V" },
                { "CHU1-4", "ConvertDcRms RANG_10VRMS 1.040 V" },
                { "CHU1-5", "ConvertTemp TCK 20.2 degC" },
                { "CHU1-6", "ConvertTemp PT 21.1 degC" },
                { "CHU1-7", "ConvertTempEu TCJ 26.2 degC" },
                { "CHU1-8", "ConvertRh Rh 45.60 %" },
                { "CHU1-9", "ConvertEu EU -48.00 kPa" },
                { "CHU1-10", "ConvertDcbStrainGage RANG_2KUST 768.0 uST" },
                { "CHU1-11", "ConvertDcbStrainSens RANG_2KUST -0.38 kN" },
                { "CHU1-12", "ConvertDcbResi RANG_2KUST -0.8 uST" },
                { "CHU1-13", "ConvertChaIepe RANG_10MSS -4.800 m/s2" },
                { "CHU1-14", "ConvertChaIepeEU ChaIepeEU -2.88 m/s2" },
                { "CHU1-15", "ConvertIepeRms RANG_10MSS 2.600 m/s2" },
                { "CHU1-16", "ConvertChaChar RANG_10MSS -3.600 m/s2" },
                { "CHU1-17", "ConvertCharRms RANG_10MSS 1.950 m/s2" },
                { "CHU1-18", "ConvertMic RANG_MIC_1PA -0.3600 Pa" },
                { "LogicU2", "ConvertLogic Logic HLLLLLLLLLLLLLLL " },
                { "PulseU3-1", "ConvertPulseCount PulseC 10 count" },
                { "PulseU3-2", "ConvertPulseRevo PulseRPM 1020 rpm" },
                { "PulseU3-3", "ConvertPulseConst PulseC 408 count" },
                { "PulseU3-4", "ConvertPulseEu PulseEU 108 L" },
            };
            // The list has 23 entries in the header's data order: 18 analog, one logic and four
            // pulse.
            Assert.AreEqual(expected.GetLength(0), adCnv.AmpList.Count);
            for (int i = 0; i < expected.GetLength(0); i++)
            {
                string entry = (string)adCnv.AmpList[i];
                Assert.AreEqual(expected[i, 0], entry);
                // This is the same parse as the channel combo box: "LogicU2" has no dash, so it
                // gives unit 2, channel 1; "PulseU3-4" gives unit 3, channel 4.
                string[] unitCh = entry.Substring(entry.IndexOf('U') + 1).Split('-');
                int unit = int.Parse(unitCh[0]);
                int ch = unitCh.Length > 1 ? int.Parse(unitCh[1]) : 1;
                // SearchTransData turns unit and channel into the position of that channel's raw
                // value in the record's ArrayList.
                int index = fileTransfer.SearchTransData(ref adCnv, unit, ch);
                st_AdConvertData data = new st_AdConvertData();
                Assert.AreEqual(0, adCnv.Exec(unit, ch, (long)record[index], ref data), entry);
                Assert.AreEqual(expected[i, 1], data.CnvName + " " + data.RangeName + " " + data.StrCnvData + " " + data.ExpUnitName, entry);
            }
            double value;
            // The numeric overload gives the unformatted value: record 1 of the first channel is
            // 15000 × (1 − 25) / 25 = −14400, and −14400 of 20000 full scale on the 5 V range is
            // −3.6 V.
            Assert.AreEqual(0, adCnv.Exec(1, 1, -14400, out value));
            Assert.AreEqual(-3.6, value);

            adCnv.Close();
            Assert.IsTrue(fileTransfer.TransClose());
            Assert.IsTrue(devio.Close());
        }

        [TestMethod()]
        public void CreateRefusesTextThatIsNoHeader()
        {
            // Create reports failure as -1, both for arbitrary text and for a header holding only
            // a record count line.
            Assert.AreEqual(-1, new AdConvert().Create("not a header"));
            Assert.AreEqual(-1, new AdConvert().Create("$Common$Data$Counts,10"));
        }

        [TestMethod()]
        public void GetListDataGivesDefaultsForWhatIsMissing()
        {
            AnalysisHeaderParam param = new AnalysisHeaderParam();
            Assert.IsTrue(param.CreateAnalysisHeaderParam("$Common$Data$Order,CHU1-1\n$Common$FirmVer,x"));
            ArrayList list;
            Assert.IsFalse(param.SearchAnalysisHeaderParam("$Amp$U1-1", out list));
            string text;
            // A key that was not found makes GetListData return false with an empty string.
            Assert.IsFalse(param.GetListData(list, 1, out text));
            Assert.AreEqual("", text);
            param.SearchAnalysisHeaderParam("$Common$Data$Order", out list);
            long number;
            // Field 1 is the first value after the key, so field 2 of a one-value line is past the
            // end and gives 0.
            Assert.IsFalse(param.GetListData(list, 2, out number));
            Assert.AreEqual(0, number);
            Assert.IsTrue(param.GetListData(list, 1, out text));
            Assert.AreEqual("CHU1-1", text);
            param.SearchAnalysisHeaderParam("$Common$FirmVer", out list);
            double ver;
            // "x" does not parse as a double, so the call fails and yields 0.
            Assert.IsFalse(param.GetListData(list, 1, out ver));
            Assert.AreEqual(0, ver);
        }
    }
}
