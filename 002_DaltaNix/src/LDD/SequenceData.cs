/*
 * Collects sequences and their welds during an LDD recording and exports them. StartNewSequence
 * selects or creates the current sequence, AddWeldToCurrentSeuqnece appends to it, and
 * StopSequence clears it. Recording counts as in progress while a current sequence is set.
 * WriteXML writes the sequence metadata, and WriteCSV converts a binary point dump into CSV and
 * then deletes the dump. Both writers check RAM and disk periodically and return early with an
 * error code when either runs low.
 */
using DaltaNix.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace DaltaNix.LDD
{
    public class SequenceData
    {
        public List<Sequence> Sequences { get; set; }

        public string FileVersion { get; set; }

        public string FileType { get; set; }

        public SequenceScannerProperties ScannerProperties { get; set; }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Target of AddWeldToCurrentSeuqnece; null between StopSequence and the next
        /// StartNewSequence.
        /// </summary>
        private Sequence CurrentSequence { get; set; }

        public Guid SequenceGuid { get; set; }

        public string PointDumpFileName { get; set; }

        public bool WeldIndeterminateStartTime { get; set; }

        public bool LDDRecordingEnabled { get; set; }

        public bool LDDRecordingDryRunEnabled { get; set; }

        public int SequenceIndex { get; set; }

        public bool LDDRecordingInProgress { get { return CurrentSequence != null ? true : false; } }

        public SequenceData()
        {
            Sequences = new List<Sequence>();
            ScannerProperties = new SequenceScannerProperties();
        }

        /// <summary>
        /// A sequence is matched on group GUID and name; the stored group GUID is the MD5 of
        /// the given one, so the given GUID is hashed before comparing.
        /// </summary>
        public void StartNewSequence(string sequenceName, int sequenceID, string sequenceGroupGUID, string sequenceGUID, string jobGUID)
        {
            string hashedGroupGUID = HelperMethods.GenerateMD5(sequenceGroupGUID);
            // An existing sequence with the same hashed group and name is reused, so restarting a
            // sequence keeps its earlier welds and coordinate ID instead of adding a duplicate.
            Sequence s = Sequences.FirstOrDefault(seq => (seq.SequenceGroupGUID == hashedGroupGUID) && (seq.SequenceName == sequenceName));
            if (s == null)
            {
                s = new Sequence();
                s.SequenceWelds = new List<SequenceWeld>();
                s.SequenceName = sequenceName;
                s.SequenceNumber = sequenceID;
                s.SequenceGroupGUID = HelperMethods.GenerateMD5(sequenceGroupGUID);
                // Post-increment: the sequence takes the current global counter value, and the
                // counter advances for the next new sequence.
                s.SequenceCoordinateID = Globals.SequenceCoordinateId++;
                s.SequenceGUID = sequenceGUID;
                s.JobGUID = jobGUID;
                CurrentSequence = s;
                Sequences.Add(s);
            }
            else
            {
                CurrentSequence = s;
            }
        }

        public void StopSequence()
        {
            CurrentSequence = null;
        }

        /// <summary>
        /// Must follow StartNewSequence; with no current sequence, the dereference of
        /// CurrentSequence below throws NullReferenceException.
        /// </summary>
        public void AddWeldToCurrentSeuqnece(string weldName, string weldGUID, int weldCoordinateID, bool weldIndeterminateStartTime, string name)
        {
            SequenceWeld w = new SequenceWeld();
            w.WeldName = weldName;
            string tempId = WorkspaceName+"-"+weldGUID + CurrentSequence.SequenceGUID.ToString() + CurrentSequence.JobGUID.ToString();
            // The ID hashes workspace name, a dash, weld GUID, sequence GUID and job GUID, so the
            // same weld in another workspace, sequence or job gets a different ID.
            w.WeldGUID = HelperMethods.GenerateMD5(tempId);
            w.WeldCoordinateID = weldCoordinateID;
            w.WeldIndeterminateStartTime = weldIndeterminateStartTime;
            w.WeldType = name;
            CurrentSequence.SequenceWelds.Add(w);
        }

        public void SetScannerProperties(string sn, string model, float fl, float xfov, float yfov)
        {
            // The whole properties value is replaced; the previous one is not edited.
            SequenceScannerProperties sp = new SequenceScannerProperties();
            sp.SN = sn;
            sp.Model = model;
            sp.FocalLength_mm = fl;
            sp.XFOV_mm = xfov;
            sp.YFOV_mm = yfov;
            ScannerProperties = sp;
        }

        public LDDTeachResourceMonitoring.LDDTeachErrorCode WriteXML(string xmlFileName)
        {
            // Starts at 100 so the first weld triggers a check. After that a check runs on welds
            // 1, 102, 203 and so on, once every 101 welds, with the count carried across
            // sequences.
            int resourceCheckTicks = 100;

            LDDTeachResourceMonitoring.LDDTeachErrorCode err = LDDTeachResourceMonitoring.LDDTeachErrorCode.None;

            using (XmlWriter writer = XmlWriter.Create(xmlFileName))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("MetaData");
                writer.WriteWhitespace("\n");

                // Write FileVersion element
                writer.WriteElementString("FileVersion", FileVersion);
                writer.WriteWhitespace("\n");

                // write FileType element
                writer.WriteElementString("FileType", FileType);
                writer.WriteWhitespace("\n");

                // Write ScannerProperties element
                writer.WriteStartElement("ScannerProperties");
                writer.WriteWhitespace("\n");

                writer.WriteElementString("SN", ScannerProperties.SN);
                writer.WriteWhitespace("\n");

                writer.WriteElementString("Model", ScannerProperties.Model);
                writer.WriteWhitespace("\n");

                // Floats use the invariant culture, so the decimal separator is always a point.
                writer.WriteElementString("FocalLength-mm", ScannerProperties.FocalLength_mm.ToString(CultureInfo.InvariantCulture));
                writer.WriteWhitespace("\n");

                writer.WriteElementString("XFOV-mm", ScannerProperties.XFOV_mm.ToString(CultureInfo.InvariantCulture));
                writer.WriteWhitespace("\n");

                writer.WriteElementString("YFOV-mm", ScannerProperties.YFOV_mm.ToString(CultureInfo.InvariantCulture));
                writer.WriteWhitespace("\n");

                writer.WriteEndElement();
                writer.WriteWhitespace("\n");

                // write WorkspaceInfo element
                writer.WriteStartElement("WorkspaceInfo");
                writer.WriteWhitespace("\n");

                writer.WriteElementString("WorkspaceName", WorkspaceName);
                writer.WriteWhitespace("\n");

                writer.WriteEndElement();
                writer.WriteWhitespace("\n");

                // write Sequences element
                writer.WriteStartElement("Sequences");
                writer.WriteWhitespace("\n");

                // iterate through the collection and save the data to the XML file
                foreach (Sequence s in Sequences)
                {
                    writer.WriteStartElement("Sequence");
                    writer.WriteWhitespace("\n");

                    writer.WriteElementString("SequenceName", s.SequenceName);
                    writer.WriteWhitespace("\n");

                    writer.WriteElementString("SequenceNumber", s.SequenceNumber.ToString());
                    writer.WriteWhitespace("\n");

                    // The element named SequenceGUID holds the hashed group GUID, not the
                    // sequence's own GUID.
                    writer.WriteElementString("SequenceGUID", s.SequenceGroupGUID);
                    writer.WriteWhitespace("\n");

                    writer.WriteElementString("SequenceCoordinateID", s.SequenceCoordinateID.ToString());
                    writer.WriteWhitespace("\n");

                    writer.WriteStartElement("Welds");
                    writer.WriteWhitespace("\n");

                    foreach(SequenceWeld w in s.SequenceWelds)
                    {
                        if (resourceCheckTicks < 100)
                        {
                            resourceCheckTicks++;
                        }
                        else
                        {
                            resourceCheckTicks = 0;
                            err = LDDTeachResourceMonitoring.CheckAvailableResources();
                            // An early return disposes the writer and leaves the partly written
                            // file on disk.
                            if (err != LDDTeachResourceMonitoring.LDDTeachErrorCode.None) return err;
                        }

                        writer.WriteStartElement("Weld");
                        writer.WriteWhitespace("\n");

                        writer.WriteElementString("WeldName", w.WeldName);
                        writer.WriteWhitespace("\n");

                        writer.WriteElementString("WeldType", w.WeldType);
                        writer.WriteWhitespace("\n");

                        writer.WriteElementString("WeldGUID", w.WeldGUID);
                        writer.WriteWhitespace("\n");

                        writer.WriteElementString("WeldCoordinateID", w.WeldCoordinateID.ToString());
                        writer.WriteWhitespace("\n");

                        // bool.ToString writes True or False.
                        writer.WriteElementString("WeldIndeterminateStartTime", w.WeldIndeterminateStartTime.ToString());
                        writer.WriteWhitespace("\n");

                        writer.WriteEndElement();
                        writer.WriteWhitespace("\n");
                    }

                    writer.WriteEndElement();
                    writer.WriteWhitespace("\n");

                    //write end sequence element
                    writer.WriteEndElement();
                    writer.WriteWhitespace("\n");
                }

                // end Sequences element
                writer.WriteEndElement();
                writer.WriteWhitespace("\n");

                // end MetaData element 
                writer.WriteEndElement();
                writer.WriteWhitespace("\n");
            }

            return LDDTeachResourceMonitoring.LDDTeachErrorCode.None;
        }

        public LDDTeachResourceMonitoring.LDDTeachErrorCode WriteCSV(string targetCSVFileName, float timePeriod)
        {
            LDDTeachResourceMonitoring.LDDTeachErrorCode err = LDDTeachResourceMonitoring.LDDTeachErrorCode.None;

            // The source is the PointDumpFileName property, not a parameter. An early resource
            // error returns before the delete below, leaving the dump and a partial CSV.
            using (FileStream fs = File.Open(PointDumpFileName, FileMode.Open))
            using (BinaryReader reader = new BinaryReader(fs, new UTF8Encoding(), false))
            using (TextWriter file = File.CreateText(targetCSVFileName))
            {
                UInt32 versionMajor = 1;
                UInt32 versionMinor = 0;
                // Dumps without a header use fixed 8-DWORD records and report version 1.0.
                UInt32 recordSizeDwords = 8; //default to for sequence ID, weld ID, laser on/off, timestamp , 2x(Part X, Part Y)
                UInt32 recordHeader=0;
                FileInfo fi = new FileInfo(PointDumpFileName);

                // A file shorter than 4 bytes leaves the header at 0, which counts as legacy and
                // gives zero records (length / 4 / 8 = 0).
                if( fi.Length >= sizeof(UInt32) )
                {
                    recordHeader = reader.ReadUInt32();
                }

                bool legacyFormat = true;
                string firstLine = "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}";
                string secondLine = "{0},{1},{2},{3:0.0000},{4:0.0000},{5:0.0000},{6:0.0000},{7:0.0000},{8:0.0000},{9:0.0000},{10:0.0000}";

                // A low byte of 0xFF marks a header DWORD: bits 12–15 hold the major version, bits
                // 8–11 the minor version and bits 16–23 the record size in DWORDs. For example,
                // 0x000B11FF gives version 1.1 with 11-DWORD records.
                if ((recordHeader & 0xFF) == 0xFF)
                {
                    // extract version fields
                    versionMajor = (recordHeader >> 12) & 0xF;
                    versionMinor = (recordHeader >> 8) & 0xF;
                    recordSizeDwords = (recordHeader >> 16) & 0xFF;
                    legacyFormat = false;
                }

                // now we can write the file header based on version info
                file.WriteLine("File Version:\t" + versionMajor.ToString("D1") + "." + versionMinor.ToString("D1", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                file.WriteLine("File Type:\tPath Coordinates");
                file.WriteLine("Timebase (s):\t" + timePeriod.ToString("f7", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                file.WriteLine("");
                file.WriteLine(String.Format(firstLine, "Sequence ID", "Weld ID",  "Laser State (ON:1/OFF:0)", "Transition Offset (s)", "Part X (mm)", "Part Y (mm)", "Head X (mm)", "Head Y (mm)", "Head Z (mm)", "Part Vx (mm/s)", "Part Vy (mm/s)"));
                file.WriteLine("");

                // Record count = file bytes / 4 / DWORDs per record; with a header the header
                // DWORD is excluded, and trailing partial records are ignored. A record size
                // of 0 in the header throws division by zero.
                for( int i=0; i < (fi.Length - ((recordHeader & 0xFF) == 0xFF ? sizeof(UInt32) : 0))/sizeof(UInt32)/(long)(UInt64)recordSizeDwords; i++ )
                {
                    UInt32 recordSequenceId;

                    // In the legacy format the first DWORD was already read as recordHeader and is
                    // the first record's sequence ID. It is reused once, and later records read
                    // their own ID.
                    if (!legacyFormat)
                    {
                        recordSequenceId = reader.ReadUInt32();
                    }
                    else
                    {
                        recordSequenceId = recordHeader;
                        legacyFormat = false;
                    }

                    // Resources are checked on the first record and then every 100000 records.
                    if (i % 100000 == 0)
                    {
                        err = LDDTeachResourceMonitoring.CheckAvailableResources();
                        if (err != LDDTeachResourceMonitoring.LDDTeachErrorCode.None) return err;
                    }

                    // The first eight DWORDs of each record are always read in this order; with an
                    // 8-DWORD record, seven more follow the sequence ID.
                    UInt32 recordWeldId = reader.ReadUInt32();
                    UInt32 recordLaserState = reader.ReadUInt32();
                    float recordtimestamp = reader.ReadSingle();
                    float recordPartX_0 = reader.ReadSingle();
                    float recordPartY_0 = reader.ReadSingle();
                    float recordHeadX = reader.ReadSingle();
                    float recordHeadY = reader.ReadSingle();
                    float recordHeadZ = 0;
                    float recordPartVx = 0;
                    float recordPartVy = 0;
                    // Records of 11 or more DWORDs add head Z and part velocity; shorter records
                    // get 0 in those columns.
                    if (recordSizeDwords >= 11)
                    {
                        recordHeadZ = reader.ReadSingle();
                        recordPartVx = reader.ReadSingle();
                        recordPartVy = reader.ReadSingle();
                    }

                    // Records with sequence ID 0 are still read and counted by the loop; only the
                    // CSV line is skipped.
                    if (recordSequenceId != 0)
                    {
                        // only write the record if we see a valid sequence ID
                        file.WriteLine(string.Format(CultureInfo.CreateSpecificCulture("en-US"),
                            secondLine, (int)recordSequenceId, (int)recordWeldId, (int)recordLaserState, recordtimestamp,
                            recordPartX_0, recordPartY_0, recordHeadX, recordHeadY, recordHeadZ, recordPartVx, recordPartVy));
                    }
                }
            }

            // The delete runs after the using block has closed the dump stream, which would
            // otherwise still hold the file open.
            File.Delete(PointDumpFileName);

            return LDDTeachResourceMonitoring.LDDTeachErrorCode.None;
        }

        public void Clear()
        {
            // Each weld list is emptied before the sequences are dropped, so any Sequence still
            // referenced elsewhere, such as CurrentSequence, also loses its welds. CurrentSequence
            // itself is left unchanged.
            foreach(Sequence s in Sequences)
            {
                s.SequenceWelds.Clear();
            }
            Sequences.Clear();
        }
    }

}
