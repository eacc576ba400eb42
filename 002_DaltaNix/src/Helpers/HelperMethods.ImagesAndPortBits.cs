using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DaltaNix.Helpers.DataClasses;

namespace DaltaNix.Helpers
{
    public static partial class HelperMethods
    {
        #region Extensions

        /// <summary>The point with each coordinate (an angle in degrees) in radians.</summary>
        public static devDept.Geometry.Point3D DegreesToRadians(this devDept.Geometry.Point3D degrees)
        {
            return new devDept.Geometry.Point3D(DegreesToRadians(degrees.X), DegreesToRadians(degrees.Y), DegreesToRadians(degrees.Z));
        }

        /// <summary>The four bytes of the number as it lies in memory (an IPv4 address in network order).</summary>
        public static byte[] ToByteArray(this uint value)
        {
            return BitConverter.GetBytes(value);
        }

        /// <summary>True when all items are equal to each other (also for none or one).</summary>
        public static bool AllEqual<T>(this IEnumerable<T> items)
        {
            return items.Distinct().Count() <= 1;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        /// <summary>Disables every control of the list.</summary>
        public static void Disable<T>(this IEnumerable<T> controls) where T : Control
        {
            foreach (T control in controls)
                control.Enabled = false;
        }

        #endregion

        /// <summary>The member of the enum with that number; false when none has it.</summary>
        public static bool TryParseEnum(uint input, Type enumType, out object value)
        {
            value = Enum.ToObject(enumType, input);
            if (Enum.IsDefined(enumType, value))
                return true;
            value = null;
            return false;
        }

        #region Serializer

        private static readonly Regex serializerRegister = new Regex(@"\{([^{}]+)\}");

        /// <summary>
        /// The text of a serializer pattern: each "{register name}" is replaced by the value of that
        /// register (MainForm.Variables); other text is kept. With increment set, each register the
        /// pattern names that holds a whole number counts up by one after it is read, keeping its
        /// number of digits (e.g. "SN{Variable_1}" with 0041 gives "SN0041" and leaves 0042). A name
        /// that is no register stays as written.
        /// </summary>
        public static string PasreSerializer(string serializer, bool increment = true)
        {
            if (string.IsNullOrEmpty(serializer) || MainForm.Variables == null)
                return serializer;

            List<BindableString> used = new List<BindableString>();
            string text = serializerRegister.Replace(serializer, match =>
            {
                BindableString register = MainForm.Variables.FirstOrDefault(v => v != null && v.Name == match.Groups[1].Value);
                if (register == null)
                    return match.Value;
                if (!used.Contains(register))
                    used.Add(register);
                return register.Value;
            });

            if (increment)
            {
                foreach (BindableString register in used)
                {
                    if (long.TryParse(register.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
                        register.Value = (number + 1).ToString(number >= 0 ? "D" + register.Value.Trim().TrimStart('+').Length : "D", CultureInfo.InvariantCulture);
                }
            }
            return text;
        }

        #endregion

        #region Property grid

        private static readonly ConditionalWeakTable<object, ReadOnlyPropertiesProvider> readOnlyProviders = new ConditionalWeakTable<object, ReadOnlyPropertiesProvider>();

        /// <summary>
        /// Shows one property of this object (not of other objects of its type) read-only in
        /// property grids, or editable again.
        /// </summary>
        public static void SetReadOnly(object component, string propertyName, bool readOnly)
        {
            ReadOnlyPropertiesProvider provider = readOnlyProviders.GetValue(component, c =>
            {
                ReadOnlyPropertiesProvider added = new ReadOnlyPropertiesProvider(TypeDescriptor.GetProvider(c));
                TypeDescriptor.AddProvider(added, c);
                return added;
            });
            if (readOnly)
                provider.ReadOnlyNames.Add(propertyName);
            else
                provider.ReadOnlyNames.Remove(propertyName);
            TypeDescriptor.Refresh(component);
        }

        private class ReadOnlyPropertiesProvider : TypeDescriptionProvider
        {
            public readonly HashSet<string> ReadOnlyNames = new HashSet<string>();

            public ReadOnlyPropertiesProvider(TypeDescriptionProvider parent) : base(parent)
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new ReadOnlyPropertiesDescriptor(base.GetTypeDescriptor(objectType, instance), ReadOnlyNames);
            }
        }

        private class ReadOnlyPropertiesDescriptor : CustomTypeDescriptor
        {
            private readonly HashSet<string> readOnlyNames;

            public ReadOnlyPropertiesDescriptor(ICustomTypeDescriptor parent, HashSet<string> readOnlyNames) : base(parent)
            {
                this.readOnlyNames = readOnlyNames;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return Mark(base.GetProperties());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return Mark(base.GetProperties(attributes));
            }

            private PropertyDescriptorCollection Mark(PropertyDescriptorCollection properties)
            {
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Select(p => readOnlyNames.Contains(p.Name) ? TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes) : p)
                    .ToArray());
            }
        }

