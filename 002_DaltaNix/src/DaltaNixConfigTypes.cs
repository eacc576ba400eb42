using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using DaltaNix.Devices.Robot;
using DaltaNix.Helpers;
using DaltaNix.Security;

namespace DaltaNix
{
    /// <summary>File format the camera images are saved in.</summary>
    public enum ImageFormats
    {
        bmp,
        jpg,
        png,
        tif
    }

    /// <summary>Pixel format the camera delivers.</summary>
    public enum CameraPixelFormat
    {
        [DescriptionLocalized(typeof(Properties.Resources), "PixelFormat_Mono8")]
        Mono8,
        [DescriptionLocalized(typeof(Properties.Resources), "PixelFormat_Mono12")]
        Mono12
    }

    /// <summary>How a recorded LDD GPI file reaches the LDD: saved to a folder or sent over TCP/IP.</summary>
    public enum LDDGPITransmissionMethods
    {
        [DescriptionLocalized(typeof(Properties.Resources), "LDDGPITransmissionMethods_SaveFile")]
        SaveFile,
        [DescriptionLocalized(typeof(Properties.Resources), "LDDGPITransmissionMethods_TCPIP")]
        TCPIP
    }

    /// <summary>Shows a settings section in the options grid as an expandable entry without a type name.</summary>
    public class JobSettingsTypeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) ? string.Empty : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Shows a configured PLC in the options grid as an expandable entry named by its type.</summary>
    public class PLCConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) ? (value?.GetType().Name ?? string.Empty) : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Edits the robot flags of the robot settings in the robot flag window.</summary>
    public class RobotFlagEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IRobotSettingsClass robotSettings = context?.Instance as IRobotSettingsClass;
            if (robotSettings == null)
                return value;
            using (RobotFlagWindow window = new RobotFlagWindow(DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Settings)) { RobotSettings = robotSettings })
                window.ShowDialog();
            return robotSettings.RobotFlags;
        }
    }

    /// <summary>
    /// Endpoints of the camera's data capture: the scanner controller and the image processor. They
    /// point at this computer unless the Linux PC mode overwrites them.
    /// </summary>
    public class ControllerTCPSettings
    {
        public string ControllerIP { get; set; } = "127.0.0.1";
        public int ControllerPortNo { get; set; }
        public string ProcessorIP { get; set; } = "127.0.0.1";
        public int ProcessorPortNo { get; set; }
    }

    /// <summary>The computers of the Linux PC mode: data processing, camera interface and (with two PCs) initialisation readout.</summary>
    public class LinuxCommunication
    {
        public string DataProcessingComputerIP { get; set; } = "127.0.0.1";
        public int DataProcessingComputerPortRange_Low { get; set; }
        public string CameraInterfaceComputerIP { get; set; } = "127.0.0.1";
        public int CameraInterfaceComputerPort { get; set; }
        public string ReadInitializationComputerIP { get; set; } = "127.0.0.1";
    }
}
