// Stand-in for System.IO.Ports.SerialPort: Mono's SerialPort can neither open a pseudo-terminal nor
// raise DataReceived. Only the members the program calls. The ports are the gauge images in the
// folder that the environment variable BELDAZO_PORTS names, one file per gauge, the file's name being
// the port's name; an open port hands each whole frame to the Dm01Gauge stand-in on that image.
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : IDisposable
    {
        public const string PORT_FOLDER_VARIABLE = "BELDAZO_PORTS";

        private readonly List<byte> request = new List<byte>();
        private readonly Queue<byte> reply = new Queue<byte>();
        private Dm01Gauge gauge;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort()
        {
            PortName = "COM1";
            BaudRate = 9600;
            DataBits = 8;
            StopBits = StopBits.One;
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { return gauge != null; }
        }

        public int BytesToRead
        {
            get { return reply.Count; }
        }

        public static string[] GetPortNames()
        {
            string folder = Environment.GetEnvironmentVariable(PORT_FOLDER_VARIABLE);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return new string[0];
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            if (!GetPortNames().Contains(PortName))
                throw new IOException("The port '" + PortName + "' does not exist.");
            gauge = new Dm01Gauge(Path.Combine(Environment.GetEnvironmentVariable(PORT_FOLDER_VARIABLE), PortName));
        }

        public void Close()
        {
            gauge = null;
            request.Clear();
            reply.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        public void DiscardInBuffer()
        {
            reply.Clear();
        }

        public void DiscardOutBuffer()
        {
            request.Clear();
        }

        public int ReadByte()
        {
            return reply.Dequeue();
        }

        /// <summary>
        /// Each whole frame (command, length, data, checksum) goes to the gauge; its reply is queued
        /// and DataReceived raised on the writing thread, not on a worker thread as the real port
        /// does, since the program's handler calls Application.DoEvents, which under Mono belongs on
        /// the UI thread. A frame the gauge does not answer raises nothing.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            request.AddRange(buffer.Skip(offset).Take(count));
            while (request.Count >= 2 && request.Count >= request[1] + 3)
            {
                byte[] frame = request.Take(request[1] + 3).ToArray();
                request.RemoveRange(0, frame.Length);
                byte[] answer = gauge.Answer(frame);
                if (answer == null)
                    continue;
                foreach (byte value in answer)
                    reply.Enqueue(value);
                if (DataReceived != null)
                    DataReceived(this, new SerialDataReceivedEventArgs());
            }
        }
    }
}
