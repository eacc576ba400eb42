/*
 * Holds the program's whole persisted configuration as one object made of nested settings classes.
 * Each property carries localized name, description and category attributes for a property grid.
 * The constructor gives every section a default. WriteXml writes the sections as child elements in
 * a fixed order, and ReadXml reads them back in that same order. ReadXml then runs the
 * welding-surface bounds through MainForm.ValidateAndFixInViewAndCanvasSize and
 * IngestInViewAndCanvasSize, and replaces several null sections with defaults. Colors and binning
 * are stored through hidden string or int twins, and several sections offer Clone methods and
 * strongly typed Equals overloads.
 */
using devDept.Geometry;
using DaltaNix.Devices.PLC;
using DaltaNix.Devices.Robot;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using static DaltaNix.MainForm;

namespace DaltaNix
{
    /// <summary>
    /// Implements IXmlSerializable, so XmlSerializer hands reading and writing to ReadXml and
    /// WriteXml instead of walking the public properties. ControllerTCP and JobIdLookupTable, which
    /// those two methods never touch, are therefore not saved. A new section has to be added to the
    /// constructor, ReadXml and WriteXml together, at the same position in both serializer
    /// sequences.
    /// </summary>
    [Serializable()]
    public class DaltaNixConfig : IXmlSerializable
    {
        /// <summary>
        /// DebugBrowsable is a compile-time constant set to false. Code that reads it gets the
        /// value baked in when that code is compiled, so changing it needs a rebuild of everything
        /// that uses it.
        /// </summary>
        public static class BuildFlags
        {
            public const bool DebugBrowsable = false;
        }

