// Stand-in for the logger maker's communication library (see README.md, "The DevIo stand-in").
// It sends nothing over a network, USB or serial line: every interface reaches the simulated
// logger in SimulatedLogger.cs, in memory.
using System.Collections.Generic;

namespace DevIo
{
    public enum enIfType
    {
        USB,
        TCP,
        COM,
        UDP,
    }

    /// <summary>
    /// A logger that Search found.
    /// </summary>
    public struct stDeviceList
    {
        public string Name;
        public string Address;
    }

    public class DevIo
    {
        /// <summary>
        /// The LAN port the logger answers on.
        /// </summary>
        public const int LanPort = 8023;

        private readonly enIfType ifType;

        /// <summary>
        /// The logger this connection reaches; null while closed. Each Open starts it afresh.
        /// </summary>
        private SimulatedLogger logger;

        private DevIo(enIfType type)
        {
            ifType = type;
        }

        public static DevIo Factory(enIfType type)
        {
            return new DevIo(type);
        }

        /// <summary>
        /// USB: the logger is index 0.
        /// </summary>
        public bool Open(int usbIndex)
        {
            return Connect(ifType == enIfType.USB && usbIndex == 0);
        }

        /// <summary>
        /// COM: the logger answers on any port name.
        /// </summary>
        public bool Open(string comPort)
        {
            return Connect(ifType == enIfType.COM);
        }

        /// <summary>
        /// TCP, or UDP for Search: any address on LanPort reaches the logger.
        /// </summary>
        public bool Open(string broadAddress, int port)
        {
            return Connect((ifType == enIfType.TCP || ifType == enIfType.UDP) && port == LanPort);
        }

        private bool Connect(bool reachable)
        {
            logger = reachable ? new SimulatedLogger() : null;
            return reachable;
        }

        public bool Close()
        {
            logger = null;
            return true;
        }

        /// <summary>
        /// UDP search: adds the logger to the list, which it creates when null.
        /// </summary>
        public bool Search(ref List<stDeviceList> list)
        {
            if (logger == null || ifType != enIfType.UDP)
                return false;
            if (list == null)
                list = new List<stDeviceList>();
            list.Add(new stDeviceList { Name = SimulatedLogger.Idn, Address = "127.0.0.1" });
            return true;
        }

        public bool SendCommand(string command)
        {
            if (logger == null)
                return false;
            logger.Command(command);
            return true;
        }

        /// <summary>
        /// Sends the command and reads its text reply. The logger answers at once, so the timeouts
        /// are accepted for the callers' form only.
        /// </summary>
        public bool SendRead(string command, out string result, int sendTimeout = -1, int readTimeout = -1)
        {
            result = "";
            if (!SendCommand(command))
                return false;
            string line = logger.ReadLine();
            result = line ?? "";
            return line != null;
        }

        /// <summary>
        /// Reads up to length bytes of the pending reply (-1: all of it) and sets length to what was
        /// read; true also when nothing is pending.
        /// </summary>
        public bool ReadBinary(out byte[] data, ref int length)
        {
            data = null;
            if (logger == null)
            {
                length = 0;
                return false;
            }
            data = logger.Read(length);
            length = data.Length;
            return true;
        }

        /// <summary>
        /// The reply less its leading header word: ":MEAS:OUTP:REC 1024,3" gives "1024,3".
        /// </summary>
        public static string GetParam(string reply)
        {
            int space = reply.IndexOf(' ');
            return space < 0 ? reply : reply.Substring(space + 1).Trim();
        }
    }
}
