/*
 * Holds serial-port settings as a serializable object that a property editor can edit, with
 * display names and descriptions taken from localized resources. The TypeConverter on the class
 * and the EnumDataConverter on most properties decide how the object and its enum values are
 * shown. Parity is the one property without EnumDataConverter, and it uses the framework's serial
 * Parity enum.
 */
using System;
using System.ComponentModel;
using DaltaNix.Helpers;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "ComPortSettings", false)]
    [TypeConverter(typeof(ComPortSettingsConverter))]
    public class ComPortSettings
    {
        [DisplayNameLocalized(typeof(Resources), "PortName", false)]
        [DescriptionLocalized(typeof(Resources), "PortNameDescription")]
        [TypeConverter(typeof(EnumDataConverter))]
        public COMPORTS PortName { get; set; }

        [DisplayNameLocalized(typeof(Resources), "BaudRate", false)]
        [DescriptionLocalized(typeof(Resources), "BaudRateDescription")]
        [TypeConverter(typeof(EnumDataConverter))]
        public BaudRate BaudRate { get; set; }

        [DisplayNameLocalized(typeof(Resources), "DataBits", false)]
        [DescriptionLocalized(typeof(Resources), "DataBitsDescription")]
        [TypeConverter(typeof(EnumDataConverter))]
        public DataBits DataBits { get; set; }

        [DisplayNameLocalized(typeof(Resources), "Parity", false)]
        [DescriptionLocalized(typeof(Resources), "ParityDescription")]
        public System.IO.Ports.Parity Parity { get; set; }

        [DisplayNameLocalized(typeof(Resources), "StopBits", false)]
        [DescriptionLocalized(typeof(Resources), "StopBitsDescription")]
        [TypeConverter(typeof(EnumDataConverter))]
        public Stopbits StopBits { get; set; }

        [DisplayNameLocalized(typeof(Resources), "FlowControl", false)]
        [DescriptionLocalized(typeof(Resources), "FlowControlDescription")]
        [TypeConverter(typeof(EnumDataConverter))]
        public FlowControl FlowControl { get; set; }

        /// <summary>
        /// A new instance starts at COM1, 9600 baud, 8 data bits, no parity, one stop bit and no
        /// flow control, so an object nobody has edited still describes a complete port setup.
        /// </summary>
        public ComPortSettings()
        {
            PortName = COMPORTS.COM1;
            BaudRate = BaudRate.BR9600;
            DataBits = DataBits.Bit8;
            Parity = System.IO.Ports.Parity.None;
            StopBits = Stopbits.One;
            FlowControl = FlowControl.None;
        } 
    }
}