        /// <summary>
        /// The text shortened from its end until it fits the width of the label in the label's
        /// font, with "..." at its end when asked.
        /// </summary>
        public static string TruncateStringToFitLabel(string text, Label label, Graphics graphics, bool addEllipsis)
        {
            const string ellipsis = "...";
            if (string.IsNullOrEmpty(text) || graphics.MeasureString(text, label.Font).Width <= label.Width)
                return text;
            for (int length = text.Length - 1; length > 0; length--)
            {
                string shortened = text.Substring(0, length) + (addEllipsis ? ellipsis : string.Empty);
                if (graphics.MeasureString(shortened, label.Font).Width <= label.Width)
                    return shortened;
            }
            return addEllipsis ? ellipsis : string.Empty;
        }

        /// <summary>The position of the value in the list, -1 when it is not there.</summary>
        public static int GetIndexOfValue<T>(IList<T> values, T value)
        {
            return values.IndexOf(value);
        }

        #endregion

        #region Images

        private const string METADATA_MARK = "DNMETA";

        /// <summary>
        /// The pixels as one grey byte each (0.299 R + 0.587 G + 0.114 B), row after row without
        /// padding, so the length is width x height.
        /// </summary>
        public static byte[] BitmapToByteArray(Bitmap bitmap)
        {
            int width = bitmap.Width, height = bitmap.Height;
            byte[] grey = new byte[width * height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                byte[] row = new byte[width * 4];
                for (int y = 0; y < height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
                    for (int x = 0; x < width; x++)
                        grey[y * width + x] = (byte)((row[x * 4 + 2] * 299 + row[x * 4 + 1] * 587 + row[x * 4] * 114 + 500) / 1000);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return grey;
        }

        /// <summary>
        /// Saves the image as path plus the extension of the format, with the data stored under the
        /// key behind the image data (image readers stop before it).
        /// </summary>
        public static void SaveImageWithMetadata(Bitmap bitmap, string path, string key, byte[] data, ImageFormats format)
        {
            ImageFormat imageFormat;
            switch (format)
            {
                case ImageFormats.bmp: imageFormat = ImageFormat.Bmp; break;
                case ImageFormats.png: imageFormat = ImageFormat.Png; break;
                case ImageFormats.tif: imageFormat = ImageFormat.Tiff; break;
                default: imageFormat = ImageFormat.Jpeg; break;
            }
            using (FileStream stream = new FileStream(path + "." + format, FileMode.Create))
            {
                bitmap.Save(stream, imageFormat);
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                BinaryWriter writer = new BinaryWriter(stream);
                writer.Write(data);
                writer.Write(keyBytes);
                writer.Write(data.Length);
                writer.Write(keyBytes.Length);
                writer.Write(Encoding.ASCII.GetBytes(METADATA_MARK));
                writer.Flush();
            }
        }

        /// <summary>
        /// The data SaveImageWithMetadata stored in the image file under the key; null when the file
        /// holds none under that key.
        /// </summary>
        public static byte[] LoadMetadataFromImage(string file, string key)
        {
            byte[] content = File.ReadAllBytes(file);
            int markLength = METADATA_MARK.Length, end = content.Length - markLength - 8;
            if (end < 0 || Encoding.ASCII.GetString(content, content.Length - markLength, markLength) != METADATA_MARK)
                return null;
            int dataLength = BitConverter.ToInt32(content, end);
            int keyLength = BitConverter.ToInt32(content, end + 4);
            int keyStart = end - keyLength, dataStart = keyStart - dataLength;
            if (dataLength < 0 || keyLength < 0 || dataStart < 0 || Encoding.UTF8.GetString(content, keyStart, keyLength) != key)
                return null;
            byte[] data = new byte[dataLength];
            Array.Copy(content, dataStart, data, 0, dataLength);
            return data;
        }

        #endregion

        #region Hashes

        /// <summary>The MD5 of the text (UTF-8) written as a GUID.</summary>
        public static string GenerateMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).ToString();
        }

