// Stand-in for Microchip's MCP2210 USB-to-SPI bridge library (mcp2210_dll_m), with the same
// ND-series sensor behind it as the MCP2221 stand-in: the chip on USB can't be had here. The bridge
// is plugged in while the file named by MCP2210_SENSOR exists (see NDSensor.cs). GP2 drives the
// sensor's reset (low is reset), GP3 is its data-ready output. A 2-byte transfer is the sensor
// configuration; a longer one reads the sensor's output stream. M_E_SUCCESS (0) is success.
using System;
using System.Text;
using Stubs;

namespace mcp2210_dll_m
{
    public static class MCP2210
    {
        public const int M_E_SUCCESS = 0;
        private const int Failure = -106;
        private const ushort VID = 0x04D8;
        private const ushort PID = 0x00DE;
        private const uint ResetPin = 1u << 2;
        private const uint DAVPin = 1u << 3;

        private static readonly NDSensor Sensor = new NDSensor("MCP2210_SENSOR");
        private static uint gpioValues = ResetPin;
        private static int lastError = M_E_SUCCESS;

        public static int M_Mcp2210_GetConnectedDevCount(ushort vid, ushort pid)
        {
            return vid == VID && pid == PID && Sensor.Plugged ? 1 : 0;
        }

        public static IntPtr M_Mcp2210_OpenByIndex(ushort vid, ushort pid, uint index, StringBuilder devPath)
        {
            var handle = vid == VID && pid == PID && index == 0 ? Sensor.Open() : IntPtr.Zero;
            lastError = handle == IntPtr.Zero ? Failure : M_E_SUCCESS;
            return handle;
        }

        public static int M_Mcp2210_GetLastError()
        {
            return lastError;
        }

        public static int M_Mcp2210_xferSpiData(IntPtr handle, byte[] txData, byte[] rxData, ref uint baudRate, ref uint txferSize, uint csMask)
        {
            if (!Sensor.IsOpen(handle) || Sensor.InReset)
                return Failure;
            if (txferSize == 2)
            {
                Sensor.Configure(txData);
                return M_E_SUCCESS;
            }
            return Sensor.Read(rxData, (int)txferSize) ? M_E_SUCCESS : Failure;
        }

        public static int M_Mcp2210_GetGpioPinVal(IntPtr handle, ref uint pinValues)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            pinValues = gpioValues | DAVPin;   // a sample is always ready
            return M_E_SUCCESS;
        }

        public static int M_Mcp2210_SetGpioPinVal(IntPtr handle, uint setValues, ref uint pinValues)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            gpioValues = setValues;
            Sensor.InReset = (setValues & ResetPin) == 0;
            pinValues = gpioValues | DAVPin;
            return M_E_SUCCESS;
        }

        public static int M_Mcp2210_SetGpioPinDir(IntPtr handle, uint directions)
        {
            return Sensor.IsOpen(handle) ? M_E_SUCCESS : Failure;
        }

        public static int M_Mcp2210_GetProductDesc(IntPtr handle, StringBuilder productDesc)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            productDesc.Append("MCP2210 USB to SPI Master");
            return M_E_SUCCESS;
        }

        public static int M_Mcp2210_Close(IntPtr handle)
        {
            Sensor.Close(handle);
            return M_E_SUCCESS;
        }
    }
}
