// Stand-in for an ND-series pressure sensor on an evaluation board, shared by the MCP2221 and
// MCP2210 bridge stand-ins. The board is plugged in while the file named by the bridge's
// environment variable exists; the file describes the sensor:
//   model ND005D
//   serial 1A2B3C4D          (hex)
//   build 4A0101
//   sample <pressure counts> <temperature counts, degrees C x 256>   (one line or more)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Stubs
{
    internal class NDSensor
    {
        private readonly string variable;
        private IntPtr handle = IntPtr.Zero;
        private int opens;
        private int sampleIndex;

        internal NDSensor(string variable)
        {
            this.variable = variable;
        }

        // Held low by the reset pin, the sensor doesn't answer
        internal bool InReset { get; set; }

        // The last configuration written: mode byte and DAV divisor
        internal byte[] Configuration { get; } = new byte[2];

        internal bool Plugged
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(variable);
                return !string.IsNullOrEmpty(path) && File.Exists(path);
            }
        }

        internal IntPtr Open()
        {
            handle = Plugged ? new IntPtr(++opens) : IntPtr.Zero;
            return handle;
        }

        // An unplugged board loses its handle for good
        internal bool IsOpen(IntPtr h)
        {
            if (!Plugged)
                handle = IntPtr.Zero;
            return h != IntPtr.Zero && h == handle;
        }

        internal void Close(IntPtr h)
        {
            if (h == handle)
                handle = IntPtr.Zero;
        }

        internal void Configure(byte[] data)
        {
            Array.Copy(data, Configuration, Configuration.Length);
        }

        // Fills rx with the first count bytes of the output stream of the next sample
        internal bool Read(byte[] rx, int count)
        {
            if (InReset)
                return false;
            var stream = NextStream();
            Array.Clear(rx, 0, count);
            Array.Copy(stream, rx, Math.Min(count, stream.Length));
            return true;
        }

        private byte[] NextStream()
        {
            string model = "", build = "";
            uint serial = 0;
            var samples = new List<int[]>();
            foreach (var line in File.ReadAllLines(Environment.GetEnvironmentVariable(variable)))
            {
                var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 2)
                    continue;
                switch (words[0])
                {
                    case "model": model = words[1]; break;
                    case "serial": serial = Convert.ToUInt32(words[1], 16); break;
                    case "build": build = words[1]; break;
                    case "sample": samples.Add(new[] { int.Parse(words[1]), int.Parse(words[2]) }); break;
                }
            }
            var sample = samples.Count > 0 ? samples[sampleIndex++ % samples.Count] : new int[2];

            // 0-1 pressure, 2-3 temperature (big-endian), 4-11 model, 12-15 serial (little-endian), 16-21 build
            var stream = new byte[22];
            stream[0] = (byte)(sample[0] >> 8);
            stream[1] = (byte)sample[0];
            stream[2] = (byte)(sample[1] >> 8);
            stream[3] = (byte)sample[1];
            Encoding.ASCII.GetBytes(model, 0, Math.Min(model.Length, 8), stream, 4);
            BitConverter.GetBytes(serial).CopyTo(stream, 12);
            Encoding.ASCII.GetBytes(build, 0, Math.Min(build.Length, 6), stream, 16);
            return stream;
        }
    }
}
