// Stand-in for the RS-485 line and the station controllers on it, compiled only off Windows
// together with the SerialPort stand-in. Stations sit at the addresses listed in the environment
// variable STATION_STANDIN_ADDRESSES (default "1,2,a"; empty: no station) and answer the
// requests of the wire protocol from their own state: 32 parameters, two motor valves and a
// cylinder that cycles by itself. STATION_STANDIN_TIME_SCALE (default 1) scales the wall-clock
// time of every travel and move, e.g. 0.05 runs them twenty times faster; the cylinder's pause
// at each end stays 0.5 s on the wall clock, so its sensor shows as on a real line.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace System.IO.Ports
{
    internal static class StationLine
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<int, Station> stations = new Dictionary<int, Station>();
        private static readonly List<KeyValuePair<double, string>> replies = new List<KeyValuePair<double, string>>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static double scale = 1;
        private static double wallBase, modelBase;
        private static SerialPort port;
        private static Thread thread;

        // Model time in seconds, running 1/scale times as fast as the wall clock.
        internal static double Now
        {
            get { return modelBase + (clock.Elapsed.TotalSeconds - wallBase) / scale; }
        }

        internal static void Attach(SerialPort serialPort)
        {
            lock (sync)
            {
                double now = Now;
                wallBase = clock.Elapsed.TotalSeconds;
                modelBase = now;
                string scaleText = Environment.GetEnvironmentVariable("STATION_STANDIN_TIME_SCALE");
                if (!double.TryParse(scaleText, System.Globalization.NumberStyles.Float,
                                     System.Globalization.CultureInfo.InvariantCulture, out scale) || scale <= 0)
                {
                    scale = 1;
                }
                string addresses = Environment.GetEnvironmentVariable("STATION_STANDIN_ADDRESSES") ?? "1,2,a";
                foreach (Station station in stations.Values)
                {
                    station.Present = false;
                }
                foreach (string address in addresses.Split(','))
                {
                    int number;
                    if (address.Trim().Length == 1 && int.TryParse(address.Trim(), System.Globalization.NumberStyles.HexNumber, null, out number))
                    {
                        if (!stations.ContainsKey(number))
                        {
                            stations[number] = new Station(number, now);
                        }
                        stations[number].Present = true;
                    }
                }
                replies.Clear();
                port = serialPort;
                if (thread == null)
                {
                    thread = new Thread(Run);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }

        internal static void Detach(SerialPort serialPort)
        {
            lock (sync)
            {
                if (port == serialPort)
                {
                    port = null;
                }
            }
        }

        // A request "@<station>,<command>,<data>;" goes to the station at that address, if one is
        // there; its reply "@m,<value>;" is sent when the station has done the work.
        internal static void Send(string text)
        {
            lock (sync)
            {
                foreach (string frame in text.Split(';'))
                {
                    int start = frame.IndexOf('@');
                    if (start < 0)
                    {
                        continue;
                    }
                    string[] fields = frame.Substring(start + 1).Split(',');
                    int number, command, data;
                    Station station;
                    if (fields.Length == 3
                        && int.TryParse(fields[0], System.Globalization.NumberStyles.HexNumber, null, out number)
                        && int.TryParse(fields[1], out command) && int.TryParse(fields[2], out data)
                        && stations.TryGetValue(number, out station) && station.Present)
                    {
                        double seconds;
                        string value = station.Request(command, data, Now, out seconds);
                        if (value != null)
                        {
                            replies.Add(new KeyValuePair<double, string>(Now + seconds, "@m," + value + ";"));
                        }
                    }
                }
            }
        }

        private static void Run()
        {
            while (true)
            {
                lock (sync)
                {
                    double now = Now;
                    foreach (Station station in stations.Values)
                    {
                        station.Advance(now);
                    }
                    for (int i = 0; i < replies.Count; i++)
                    {
                        if (replies[i].Key <= now)
                        {
                            if (port != null)
                            {
                                port.Receive(replies[i].Value);
                            }
                            replies.RemoveAt(i--);
                        }
                    }
                }
                Thread.Sleep(2);
            }
        }
    }

    internal class Station
    {
        private const int FullPulse = 9000;         // 全開のパルス（1000レベル × 9）
        private const int MaxTime = 3000;           // 動作時間の上限 [1/100 s]
        private const double EndPause = 0.5;        // 各端での停止時間 [s、実時間]
        private const int SensorA = 1, SensorB = 2, Ready1 = 4, Ready2 = 8, Error1 = 16, Error2 = 32, Correcting = 128;

        private readonly int address;
        private readonly int[] parameter = new int[32];
        private readonly int[] motor = new int[2];          // 0: モータA, 1: モータB [パルス]
        private readonly int[] lastTime = new int[2];       // 0: Move1, 1: Move2 [1/100 s]
        private int state;
        private bool correction;
        private int phase;              // 0: 復帰端, 1: 進行中, 2: 進行端, 3: 復帰中
        private double phaseEnd;
        private int travelTime;
        private bool counted;

        internal bool Present;

        internal Station(int address, double now)
        {
            this.address = address;
            iB_Flow_SupportSoft.Parameter table = new iB_Flow_SupportSoft.Parameter();
            for (int i = 0; i < parameter.Length; i++)
            {
                parameter[i] = table.infomation[i].initial_value;
            }
            phaseEnd = now + EndPause / StationLine.scale;
            state = SensorA;
        }

        // Move1 (forward) runs on motor B's opening, Move2 (return) on motor A's: a wider opening
        // gives a shorter time, inversely with the opening, capped at MaxTime.
        private int TravelTime(int move)
        {
            int level = motor[move == 0 ? 1 : 0] / 9;
            return level <= 0 ? MaxTime : Math.Min(MaxTime, 60000 / level);
        }

        internal void Advance(double now)
        {
            while (now >= phaseEnd)
            {
                phase = (phase + 1) % 4;
                if (phase == 1 || phase == 3)
                {
                    state &= ~(SensorA | SensorB);
                    travelTime = TravelTime(phase == 1 ? 0 : 1);
                    counted = true;
                    phaseEnd += travelTime / 100.0;
                }
                else
                {
                    Finish(phase == 2 ? 0 : 1);
                    state |= phase == 2 ? SensorB : SensorA;
                    phaseEnd += EndPause / StationLine.scale;
                }
            }
        }

        private void Finish(int move)
        {
            lastTime[move] = travelTime;
            if (counted)
            {
                state |= move == 0 ? Ready1 : Ready2;
            }
            if (!correction)
            {
                return;
            }
            int difference = travelTime - parameter[16 + move];
            if (Math.Abs(difference) > parameter[18 + move])
            {
                parameter[22 + move]++;
                int valve = move == 0 ? 1 : 0;
                int step = difference > 0 ? parameter[12 + move] : -parameter[12 + move];
                motor[valve] = Math.Max(0, Math.Min(FullPulse, motor[valve] + step));
                parameter[24 + move]++;
            }
            int error = move == 0 ? Error1 : Error2;
            state = Math.Abs(difference) > parameter[20 + move] ? state | error : state & ~error;
        }

        // Returns the reply value, or null for no reply; seconds is how long the work takes.
        internal string Request(int command, int data, double now, out double seconds)
        {
            seconds = 0;
            Advance(now);
            if (command == 0)
            {
                return "1";
            }
            if (command >= 1000 && command < 1032)
            {
                return parameter[command - 1000].ToString();
            }
            if (command >= 2000 && command < 2032)
            {
                parameter[command - 2000] = data;
                return parameter[command - 2000].ToString();
            }
            if (command >= 3100 && command < 3400)
            {
                int speed = command % 100 == 20 ? 2000 : 1000;
                int moved = 0;
                for (int valve = 0; valve < 2; valve++)
                {
                    if (command / 100 == 31 + valve || command / 100 == 33)
                    {
                        int target = Math.Max(0, Math.Min(FullPulse, motor[valve] + data));
                        moved = Math.Max(moved, Math.Abs(target - motor[valve]));
                        motor[valve] = target;
                    }
                }
                // A travel under way while a valve moves does not measure one opening.
                counted = counted && moved == 0;
                seconds = (double)moved / speed;
                return motor[command / 100 == 32 ? 1 : 0].ToString();
            }
            switch (command)
            {
                case 2100:
                    return "1";
                case 4011:
                case 4012:
                    state &= command == 4011 ? ~Ready1 : ~Ready2;
                    return lastTime[command - 4011].ToString();
                case 4100:
                    state &= ~(Ready1 | Ready2);
                    counted = false;
                    return "1";
                case 5000:
                    correction = data != 0;
                    state = correction ? state | Correcting : state & ~Correcting;
                    return data.ToString();
                case 5011:
                case 5012:
                    return parameter[22 + command - 5011].ToString();
                case 5021:
                case 5022:
                    return parameter[24 + command - 5021].ToString();
                case 6000:
                    return state.ToString();
                case 9000:
                    return "TC-STANDIN Ver.1.00 stn." + address.ToString("X");
            }
            return null;
        }
    }
}
