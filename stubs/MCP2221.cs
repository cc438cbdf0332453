// Stand-in for Microchip's MCP2221 USB-to-I2C bridge library (mcp2221_dll_m), with an ND-series
// sensor at I2C address 0x28 behind it: the chip on USB can't be had here. The bridge is plugged
// in while the file named by MCP2221_SENSOR exists (see NDSensor.cs). GPIO2 drives the sensor's
// reset (low is reset), GPIO3 is its data-ready output. Every call returns 0 on success.
using System;
using Stubs;

namespace mcp2221_dll_m
{
    public static class MCP2221
    {
        private const int Success = 0;
        private const int Failure = -1;
        private const uint VID = 0x04D8;
        private const uint PID = 0x00DD;
        private const byte SensorAddress = 0x28;

        private static readonly NDSensor Sensor = new NDSensor("MCP2221_SENSOR");
        private static readonly byte[] Gpio = { 0x00, 0x00, 0x01, 0x01 };

        public static int M_Mcp2221_GetConnectedDevices(uint vid, uint pid, ref uint noOfDevs)
        {
            noOfDevs = vid == VID && pid == PID && Sensor.Plugged ? 1u : 0u;
            return Success;
        }

        public static IntPtr M_Mcp2221_OpenByIndex(uint vid, uint pid, uint index)
        {
            return vid == VID && pid == PID && index == 0 ? Sensor.Open() : IntPtr.Zero;
        }

        public static int M_Mcp2221_GetVidPid(IntPtr handle, ref uint vid, ref uint pid)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            vid = VID;
            pid = PID;
            return Success;
        }

        public static int M_Mcp2221_Reset(IntPtr handle)
        {
            // The handle is only checked here, whereas the real library resets the MCP2221 chip
            // itself.
            return Sensor.IsOpen(handle) ? Success : Failure;
        }

        public static int M_Mcp2221_Close(IntPtr handle)
        {
            Sensor.Close(handle);
            return Success;
        }

        public static int M_Mcp2221_SetGpioSettings(IntPtr handle, byte whichToSet, byte[] pinFunctions, byte[] pinDirections, byte[] outputValues)
        {
            // whichToSet, pinFunctions and pinDirections are ignored and only the output values
            // are applied, whereas the real library also sets each pin's function and direction.
            return M_Mcp2221_SetGpioValues(handle, outputValues);
        }

        public static int M_Mcp2221_SetSpeed(IntPtr handle, uint speed)
        {
            // The speed is ignored here, whereas the real library sets the I2C bus clock.
            return Sensor.IsOpen(handle) ? Success : Failure;
        }

        public static int M_Mcp2221_GetGpioValues(IntPtr handle, byte[] gpioValues)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            Array.Copy(Gpio, gpioValues, Gpio.Length);
            gpioValues[3] = 0x01;   // a sample is always ready
            return Success;
        }

        public static int M_Mcp2221_SetGpioValues(IntPtr handle, byte[] gpioValues)
        {
            if (!Sensor.IsOpen(handle))
                return Failure;
            Array.Copy(gpioValues, Gpio, Gpio.Length);
            Sensor.InReset = Gpio[2] == 0;
            return Success;
        }

        public static int M_Mcp2221_I2cRead(IntPtr handle, uint bytesToRead, byte slaveAddress, byte use7bitAddress, byte[] i2cRxData)
        {
            if (!Sensor.IsOpen(handle) || slaveAddress != SensorAddress)
                return Failure;
            return Sensor.Read(i2cRxData, (int)bytesToRead) ? Success : Failure;
        }

        public static int M_Mcp2221_I2cWrite(IntPtr handle, uint bytesToWrite, byte slaveAddress, byte use7bitAddress, byte[] i2cTxData)
        {
            if (!Sensor.IsOpen(handle) || slaveAddress != SensorAddress || Sensor.InReset || bytesToWrite != 2)
                return Failure;
            Sensor.Configure(i2cTxData);
            return Success;
        }

        public static string M_Mcp2221_GetProductDescriptor(IntPtr handle)
        {
            return Sensor.IsOpen(handle) ? "MCP2221 USB-I2C/UART Combo" : "";
        }
    }
}