        /// <summary>The SHA-256 of the text (UTF-8) in lower-case hexadecimal.</summary>
        public static string GetSHA256HashFromString(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        #endregion

        #region Nudge

        /// <summary>
        /// The pose that moves by the amount along the axis of the nudge (rotations in degrees as in
        /// the poses); all zero for None.
        /// </summary>
        public static PoseObj TimerActionToPose(TimerAction timerAction, double amount)
        {
            PoseObj pose = new PoseObj();
            switch (timerAction)
            {
                case TimerAction.TranslateXPlus: pose.X = amount; break;
                case TimerAction.TranslateXMinus: pose.X = -amount; break;
                case TimerAction.TranslateYPlus: pose.Y = amount; break;
                case TimerAction.TranslateYMinus: pose.Y = -amount; break;
                case TimerAction.TranslateZPlus: pose.Z = amount; break;
                case TimerAction.TranslateZMinus: pose.Z = -amount; break;
                case TimerAction.RotateXPlus: pose.RX = amount; break;
                case TimerAction.RotateXMinus: pose.RX = -amount; break;
                case TimerAction.RotateYPlus: pose.RY = amount; break;
                case TimerAction.RotateYMinus: pose.RY = -amount; break;
                case TimerAction.RotateZPlus: pose.RZ = amount; break;
                case TimerAction.RotateZMinus: pose.RZ = -amount; break;
            }
            return pose;
        }

        #endregion

        #region Port C bits of the signal monitor and the heartbeat

        /// <summary>
        /// The port C outputs each interface board brings out (those its status lamps show).
        /// </summary>
        internal static IEnumerable<uint> GetBoardGpoBits(InterfaceBoards board)
        {
            switch (board)
            {
                case InterfaceBoards.ExtendedIO:
                    return Range(0, 3).Concat(Range(16, 24));
                case InterfaceBoards.Motion:
                    return Range(0, 1);
                case InterfaceBoards._24V:
                    return Range(1, 1);
                default:
                    return Range(0, 11).Concat(Range(16, 31));
            }
        }

        private static IEnumerable<uint> Range(uint first, uint last)
        {
            for (uint bit = first; bit <= last; bit++)
                yield return bit;
        }

        /// <summary>
        /// The port C bits the signal monitor's entries start with: the board's outputs in order,
        /// leaving out the heartbeat's default output, taken again from the first when the board has
        /// fewer than count.
        /// </summary>
        public static List<uint> GetDefaultGpoBits(InterfaceBoards board, int count)
        {
            List<uint> outputs = GetBoardGpoBits(board).Where(bit => bit != HeartbeatConfigInformation.DEFAULT_OUTPUT_BIT).ToList();
            if (outputs.Count == 0)
                outputs = GetBoardGpoBits(board).ToList();
            return Enumerable.Range(0, count).Select(i => outputs[i % outputs.Count]).ToList();
        }

        /// <summary>The port C bit the heartbeat drives; null when the heartbeat is off.</summary>
        public static uint? GetHeartbeatReservedPortCBit(HeartbeatConfigInformation heartbeatConfig)
        {
            if (heartbeatConfig == null || !heartbeatConfig.Enabled)
                return null;
            return (uint)heartbeatConfig.OutputBit;
        }

        /// <summary>
        /// The indexes of the signal monitor entries on the port C bit the heartbeat drives; none
        /// when the monitor or the heartbeat is off.
        /// </summary>
        public static List<int> GetHeartbeatSignalMonitorConflicts(HeartbeatConfigInformation heartbeatConfig, DaltaNixConfig.SignalMonitorConfig signalMonitor, bool monitorEnabled)
        {
            uint? heartbeatBit = GetHeartbeatReservedPortCBit(heartbeatConfig);
            return PortCEntries(signalMonitor, monitorEnabled).Where(i => signalMonitor.Bits[i] == heartbeatBit).ToList();
        }

        /// <summary>
        /// The indexes of the signal monitor entries on port C bits the board does not bring out;
        /// none when the monitor is off.
        /// </summary>
        public static List<int> GetBoardInvalidSignalMonitorPortCBits(DaltaNixConfig.SignalMonitorConfig signalMonitor, bool monitorEnabled, InterfaceBoards board)
        {
            HashSet<uint> outputs = new HashSet<uint>(GetBoardGpoBits(board));
            return PortCEntries(signalMonitor, monitorEnabled).Where(i => !outputs.Contains(signalMonitor.Bits[i])).ToList();
        }

        private static IEnumerable<int> PortCEntries(DaltaNixConfig.SignalMonitorConfig signalMonitor, bool monitorEnabled)
        {
            if (!monitorEnabled || signalMonitor?.Ports == null || signalMonitor.Bits == null)
                return Enumerable.Empty<int>();
            return Enumerable.Range(0, Math.Min(signalMonitor.Ports.Count, signalMonitor.Bits.Count))
                .Where(i => signalMonitor.Ports[i] == DaltaNixConfig.SignalMonitorConfig.PORT_C_PORT);
        }

        #endregion
    }
}
