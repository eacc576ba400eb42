/*
 * Reads one value from a configured Siemens S7 PLC through S7.Net and stores its text form in the
 * destination register. Execute first checks that the selected PLC slot exists and is connected,
 * and throws with a localized message if it does not. It then builds an ordered argument list of
 * area, block, start byte, variable type and count, and passes it to that PLC's Read. The fields
 * set in the property grid define the address that is read.
 */
using DaltaNix.Helpers;
using S7.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class LoadRegisterFromSiemensPLC : LoadRegisterFromMethod
    {
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "PLCIndexDescription")]
        [DisplayNameLocalized(typeof(Resources), "PLCIndex")]
        public PLCIndex PLCIndex { get; set; }

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "DataTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "DataType")]
        public DataType DataType { get; set; }

        /// <summary>
        /// This data block number is passed second in the read arguments and defaults to 1.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "DataBlockIDDescription")]
        [DisplayNameLocalized(typeof(Resources), "DataBlockID")]
        public int DataBlockID { get; set; }

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "VariableTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "VariableType")]
        public VarType VariableType { get; set; }

        /// <summary>
        /// This byte offset within the area is passed third in the read arguments.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "StartByteAddressDescription")]
        [DisplayNameLocalized(typeof(Resources), "StartByteAddress")]
        public int StartByteAddress { get; set; }

        public LoadRegisterFromSiemensPLC(LoadRegisterAction parent):base(parent)
        {
            // With these defaults, one Int is read from data block 1 at byte 0 on PLC1.
            PLCIndex = PLCIndex.PLC1;
            DataType = DataType.DataBlock;
            VariableType = VarType.Int;
            DataBlockID = 1;
            StartByteAddress = 0;
        }

        public override bool Execute()
        {
            base.Execute();
            // This flag is never cleared, because failures are reported only by the exceptions
            // below.
            bool success = true;
            if (this.PLCs[(int)PLCIndex] == null) { throw new Exception(Resources.PLCNotConfigured); }
            if (!this.PLCs[(int)PLCIndex].IsConnected) { throw new Exception(Resources.PLCNotConnected); }
            // The order of the items is the argument order the Read call receives, with the count
            // added last.
            List<object> valuestoread = new List<object>();
            valuestoread.Add(DataType);
            valuestoread.Add(DataBlockID);
            valuestoread.Add(StartByteAddress);
            valuestoread.Add(VariableType);
            // The count is 1 for bit and numeric types and 256 for the string types and Timer. For
            // example, Real gives [DataBlock, 1, 0, Real, 1]. A type that is not listed adds no
            // count, which leaves four items.
            switch (VariableType)
            {
                case(VarType.Bit): valuestoread.Add(1); break;
                case (VarType.Byte): valuestoread.Add(1); break;
                case (VarType.DInt): valuestoread.Add(1); break;
                case (VarType.DWord): valuestoread.Add(1); break;
                case (VarType.Int): valuestoread.Add(1); break;
                case (VarType.Real): valuestoread.Add(1); break;
                case (VarType.S7String): valuestoread.Add(256); break;
                case (VarType.S7WString): valuestoread.Add(256); break;
                case (VarType.String): valuestoread.Add(256); break;
                case (VarType.Timer): valuestoread.Add(256); break;
                case (VarType.Word): valuestoread.Add(1); break;
            }
            // The returned object is stored as its ToString text, so a numeric value is formatted
            // with the current culture.
            string coordvalue = PLCs[(int)PLCIndex].Read(valuestoread).ToString();
            MainForm.Variables[DestinationRegisterRegVar].Value = coordvalue;
            return success;
        }

        /// <summary>
        /// Only the wait handle and abort flag are touched here. Execute does not wait on the
        /// handle, and the PLC read itself is not cancelled.
        /// </summary>
        public override void AbortOperation()
        {
            waitCompleteEvent.Set();
            abortFlag = true;
        }
    }
}
