// Stand-in for the old Google.ProtocolBuffers runtime that generated descriptor files (abb/egm/Egm.cs)
// are written for: it reads the message names of a serialized file descriptor. Message classes decode
// their own wire format. Only the members the program calls.
using System.Collections.Generic;
using System.Text;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry { }
}

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class MessageDescriptor
    {
        public MessageDescriptor(string name) { Name = name; }
        public string Name { get; }
    }

    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        public string Name { get; private set; }
        public IList<MessageDescriptor> MessageTypes { get; } = new List<MessageDescriptor>();

        /// <summary>Builds the descriptor from a serialized FileDescriptorProto (field 1 name,
        /// field 4 message types, each with field 1 name) and hands it to the assigner.</summary>
        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies, InternalDescriptorAssigner assigner)
        {
            var file = new FileDescriptor();
            foreach (var field in Fields(descriptorData))
            {
                if (field.Key == 1)
                    file.Name = Encoding.UTF8.GetString(field.Value);
                else if (field.Key == 4)
                    foreach (var inner in Fields(field.Value))
                        if (inner.Key == 1)
                            file.MessageTypes.Add(new MessageDescriptor(Encoding.UTF8.GetString(inner.Value)));
            }
            assigner(file);
            return file;
        }

        /// <summary>The length-delimited fields of a message, by field number; other wire types are skipped.</summary>
        static IEnumerable<KeyValuePair<int, byte[]>> Fields(byte[] data)
        {
            int i = 0;
            while (i < data.Length)
            {
                ulong tag = Varint(data, ref i);
                switch ((int)(tag & 7))
                {
                    case 0: Varint(data, ref i); break;
                    case 1: i += 8; break;
                    case 5: i += 4; break;
                    case 2:
                        int length = (int)Varint(data, ref i);
                        var bytes = new byte[length];
                        System.Array.Copy(data, i, bytes, 0, length);
                        i += length;
                        yield return new KeyValuePair<int, byte[]>((int)(tag >> 3), bytes);
                        break;
                    default: yield break;
                }
            }
        }

        static ulong Varint(byte[] data, ref int i)
        {
            ulong value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = data[i++];
                value |= (ulong)(b & 0x7f) << shift;
                if (b < 0x80) return value;
            }
        }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    /// <summary>Names the properties of a message type, in descriptor field order.</summary>
    public sealed class FieldAccessorTable<TMessage, TBuilder>
    {
        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames)
        {
            Descriptor = descriptor;
            PropertyNames = propertyNames;
        }

        public MessageDescriptor Descriptor { get; }
        public string[] PropertyNames { get; }
    }
}
