/*
 * Drives a Siemens S7 controller through the S7.Net Plc class, built from the inherited CpuType,
 * IPAddress, Rack and Slot. Connect creates a fresh Plc on each call, so settings changed later
 * take effect only on the next Connect. Read and Write unpack a positional parameter list and use
 * that Plc, so they need a successful Connect first.
 */
using S7.Net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace DaltaNix.Devices.PLC
{
    /// <summary>
    /// Siemens based PLC
    /// </summary>
    public class SiemensPLC : PLC
    {
        #region Fields
        Plc plc;
        #endregion


        /// <summary>
        /// Default constructor
        /// </summary>
        public SiemensPLC()
        {
            CpuType = CpuType.S71200;
            IPAddress = "127.0.0.1";
            Rack = 0;
            Slot = 1;
        }


        #region Public Methods

        public override bool Connect()
        {
            
            try
            {
                plc = new Plc(CpuType, IPAddress, Rack, Slot);
                plc.Open();
                // The flag is set before Connected fires, so handlers already see IsConnected
                // true.
                isConnected = true;
                OnConnected();
            }
            catch (Exception e) // Keep bubbling
            {
                // If Open threw, isConnected is still false, so Disconnect skips Close but still
                // clears the flag and raises Disconnected before the exception is rethrown.
                Disconnect();
                throw e;
            }
            Trace.WriteLine("PLC Connected");
            return true;
        }

        public override bool Disconnect()
        {
            if (isConnected)
            {
                plc.Close();
            }
            isConnected = false;
            OnDisconnected();
            Trace.WriteLine("PLC Disconnected");
            return true;
        }

        public override string Read(List<object> param)
        {
            string value = "";
            try
            {
                // Elements are unboxed by exact type in the order DataType, DB number, start byte,
                // VarType, count; an int slot holding a short throws InvalidCastException.
                DataType dataType = (DataType)param.ElementAt(0);
                int db = (int)param.ElementAt(1);
                int startByteAdrress = (int)param.ElementAt(2);
                VarType varType = (VarType)param.ElementAt(3);
                int varCount = (int)param.ElementAt(4);

                // Strips NUL characters from the result's text form.
                value = plc.Read(dataType, db, startByteAdrress, varType, varCount).ToString().Replace("\0", string.Empty);
            }
            catch (Exception e)
            {
                throw e;
            }
            Trace.WriteLine("PLC Read Completed");
            return value;
        }

        public override void Write(List<object> param)
        {
            try
            {
                DataType dataType = (DataType)param.ElementAt(0);
                int db = (int)param.ElementAt(1);
                int startByteAdrress = (int)param.ElementAt(2);
                object value = param.ElementAt(3);

                plc.Write(dataType, db, startByteAdrress, value);
            }
            catch (Exception e)
            {
                throw e;
            }
            Trace.WriteLine("PLC Write Completed");
        }

        #endregion
    }
}
