// Stand-in for the data logger itself (see README.md, "The DevIo stand-in"): its channel table,
// the header it describes them with, its recordings and its live measurements, all computed in
// memory from the record or sample number and the channel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevIo
{
    internal class SimulatedLogger
    {
        public const string Idn = "DevIo stand-in,Simulated logger,0,1.80";

        /// <summary>
        /// The one file on the logger's disk; "MEM" is its memory recording.
        /// </summary>
        public const string DiskFile = "SD1/DATA/SAMPLE.DAT";
        private const int MemRecords = 1000;
        private const int DiskRecords = 3600;
        /// <summary>
        /// The disk file's record n holds what sample n + DiskShift reads.
        /// </summary>
        private const int DiskShift = 50;

        private class Channel
        {
            public string Name;         // its data-order entry
            public int Bytes = 2;       // 2 for analog and logic, 4 for pulse; big-endian
            public int Centre;
            public int Swing;
            public int Step;
            public string[] Lines;      // its header lines

            /// <summary>
            /// Sample n: a triangle wave of 100 samples, Centre ± Swing, plus Step a sample.
            /// </summary>
            public long Value(int n)
            {
                int t = n % 100;
                return Centre + Swing * (t < 50 ? t - 25 : 75 - t) / 25 + (long)Step * n;
            }
        }

        /// <summary>
        /// Unit 1 is analog, unit 2 logic, unit 3 pulse. Every branch of AdConvert.Exec has a channel.
        /// </summary>
        private static readonly Channel[] Channels =
        {
            Analog(1, "DC", "5V", 0, 15000),
            Analog(2, "AC", "5V", 0, 12000),
            Analog(3, "ACRMS", "5V", 8000, 4000),
            Analog(4, "DCRMS", "10VRMS", 8000, 4000),
            Analog(5, "TEMP", "TEMP_2000", 250, 50, tcRange: "TCK"),
            Analog(6, "TEMP", "TEMP_2000", 230, 20, tcRange: "PT"),
            Analog(7, "TEMP", "TEMP_2000", 300, 50, tcRange: "TCJ", scale: "1000,0,1010,10,3,degC"),
            Analog(8, "RH", "RH_100", 12000, 3000, scale: "20000,0,10000,0,2,%"),
            Analog(9, "DC", "5V", 0, 10000, scale: "20000,-20000,10000,-10000,2,kPa"),
            Analog(10, "STRNG", "2KUST", 0, 8000, strain: "2.00,4W,2V,Off,On,0,0,10000"),
            Analog(11, "STRNS", "2KUST", 0, 8000, scale: "20000,-20000,10000,-10000,2,kN",
                strain: "2.00,4W,2V,Off,Off,0,0,10000", calibration: "1000,2.000,2,kN,0,mV/V"),
            Analog(12, "RESI", "2KUST", 0, 8000, strain: "2.00,4W,2V,Off,Off,0,0,10000"),
            Analog(13, "IEPE", "10MSS", 0, 6000, sens: "300"),
            Analog(14, "IEPE", "10MSS", 0, 6000, sens: "300", scale: "20000,-20000,1000,-1000,2,m/s2"),
            Analog(15, "IEPERMS", "10MSS", 6000, 3000, sens: "300"),
            Analog(16, "CHAR", "10MSS", 0, 6000, sens: "800"),
            Analog(17, "CHARRMS", "10MSS", 6000, 3000, sens: "800"),
            Analog(18, "MIC", "MIC_1PA", 0, 6000, sens: "40000"),
            new Channel { Name = "LogicU2", Step = 1, Lines = new[] { "$LogPul$U2,LOGIC" } },
            Pulse(1, "PULSE_COUNT", 0, 0, 10),
            Pulse(2, "PULSE_REVO", 1500, 500, 0),
            Pulse(3, "PULSE_CONST", 600, 200, 0),
            Pulse(4, "PULSE_COUNT", 600, 400, 0, "On,1000,0,500,0,L"),
        };

        /// <summary>
        /// Amp: EU flag, maker, model, measurement, range, sensitivity, current, TEDS, TC/Pt range,
        /// TC offset. MeasureScale: EU flag, input max/min (A/D), output max/min, exponent, unit.
        /// Strain: gauge factor, wiring, excitation, TEDS, arm polarity, balance, tare offset,
        /// gain ×10000. Calibration: capacity, rated output, exponent, unit, zero, rated output unit.
        /// </summary>
        private static Channel Analog(int ch, string meas, string range, int centre, int swing, string sens = "0",
            string tcRange = "", string scale = null, string strain = null, string calibration = null)
        {
            string key = "U1-" + ch;
            var lines = new List<string>
            {
                string.Format("$Amp${0},{1},Simulated,AMP,{2},{3},{4},Off,Off,{5},0", key, scale == null ? "Off" : "On", meas, range, sens, tcRange),
                "$MeasureScale$" + key + "," + (scale == null ? "Off,0,0,0,0,4," : "On," + scale),
            };
            if (strain != null)
                lines.Add("$Strain$" + key + "," + strain);
            if (calibration != null)
                lines.Add("$Calibration$" + key + "," + calibration);
            return new Channel { Name = "CH" + key, Centre = centre, Swing = swing, Lines = lines.ToArray() };
        }

        /// <summary>
        /// LogPul: mode. MeasureScalePulse: EU flag, input max/min (count), output max/min, unit.
        /// </summary>
        private static Channel Pulse(int ch, string mode, int centre, int swing, int step, string scale = null)
        {
            string key = "U3-" + ch;
            var lines = new List<string> { "$LogPul$" + key + "," + mode };
            if (scale != null)
                lines.Add("$MeasureScalePulse$" + key + "," + scale);
            return new Channel { Name = "Pulse" + key, Bytes = 4, Centre = centre, Swing = swing, Step = step, Lines = lines.ToArray() };
        }

        private static readonly int RecordBytes = Channels.Sum(c => c.Bytes);

        private readonly List<byte> pending = new List<byte>();
        private int sourceCount;        // records of the source TRANS:SOUR chose; 0: none
        private int sourceShift;
        private int openCount;          // records of the file TRANS:OPEN? opened; 0: none
        private int openShift;
        private int dataStart;
        private int dataEnd;
        private int sample;             // live samples taken
        private int lastAck;

        public void Command(string command)
        {
            command = command.Trim();
            if (command.StartsWith("TRANS:SOUR "))
            {
                // MEM"" or DISK,"path"
                string[] parts = command.Substring("TRANS:SOUR ".Length).Split('"');
                bool disk = parts[0] == "DISK," && parts.Length > 1 && parts[1] == DiskFile;
                sourceCount = parts[0] == "MEM" ? MemRecords : disk ? DiskRecords : 0;
                sourceShift = disk ? DiskShift : 0;
                return;
            }
            if (command.StartsWith(":TRANS:OUTP:DATA "))
            {
                string[] range = command.Substring(":TRANS:OUTP:DATA ".Length).Split(',');
                dataStart = int.Parse(range[0]);
                dataEnd = int.Parse(range[1]);
                return;
            }
            // The :MEAS:OUTP:DATA: family answers as the plain one, but for REC?.
            switch (command.Replace(":MEAS:OUTP:DATA:", ":MEAS:OUTP:"))
            {
                case "*IDN?":
                    Text(Idn);
                    break;
                case ":OPT:DATE?":
                    Text(":OPT:DATE " + DateTime.Now.ToString("yyyy/MM/dd"));
                    break;
                case "TRANS:OPEN?":
                    openCount = sourceCount;
                    openShift = sourceShift;
                    pending.AddRange(new byte[] { 0, 0, (byte)(openCount == 0 ? 1 : 0) });
                    break;
                case "TRANS:CLOSE?":
                    openCount = 0;
                    pending.AddRange(new byte[] { 0, 0 });
                    break;
                case ":TRANS:OUTP:HEAD?":
                    if (openCount == 0)
                        Text("ERROR " + command);
                    else
                        Block(Encoding.ASCII.GetBytes(Header(openCount)), true);
                    break;
                case ":TRANS:OUTP:DATA?":
                    if (openCount == 0)
                        Text("ERROR " + command);
                    else
                        Block(Records(openShift, openCount, dataStart, dataEnd), true);
                    break;
                case ":MEAS:OUTP:HEAD?":
                    Block(Encoding.ASCII.GetBytes(Header(sample)), false);
                    break;
                case ":MEAS:OUTP:ONE?":
                    sample++;
                    Block(Records(0, sample, sample, sample), false);
                    break;
                case ":MEAS:OUTP:ONECSV?":
                    sample++;
                    Text(string.Join(",", Channels.Select(c => c.Value(sample))));
                    break;
                case ":MEAS:OUTP:ACK?":
                    sample++;
                    Block(Records(0, sample, lastAck + 1, sample), false);
                    lastAck = sample;
                    break;
                case ":MEAS:OUTP:REC?":
                    Text(command.StartsWith(":MEAS:OUTP:DATA:") ? ":MEAS:OUTP:DATA:REC " + RecordBytes
                        : ":MEAS:OUTP:REC " + RecordBytes + "," + Channels.Length);
                    break;
                default:
                    Text("ERROR " + command);
                    break;
            }
        }

        /// <summary>
        /// Takes up to length bytes of the pending reply; -1 takes all of it.
        /// </summary>
        public byte[] Read(int length)
        {
            int count = length < 0 ? pending.Count : Math.Min(length, pending.Count);
            byte[] data = pending.GetRange(0, count).ToArray();
            pending.RemoveRange(0, count);
            return data;
        }

        /// <summary>
        /// Takes the pending reply up to its line end; null when nothing is pending.
        /// </summary>
        public string ReadLine()
        {
            if (pending.Count == 0)
                return null;
            int end = pending.IndexOf((byte)'\n');
            return Encoding.ASCII.GetString(Read(end < 0 ? -1 : end + 1)).TrimEnd('\n');
        }

        private void Text(string line)
        {
            pending.AddRange(Encoding.ASCII.GetBytes(line + "\n"));
        }

        /// <summary>
        /// "#6" + six digits of the payload's length + payload; padded: two bytes either side of it.
        /// </summary>
        private void Block(byte[] payload, bool padded)
        {
            byte[] pad = padded ? new byte[2] : new byte[0];
            pending.AddRange(Encoding.ASCII.GetBytes("#6" + payload.Length.ToString("D6")));
            pending.AddRange(pad);
            pending.AddRange(payload);
            pending.AddRange(pad);
        }

        private static string Header(int count)
        {
            var lines = new List<string>
            {
                "$Common$FirmVer,1.80",
                "$Common$TempUnit,C",
                "$Common$Unit$Order,U1,U2,U3",
                "$Common$Data$Counts," + count,
                "$Common$Data$Order," + string.Join(",", Channels.Select(c => c.Name)),
            };
            lines.AddRange(Channels.SelectMany(c => c.Lines));
            return string.Join("\n", lines) + "\n";
        }

        /// <summary>
        /// Records start..end of those numbered 1..count, each in data order; none outside them.
        /// </summary>
        private static byte[] Records(int shift, int count, int start, int end)
        {
            var bytes = new List<byte>();
            for (int n = Math.Max(start, 1); n <= Math.Min(end, count); n++)
            {
                foreach (Channel c in Channels)
                {
                    long value = c.Value(n + shift);
                    for (int i = c.Bytes - 1; i >= 0; i--)
                        bytes.Add((byte)(value >> (8 * i)));
                }
            }
            return bytes.ToArray();
        }
    }
}
