using System;

using System.Runtime.InteropServices;
using mcp2221_dll_m;

namespace VELLELIA
{
	public class I2CInterfaceClass : BaseInterface
	{
        //
        // MCP2221 Vendor ID and Product ID
        //
        private const UInt16 VID=0x04D8;
        private const UInt16 PID=0xDD;
 
        //
        // Minimum Data Transfer required
        //
        UInt32 paramNumBytes2Xfer;
        //
        // Buffers for Data R/W
        //
        byte[] TxData = new byte[4];
        //
        // Buffer for Gpio R/W
        //
        byte[] Gpiovals = new byte[4];
        //
        // Pin designations applicable to the RevB board
        //
        private const int DAVInput=3;
        private const int I2CAddress=0x28;
        //
        // Local values for USB counts
        //
        UInt32 I2cDevs;
        //
        // Ptr to the connected Device Handle
        //
        IntPtr I2Handle = IntPtr.Zero;

        public override Boolean GetConnectionStatus()
        {
            MCP2221.M_Mcp2221_GetConnectedDevices(VID, PID, ref I2cDevs);
            //
            // See if there is any items in the list, but check to
            // make sure that there still isn't a leftover handle 
            // previously opened
            //
            if (I2cDevs==0)
                return(false);

            if (I2Handle == IntPtr.Zero)
                I2Handle = MCP2221.M_Mcp2221_OpenByIndex(VID, PID, 0);

            return(true);
        }

        public override Boolean CheckConnection()
        {
            UInt32 vidused = 0;
            UInt32 pidused = 0;
            if (MCP2221.M_Mcp2221_GetVidPid(I2Handle, ref vidused, ref pidused) != 0)
            {
                MCP2221.M_Mcp2221_Reset(I2Handle);
                delete();
            }
            else
                if (vidused == VID && pidused == PID)
                    return true;
            return false;
        }

        public override Boolean ConfigureInterface(byte datamt)
        {
            //
            // Reset Value which is 'Out', 'Low'
            // another relevant option is 'Out', 'High'
            //
            byte[] initvals = { 0x00, 0x00, 0x00, 0x01 };
            //
            // Updated for Rev B board iteration, both outputs of the 
            // quad nand gate buffers are used so now it defaults 
            // to high which is reset on the temp sensor chip
            //
            byte[] gpiopins = { 0x00, 0x00, 0x01, 0x01 };
            //
            // Reset all of the Gpio pins in preparation of the data 
            // transfer
            //
            byte[] gpiovals = { 0x00, 0x00, 0x00, 0x00 };
            //
            // Load the default pin values
            //
            System.Array.Copy(gpiopins, Gpiovals, 4);
            //
            // Set the Minim Data Size to Xfer
            //
            paramNumBytes2Xfer = datamt;
            //
            // Configure the Gpios
            //
            if (MCP2221.M_Mcp2221_SetGpioSettings(I2Handle, 0x01, gpiovals, initvals, Gpiovals) != 0)
                return false;
            //
            // Configure the bus speed for the data transfer
            //
            MCP2221.M_Mcp2221_SetSpeed(I2Handle, 10000);
            //
            // All suceeded...
            //
            return true;
        }

        public override Boolean ReadData(ref byte[] RxData)
        {
            //
            // Read the data
            //
            if (MCP2221.M_Mcp2221_I2cRead(I2Handle, paramNumBytes2Xfer, I2CAddress, 1, RxData) != 0)
                return false;
            return true;
        }

        public override Boolean CheckDAV()
        {
            //
            // Read the gpio value via the GetGpioValues call
            // note that we are going to directly pass it into the local value
            // set.
            //
            MCP2221.M_Mcp2221_GetGpioValues(I2Handle, Gpiovals);
            //
            // Return the data value ready flag present flag
            //
            if (Gpiovals[DAVInput] == 0)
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
            // write 2 bytes to the slave device
            //
            if (MCP2221.M_Mcp2221_I2cWrite(I2Handle, 2,I2CAddress,1, TxData) != 0)
                return false;
            return true;
        }

        public override String GetInterfaceType()
        {
            return "I2C";
        }
        public override Decimal GetMinimumSampleInterval()
        {
            return 25;
        }

        public override Boolean ApplyReset()
        {
            Gpiovals[2] = 0x00;
            if (MCP2221.M_Mcp2221_SetGpioValues(I2Handle, Gpiovals) == 0)
                return true;
            else
                return false;

        }

        public override Boolean RemoveReset()
        {
            Gpiovals[2] = 0x01;
            if (MCP2221.M_Mcp2221_SetGpioValues(I2Handle, Gpiovals) == 0)
                return true;
            else
                return false;

        }
        public override String GetDescriptor()
        {
            
            return(MCP2221.M_Mcp2221_GetProductDescriptor(I2Handle));
        }
       //
        // virtual destructor
        //
        public override void delete()
        {
            if (I2Handle != IntPtr.Zero)
            {
                MCP2221.M_Mcp2221_Close(I2Handle);
                I2Handle = IntPtr.Zero;
            }
        }
        }
}
