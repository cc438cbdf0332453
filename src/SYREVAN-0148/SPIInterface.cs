using System;

using System.Text;
using mcp2210_dll_m;

namespace VELLELIA
{
	public class SPIInterfaceClass : BaseInterface
	{
        //
        // MCP2210 Vendor ID and Product ID
        //
        private const UInt16 VID=0x04D8;
        private const UInt16 PID=0xDE;

        //
        // Minimum Data Transfer required
        //
        UInt32 paramNumBytes2Xfer;
        //
        // Buffers for Data R/W
        //
        byte[] TxData = new byte[2];
        byte[] TxFill = new byte[64];
        //
        // Gpio pin values as a bit mask
        //
        UInt32 Gpiovals;
        //
        // Pin designations applicable to the RevB board, chip
        // select on GP0
        //
        private const int ResetOutput=2;
        private const int DAVInput=3;
        private const UInt32 CSMask=0x01;
        private const UInt32 SPIBaudRate=1000000;
        //
        // Ptr to the connected Device Handle
        //
        IntPtr SPIHandle = IntPtr.Zero;

        public override Boolean GetConnectionStatus()
        {
            //
            // See if there is any items in the list, but check to
            // make sure that there still isn't a leftover handle 
            // previously opened
            //
            if (MCP2210.M_Mcp2210_GetConnectedDevCount(VID, PID) == 0)
                return(false);

            if (SPIHandle == IntPtr.Zero)
            {
                SPIHandle = MCP2210.M_Mcp2210_OpenByIndex(VID, PID, 0, new StringBuilder(256));
                if (MCP2210.M_Mcp2210_GetLastError() != MCP2210.M_E_SUCCESS)
                {
                    SPIHandle = IntPtr.Zero;
                    return(false);
                }
            }

            return(true);
        }

        public override Boolean CheckConnection()
        {
            UInt32 pinvals = 0;
            if (MCP2210.M_Mcp2210_GetGpioPinVal(SPIHandle, ref pinvals) != MCP2210.M_E_SUCCESS)
            {
                delete();
                return false;
            }
            return true;
        }

        public override Boolean ConfigureInterface(byte datamt)
        {
            UInt32 pinvals = 0;
            //
            // Only the DAV pin is an input, the reset output
            // defaults to high which is out of reset
            //
            Gpiovals = 1u << ResetOutput;
            //
            // Set the Minim Data Size to Xfer
            //
            paramNumBytes2Xfer = datamt;
            //
            // Configure the Gpios
            //
            if (MCP2210.M_Mcp2210_SetGpioPinDir(SPIHandle, 1u << DAVInput) != MCP2210.M_E_SUCCESS)
                return false;
            if (MCP2210.M_Mcp2210_SetGpioPinVal(SPIHandle, Gpiovals, ref pinvals) != MCP2210.M_E_SUCCESS)
                return false;
            //
            // All suceeded...
            //
            return true;
        }

        public override Boolean ReadData(ref byte[] RxData)
        {
            //
            // Read the data, clocking out fill bytes
            //
            return Transfer(TxFill, RxData, paramNumBytes2Xfer);
        }

        public override Boolean CheckDAV()
        {
            UInt32 pinvals = 0;
            //
            // Read the gpio values as a bit mask
            //
            MCP2210.M_Mcp2210_GetGpioPinVal(SPIHandle, ref pinvals);
            //
            // Return the data value ready flag present flag
            //
            if ((pinvals & (1u << DAVInput)) == 0)
                return false;
            return true;
        }

        public override Boolean ConfigureSensor(byte mode, byte dval)
        {
            //
            // Generell sensor config
            //
            TxData[0] = mode;
            //
            // Configuration value
            //
            TxData[1] = dval;
            //
            // transfer 2 bytes to the slave device
            //
            return Transfer(TxData, new byte[2], 2);
        }

        public override String GetInterfaceType()
        {
            return "SPI";
        }

        public override Boolean ApplyReset()
        {
            return SetResetPin(false);
        }

        public override Boolean RemoveReset()
        {
            return SetResetPin(true);
        }

        public override String GetDescriptor()
        {
            var desc = new StringBuilder(256);
            MCP2210.M_Mcp2210_GetProductDesc(SPIHandle, desc);
            return(desc.ToString());
        }
        //
        // virtual destructor
        //
        public override void delete()
        {
            if (SPIHandle != IntPtr.Zero)
            {
                MCP2210.M_Mcp2210_Close(SPIHandle);
                SPIHandle = IntPtr.Zero;
            }
        }

        //
        // One full duplex transfer of size bytes
        //
        private Boolean Transfer(byte[] tx, byte[] rx, UInt32 size)
        {
            UInt32 baudrate = SPIBaudRate;
            UInt32 xfersize = size;
            if (MCP2210.M_Mcp2210_xferSpiData(SPIHandle, tx, rx, ref baudrate, ref xfersize, CSMask) != MCP2210.M_E_SUCCESS)
                return false;
            return true;
        }

        private Boolean SetResetPin(Boolean high)
        {
            UInt32 pinvals = 0;
            if (high)
                Gpiovals |= 1u << ResetOutput;
            else
                Gpiovals &= ~(1u << ResetOutput);
            if (MCP2210.M_Mcp2210_SetGpioPinVal(SPIHandle, Gpiovals, ref pinvals) == MCP2210.M_E_SUCCESS)
                return true;
            else
                return false;
        }
        }
}