        /// <summary>
        /// Camera settings
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera), false)]
        public CameraSettingsClass CameraSettings { get; set; }

        /// <summary>
        /// Robot settings
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot), false)]
        public RobotSettingsClass RobotSettings { get; set; }

        /// <summary>
        /// PLC settings
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC), false)]
        public PLCSettingsClass PLCSettings { get; set; }

        /// <summary>
        /// Build plate settings
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurfaceDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface), false)]
        public WeldingSurfaceClass WeldingSurface { get; set; }

        /// <summary>
        /// Global Settings
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Settings), false)]
        public SettingsClass Settings { get; set; }
        /// <summary>
        /// Shape Enabler
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnablerDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler), false)]
        public ShapesEnablerClass ShapesEnabler { get; set; }

        /// <summary>
        /// Adapter Transform
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransformDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransform), false)]
        public AdapterTransformClass AdapterTransform { get; set; }
        /// <summary>
        /// Laser Signal Monitor.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsSignalMonitorConfigDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsSignalMonitorConfig), false)]
        public SignalMonitorConfig SignalMonitor { get; set; }
        /// <summary>
        /// Laser Duty Delivery.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDSettingsDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDSettings), false)]
        public LDDSettings LDD { get; set; }

        /// <summary>
        /// Previously entered user names, kept in the WinForms autocomplete collection type. It has
        /// no grid attributes and is saved as the fifth child element; the constructor starts it
        /// empty. ReadXml has no null fallback for it, unlike ShapesEnabler and the sections after
        /// it.
        /// </summary>
        public AutoCompleteStringCollection PrevUsersCollection { get; set; }

        /// <summary>
        /// Fieldbus control options
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsFieldbusDescription))]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsFieldbus), false)]
        public FieldbusControlOptionsClass FieldbusControlOptions { get; set; }

        /// <summary>
        /// Job id lookup table.
        /// </summary>
        public JobIdLookupTableClass JobIdLookupTable { get; set; }

        /// <summary>
        /// Endpoints of the camera's data capture (not saved; see ControllerTCPSettings).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ControllerTCPSettings ControllerTCP { get; set; } = new ControllerTCPSettings();

        /// <summary>
        /// Class constructor
        /// </summary>
        public DaltaNixConfig()
        {
            // Load the default config settings.
            this.CameraSettings = new CameraSettingsClass();
            // Every section is created here, including the ones ReadXml replaces later. A config
            // that is built without reading XML, or read from an empty element, therefore has no
            // null section and holds the defaults of each section's own constructor.
            this.RobotSettings = new RobotSettingsClass();
            this.PLCSettings = new PLCSettingsClass();
            this.WeldingSurface = new WeldingSurfaceClass();
            this.Settings = new SettingsClass();
            this.ShapesEnabler = new ShapesEnablerClass();
            this.AdapterTransform = new AdapterTransformClass();
            this.PrevUsersCollection = new AutoCompleteStringCollection();
            this.FieldbusControlOptions = new FieldbusControlOptionsClass();

            // Setup the signal monitor settings.
            this.SignalMonitor = new SignalMonitorConfig();
            // Ports and Bits are parallel lists: entry i watches bit Bits[i] on port Ports[i]. The
            // default is four entries, all on port C. Ports has to be filled before Bits because
            // its Count, four here, is passed to GetDefaultGpoBits as the number of entries.
            this.SignalMonitor.Ports = new List<char>(new char[] { SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT });   // Initialize in the DaltaNix default state
            // Settings must already exist because the default bits depend on
            // Settings.InterfaceBoard. SettingsClass's constructor never assigns InterfaceBoard,
            // so here it is that enum's default value; ReadXml's fallback instead sees the board
            // loaded from the file.
            this.SignalMonitor.Bits = HelperMethods.GetDefaultGpoBits(Settings.InterfaceBoard,this.SignalMonitor.Ports.Count);

            // Where a section is created in the constructor does not matter; only the order of the
            // Deserialize and Serialize calls decides the file layout.
            this.LDD = new LDDSettings();

            // The job-id table starts empty. Neither ReadXml nor WriteXml handles it, and its
            // dictionary is XmlIgnore, so its entries are held only in memory by this object.
            this.JobIdLookupTable = new JobIdLookupTableClass();
        }

        /// <summary>
        /// Required by IXmlSerializable; null is the expected answer here, since the XML shape is
        /// fixed by ReadXml and WriteXml rather than by a schema.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return (null);
        }

        /// <summary>
        /// Ingest the viewport size into this object.
        /// </summary>
        public void IngestInViewAndCanvasSize(ref Linesegment_type canvas, ref Linesegment_type inViewSize)
        {
            #region Setup the canvas build area

            // copy the canvas size
            this.WeldingSurface.XStart = canvas.Start.x;
            // Canvas start and end fill the six surface bounds that the grid shows as ReadOnly.
            // The parameters are ref but only read, so the caller's segments come back unchanged.
            // In this file these bounds are written only here and in WeldingSurfaceClass's
            // constructor.
            this.WeldingSurface.YStart = canvas.Start.y;
            this.WeldingSurface.ZStart = canvas.Start.z;
            this.WeldingSurface.XEnd = canvas.End.x;
            this.WeldingSurface.YEnd = canvas.End.y;
            this.WeldingSurface.ZEnd = canvas.End.z;

            // The in-view segment fills the editable InView bounds, kept separate from the canvas
            // so the two can differ after validation.
            this.WeldingSurface.InViewXStart = inViewSize.Start.x;
            this.WeldingSurface.InViewYStart = inViewSize.Start.y;
            this.WeldingSurface.InViewZStart = inViewSize.Start.z;
            this.WeldingSurface.InViewXEnd = inViewSize.End.x;
            this.WeldingSurface.InViewYEnd = inViewSize.End.y;
            this.WeldingSurface.InViewZEnd = inViewSize.End.z;

            #endregion
                        
        }

        #region Serialization Methods

        /// <summary>
        /// Reads the layout that WriteXml writes. When read through XmlSerializer, the reader
        /// starts on the serializer's own root element; reader.Read steps past it, and
        /// ReadStartElement then opens the inner DaltaNixConfig element that WriteXml wrote. If the
        /// outer element is empty, Read consumes it and the method returns early, so every section
        /// keeps its constructor default.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // Deserialize a xml file into object
            XmlSerializer SerCameraSettings = new XmlSerializer(typeof(CameraSettingsClass));
            // One serializer per section type. Deserialize reads the next child element and throws
            // InvalidOperationException if it is not the element that type expects. The
            // Deserialize calls below must therefore match WriteXml's Serialize calls one for one;
            // inserting, dropping or reordering a section on one side breaks reading files laid
            // out by the other.
            XmlSerializer SerRobotSettings = new XmlSerializer(typeof(RobotSettingsClass));
            XmlSerializer SerWeldingSurface = new XmlSerializer(typeof(WeldingSurfaceClass));
            XmlSerializer SerSettings = new XmlSerializer(typeof(SettingsClass));
            XmlSerializer SerAutoCompleteString = new XmlSerializer(typeof(AutoCompleteStringCollection));
            XmlSerializer SerShapesEnabler = new XmlSerializer(typeof(ShapesEnablerClass));
            XmlSerializer SerPLCSettings = new XmlSerializer(typeof(PLCSettingsClass));
            XmlSerializer SerAdapterTransform = new XmlSerializer(typeof(AdapterTransformClass));
            XmlSerializer SerFieldbusControlOptions = new XmlSerializer(typeof(FieldbusControlOptionsClass));
            XmlSerializer SerSignalMonitor = new XmlSerializer(typeof(SignalMonitorConfig));
            XmlSerializer SerLDD = new XmlSerializer(typeof(LDDSettings));

            // Is it just a shell of a tag?
            bool wasEmpty = reader.IsEmptyElement;

            // Read from the stream
            reader.Read();
            // For an empty element (<DaltaNixConfig/>) nothing follows, so every section keeps the
            // default it got in the constructor.
            if (wasEmpty)
                return;

            // Open up all the tags
            reader.ReadStartElement("DaltaNixConfig");    // Read in the config settings.

            // Read in each element
            this.CameraSettings = (CameraSettingsClass)SerCameraSettings.Deserialize(reader);
            // Sections are read in this fixed sequence: Camera, Robot, WeldingSurface, Settings,
            // previous users, ShapesEnabler, PLC, AdapterTransform, FieldbusControlOptions,
            // SignalMonitor, LDD. Each assignment replaces the constructor's object with a freshly
            // deserialized one built through that type's parameterless constructor. Members
            // missing from the file therefore keep that section's constructor defaults.
            this.RobotSettings = (RobotSettingsClass)SerRobotSettings.Deserialize(reader);
            this.WeldingSurface = (WeldingSurfaceClass)SerWeldingSurface.Deserialize(reader);
            // Settings is read before SignalMonitor, so if SignalMonitor comes back null, its
            // default bits are computed from the loaded InterfaceBoard.
            this.Settings = (SettingsClass)SerSettings.Deserialize(reader);
            // The deserialized collection replaces the constructor's empty one outright; no
            // fallback for this section runs below.
            this.PrevUsersCollection = (AutoCompleteStringCollection)SerAutoCompleteString.Deserialize(reader);
            this.ShapesEnabler = (ShapesEnablerClass)SerShapesEnabler.Deserialize(reader);
            this.PLCSettings = (PLCSettingsClass)SerPLCSettings.Deserialize(reader);
            this.AdapterTransform = (AdapterTransformClass)SerAdapterTransform.Deserialize(reader);
            this.FieldbusControlOptions = (FieldbusControlOptionsClass)SerFieldbusControlOptions.Deserialize(reader);
            // SignalMonitorConfig's own constructor leaves Bits and Ports null. After this read
            // the two lists hold only what the file contains, or stay null if the file has no such
            // element. The four-port default is rebuilt only when the whole section is null.
            this.SignalMonitor = (SignalMonitorConfig)SerSignalMonitor.Deserialize(reader);
            this.LDD = (LDDSettings)SerLDD.Deserialize(reader);

            // Check for old and in the future new data values
            var canvas = new Linesegment_type { Start = new Point_3d_type { x = this.WeldingSurface.XStart, y = this.WeldingSurface.YStart, z = this.WeldingSurface.ZStart }
                                                , End = new Point_3d_type { x = this.WeldingSurface.XEnd, y = this.WeldingSurface.YEnd, z = this.WeldingSurface.ZEnd } };
            // The loaded bounds are packed into the two ref segments that both
            // MainForm.ValidateAndFixInViewAndCanvasSize and IngestInViewAndCanvasSize take. For
            // WeldingSurfaceClass defaults the canvas runs from (-50, -50, 0) to (50, 50, 1), and
            // the in-view segment has the same corners.
            var inViewSize = new Linesegment_type { Start = new Point_3d_type { x = this.WeldingSurface.InViewXStart, y = this.WeldingSurface.InViewYStart, z = this.WeldingSurface.InViewZStart }
                                                    , End = new Point_3d_type { x = this.WeldingSurface.InViewXEnd, y = this.WeldingSurface.InViewYEnd, z = this.WeldingSurface.InViewZEnd } };
            // Validation runs before the ingest, on the same segment variables, so any change it
            // makes through the ref parameters is what gets copied back into WeldingSurface.
            // Swapping the two calls would store the unchecked values.
            MainForm.ValidateAndFixInViewAndCanvasSize(ref canvas, ref inViewSize);
            // After this call WeldingSurface holds the checked bounds in both the ReadOnly canvas
            // fields and the editable InView fields.
            this.IngestInViewAndCanvasSize(ref canvas, ref inViewSize);

            // Read in any new data here - the only reason we would be here is one of 2 reasons:
            //     - First time run
            //     - Major change in the xml format

            // For the shape enabler
            #region Shape enabler
            if (this.ShapesEnabler == null)
                this.ShapesEnabler = new ShapesEnablerClass();
            #endregion

            // A null PLCSettings becomes an empty PLCSettingsClass: five slots of type None with
            // no PLC object.
            if (this.PLCSettings == null)
                this.PLCSettings = new PLCSettingsClass();

            #region Transform
            // A null transform becomes the identity default: offset (0, 0), scale (1, 1) and
            // rotation 0.
            if (this.AdapterTransform == null)
                this.AdapterTransform = new AdapterTransformClass();
            #endregion

            #region Fieldbus options
            // A null fieldbus section gets the initializer defaults: fieldbus mode off,
            // OpenJobLimit -1, DefinitionId 1, 8-bit group ids on and reserved-id warnings on.
            if (this.FieldbusControlOptions == null)
                this.FieldbusControlOptions = new FieldbusControlOptionsClass();
            #endregion

            // Rebuilds the same four-entry port C default as the constructor. Settings has already
            // been read from the file here, so GetDefaultGpoBits sees the saved InterfaceBoard
            // rather than the enum's default.
            if (this.SignalMonitor == null)
            {
                this.SignalMonitor = new SignalMonitorConfig();
                this.SignalMonitor.Ports = new List<char>(new char[] { SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT, SignalMonitorConfig.PORT_C_PORT });   // Initialize in the DaltaNix default state
                this.SignalMonitor.Bits = HelperMethods.GetDefaultGpoBits(Settings.InterfaceBoard,this.SignalMonitor.Ports.Count);
            }

            // LDD is the last fallback. The ReadEndElement that follows closes the inner
            // DaltaNixConfig element opened by ReadStartElement, so every section must have been
            // consumed by then.
            if (this.LDD == null)
            {
                this.LDD = new LDDSettings();
            }
            // Close out all the tags
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes the inner DaltaNixConfig element and its eleven section children. When called by
        /// XmlSerializer, the serializer has already opened its own root element around this
        /// output, which is why ReadXml steps past one element before ReadStartElement.
        /// ControllerTCP and JobIdLookupTable are not written.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // Serialize a class into the xml file - this has to be able to be re-read in by ReadXml()
            XmlSerializer SerCameraSettings = new XmlSerializer(typeof(CameraSettingsClass));
            // XmlSerializer writes each section under an element named after its type unless that
            // type declares otherwise, and Deserialize looks for that same name. Renaming a
            // section class therefore changes the file format.
            XmlSerializer SerRobotSettings = new XmlSerializer(typeof(RobotSettingsClass));
            XmlSerializer SerWeldingSurface = new XmlSerializer(typeof(WeldingSurfaceClass));
            XmlSerializer SerSettings = new XmlSerializer(typeof(SettingsClass));
            XmlSerializer SerAutoCompleteString = new XmlSerializer(typeof(AutoCompleteStringCollection));
            XmlSerializer SerShapesEnabler = new XmlSerializer(typeof(ShapesEnablerClass));
            XmlSerializer SerPLCSettings = new XmlSerializer(typeof(PLCSettingsClass));
            XmlSerializer SerAdapterTransform = new XmlSerializer(typeof(AdapterTransformClass));
            XmlSerializer SerFieldbusControlOptions = new XmlSerializer(typeof(FieldbusControlOptionsClass));
            XmlSerializer SerSignalMonitor = new XmlSerializer(typeof(SignalMonitorConfig));
            XmlSerializer SerLDD = new XmlSerializer(typeof(LDDSettings));

            // Write the serialized object into file stream
            writer.WriteStartElement("DaltaNixConfig");    // Write out the config settings

            // Serialize each class member
            SerCameraSettings.Serialize(writer, this.CameraSettings);
            // Serialized in exactly the order ReadXml deserializes them. A null section is written
            // as an element marked nil, which Deserialize returns as null; ReadXml's fallbacks
            // then replace it where one exists.
            SerRobotSettings.Serialize(writer, this.RobotSettings);
            SerWeldingSurface.Serialize(writer, this.WeldingSurface);
            SerSettings.Serialize(writer, this.Settings);
            SerAutoCompleteString.Serialize(writer, this.PrevUsersCollection);
            SerShapesEnabler.Serialize(writer, this.ShapesEnabler);
            SerPLCSettings.Serialize(writer, this.PLCSettings);
            SerAdapterTransform.Serialize(writer, this.AdapterTransform);
            SerFieldbusControlOptions.Serialize(writer, this.FieldbusControlOptions);
            // Bits and Ports are written as two separate lists; their pairing by index survives
            // because XmlSerializer keeps list order.
            SerSignalMonitor.Serialize(writer, this.SignalMonitor);
            SerLDD.Serialize(writer, this.LDD);

            // Closes only the inner element begun by WriteStartElement; the enclosing root belongs
            // to whoever called WriteXml.
            writer.WriteEndElement(); // Close out everthing
        }

        #endregion

        #region Config sub-classes

        /// <summary>
        /// Robot connection and robot I/O settings, edited in the property grid and stored as the
        /// second config section. It shares IRobotSettingsClass with
        /// NearlyReadOnlyRobotSettingsClass, so code written against the interface can take either
        /// the editable settings or the locked copy.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class RobotSettingsClass : IRobotSettingsClass
        {

            /// <summary>
            /// DigitalIOStart is a plain int, default 11, with no range check in this class.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalIOStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalIOStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public int DigitalIOStart { get; set; }

            /// <summary>
            /// The four button bits are chosen in the grid with BitSelectorUITypeEditor and default
            /// to distinct values: next 1, previous 2, start/stop 3 and save 4. The setters accept
            /// any uint, including a bit another button already uses.
            /// </summary>
            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.StartStopButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.StartStopButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public uint StartStopButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NextButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NextButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public uint NextButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrevButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrevButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public uint PrevButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public uint SaveButtonClickBit { get; set; }

            /// <summary>
            /// Robot type, shown through EnumDataConverter under the device-type category; the
            /// constructor sets it to None.
            /// </summary>
            [TypeConverter(typeof(EnumDataConverter))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DeviceTypeForConfig))]
            public RobotType Robot { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotIPAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotIPAddress), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public string IPAddress { get; set; }

            /// <summary>
            /// Port is a plain int with no range check; the default 65535 is the top of the TCP
            /// port range.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotPortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotPort), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public int Port { get; set; }

            /// <summary>
            /// Edited with RobotFlagEditor. The constructor starts it as an empty list rather than
            /// null, and NearlyReadOnlyRobotSettingsClass shares this same list object.
            /// </summary>
            [Editor(typeof(RobotFlagEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotFlagsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotFlags), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public List<int> RobotFlags { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UpdateRobotPositionDuringProcessDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UpdateRobotPositionDuringProcess), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public bool UpdateRobotPositionDuringProcess { get; set; }

            /// <summary>
            /// Defaults for a new config: no robot, the hard-coded address string, port 65535,
            /// digital I/O start 11, button bits 1 to 4, and position updates off.
            /// </summary>
            public RobotSettingsClass()
            {
                this.Robot = RobotType.None;
                this.IPAddress = "10.24.64.232";
                this.Port = 65535;
                this.DigitalIOStart = 11;
                this.NextButtonClickBit = 1;
                this.PrevButtonClickBit = 2;
                this.StartStopButtonClickBit = 3;
                this.SaveButtonClickBit = 4;
                this.RobotFlags = new List<int>();
                this.UpdateRobotPositionDuringProcess = false;
            }
        }

        /// <summary>
        /// A locked view of RobotSettingsClass for the property grid: every property is marked
        /// ReadOnly(true) except RobotFlags, which keeps its editor working. It has only a copying
        /// constructor, so it is always built from existing settings. XmlSerializer, which needs a
        /// parameterless constructor, cannot create it.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot), false)]
        public class NearlyReadOnlyRobotSettingsClass : IRobotSettingsClass
        {
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalIOStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalIOStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public int DigitalIOStart { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.StartStopButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.StartStopButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public uint StartStopButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NextButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NextButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public uint NextButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrevButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrevButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public uint PrevButtonClickBit { get; set; }

            [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveButtonClickBitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveButtonClickBit), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public uint SaveButtonClickBit { get; set; }

            [TypeConverter(typeof(EnumDataConverter))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DeviceTypeForConfig))]
            [ReadOnly(true)]
            public RobotType Robot { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotIPAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotIPAddress), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public string IPAddress { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotPortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotPort), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public int Port { get; set; }

            /// <summary>
            /// The only member without ReadOnly. Because the constructor copies the list reference,
            /// adding or removing flags here changes the source RobotSettingsClass's list too.
            /// </summary>
            [Editor(typeof(RobotFlagEditor), typeof(UITypeEditor))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotFlagsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotFlags), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            public List<int> RobotFlags { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UpdateRobotPositionDuringProcessDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UpdateRobotPositionDuringProcess), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Robot))]
            [ReadOnly(true)]
            public bool UpdateRobotPositionDuringProcess { get; set; }

            /// <summary>
            /// Copies each value from clonee; a null clonee throws NullReferenceException on the
            /// first read. The numbers, enum, bool and string are independent afterwards, but
            /// RobotFlags is the same List object as in clonee.
            /// </summary>
            public NearlyReadOnlyRobotSettingsClass(RobotSettingsClass clonee)
            {
                Robot = clonee.Robot;
                IPAddress = clonee.IPAddress;
                Port = clonee.Port;
                DigitalIOStart = clonee.DigitalIOStart;
                NextButtonClickBit = clonee.NextButtonClickBit;
                PrevButtonClickBit = clonee.PrevButtonClickBit;
                StartStopButtonClickBit = clonee.StartStopButtonClickBit;
                SaveButtonClickBit = clonee.SaveButtonClickBit;
                RobotFlags = clonee.RobotFlags;
                UpdateRobotPositionDuringProcess = clonee.UpdateRobotPositionDuringProcess;
            }
        }

        // Camera binning selection. Numeric Values are explicit.
        public enum CameraBinning
        {
            /// <summary>
            /// Each member's numeric value equals its binning factor, so BinningValue saves 1, 2 or
            /// 4 by casting, and the Description attribute carries the same digit as text.
            /// </summary>
            [Description("1")]
            Binning1 = 1,
            [Description("2")]
            Binning2 = 2,
            [Description("4")]
            Binning4 = 4
        };
        /// <summary>
        /// Camera type, image, trigger, focus-finding and test-loop settings, stored as the first
        /// section in the file. A few setters correct their input, and the constructor's defaults
        /// go through those same setters, so the backing fields hold only values that passed the
        /// checks.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class CameraSettingsClass
        {
            /// <summary>
            /// Backing fields for the four properties whose setters correct their input; assign
            /// them only through those properties, or the corrections are skipped.
            /// </summary>
            private float cameraFOVWidth;
            
            private float cameraFOVHeight;
            
            private float testLoopDelay;

            private float maxDBSizeGB;

            [TypeConverter(typeof(EnumDataConverter))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DeviceTypeForConfig))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsClassCameraTypeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsClassCameraType), false)]
            public CameraType Camera { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraFOVWidthDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraFOVWidth), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float CameraFOVWidth
            {
                get
                {
                    return cameraFOVWidth;
                }
                // Zero or negative widths become 1: setting 0 or -3 stores 1, while 7.75 is stored
                // as is. NaN is not caught, since NaN <= 0 is false.
                set
                {
                    if (value <= 0) value = 1f;
                    cameraFOVWidth = value;
                }
            }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraFOVHeightDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraFOVHeight), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float CameraFOVHeight
            {
                get
                {
                    return cameraFOVHeight;
                }
                // Same rule as the width: any value of 0 or less is stored as 1, so the height
                // stays positive unless NaN is assigned.
                set
                {
                    if (value <= 0) value = 1f;
                    cameraFOVHeight = value;
                }
            }

            /// <summary>
            /// Rotation is stored as given, with no clamping or wrapping; 370 stays 370.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraRotataionDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraRotataion), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float CameraRotation { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalGainDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DigitalGain), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public double DigitalGain { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ExposureTimeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ExposureTime), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public double ExposureTime { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FlipVerticalDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FlipVertical), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public bool FlipVertical { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FlipHorizontalDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FlipHorizontal), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public bool FlipHorizontal { get; set; }

            /// <summary>
            /// Browsable(true) is already the default for a public property, so the grid would show
            /// the offsets without it.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XOffsetDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XOffset), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            [System.ComponentModel.Browsable(true)]
            public float XOffset { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YOffsetDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YOffset), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            [System.ComponentModel.Browsable(true)]
            public float YOffset { get; set; }

            /// <summary>
            /// Camera IP and MAC address strings start empty, and nothing in this class checks
            /// their format; PixelFormat defaults to Mono12.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.IPAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.IPAddress), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public string IPAddress { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MACAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MACAddress), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public string MACAddress { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PixelFormatDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PixelFormat), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public CameraPixelFormat PixelFormat { get; set; }

            /// <summary>
            /// XmlIgnore keeps the enum out of the file; its value is saved and loaded through
            /// BinningValue instead, under the element name Binning.
            /// </summary>
            [XmlIgnore]
            [TypeConverter(typeof(EnumDataConverter))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BinningDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Binning), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public CameraBinning Binning { get; set; } = CameraBinning.Binning1;

            [XmlElement("Binning")]
            [Browsable(false)]
            public int BinningValue
            {
                get { return (int)Binning; }
                // Only the three supported factors are accepted. Any other number, such as 3 or 0
                // from an edited file, falls back to Binning1, so a bad saved value never leaves
                // Binning outside the enum.
                set
                {
                    if (value == (int)CameraBinning.Binning1)
                    {
                        Binning = CameraBinning.Binning1;
                    }
                    else if (value == (int)CameraBinning.Binning2)
                    {
                        Binning = CameraBinning.Binning2;
                    }
                    else if (value == (int)CameraBinning.Binning4)
                    {
                        Binning = CameraBinning.Binning4;
                    }
                    else
                    {
                        Binning = CameraBinning.Binning1;
                    }
                }
            }

            /// <summary>
            /// GraphicsUpdates and CrossHair both default to true in the constructor.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.GraphicsUpdatesDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.GraphicsUpdates), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public bool GraphicsUpdates { get; set; }


            /// <summary>
            /// The default crosshair color is opaque red: Color.FromArgb with three arguments sets
            /// red 255 and alpha 255.
            /// </summary>
            private Color crossHairColor = Color.FromArgb(255, 0, 0);
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CrossHairDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CrossHair), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public bool CrossHair { get; set; }

            /// <summary>
            /// The Color struct is kept out of XML with XmlIgnore, and _CrossHairColor carries it
            /// as text. Both properties read and write the same crossHairColor field, so they
            /// cannot disagree.
            /// </summary>
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CrossHairColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CrossHairColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public Color CrossHairColor { get => crossHairColor; set => crossHairColor = value; }
            [XmlElement("CrossHairColor")]
            [System.ComponentModel.Browsable(false)]
            public string _CrossHairColor
            {
                // ColorTranslator.ToHtml gives "#FF0000" for the default red built with FromArgb,
                // and FromHtml turns that back into opaque red. Alpha is not kept in this text, so
                // a translucent color comes back fully opaque after a save and load.
                get { return ColorTranslator.ToHtml(crossHairColor); }
                set { crossHairColor = ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// The four find-focus values are hidden from the grid but still saved. Browsable
            /// affects only the grid, and XmlSerializer writes every public read-write property not
            /// marked XmlIgnore.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AngleForZFocusDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AngleForZFocus), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingFindFocus))]
            public double AngleForZFocus { get; set; }

            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MagnitudeForZFocusDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MagnitudeForZFocus), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingFindFocus))]
            public double MagnitudeForZFocus { get; set; }

            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FindFocusExpectedBeamSizeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FindFocusExpectedBeamSize), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingFindFocus))]
            public float ExpectedBeamSize { get; set; }

            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FindFocusSignalToNoiseRatioDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FindFocusSignalToNoiseRatio), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingFindFocus))]
            public float SignalToNoiseRatio { get; set; }

            /// <summary>
            /// Both scan adjustment factors default to 0.995 and are not range-checked here.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanAdjustmentFactorXDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanAdjustmentFactorX), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsScan))]
            public float ScanAdjustmentFactorX { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanAdjustmentFactorYDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanAdjustmentFactorY), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsScan))]
            public float ScanAdjustmentFactorY { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrimaryTriggerDelayDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PrimaryTriggerDelay), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float TriggerDelay { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanTriggerDelayDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanTriggerDelay), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float ScanTriggerDelay { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LiveStreamTriggerDelayDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LiveStreamTriggerDelay), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float LiveStreamTriggerDelay { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveCameraScanImagesDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SaveCameraScanImages), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsScan))]
            public bool SaveCameraScanImages { get; set; }

            /// <summary>
            /// HardwareTrigger defaults to true and ImageFormat to jpg; SaveCameraScanImages starts
            /// off.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HardwareTriggerDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HardwareTrigger), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public bool HardwareTrigger { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ImageFormatDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ImageFormat), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public ImageFormats ImageFormat { get; set; }

            /// <summary>
            /// The ROI fractions are hidden from the grid and both default to 100.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ROIWidthFractionDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ROIWidthFraction), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float ROIWidthFraction { get; set; }

            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ROIHeightFractionDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ROIHeightFraction), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public float ROIHeightFraction { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestScanDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestScan), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTest))]
            public bool Scan { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestScanTimeoutDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestScanTimeOut), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTest))]
            public int ScanTimeOut { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestLoopDelayDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTestLoopDelay), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTest))]
            public float TestLoopDelay
            {
                get
                {
                    return testLoopDelay;
                }
                // Values below 3 are raised to 3: setting 1 stores 3, while 5, the constructor's
                // default, stays 5. NaN passes through because NaN < 3 is false.
                set
                {
                    if (value < 3f)
                    {
                        value = 3f;
                    }
                    testLoopDelay = value;
                }
            }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsMaxDBSizeGBDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsMaxDBSizeGB), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectsTest))]
            public float MaxDBSizeGB
            {
                get
                {
                    return maxDBSizeGB;
                }
                // Only negative values are corrected, to 0, so 0 itself is accepted; the
                // constructor's default is 1.
                set
                {
                    if (value < 0f)
                    {
                        value = 0f;
                    }
                    maxDBSizeGB = value;
                }
            }

            /// <summary>
            /// The capture timeouts are uint, so negative values cannot be stored; defaults are 5
            /// for this one and 20 for the scan timeout.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraCaptureTimeoutMsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraCaptureTimeoutMsDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Camera))]
            public uint CameraCaptureTimeoutS { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraCaptureScanTimeoutMsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraCaptureScanTimeoutMsDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CameraSettingsScan))]
            public uint CameraCaptureScanTimeoutS { get; set; }

            /// <summary>
            /// The calibrated maximum FOV and the user crop sizes are hidden and not set by the
            /// constructor, so a new config starts them at 0.
            /// </summary>
            [Browsable(false)]
            public float CalibratedMaxFOVWidthMm { get; set; }

            [Browsable(false)]
            public float CalibratedMaxFOVHeightMm { get; set; }

            [Browsable(false)]
            public int UserCropWidthPx { get; set; }

            [Browsable(false)]
            public int UserCropHeightPx { get; set; }

            /// <summary>
            /// When set, a reinitialised camera sets its gain itself; otherwise the stored camera
            /// settings are applied.
            /// </summary>
            [Browsable(false)]
            public bool AutoCameraGain { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public CameraSettingsClass()
            {
                // Defaults are assigned through the property setters, so CameraFOVWidth 7.75,
                // CameraFOVHeight 6, TestLoopDelay 5 and MaxDBSizeGB 1 all pass their corrections
                // unchanged. Binning is set both by its initializer and here, to the same
                // Binning1.
                this.Camera = CameraType.None;
                this.CameraFOVWidth = 7.75f;
                this.CameraFOVHeight = 6.0f;
                this.DigitalGain = 10.0;
                this.ExposureTime = 10.0;
                this.FlipVertical = true;
                this.FlipHorizontal = false;
                this.XOffset = 0.0f;
                this.YOffset = 0.0f;
                this.IPAddress = "";
                this.MACAddress = "";
                this.CrossHair = true;
                this.PixelFormat = CameraPixelFormat.Mono12;
                this.AngleForZFocus = 180.0;
                this.MagnitudeForZFocus = 0.25;
                this.ExpectedBeamSize = 100.0f;
                this.SignalToNoiseRatio = 2.0f;
                this.ScanAdjustmentFactorX = 0.995f;
                this.ScanAdjustmentFactorY = 0.995f;
                // The three trigger delays are written as a number over 1000: 20/1000 gives 0.02
                // here, 100/1000 gives 0.1 for the scan delay and 200/1000 gives 0.2 for live
                // stream. None of the delay setters checks its range.
                this.TriggerDelay = 20.0f / 1000.0f;
                this.ScanTriggerDelay = 100.0f / 1000.0f;
                this.LiveStreamTriggerDelay = 200.0f / 1000.0f;
                this.SaveCameraScanImages = false;
                this.Binning = CameraBinning.Binning1;
                this.GraphicsUpdates = true;
                this.ImageFormat = ImageFormats.jpg;
                this.ROIWidthFraction = 100.0f;
                this.ROIHeightFraction = 100.0f;

                // Alignment-object test defaults: scanning on and a scan timeout of 15. The loop
                // delay of 5 stays above the setter's minimum of 3.
                this.Scan = true;
                this.ScanTimeOut = 15;
                this.TestLoopDelay = 5.0f;
                this.MaxDBSizeGB = 1.0f;

                this.CameraCaptureScanTimeoutS = 20;
                this.CameraCaptureTimeoutS = 5;
                this.HardwareTrigger = true;
            }
        }

        /// <summary>
        /// PLC connection information.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class PLCSettingsClass
        {
            /// <summary>
            /// Backing fields for the five slot types. They start at the enum's zero value, which
            /// the type setters compare against to decide whether the slot's PLC must be rebuilt.
            /// </summary>
            private PLCType plcType1, plcType2, plcType3, plcType4, plcType5;

            /// <summary>The PLC that PLCFactory builds for a type; None is no PLC.</summary>
            private static PLC NewPLC(PLCType type) => type == PLCType.None ? null : (PLC)PLCFactory.GetInstance().Construct(type.ToString());

            /// <summary>
            /// PLC slots 1 to 5 each pair a type with a PLC object, and the two are edited side by
            /// side in the same grid category. Changing a slot's type gives it a new PLC of that type;
            /// when read from XML the type comes first, so a saved PLC then replaces the new one.
            /// </summary>
            [TypeConverter(typeof(EnumDataConverter))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC1))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCType1), false)]
            public PLCType PLCType1 { get => plcType1; set { if (value != plcType1) PLC1 = NewPLC(value); plcType1 = value; } }

            /// <summary>
            /// The slot's PLC object, shown with PLCConverter. It is null while the slot type is
            /// None, because NewPLC returns null for None.
            /// </summary>
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC1))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCSettingsLabel), false)]
            [TypeConverter(typeof(PLCConverter))]
            public PLC PLC1 { get; set; }

            /// <summary>
            /// Setting a slot to the type it already has keeps its PLC object and that object's
            /// settings. Choosing a different type discards the old object and asks PLCFactory for
            /// a new one built from the type's name, so any settings on the old PLC are lost.
            /// </summary>
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC2))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCType2), false)]
            public PLCType PLCType2 { get => plcType2; set { if (value != plcType2) PLC2 = NewPLC(value); plcType2 = value; } }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC2))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCSettingsLabel), false)]
            [TypeConverter(typeof(PLCConverter))]
            public PLC PLC2 { get; set; }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC3))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCType3), false)]
            public PLCType PLCType3 { get => plcType3; set { if (value != plcType3) PLC3 = NewPLC(value); plcType3 = value; } }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC3))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCSettingsLabel), false)]
            [TypeConverter(typeof(PLCConverter))]
            public PLC PLC3 { get; set; }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC4))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCType4), false)]
            public PLCType PLCType4 { get => plcType4; set { if (value != plcType4) PLC4 = NewPLC(value); plcType4 = value; } }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC4))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCSettingsLabel), false)]
            [TypeConverter(typeof(PLCConverter))]
            public PLC PLC4 { get; set; }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC5))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCType5), false)]
            public PLCType PLCType5 { get => plcType5; set { if (value != plcType5) PLC5 = NewPLC(value); plcType5 = value; } }

            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLC5))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PLCSettingsLabel), false)]
            [TypeConverter(typeof(PLCConverter))]
            public PLC PLC5 { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public PLCSettingsClass()
            {
                // Each slot is set to None and then explicitly to null. If None is the enum's zero
                // value, the type setter does nothing; otherwise it calls NewPLC(None), which also
                // returns null. Every slot therefore ends with no PLC either way.
                this.PLCType1 = PLCType.None;
                this.PLC1 = null;
                this.PLCType2 = PLCType.None;
                this.PLC2 = null;
                this.PLCType3 = PLCType.None;
                this.PLC3 = null;
                this.PLCType4 = PLCType.None;
                this.PLC4 = null;
                this.PLCType5 = PLCType.None;
                this.PLC5 = null;
            }
        }

        /// <summary>
        /// Build plate information.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class WeldingSurfaceClass
        {
            /// <summary>
            /// The canvas bounds are ReadOnly in the grid. In this file they are set only by the
            /// constructor and by IngestInViewAndCanvasSize. When a config is read, that call comes
            /// after MainForm.ValidateAndFixInViewAndCanvasSize has checked the bounds.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float XStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.XEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float XEnd { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float YStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.YEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float YEnd { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ZStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ZStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float ZStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ZEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ZEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            [ReadOnly(true)]
            public float ZEnd { get; set; }

            /// <summary>
            /// Unlike the canvas bounds, the in-view bounds can be edited in the grid; ReadXml
            /// still sends them through the same validation on the next load.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewXStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewXStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewXStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewXEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewXEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewXEnd { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewYStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewYStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewYStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewYEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewYEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewYEnd { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewZStartDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewZStart), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewZStart { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewZEndDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewZEnd), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public float InViewZEnd { get; set; }

            /// <summary>
            /// Default 30; a plain int with no range check here.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewColorLevelDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InViewColorLevel), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldingSurface))]
            public int InViewColorLevel { get; set; }

            /// <summary>
            /// Hidden from the grid. The constructor builds it from a new Eyeshot camera, and
            /// XmlSerializer saves it through the CameraSerializable wrapper because it is a public
            /// read-write property.
            /// </summary>
            [Browsable(false)]
            public DaltaNix.Helpers.CameraSerializable DefaultCanvasOrientation { get; set; }
            /// <summary>
            /// The default canvas and in-view box are the same: 100 units across in X and Y,
            /// centred on the origin (-50 to 50), and 1 unit tall in Z (0 to 1).
            /// </summary>
            public WeldingSurfaceClass()
            {
                this.XStart = -50.0f;
                this.XEnd = 50.0f;
                this.YStart = -50.0f;
                this.YEnd = 50.0f;
                this.ZStart = 0.0f;
                this.ZEnd = 1.0f;
                this.InViewXStart = -50.0f;
                this.InViewXEnd = 50.0f;
                this.InViewYStart = -50.0f;
                this.InViewYEnd = 50.0f;
                this.InViewZStart = 0.0f;
                this.InViewZEnd = 1.0f;
                this.InViewColorLevel = 30;

                // Wraps a fresh devDept.Eyeshot.Camera and calls Reset on the wrapper before it is
                // stored.
                this.DefaultCanvasOrientation = new DaltaNix.Helpers.CameraSerializable(new devDept.Eyeshot.Camera());
                this.DefaultCanvasOrientation.Reset();
            }

            /// <summary>
            /// Height is ZEnd minus ZStart, so the defaults give 1 - 0 = 1. It is negative when
            /// ZEnd lies below ZStart, since nothing here orders the two.
            /// </summary>
            public float Height()
            {
                return this.ZEnd - this.ZStart;
            }
        }

        // With ASCII, very high null values are converted to '?'
        // With Unicode, only the null ('\0') character is converted
        // With UTF32, UTF78 and UTF8, the big-endian character 0x0492 becomes 0xd2 0x92 after coding/decoding
        // and little-endian encoding/decoders it to 0x92 0x04
        // Note that by .NET design SendString("\0a\0b\0c") becomes "\0" with all encodings
        public enum EncodingType
        {
            ASCII,              // 8-bit encoding
            BigEndianUnicode,   // high byte first 16-bit encoding
            Unicode,            // low byte first 16-bit encoding
            UTF32,              // 32-bits per character encoding
            UTF7,               // 7-bits per character encoding
            UTF8                // 8-bits per character (above 127) encoding
        }

        /// <summary>
        /// General application settings: shape defaults, viewport, colors, TCP/IP, scan controller
        /// and dirty-window options, saved as the fourth section. ReadXml reads it before
        /// SignalMonitor because InterfaceBoard drives the default signal-monitor bits.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.JobSettings), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class SettingsClass
        {
            /// <summary>
            /// A const is not instance data, so no serializer stores it and NonSerialized has no
            /// effect on it. The constructor copies it into CasePreservingTCPIPComm, which makes
            /// true the default.
            /// </summary>
            [NonSerialized]
            internal const bool TCP_PRESERVE_CASE_DEFAULT = true;   // Everything is upper-cased by default

            /// <summary>
            /// The shape defaults are plain numbers with no range checks. The constructor sets
            /// circle radius, height, width and length to 10, and curve radius, segment and point
            /// spacing to 2.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultCircleRadiusDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultCircleRadius), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float CircleRadius { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultHeightDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultHeight), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultHeight { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultLengthDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultLength), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultLength { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultWidthDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultWidth), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultWidth { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultCurveRadiusDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultCurveRadius), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultCurveRadius { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSegmentLegnthDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSegmentLegnth), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultSegment { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultPointArrayDistanceDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultPointArrayDistance), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultPointArrayDistance { get; set; }

            /// <summary>
            /// Counts for generated shapes default to 5 spiral revolutions, 5 rows, 5 columns and 1
            /// sine-wave cycle; they are ints with no lower bound here.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSpiralRevolutionsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSpiralRevolutions), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public int DefaultSpiralRevolutions { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultColumnsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultColumns), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public int DefaultColumns { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultRowsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultRows), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public int DefaultRows { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HersheyFontsizeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HersheyFontsize), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float HersheyFontsize { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSineWaveCyclesDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultSineWaveCycles), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public int DefaultSineWaveCycles { get; set; }

            /// <summary>
            /// View-cube icon size defaults to 80. Among the viewport switches, the cube and axis
            /// icons default on, while grid, origin and ruler default off.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportViewCubeIconSizeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportViewCubeIconSize), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public int ViewportViewCubeIconSize { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportViewCubeIconDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportViewCubeIcon), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public bool ViewportViewCubeIcon { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportAxisIconDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportAxisIcon), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public bool ViewportAxisIcon { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGridDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGrid), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public bool ViewportGrid { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportOriginDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportOrigin), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public bool ViewportOrigin { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportRulerDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportRuler), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public bool ViewportRuler { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGridStepDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGridStep), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public double ViewportGridStep { get; set; }

            /// <summary>
            /// Grid size is a devDept Point2D, default 100 by 100, with a grid step of 5.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGridSizeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportGridSize), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public Point2D ViewportGridSize { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportToolbarLocationDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportToolbarLocation), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public devDept.Eyeshot.toolBarPositionType ViewportToolbarLocation { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedScanControllerDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedScanController), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public string LastConnectedScanController { get; set; }

            /// <summary>
            /// Not assigned by the constructor, so a new SettingsClass holds the enum's default
            /// value. DaltaNixConfig passes this board to HelperMethods.GetDefaultGpoBits when it
            /// builds default signal-monitor bits.
            /// </summary>
            [TypeConverter(typeof(EnumDataConverter))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InterfaceBoardDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.InterfaceBoard), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public InterfaceBoards InterfaceBoard { get; set; }

            /// <summary>
            /// Hidden and off by default; it is separate from EnableStoredJobs further down, which
            /// is fixed at true.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableSavedJobCommandsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableSavedJobCommands), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanControllerSavedJobs))]
            [System.ComponentModel.Browsable(false)]
            public bool EnableSavedJobCommands { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedUserDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedUser), false)]
            public string LastConnectedUser { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultRotationDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultRotation), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapeDefaults))]
            public float DefaultRotation { get; set; }

            /// <summary>
            /// Units default to mm, and LogLevel defaults to SourceLevels.Off.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UserUnitsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.UserUnits), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Defaults))]
            public UserUnits UserUnits { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LogLevelDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LogLevel), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Defaults))]
            public SourceLevels LogLevel { get; set; }

            /// <summary>
            /// Each color below uses the same pair: an XmlIgnore Color property for the grid and a
            /// hidden string twin that XmlSerializer writes under the color's name. The field
            /// initializer gives black, but the constructor then sets White, a named color, so the
            /// saved text is "White" rather than a hex code.
            /// </summary>
            private Color backgroundBottom = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BackgroundBottomDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BackgroundBottom), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color BackgroundBottom { get => backgroundBottom; set => backgroundBottom = value; }
            /// <summary>
            /// Reads and writes the same backgroundBottom field as BackgroundBottom. FromHtml
            /// accepts both names like "White" and codes like "#FFFFFF".
            /// </summary>
            [XmlElement("BackgroundBottom")]
            [Browsable(false)]
            public string _BackgroundBottom
            {
                get { return ColorTranslator.ToHtml(backgroundBottom); }
                set { backgroundBottom = ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// Top background color; the constructor replaces the black initializer with the named
            /// color Azure.
            /// </summary>
            private Color backgroundTop = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BackgroundTopDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BackgroundTop), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color BackgroundTop { get => backgroundTop; set => backgroundTop = value; }
            [XmlElement("BackgroundTop")]
            [Browsable(false)]
            public string _BackgroundTop
            {
                get { return ColorTranslator.ToHtml(backgroundTop); }
                set { backgroundTop = ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// Weld objects default to Blue, replacing the black initializer; the color is saved as
            /// text through _WeldObjectColor.
            /// </summary>
            private Color weldObjectColor = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldObjectColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldObjectColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color WeldObjectColor { get => weldObjectColor; set => weldObjectColor = value; }
            [XmlElement("WeldObjectColor")]
            [Browsable(false)]
            public string _WeldObjectColor
            {
                get { return ColorTranslator.ToHtml(weldObjectColor); }
                set { weldObjectColor = ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// Alignment objects default to Purple, robot trajectories to Brown, selected weld
            /// objects to Red and transformed shapes to Lime. All are named colors, which ToHtml
            /// saves by name.
            /// </summary>
            private Color alignmentObjectColor = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AlignmentObjectColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color AlignmentObjectColor { get => alignmentObjectColor; set => alignmentObjectColor = value; }
            [XmlElement("AlignmentObjectColor")]
            [Browsable(false)]
            public string _AlignmentObjectColor
            {
                get { return ColorTranslator.ToHtml(alignmentObjectColor); }
                set { alignmentObjectColor = ColorTranslator.FromHtml(value); }
            }

            private Color robotTrajectoryColor = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotTrajectoryColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RobotTrajectoryColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color RobotTrajectoryColor { get => robotTrajectoryColor; set => robotTrajectoryColor = value; }
            [XmlElement("RobotTrajectoryColor")]
            [Browsable(false)]
            public string _RobotTrajectoryColor
            {
                get { return ColorTranslator.ToHtml(robotTrajectoryColor); }
                set { robotTrajectoryColor = ColorTranslator.FromHtml(value); }
            }

            private Color weldObjectSelectColor = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldObjectSelectColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.WeldObjectSelectColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color WeldObjectSelectColor { get => weldObjectSelectColor; set => weldObjectSelectColor = value; }
            [XmlElement("WeldObjectSelectColor")]
            [Browsable(false)]
            public string _WeldObjectSelectColor
            {
                get { return ColorTranslator.ToHtml(weldObjectSelectColor); }
                set { weldObjectSelectColor = ColorTranslator.FromHtml(value); }
            }

            private Color transformedShapeColor = Color.FromArgb(0, 0, 0);
            [XmlIgnore]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TransformedShapeColorDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TransformedShapeColor), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Colors))]
            public Color TransformedShapeColor { get => transformedShapeColor; set => transformedShapeColor = value; }
            [XmlElement("TransformedShapeColor")]
            [Browsable(false)]
            public string _TransformedShapeColor
            {
                get { return ColorTranslator.ToHtml(transformedShapeColor); }
                set { transformedShapeColor = ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// A float; the constructor stores the integer 1 as 1.0.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TransformedShapeThicknessDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TransformedShapeThickness), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Defaults))]
            public float TransformedShapeThickness { get; set; }

            /// <summary>
            /// Default 1, with no lower bound here, so 0 or a negative value is stored as given.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LaserStatusPollingRateDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LaserStatusPollingRate), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Defaults))]
            public int LaserStatusPollingRate { get; set; }

            // holds the version number of the prompt message to prevent the message from being shown again.
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DontShowControllerVersionUpgradeAvailableDialogVersionNumberDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DontShowControllerVersionUpgradeAvailableDialogVersionNumber), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            [System.ComponentModel.Browsable(false)]
            public string DontShowControllerVersionUpgradeAvailableDialogVersionNumber { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedOnStartupPromptDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LastConnectedOnStartupPrompt), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public bool LastConnectedOnStartupPrompt { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsIPAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsIPAddress), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            [System.ComponentModel.Browsable(false)]
            public string IPAddress { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Port), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public int Port { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ActionsPortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ActionsPort), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public int ActionsPort { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DisablePortLogsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DisablePortLogs), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public bool DisablePortLogs { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPReadyMessageDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPReadyMessage), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public bool TCPReadyMessage { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PromptUserIdOnCreateDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PromptUserIdOnCreate), false)]
            public bool PromptUserIdOnCreate { get; set; }

            /// <summary>
            /// Hidden culture name string, default "en-US"; nothing in this class checks it.
            /// </summary>
            [Browsable(false)]
            public string Language { get; set; }


            /// <summary>
            /// Hidden notification delay, default 5, with no range check here.
            /// </summary>
            [Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NotificationDelayDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.NotificationDelay), false)]
            public int NotificationDelay { get; set; }

            /// <summary>
            /// TextEncodingType is the member saved to XML; XmlSerializer does not write these
            /// private fields. When a config is read from XML, the TextEncodingType setter rebuilds
            /// textEncoding. NonSerialized only matters to BinaryFormatter-style serialization.
            /// </summary>
            [NonSerialized]
            private EncodingType encodingType = EncodingType.UTF8;
            /// <summary>
            /// Kept in step with encodingType by the TextEncodingType setter, and returned by
            /// GetEncoding.
            /// </summary>
            [NonSerialized]
            private Encoding textEncoding = Encoding.UTF8;

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TextEncodingDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TextEncoding), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public EncodingType TextEncodingType
            {
                get
                {
                    return encodingType;
                }
                // Stores the enum value first, then maps it to the matching Encoding: UTF32 gives
                // Encoding.UTF32 and UTF8 gives Encoding.UTF8. An integer cast to EncodingType
                // outside the six members is stored but matches no case, so textEncoding keeps its
                // previous Encoding.
                set
                {
                    encodingType = value;
                    switch (value)
                    {
                        case EncodingType.ASCII:
                            textEncoding = Encoding.ASCII;
                            break;
                        case EncodingType.BigEndianUnicode:
                            textEncoding = Encoding.BigEndianUnicode;
                            break;
                        case EncodingType.Unicode:
                            textEncoding = Encoding.Unicode;
                            break;
                        case EncodingType.UTF32:
                            textEncoding = Encoding.UTF32;
                            break;
                        case EncodingType.UTF7:
                            textEncoding = Encoding.UTF7;
                            break;
                        case EncodingType.UTF8:
                            textEncoding = Encoding.UTF8;
                            break;
                    }
                }
            }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultOperationDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DefaultOperation), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Defaults))]
            public DaltaNix.Helpers.OperationType DefaultOperation { get; set; }

            /// <summary>
            /// Initial viewport view, Trimetric by default. DefaultOperation above is not set in
            /// the constructor and starts at its enum default.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportInitialViewDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ViewportInitialView), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public devDept.Eyeshot.viewType InitialView { get; set; }

            // convert to and from this value type.
            public Encoding GetEncoding()
            {
                // Returns the Encoding that matches the last TextEncodingType set, which is UTF8
                // after construction.
                return textEncoding;
            }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RemoteModeAlertDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RemoteModeAlert), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public bool RemoteModeAlert { get; set; }

            [System.ComponentModel.Browsable(false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MonitorEnableScanControllerDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MonitorEnableScanController), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public bool MonitorEnable { get; set; }

            /// <summary>
            /// Default 8; an int with no range check.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SelectedGroupShadingDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SelectedGroupShading), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Viewport))]
            public int SelectedGroupShading { get; set; }

            /// <summary>
            /// Dirty-window sensor defaults: abort and warning both off, both thresholds 45,
            /// warning alert off and max clean 0.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorAbortEnableDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorAbortEnable), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public bool DirtyWindowSensorAbortEnable { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorAbortThreasholdDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorAbortThreashold), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public float DirtyWindowSensorAbortThreashold { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningEnableDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningEnable), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public bool DirtyWindowSensorWarningEnable { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningThreasholdDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningThreashold), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public float DirtyWindowSensorWarningThreashold { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningAlertDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorWarningAlert), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public bool DirtyWindowSensorWarningAlert { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorMaxCleanDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensorMaxClean), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DirtyWindowSensor))]
            public float DirtyWindowSensorMaxClean { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DisplayPeakValuesDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DisplayPeakValues), false)]
            public bool DisplayPeakValues { get; set; }

            /// <summary>
            /// Default 1.0; the value is stored as given, without clamping.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ProcessingWindowOpacityRemoteDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ProcessingWindowOpacityRemote), false)]
            public float ProcessingWindowOpacityRemote { get; set; }

            /// <summary>
            /// Hidden from the grid; default 1.0.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public float KeyboardOffsetDefault { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HideKeyHoleDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HideKeyHole), false)]
            public bool HideKeyHole { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableProcessingWindowAnimationsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableProcessingWindowAnimations), false)]
            public bool EnableProcessingWindowAnimations { get; set; }

            /// <summary>
            /// Defaults to TCP_PRESERVE_CASE_DEFAULT, which is true.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CasePreservingTCPIPCommDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CasePreservingTCPIPComm), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public bool CasePreservingTCPIPComm { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsLockWhileDataEntryDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsLockWhileDataEntry), false)]
            public bool LockWhileDataEntry { get; set; }

            /// <summary>
            /// Fixed at true: the getter returns true and the setter discards its value. The file
            /// therefore always carries true, and any value read back from XML changes nothing.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableStoredJobsScanControllerDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableStoredJobsScanController), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanControllerSavedJobs))]
            [System.ComponentModel.Browsable(false)]
            public bool EnableStoredJobs
            {
                get { return true; }
                set { return; }
            }

            /// <summary>
            /// This switch and the later ones for LDD integration, ZSense, handshake bypass and
            /// engineering units are not set in the constructor, so they start false.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableAMBLaserDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableAMBLaser), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public bool EnableAMBLaser { get; set; }

            /// <summary>
            /// Hidden saved-jobs options; neither is set by the constructor, so they start at false
            /// and at the enum's default.
            /// </summary>
            [Browsable(false)]
            public bool PromptForSavedJobsType { get; set; }

            [TypeConverter(typeof(EnumDataConverter))]
            [Browsable(false)]
            public StoredJobsType DefaultSavedJobsType { get; set; }

            /// <summary>
            /// Only an on/off switch; the LDD connection details live in the separate LDDSettings
            /// section.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableLDDIntegrationDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableLDDIntegration), false)]
            public bool EnableLDDIntegration { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableZSenseDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableZSense), false)]
            public bool EnableZSense { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BypassProcessHandshakeConfirmationDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BypassProcessHandshakeConfirmation), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TCPIP))]
            public bool BypassProcessHandshakeConfirmation { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableEngineeringUnitsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.EnableEngineeringUnits), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ScanController))]
            public bool EnableEngineeringUnits { get; set; }

            /// <summary>
            ///     Gets or sets the variables.
            /// </summary>
            /// <value>
            ///     The variables.
            /// </value>
            [Browsable(false)]
            public BindableString[] Variables { get; set; }

            /// <summary>
            ///     Gets or sets the transforms.
            /// </summary>
            /// <value>
            ///     The transforms.
            /// </value>
            [Browsable(false)]
            internal BindableTransform[] Transforms { get; set; }

            // TCP Log list box max lines.
            public int LogLinesMax { get; set; }

            /// <summary>
            /// LogLinesMax defaults to 500 and LogLinesTrim to 10000. Both are public ints without
            /// grid attributes, so they appear in the grid without a category and are saved.
            /// </summary>
            public int LogLinesTrim { get; set; }

            /// <summary>
            /// Every default is assigned through the property setters. As a result,
            /// TextEncodingType also sets textEncoding to UTF8, and the Color setters overwrite the
            /// black field initializers.
            /// </summary>
            public SettingsClass()
            {
                this.CircleRadius = 10.0f;
                this.DefaultHeight = 10.0f;
                this.DefaultWidth = 10.0f;
                this.DefaultLength = 10.0f;
                this.DefaultPointArrayDistance = 2.0f;
                this.DefaultSpiralRevolutions = 5;
                this.DefaultSineWaveCycles = 1;
                this.DefaultRows = 5;
                this.DefaultColumns = 5;
                this.HersheyFontsize = 5.0f;
                this.BackgroundBottom = Color.White;
                this.BackgroundTop = Color.Azure;
                this.ViewportAxisIcon = true;
                this.ViewportViewCubeIconSize = 80;
                this.ViewportViewCubeIcon = true;
                this.ViewportGrid = false;
                this.ViewportGridStep = 5.0;
                this.ViewportGridSize = new Point2D(100.0, 100.0);
                this.ViewportOrigin = false;
                this.ViewportRuler = false;
                this.InitialView = devDept.Eyeshot.viewType.Trimetric;
                this.ViewportToolbarLocation = devDept.Eyeshot.toolBarPositionType.RightBottom;
                this.LastConnectedScanController = "";
                this.LastConnectedUser = "";
                this.EnableSavedJobCommands = false;
                this.DefaultRotation = 0.0f;
                this.UserUnits = UserUnits.mm;
                this.WeldObjectColor = Color.Blue;
                this.AlignmentObjectColor = Color.Purple;
                this.RobotTrajectoryColor = Color.Brown;
                this.WeldObjectSelectColor = Color.Red;
                this.TransformedShapeColor = Color.Lime;
                this.TransformedShapeThickness = 1;
                this.DefaultCurveRadius = 2.0f;
                this.DefaultSegment = 2.0f;
                this.LaserStatusPollingRate = 1;
                this.LastConnectedOnStartupPrompt = true;
                this.IPAddress = "0.0.0.0";
                this.Port = 88;
                this.ActionsPort = -1;
                this.DisablePortLogs = false;
                this.TCPReadyMessage = false;
                this.PromptUserIdOnCreate = false;
                this.LogLevel = SourceLevels.Off;
                this.Language = "en-US";
                this.NotificationDelay = 5;
                this.TextEncodingType = EncodingType.UTF8;
                this.MonitorEnable = false;
                this.RemoteModeAlert = false;
                this.SelectedGroupShading = 8;
                this.DirtyWindowSensorAbortEnable = false;
                this.DirtyWindowSensorAbortThreashold = 45.0f;
                this.DirtyWindowSensorWarningEnable = false;
                this.DirtyWindowSensorWarningThreashold = 45.0f;
                this.DirtyWindowSensorWarningAlert = false;
                this.DirtyWindowSensorMaxClean = 0.0f;
                this.DisplayPeakValues = false;
                this.ProcessingWindowOpacityRemote = 1.0f;
                this.KeyboardOffsetDefault = 1.0f;
                this.HideKeyHole = true;
                this.CasePreservingTCPIPComm = TCP_PRESERVE_CASE_DEFAULT;
                this.LockWhileDataEntry = false;
                this.EnableProcessingWindowAnimations = false;

                // Inside the constructor, Variables is still null at this point, so the check
                // always passes and creates an array of Globals.MAX_REGISTERS null entries. The
                // array is public, so XmlSerializer writes it.
                if (this.Variables == null)
                {
                    this.Variables = new BindableString[Globals.MAX_REGISTERS];
                }

                if (this.Transforms == null)
                {
                    // Transforms gets Globals.MAX_TRANSFORMS null entries. Being internal, it is
                    // skipped by XmlSerializer, which handles only public members, so it is not
                    // saved with the config.
                    this.Transforms = new BindableTransform[Globals.MAX_TRANSFORMS];
                }

                this.LogLinesTrim = 10000;
                this.LogLinesMax = 500;
            }
        }

        /// <summary>
        /// Per-shape on/off switches, one bool each for 21 shape or tool kinds, saved as the sixth
        /// section. Because every member is a bool, copying and comparing are plain
        /// member-by-member operations.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class ShapesEnablerClass : ICloneable
        {
            // default value is all on.
            public ShapesEnablerClass()
            {
                // Of the 21 switches, 19 start on; ImageShape and BarcodeShape start off.
                this.PointShape = true;
                this.PointArray = true;
                this.LineShape = true;
                this.CircleShape = true;
                this.RectangleShape = true;
                this.SpiralShape = true;
                this.SineWaveShape = true;
                this.ZigZagShape = true;
                this.CShape = true;
                this.SShape = true;
                this.TextShape = true;
                this.HersheyTextShape = true;
                this.DXFShape = true;
                this.STLShape = true;
                this.SVGShape = true;
                this.STEPShape = true;
                this.ImageShape = false;
                this.BarcodeShape = false;
                this.MultiShape = true;
                this.ActionControl = true;
                this.Points = true;
            }

            /// <summary>
            /// Clones this instance.
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                // MemberwiseClone gives a full, independent copy here because every member is a
                // bool value. A reference-type member added later would be shared between the
                // copies.
                return this.MemberwiseClone();
            }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PointDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool PointShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PointArrayDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool PointArray { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LineDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool LineShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CircleDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool CircleShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.RectangleDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool RectangleShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.Spiral), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool SpiralShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SineWaveDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool SineWaveShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ZigzagDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool ZigZagShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.CShapeDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool CShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SShapeDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool SShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.TextDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool TextShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.HTextDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool HersheyTextShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.DXFDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool DXFShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.STLDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool STLShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SVGDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool SVGShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.STEPDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool STEPShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ImageDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool ImageShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.BarcodeDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool BarcodeShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.MultiDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool MultiShape { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ActionControlDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool ActionControl { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.PointsDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.ShapesEnabler))]
            public bool Points { get; set; }

            //Strongly typed equality.
            public bool Equals(ShapesEnablerClass val)
            {
                // Compares all 21 switches. A property added to the class must also be added here,
                // or two enablers that differ only in it compare equal. This overload does not
                // override object.Equals, so collections and == still use reference equality, and
                // a null argument throws NullReferenceException.
                return (val.PointShape == PointShape &&
                    val.PointArray == PointArray &&
                    val.LineShape == LineShape &&
                    val.CircleShape == CircleShape &&
                    val.RectangleShape == RectangleShape &&
                    val.SpiralShape == SpiralShape &&
                    val.SineWaveShape == SineWaveShape &&
                    val.ZigZagShape == ZigZagShape &&
                    val.CShape == CShape &&
                    val.SShape == SShape &&
                    val.TextShape == TextShape &&
                    val.HersheyTextShape == HersheyTextShape &&
                    val.DXFShape == DXFShape &&
                    val.STLShape == STLShape &&
                    val.SVGShape == SVGShape &&
                    val.STEPShape == STEPShape &&
                    val.ImageShape == ImageShape &&
                    val.BarcodeShape == BarcodeShape &&
                    val.MultiShape == MultiShape &&
                    val.ActionControl == ActionControl &&
                    val.Points == Points);
            }
        }

        /// <summary>
        /// Maps uint access ids to file names. It has no Serializable attribute, its dictionary is
        /// XmlIgnore, and DaltaNixConfig's ReadXml and WriteXml skip it, so the table is not saved
        /// with the config.
        /// </summary>
        [Browsable(false)]
        public class JobIdLookupTableClass : ICloneable
        {
            // A scan job id lookup table is a mapping of uint access IDs to string file names.
            // Retrieving the file name requires knowing a set of access IDs.
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusJidLookupDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusJidLookupName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            [Browsable(false)]
            [XmlIgnore]
            public Dictionary<uint, string> JidLookup { get; set; } = new Dictionary<uint, string>();

            public JobIdLookupTableClass()
            {

            }

            public object Clone()
            {
                // Copies the dictionary so the clone's table can be changed without touching the
                // original. Keys and values are uint and string, so no entry is shared mutably; a
                // null table stays null.
                return new JobIdLookupTableClass
                {
                    JidLookup = this.JidLookup == null ? null : new Dictionary<uint, string>(this.JidLookup)
                };
            }
        }

        /// <summary>
        /// Fieldbus control options, saved as the ninth section. Its XmlIgnore members, the
        /// status-code table and the loop group actions, are not saved by XmlSerializer, but Clone
        /// still copies them because it goes through BinaryFormatter.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlOptions), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class FieldbusControlOptionsClass : ICloneable
        {
            #region User configurable options
            /// <summary>
            /// If set to true, DaltaNix will monitor and respond to values in the fieldbus registers.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionEnableFieldbusModeDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionEnableFieldbusModeDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            public bool EnableFieldbusMode { get; set; }

            /// <summary>
            /// The maximum amounf of scan jobs that can be open at a single time. -1 means it's unrestricted.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionJobLimitDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionJobLimitDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            public int OpenJobLimit { get; set; } = -1;

            /// <summary>
            /// If set to true, the Group IDs received from/sent to the Fieldbus system are 8 bit. Otherwise, they are 16 bit.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionGid8BitRegistersDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionGid8BitRegistersDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            [Browsable(false)]
            public bool Gid8BitRegisters { get; set; } = true;

            /// <summary>
            /// An object holding the user configurable states corresponding to certain fieldbus status codes.
            /// Handles interpretation of incoming scan evnet codes and internal DaltaNix error codes
            /// and allows the user to set their own severity level and action for each code.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionFbStatusCodeLookupTableDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionFbStatusCodeLookupTableDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            [Browsable(false)]
            [XmlIgnore]
            public ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusArray FbStatusCodeConfiguration { get; set; } = 
                new ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusArray(new Dictionary<uint, ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusConfigurationData>());

            /// <summary>
            /// Defines a way to communicate between different DaltaNix devices, such as in fieldbus mode.
            /// Users can specify a number of different device types, or just use Fieldbus Group ID numbers directly to select the appropriate action set.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionDefinitionIdDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionDefinitionIdDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            [ReadOnly(true)]
            public uint DefinitionId { get; set; } = 1;

            /// <summary>
            /// If set to true, the user will be notified with a warning each time an incoming Group ID uses an out-of-range value or a key device ID.
            /// </summary>
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionAllowReservedFieldbusGroupIdWarningsDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusOptionAllowReservedFieldbusGroupIdWarningsDisplayName), false)]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.FieldbusControlCategory))]
            public bool AllowReservedFieldbusGroupIdWarnings { get; set; } = true;
            #endregion

            /// <summary>
            /// Not initialised in this class, so it stays null until other code assigns it;
            /// XmlIgnore keeps it out of the saved file.
            /// </summary>
            [Browsable(false)]
            [XmlIgnore]
            public List<ActionCollectionBase> FieldbusLoopGroupActions { get; set; }

            public object Clone()
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Serializes this object with BinaryFormatter and reads it straight back,
                    // giving a deep copy of the whole graph, including FbStatusCodeConfiguration
                    // and FieldbusLoopGroupActions. Every object reachable from here must be
                    // Serializable, or Serialize throws SerializationException. XmlIgnore has no
                    // effect on this path.
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, this);

                    // The stream must be rewound after writing; otherwise Deserialize would start
                    // at the end and find no data.
                    ms.Position = 0;
                    return (FieldbusControlOptionsClass)bf.Deserialize(ms);
                }
            }
        }

        /// <summary>
        /// Offset, scale and rotation of the adapter transform, saved as the eighth section.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransform), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class AdapterTransformClass : ICloneable
        {
            /// <summary>
            /// Identity defaults: offset (0, 0), scale (1, 1) and rotation 0; ReadXml's null
            /// fallback produces the same values.
            /// </summary>
            public AdapterTransformClass()
            {
                this.Offset = new Point2D(0, 0);
                this.Scale = new Point2D(1, 1);
                this.Rotation = 0f;
            }

            public object Clone()
            {
                // Builds new Point2D objects from X and Y instead of copying references, so
                // changing the clone's Offset or Scale leaves this instance alone. A null point
                // stays null.
                return new AdapterTransformClass
                {
                    Offset = this.Offset == null ? null : new Point2D(this.Offset.X, this.Offset.Y),
                    Scale = this.Scale == null ? null : new Point2D(this.Scale.X, this.Scale.Y),
                    Rotation = this.Rotation
                };
            }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformOffset), false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformOffsetDescription))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransform))]
            public Point2D Offset { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformScale), false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformScaleDescription))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransform))]
            public Point2D Scale { get; set; }

            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformRotation), false)]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.AdapterTransformRotationDescription))]
            [CategoryLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsAdapterTransform))]
            public float Rotation { get; set; }

            //Strongly typed equality.
            public bool Equals(AdapterTransformClass val)
            {
                // Offset and Scale are compared with the Point2D == operator, and Rotation with
                // exact float equality; a null argument throws NullReferenceException.
                return val.Offset == Offset && val.Scale == Scale && val.Rotation == Rotation;
            }
        }

        /// <summary>
        /// Paired lists naming the bits the signal monitor reads: entry i watches bit Bits[i] on
        /// port Ports[i]. Saved as the tenth section; DaltaNixConfig builds the default with four
        /// entries on port C.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.SettingsSignalMonitorConfig), false)]
        public class SignalMonitorConfig : ICloneable
        {
            /// <summary>
            /// This is the bit# to look at.
            /// </summary>
            public List<uint> Bits { get; set; }

            /// <summary>
            /// When looking in a 'bit' this will specify which port to look at.
            /// </summary>
            public List<char> Ports { get; set; }

            /// <summary>
            /// Port letters: 'S' marks a software status entry, which GetSoftwareStatusBitsInUse
            /// picks out, and 'C' is the port used by the defaults.
            /// </summary>
            internal const char SOFTWARE_STATUS_PORT = 'S';
            internal const char PORT_C_PORT = 'C';

            /// <summary>
            /// Leaves Bits and Ports null; DaltaNixConfig fills them for a new config or a missing
            /// section.
            /// </summary>
            public SignalMonitorConfig()
            {

            }

            public object Clone()
            {
                // Copies both lists so the clone can be edited separately. uint and char are
                // values, so the copies share nothing; a null list stays null.
                return new SignalMonitorConfig
                {
                    Bits = this.Bits == null ? null : new List<uint>(this.Bits),
                    Ports = this.Ports == null ? null : new List<char>(this.Ports)
                };
            }

            //Strongly typed equality.
            public bool Equals(SignalMonitorConfig val)
            {
                // Walks val's entries and stops at the first index where the port or the bit
                // differs. Only val.Ports.Count entries are checked: with val [C, C], this [C, C,
                // S] and matching bits, the result is true. If this has fewer entries than val,
                // the indexer throws ArgumentOutOfRangeException.
                bool ret = true;

                for (int i = 0; i < val.Ports.Count; i++)
                {
                    if (val.Ports[i] != this.Ports[i] || val.Bits[i] != this.Bits[i])
                    {
                        ret = false;
                        break;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Gets the subset of Bits list that correspond to an associated port with the port value that has been applied to the SOFTWARE_STATUS_PORT value
            /// </summary>
            /// <returns></returns>
            internal List<uint> GetSoftwareStatusBitsInUse()
            {
                // Collects Bits[i] for every i whose port is 'S'. With Ports [C, S, C, S] and Bits
                // [1, 2, 3, 4], it returns [2, 4]. With the four-port C default, it returns an
                // empty list.
                List<uint> aPhysicalBits = new List<uint>();

                for (int i = 0; i < Ports.Count; i++)
                {
                    if (Ports[i] == SOFTWARE_STATUS_PORT)
                    {
                        aPhysicalBits.Add(Bits[i]);
                    }
                }

                return aPhysicalBits;
            }

        }

        /// <summary>
        /// Connection and geometry settings for the LDD integration, saved as the last section;
        /// SettingsClass.EnableLDDIntegration holds the on/off switch.
        /// </summary>
        [Serializable()]
        [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDSettingsDescription), false)]
        [TypeConverter(typeof(JobSettingsTypeConverter))]
        public class LDDSettings
        {
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDIPAddressDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDIPAddress), false)]
            public string LDDIPAddress { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDPortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDPort), false)]
            public int DDOPort { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDCommandPortDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDCommandPort), false)]
            public int LDDCommandPort { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDOffsetDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDOffset), false)]
            public float Offset { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDLengthDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDLength), false)]
            public float Length { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDAngleDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDAngle), false)]
            public float Angle { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDAngleOffsetDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDAngleOffset), false)]
            public float AngleOffset { get; set; }

            [TypeConverter(typeof(EnumDataConverter))]
            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDGPITransmissionMethodDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDGPITransmissionMethod), false)]
            public LDDGPITransmissionMethods LDDGPITransmissionMethod { get; set; }

            [DescriptionLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDGPITransmissionTimeoutDescription))]
            [DisplayNameLocalized(typeof(Properties.Resources), nameof(Properties.Resources.LDDGPITransmissionTimeout), false)]
            public uint LDDGPITransmissionTimeout { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public LDDSettings()
            {
                this.LDDIPAddress = "127.0.0.1";
                this.DDOPort = 11111;
                this.LDDCommandPort = 21000;
                this.Offset = 6000.0f;
                this.Length = 0.2f;
                this.Angle = 0.0f;
                this.AngleOffset = 0.0f;
                this.LDDGPITransmissionMethod = LDDGPITransmissionMethods.SaveFile;
                this.LDDGPITransmissionTimeout = 60;
            }
        }

        #endregion

    }
}
