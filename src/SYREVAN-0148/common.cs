/*
 * Default implementations of the device interface operations, which I2CInterfaceClass overrides
 * with MCP2221 calls. Every Boolean operation here returns false, so an unconfigured base instance
 * reports failure rather than success.
 */
using System;
using System.Net.Sockets;


namespace VELLELIA
{
    //
    // base level class...
    //
    public class BaseInterface
    {
        //
        // some placeholder virtuals...
        //
        public virtual Boolean GetConnectionStatus()
        {
            // Returning false tells callers no device is present; the I2C override opens a handle
            // before returning true.
            return false;
        }

        public virtual Boolean CheckConnection()
        {
            return false;
        }

        public virtual Boolean ConfigureInterface(byte datamt)
        {
            return false;
        }

        public virtual Boolean ReadData(ref byte[] RxData)
        {
            return false;
        }

        public virtual Boolean CheckDAV()
        {
            return false;
        }

        public virtual Boolean ConfigureSensor(byte mode, byte dval)
        {
            return false;
        }

        public virtual Boolean ApplyReset()
        {
            return false;
        }

        public virtual Boolean RemoveReset()
        {
            return false;
        }

        public virtual String GetInterfaceType()
        {
            return "Base";
        }
        public virtual Decimal GetMinimumSampleInterval()
        {
            // Base default; the I2C override raises this to 25.
            return 10;
        }

        public virtual String GetDescriptor()
        {
            return "";
        }

        //
        // virtual destructor
        //
        public virtual void delete()
        {
            // Nothing to release here; the I2C override closes its handle and zeroes it.
            return;
        }
    }

}
