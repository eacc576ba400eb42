/*
 * Unit tests for small foundation helpers: a capacity-bounded stack, node-type classification,
 * resource-based display text, unit-aware text conversion, synchronous event firing and two
 * serialization round trips. Each test builds its own input directly. The unit converter test sets
 * the static JobUnit, which is shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class MaxStackTests
    {
        [Fact]
        public void Push_OnAFullStack_DropsAndReturnsTheOldest()
        {
            // With capacity 2, pushing a and b returns null. Pushing c drops and returns a,
            // leaving c on top of b, so the pops give c, then b, then an empty stack.
            var stack = new MaxStack<string>(2);
            Assert.Null(stack.Push("a"));
            Assert.Null(stack.Push("b"));
            Assert.Equal("a", stack.Push("c"));
            Assert.Equal("c", stack.Pop());
            Assert.Equal("b", stack.Pop());
            Assert.Equal(0, stack.Count);
        }
    }

    public class NodeTypeTests
    {
        [Fact]
        public void IsGroupNode_OnlyForStaticAndOnTheFlyGroups()
        {
            Assert.True(NodeType.GroupNodeStatic.IsGroupNode());
            Assert.True(NodeType.GroupNodeOTF.IsGroupNode());
            Assert.False(NodeType.JobNode.IsGroupNode());
            Assert.False(NodeType.WeldNode.IsGroupNode());
        }
    }

    public class LocalizedAttributeTests
    {
        [Fact]
        public void EnumText_ComesFromItsResourceKey()
        {
            Assert.Equal(Properties.Resources.InterfaceBoards_24V, HelperMethods.InterfaceBoardEnumToLocalizedString(InterfaceBoards._24V));
        }

        [Fact]
        public void MissingKey_ShowsTheKey()
        {
            // The key is absent from the resources, so the display name falls back to the key text
            // itself.
            var attribute = new DisplayNameLocalizedAttribute(typeof(Properties.Resources), "NoSuchKeyInTheResources");
            Assert.Equal("NoSuchKeyInTheResources", attribute.DisplayName);
        }
    }

    public class LocalizedUnitConverterTests
    {
        [Fact]
        public void TypedUnit_IsConvertedToTheJobUnit()
        {
            // JobUnit is static, so the test sets it here. The text "1 in" converted to
            // millimetres gives 25.4.
            WeldShapesBase.JobUnit = UserUnits.mm;
            var converter = new LocalizedUnitConverter();
            Assert.Equal(25.4, (double)converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, "1 in"), 6);
        }

        [Fact]
        public void TextThatIsNoNumber_IsRejected()
        {
            var converter = new LocalizedUnitConverter();
            // The text contains no number to parse, so the converter throws FormatException
            // whatever the job unit is.
            Assert.Throws<FormatException>(() => converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, "wide"));
        }
    }

    public class EventHelperTests
    {
        [Fact]
        public void SyncFire_RaisesTheSubscribersOwnException()
        {
            GenericDelegate<int> handler = value => { if (value < 0) throw new ArgumentOutOfRangeException(nameof(value)); };
            handler.SyncFire(1);
            // The subscriber's own exception type comes out rather than a wrapper, whether
            // SyncFire is called as an extension or as a static method.
            Assert.Throws<ArgumentOutOfRangeException>(() => EventHelper.SyncFire(handler, -1));
        }
    }

    public class SerializationHelperTests
    {
        [Fact]
        public void SerializableDictionary_SurvivesTheXmlSerializer()
        {
            var dictionary = new SerializableDictionary<string, int> { { "a", 1 }, { "b", 2 } };
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, int>));
            var writer = new StringWriter();
            serializer.Serialize(writer, dictionary);
            var read = (SerializableDictionary<string, int>)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(2, read["b"]);
            Assert.Equal(2, read.Count);
        }

        [Fact]
        public void CompressedBytes_ReadBackWithoutBeingTold()
        {
            var list = new List<string> { "x", "y" };
            // ByteArrayToObject gets no compression flag, so the test expects it to detect
            // compressed input on its own.
            var read = (List<string>)HelperMethods.ByteArrayToObject(HelperMethods.ObjectToByteArray(list, true));
            Assert.Equal(list, read);
        }
    }
}
