// Stand-in for System.IO.Ports.SerialPort, compiled only off Windows (no station and no working
// DataReceived there). It has only the members Form1 uses; its one port, COM1, is the RS-485 line
// of StationLine (Stations.cs), whose stations answer the requests written to it.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        public const string StandInPortName = "COM1";

        private readonly string portName;
        private readonly Queue<char> received = new Queue<char>();
        private readonly object eventLock = new object();
        private bool isOpen;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort() : this(StandInPortName, 9600, Parity.None, 8, StopBits.One)
        {
        }

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        public static string[] GetPortNames()
        {
            return new string[] { StandInPortName };
        }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        public int BytesToRead
        {
            get { lock (received) { return received.Count; } }
        }

        public void Open()
        {
            if (portName != StandInPortName)
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            if (isOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            isOpen = true;
            StationLine.Attach(this);
        }

        public void Close()
        {
            isOpen = false;
            StationLine.Detach(this);
            lock (received) { received.Clear(); }
        }

        public void Dispose()
        {
            Close();
        }

        public int Read(char[] buffer, int offset, int count)
        {
            lock (received)
            {
                int n = 0;
                while (n < count && received.Count > 0)
                {
                    buffer[offset + n++] = received.Dequeue();
                }
                return n;
            }
        }

        public void Write(string text)
        {
            if (!isOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            StationLine.Send(text);
        }

        // Called by the line when a reply arrives: the characters wait to be read and
        // DataReceived is raised on a worker thread, one handler at a time.
        internal void Receive(string reply)
        {
            lock (received)
            {
                foreach (char c in reply)
                {
                    received.Enqueue(c);
                }
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                lock (eventLock)
                {
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (isOpen && handler != null && BytesToRead > 0)
                    {
                        handler(this, null);
                    }
                }
            });
        }
    }
}
