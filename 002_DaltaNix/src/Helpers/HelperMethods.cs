using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DaltaNix.Helpers.Localization;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Small helpers used all over the program: names of members, binary copies of objects, files
    /// of actions and welding parameters, tree and text helpers.
    /// </summary>
    public static partial class HelperMethods
    {
        /// <summary>
        /// The folder the jobs (.wjb files) are kept in.
        /// </summary>
        public static string JobsFolder { get; set; }

        /// <summary>
        /// The name of the member an expression reads, e.g. GetVariableName(() => x.Width) is "Width".
        /// </summary>
        public static string GetVariableName<T>(Expression<Func<T>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// The object written with the BinaryFormatter; compressed (gzip) when asked.
        /// </summary>
        public static byte[] ObjectToByteArray(this object obj, bool compress = false)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                if (compress)
                {
                    using (GZipStream zip = new GZipStream(stream, CompressionMode.Compress, true))
                        new BinaryFormatter().Serialize(zip, obj);
                }
                else
                {
                    new BinaryFormatter().Serialize(stream, obj);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads back what ObjectToByteArray wrote, compressed or not. The version is that of the
        /// job file the bytes come from.
        /// </summary>
        public static object ByteArrayToObject(byte[] data, Version version = null)
        {
            if (data == null)
                return null;
            using (MemoryStream stream = new MemoryStream(data))
            {
                bool compressed = data.Length > 2 && data[0] == 0x1F && data[1] == 0x8B;
                if (compressed)
                {
                    using (GZipStream zip = new GZipStream(stream, CompressionMode.Decompress))
                        return new BinaryFormatter().Deserialize(zip);
                }
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// A deep copy through the BinaryFormatter.
        /// </summary>
        public static object Clone(object obj)
        {
            return ByteArrayToObject(ObjectToByteArray(obj));
        }

        public static bool DoublesEqual(this double a, double b, double tolerance = 1e-9)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        /// <summary>
        /// Moves a value to a new key; nothing happens when the old key is absent.
        /// </summary>
        public static void UpdateKey<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey oldKey, TKey newKey)
        {
            TValue value;
            if (!dictionary.TryGetValue(oldKey, out value))
                return;
            dictionary.Remove(oldKey);
            dictionary[newKey] = value;
        }

        public static bool TryParseEnum(string input, Type enumType, out object value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(input))
                return false;
            foreach (string name in Enum.GetNames(enumType))
            {
                if (string.Equals(name, input.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    value = Enum.Parse(enumType, name);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a number from a text box; false (and 0) when the text is no number.
        /// </summary>
        public static bool TryParse(Control textBox, out double value)
        {
            return double.TryParse(textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value);
        }

        public static bool XmlChildExists(XmlNodeList nodes, string name)
        {
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when both lists hold the same items the same number of times, in any order.
        /// </summary>
        public static bool SameContent<T>(IList<T> first, IList<T> second)
        {
            if (first.Count != second.Count)
                return false;
            List<T> rest = new List<T>(second);
            foreach (T item in first)
            {
                if (!rest.Remove(item))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the jobs folder holds a job of that name, whatever the case of its letters.
        /// </summary>
        public static bool CheckIfJobExists(string jobName)
        {
            if (string.IsNullOrEmpty(JobsFolder) || !Directory.Exists(JobsFolder))
                return false;
            return Directory.GetFiles(JobsFolder, "*.wjb")
                .Any(file => string.Equals(Path.GetFileNameWithoutExtension(file), jobName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The tree node (searched through all levels) whose Name is the id.
        /// </summary>
        public static TreeNode GetNodeById(Guid id, TreeNodeCollection nodes)
        {
            TreeNode[] found = nodes.Find(id.ToString(), true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// Expands every parent of the node so it can be seen.
        /// </summary>
        public static void ExpandPath(TreeNode node)
        {
            for (TreeNode parent = node?.Parent; parent != null; parent = parent.Parent)
                parent.Expand();
        }

        public static void DoubleBuffered(Control control, bool enable)
        {
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(control, enable, null);
        }

        public static string GetImageFilter()
        {
            return "Image Files (*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff)|*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All Files (*.*)|*.*";
        }

        private static readonly Random random = new Random();

        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            lock (random)
                return new string(Enumerable.Range(0, length).Select(i => chars[random.Next(chars.Length)]).ToArray());
        }

        public static System.Drawing.Color GetRandomColor()
        {
            lock (random)
                return System.Drawing.Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }

        private static readonly System.Drawing.Color[] indexedColors =
        {
            System.Drawing.Color.DarkBlue, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkRed, System.Drawing.Color.DarkOrange,
            System.Drawing.Color.DarkViolet, System.Drawing.Color.DarkCyan, System.Drawing.Color.Brown, System.Drawing.Color.DarkOliveGreen
        };

        /// <summary>
        /// Colours in a fixed order, repeating after the last.
        /// </summary>
        public static System.Drawing.Color GetIndexedColor(int index)
        {
            return indexedColors[Math.Abs(index) % indexedColors.Length];
        }

        public static string InterfaceBoardEnumToLocalizedString(InterfaceBoards board)
        {
            FieldInfo field = typeof(InterfaceBoards).GetField(board.ToString());
            DescriptionLocalizedAttribute description = field?.GetCustomAttribute<DescriptionLocalizedAttribute>();
            return description != null ? description.Description : board.ToString();
        }

        /// <summary>
        /// Waits the given milliseconds more closely than Thread.Sleep alone.
        /// </summary>
        public static void PreciseSleep(int milliseconds)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            if (milliseconds > 2)
                System.Threading.Thread.Sleep(milliseconds - 2);
            while (watch.ElapsedMilliseconds < milliseconds)
                System.Threading.Thread.SpinWait(100);
        }

        /// <summary>
        /// The action list stored in the file; null when the file is missing or cannot be read.
        /// </summary>
        public static List<ActionCollectionBase> DeserializeActions(string path)
        {
            if (!File.Exists(path))
                return null;
            try
            {
                return (List<ActionCollectionBase>)ByteArrayToObject(File.ReadAllBytes(path));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void SerializeActions(string path, List<ActionCollectionBase> actions)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, ObjectToByteArray(actions));
        }

        public static void SerializeWeldParameters(string path, Dictionary<string, WeldingData> weldParameters)
        {
            SerializableDictionary<string, WeldingData> serializable = new SerializableDictionary<string, WeldingData>();
            foreach (KeyValuePair<string, WeldingData> pair in weldParameters)
                serializable.Add(pair.Key, pair.Value);
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(SerializableDictionary<string, WeldingData>)).Serialize(writer, serializable);
        }

        public static Dictionary<string, WeldingData> DeserializeWeldParameters(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                var serializable = (SerializableDictionary<string, WeldingData>)new XmlSerializer(typeof(SerializableDictionary<string, WeldingData>)).Deserialize(reader);
                return new Dictionary<string, WeldingData>(serializable);
            }
        }
    }
}
