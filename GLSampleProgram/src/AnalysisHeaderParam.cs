using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GLSampleProgram
{
    /// <summary>
    /// ヘッダー解析クラス
    /// The header is the logger's description of its setup: one entry a line, fields separated by
    /// commas, field 0 the entry's key (e.g. "$Amp$U1-3,..."). Every list handed out is the whole
    /// line, so list[0] is the key and list[1] the first value.
    /// </summary>
    public class AnalysisHeaderParam
    {
        /// <summary>
        /// ヘッダーの各行（出現順）
        /// </summary>
        private readonly List<ArrayList> paramList = new List<ArrayList>();

        /// <summary>
        /// Header names are the enum names without their prefix: "DC", "STRNG", "5V", "2KUST", "TCK".
        /// </summary>
        private static readonly st_AmpMeasName[] AmpMeasName = Enum.GetValues(typeof(eAmpMeasCode)).Cast<eAmpMeasCode>()
            .Select(c => new st_AmpMeasName { Code = c, Name = c.ToString().Substring("MEAS_".Length) }).ToArray();
        private static readonly st_AmpRangName[] AmpRangName = Enum.GetValues(typeof(enRangCode)).Cast<enRangCode>()
            .Select(c => new st_AmpRangName { Code = c, Name = c.ToString().Substring("RANG_".Length) }).ToArray();

        /// <summary>
        /// Thermocouple and Pt sensors under the names of their ranges (RANG_TCK is "TCK").
        /// </summary>
        private static readonly st_AmpTcCodeName[] AmpTcCodeName = {
            new st_AmpTcCodeName { Code = enTcCode.TC_K, Name = "TCK", Obj = new TcCodeK() },
            new st_AmpTcCodeName { Code = enTcCode.TC_J, Name = "TCJ", Obj = new TcCodeJ() },
            new st_AmpTcCodeName { Code = enTcCode.TC_T, Name = "TCT", Obj = new TcCodeT() },
            new st_AmpTcCodeName { Code = enTcCode.TC_R, Name = "TCR", Obj = new TcCodeR() },
            new st_AmpTcCodeName { Code = enTcCode.TC_E, Name = "TCE", Obj = new TcCodeE() },
            new st_AmpTcCodeName { Code = enTcCode.TC_B, Name = "TCB", Obj = new TcCodeB() },
            new st_AmpTcCodeName { Code = enTcCode.TC_S, Name = "TCS", Obj = new TcCodeS() },
            new st_AmpTcCodeName { Code = enTcCode.TC_N, Name = "TCN", Obj = new TcCodeN() },
            new st_AmpTcCodeName { Code = enTcCode.TC_W, Name = "TCW", Obj = new TcCodeW() },
        };
        private static readonly st_AmpPtCodeName[] AmpPtCodeName = {
            new st_AmpPtCodeName { Code = enPtCode.PT_PT100, Name = "PT", Obj = new PtCodePt100() },
            new st_AmpPtCodeName { Code = enPtCode.PT_JPT100, Name = "JPT", Obj = new PtCodeJPt100() },
            new st_AmpPtCodeName { Code = enPtCode.PT_PT1000, Name = "PT1K", Obj = new PtCodePt1000() },
        };

        /// <summary>
        /// Every range class of this library under its code.
        /// </summary>
        private static readonly Dictionary<enRangCode, Type> RangType = typeof(Range).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Range)) && !t.IsAbstract)
            .ToDictionary(t => ((Range)Activator.CreateInstance(t)).Code);

        /// <summary>
        /// ヘッダー解析: false when a line is not a "$" entry or the data order is missing.
        /// </summary>
        public bool CreateAnalysisHeaderParam(string HeaderString)
        {
            paramList.Clear();
            if (HeaderString == null)
                return false;
            foreach (string line in HeaderString.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!line.StartsWith("$"))
                    return false;
                paramList.Add(new ArrayList(line.Split(',')));
            }
            ArrayList order;
            return SearchAnalysisHeaderParam("$Common$Data$Order", out order);
        }

        /// <summary>
        /// The fields of the entry with this key, or null when there is none.
        /// </summary>
        public bool SearchAnalysisHeaderParam(string key, out ArrayList list)
        {
            list = paramList.FirstOrDefault(l => (string)l[0] == key);
            return list != null;
        }

        public bool GetListData(ArrayList list, int index, out string value)
        {
            value = "";
            if (list == null || index < 0 || index >= list.Count)
                return false;
            value = (string)list[index];
            return true;
        }

        public bool GetListData(ArrayList list, int index, out long value)
        {
            string text;
            value = 0;
            return GetListData(list, index, out text) && long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        public bool GetListData(ArrayList list, int index, out int value)
        {
            string text;
            value = 0;
            return GetListData(list, index, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        public bool GetListData(ArrayList list, int index, out double value)
        {
            string text;
            value = 0;
            return GetListData(list, index, out text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public double GetFirmVer()
        {
            double ver;
            GetListData(Search("$Common$FirmVer"), 1, out ver);
            return ver;
        }

        /// <summary>
        /// true: 摂氏, false: 華氏 ("$Common$TempUnit,F")
        /// </summary>
        public bool GetIscels()
        {
            string unit;
            GetListData(Search("$Common$TempUnit"), 1, out unit);
            return unit != "F";
        }

        public ArrayList GetUnitOrder()
        {
            return Search("$Common$Unit$Order");
        }

        /// <summary>
        /// The analog entries of the data order ("CHU1-1", ...).
        /// </summary>
        public ArrayList GetAmpList()
        {
            return new ArrayList(DataOrder("CH").ToArray());
        }

        /// <summary>
        /// Adds the pulse entries of the data order ("PulseU3-1", ...).
        /// </summary>
        public void GetPulseList(ref ArrayList list)
        {
            list.AddRange(DataOrder("Pulse").ToArray());
        }

        public ArrayList GetAmp(int Unit, int Ch)
        {
            return Search("Amp", Unit, Ch);
        }

        public ArrayList GetMeasureScale(int Unit, int Ch)
        {
            return Search("MeasureScale", Unit, Ch);
        }

        public ArrayList GetStrain(int Unit, int Ch)
        {
            return Search("Strain", Unit, Ch);
        }

        public ArrayList GetCalibration(int Unit, int Ch)
        {
            return Search("Calibration", Unit, Ch);
        }

        public ArrayList GetMic(int Unit, int Ch)
        {
            return Search("Mic", Unit, Ch);
        }

        public ArrayList GetMeasureScalePulse(int Unit, int Ch)
        {
            return Search("MeasureScalePulse", Unit, Ch);
        }

        /// <summary>
        /// A pulse channel's mode ("$LogPul$U3-1,PULSE_COUNT"), else its unit's ("$LogPul$U2,LOGIC");
        /// LOGPUL_NOP for an analog channel.
        /// </summary>
        public eLogPulCode GetLogPulCode(int Unit, int Ch)
        {
            string name;
            GetListData(Search("LogPul", Unit, Ch) ?? Search(string.Format("$LogPul$U{0}", Unit)), 1, out name);
            eLogPulCode code;
            return Enum.TryParse("LOGPUL_" + name, out code) ? code : eLogPulCode.LOGPUL_NOP;
        }

        public eAmpMeasCode GetMeasCode(ArrayList AmpChList)
        {
            string name;
            GetListData(AmpChList, (int)e_AmpChList.ID_ChaMeas, out name);
            return AmpMeasName.FirstOrDefault(n => n.Name == name).Code;
        }

        public enRangCode GetRangCode(ArrayList AmpChList)
        {
            string name;
            GetListData(AmpChList, (int)e_AmpChList.ID_ChaRange, out name);
            return GetRangCode(name);
        }

        /// <summary>
        /// RANG_NOP for a name that is not a range.
        /// </summary>
        public enRangCode GetRangCode(string name)
        {
            return AmpRangName.FirstOrDefault(n => n.Name == name).Code;
        }

        /// <summary>
        /// The thermocouple that ID_ChaTCRange names, or null.
        /// </summary>
        public TcCode GetTcCode(ArrayList AmpChList)
        {
            string name;
            GetListData(AmpChList, (int)e_AmpChList.ID_ChaTCRange, out name);
            return AmpTcCodeName.FirstOrDefault(n => n.Name == name).Obj;
        }

        /// <summary>
        /// The Pt sensor that ID_ChaTCRange names, or null.
        /// </summary>
        public PtCode GetPtCode(ArrayList AmpChList)
        {
            string name;
            GetListData(AmpChList, (int)e_AmpChList.ID_ChaTCRange, out name);
            return AmpPtCodeName.FirstOrDefault(n => n.Name == name).Obj;
        }

        /// <summary>
        /// A new range object for the code, or null for a code that has no range class.
        /// </summary>
        public Range CreateRang(enRangCode code)
        {
            Type type;
            return RangType.TryGetValue(code, out type) ? (Range)Activator.CreateInstance(type) : null;
        }

        private ArrayList Search(string key)
        {
            ArrayList list;
            SearchAnalysisHeaderParam(key, out list);
            return list;
        }

        /// <summary>
        /// A channel's list: "$&lt;name&gt;$U&lt;unit&gt;-&lt;ch&gt;".
        /// </summary>
        private ArrayList Search(string name, int Unit, int Ch)
        {
            return Search(string.Format("${0}$U{1}-{2}", name, Unit, Ch));
        }

        private IEnumerable<string> DataOrder(string kind)
        {
            return Search("$Common$Data$Order").Cast<string>().Skip(1).Where(s => s.StartsWith(kind));
        }
    }
}
