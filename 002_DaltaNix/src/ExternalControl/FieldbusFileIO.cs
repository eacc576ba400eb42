using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace DaltaNix.ExternalControl
{
    /// <summary>
    /// FieldbusFileIO is where the read/write functions for the external control XML files lives.
    /// All functions in this class are static.
    /// </summary>
    internal class FieldbusFileIO
    {
        // static variables
        /// <summary>
        /// Name of the the directory where the JobLookupTable.Xml and Fieldbusstatuses.xml is placed.
        /// </summary>
        private const string FIELDBUS_FILES_DIRECTORY = "FieldbusFiles";

        /// <summary>
        /// Name of the Fieldbus Status Configuration file.
        /// </summary>
        private const string FIELDBUS_STATUS_CONFIGURATION_FILE_NAME = "FieldbusStatusesConfiguration.xml";

        /// <summary>
        /// Name of the Fieldbus Statuses file.
        /// </summary>
        internal const string FIELDBUS_STATUSES_FILE_NAME = "FieldbusStatuses.xml";

        /// <summary>
        /// Path to FieldbusFiles, the directory where the JobLookupTable.Xml and Fieldbusstatuses.xml is placed.
        /// </summary>
        private static readonly string FIELDBUS_FILES_DIRECTORY_PATH = System.IO.Path.Combine(MainForm.GetAccessibleFolder(), FIELDBUS_FILES_DIRECTORY);

        /// <summary>
        /// Path to the Job Lookup Table file.
        /// This table will not be saved in the program configuration file.
        /// The file path is accessible locally in the class.
        /// </summary>
        internal static readonly string JOB_LOOKUP_TABLE_FILE_PATH = Path.Combine(FIELDBUS_FILES_DIRECTORY_PATH, "JobLookupTable.xml");

        /// <summary>
        /// Path to the Fieldbus Statuses file
        /// Contains the name of the statuses and their configuration data.
        /// Fieldbus Statuses aren't saved in the program configuration file.
        /// </summary>
        public static readonly string FIELDBUS_STATUSES_FILE_PATH = Path.Combine(FIELDBUS_FILES_DIRECTORY_PATH, "FieldbusStatuses.xml");

        /// <summary>
        /// Name of the Fieldbus Status Configuration file path.
        /// This file contains the possible options and the default status codes for status codes.
        /// </summary>
        public static readonly string FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH = Path.Combine(FIELDBUS_FILES_DIRECTORY_PATH, "FieldbusStatusesConfiguration.xml");

        /// <summary>
        /// Manifest resource name built from the assembly name plus the folder path of the embedded
        /// file; renaming the assembly or moving the file changes it, and GetManifestResourceStream
        /// then returns null.
        /// </summary>
        private static readonly string FILEDBUS_STATUS_CONFIGURATION_RESOURCE = Assembly.GetExecutingAssembly().GetName().Name + ".ExternalControl.Fieldbus.FieldbusConfigurationFiles.FieldbusStatusesConfiguration.xml";

        // Constants
        /// <summary>
        /// XML tags for the JobLookupTable
        /// DEPRECATED
        /// </summary>
        private const string JOB_LOOKUP_TABLE_FILE_NAME = "JobLookupTable.xml";
        private const string JOB_LOOKUP_TABLE_ROOT_NODE = "JobLookupTable";
        private const string JOB_LOOKUP_TABLE_JOB_NODE = "Job";
        private const string JOB_LOOKUP_TABLE_JID_NODE = "JID";
        private const string JOB_LOOKUP_TABLE_JOB_NAME_NODE = "JobName";

        /// <summary>
        /// XML nodes for the Fieldbus Statuses
        /// </summary>
        private const string FB_STATUSES_ROOT_NODE = "FieldbusStatuses";
        private const string FB_STATUSES_STATUS_NODE = "Status";
        private const string FB_STATUSES_CODE_NODE = "Code";
        private const string FB_STATUSES_BIT_NODE = "Bit";
        private const string FB_STATUSES_STATUS_TYPE_NODE = "StatusType";

        /// <summary>
        /// XML tags for Fieldbus Statuses Configuration file
        /// </summary>
        private const string FB_STATUSES_CONFIG_CODE_TAG = "Code";
        private const string FB_STATUSES_CONFIG_TYPE_TAG = "Type";
        private const string FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG = "AvailableOptions";
        private const string FB_STATUSES_CONFIG_OPTION_TAG = "Option";
        private const string FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG = "DefaultOption";
        /// <summary>
        /// Status code 0x26 (38 decimal). Both the configuration reconcile step and the statuses
        /// read step special-case this code to move it from Warning to Error.
        /// </summary>
        private const uint SELECTED_PROCESSING_OBJECTS_NOT_TRAINED_STATUS_CODE = 0x26;

        /// <summary>
        /// Writes the internal jobLookupTable to the JobLookupTable.xml file.
        /// If there is no FieldbusFiles directory, it's created.
        /// The XML file is formatted for pretty print
        /// Obsoleted because Job Lookup Table has been deprecated.
        /// With the switch to cognex part tray recipe operation, there is no longer
        /// a reliance on job id to inspect specific recipe contexts.
        /// </summary>
        /// <param name="jobLookupTable"></param>
        [System.Obsolete]
        public static void WriteJobLookupTableXml(Dictionary<uint, string> jobLookupTable)
        {
            // XmlWriter.Create does not create missing directories, so the folder has to exist
            // before the write.
            CreateDirectory();
            XmlDocument jobLookupTableDoc = new XmlDocument();
            XmlNode root = jobLookupTableDoc.CreateElement(JOB_LOOKUP_TABLE_ROOT_NODE);
            jobLookupTableDoc.AppendChild(root);

            foreach (uint jid in jobLookupTable.Keys)
            {
                XmlNode jobNode = jobLookupTableDoc.CreateElement(JOB_LOOKUP_TABLE_JOB_NODE);
                XmlNode jobIdNode = jobLookupTableDoc.CreateElement(JOB_LOOKUP_TABLE_JID_NODE);
                jobIdNode.InnerText = jid.ToString();
                jobNode.AppendChild(jobIdNode);
                XmlNode jobNameNode = jobLookupTableDoc.CreateElement(JOB_LOOKUP_TABLE_JOB_NAME_NODE);
                jobNameNode.InnerText = jobLookupTable[jid];
                jobNode.AppendChild(jobNameNode);
                jobLookupTableDoc.DocumentElement.AppendChild(jobNode);
            }

            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(JOB_LOOKUP_TABLE_FILE_PATH, xmlSettings))
            {
                jobLookupTableDoc.Save(writer);
            }
        }

        /// <summary>
        /// Writes the Fieldbus Status file to the FIELDBUS_STATUSES_FILE_PATH.
        /// The XML file is formatted for pretty print and the file directory is created if it didn't exist.
        /// </summary>
        /// <param name="fieldbusStatuses"></param>
        public static void WriteFieldbusStatusesXml(FieldbusStatusArray fieldbusStatuses)
        {
            CreateDirectory();
            XmlDocument fieldbusStatusesDoc = new XmlDocument();
            XmlNode root = fieldbusStatusesDoc.CreateElement(FB_STATUSES_ROOT_NODE);
            fieldbusStatusesDoc.AppendChild(root);

            foreach (FieldbusStatus status in fieldbusStatuses)
            {

                XmlNode statusNode = fieldbusStatusesDoc.CreateElement(FB_STATUSES_STATUS_NODE);
                XmlNode codeNode = fieldbusStatusesDoc.CreateElement(FB_STATUSES_CODE_NODE);
                codeNode.InnerText = status.CodeUint.ToString();
                statusNode.AppendChild(codeNode);
                XmlNode bitNode = fieldbusStatusesDoc.CreateElement(FB_STATUSES_BIT_NODE);
                // A missing bit is written as an empty element rather than left out, so the reader
                // finds the tag and keeps the bit null without raising a warning.
                bitNode.InnerText = status.StatusBit.HasValue ? status.StatusBit.ToString() : string.Empty;
                statusNode.AppendChild(bitNode);
                XmlNode statusTypeNode = fieldbusStatusesDoc.CreateElement(FB_STATUSES_STATUS_TYPE_NODE);
                statusTypeNode.InnerText = status.StatusType.ToString();
                statusNode.AppendChild(statusTypeNode);
                fieldbusStatusesDoc.DocumentElement.AppendChild(statusNode);
            }

            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(FIELDBUS_STATUSES_FILE_PATH, xmlSettings))
            {
                fieldbusStatusesDoc.Save(writer);
            }
        }

        /// <summary>
        /// Deletes the JobLookupTable.xml if it exists.
        /// This is used if the JobLookupTable is found to not exist when uploading a configuration file, instead of creating a blank file.
        /// </summary>
        internal static void DeleteJobLookupTableXml()
        {
            if (File.Exists(JOB_LOOKUP_TABLE_FILE_PATH))
            {
                try
                {
                    File.Delete(JOB_LOOKUP_TABLE_FILE_PATH);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Reads the fieldbus statuses from the XML file path, FIELDBUS_STATUSES_FILE_PATH.
        /// Is more resilient than previous versions and displays error messages that help with troubleshooting.
        /// When a statuses XML does not exist, a file is initialized with the default status codes.
        /// In the new configuration file included in the program files, the new status code is written to the configuration files which take configuration options into account.
        /// </summary>
        /// <returns></returns>
        public static FieldbusStatusArray ReadFieldbusStatusesXml()
        {
            // Configuration is loaded first because the status array is seeded from it. When no
            // statuses file exists, the defaults from the configuration are returned without being
            // written to disk.
            Dictionary<uint, FieldbusStatusConfigurationData> statusConfigurationDataDict = ReadFieldbusStatusConfiguration();
            FieldbusStatusArray fieldbusStatuses = new FieldbusStatusArray(statusConfigurationDataDict);
            if (!File.Exists(FIELDBUS_STATUSES_FILE_PATH))
            {
                return fieldbusStatuses;
            }

            XmlDocument fieldbusStatusesDoc = new XmlDocument();
            try
            {
                fieldbusStatusesDoc.Load(FIELDBUS_STATUSES_FILE_PATH);
            }
            catch (XmlException)
            {
                // The unreadable file is copied to a timestamped name before being overwritten
                // with defaults, so the operator's entries can still be recovered. The stamp
                // reaches seconds, so two failures within the same second make File.Copy throw.
                string filename = FIELDBUS_STATUSES_FILE_PATH.Replace(".xml", string.Empty);
                filename += "_" + DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss");
                filename += ".xml";
                File.Copy(FIELDBUS_STATUSES_FILE_PATH, filename);
                ShowOperatorDialogWarning(Resources.FieldbusStatusFileError);
                // The file is replaced with the configuration defaults so the next start reads a
                // valid document.
                WriteFieldbusStatusesXml(fieldbusStatuses);
                return fieldbusStatuses;
            }

            List<string> messageList = new List<string>();
            bool codeConfigurationWasMigrated = false;
            foreach (XmlNode child in fieldbusStatusesDoc.DocumentElement.ChildNodes)
            {
                // Each entry is parsed on its own. A missing or unparsable code skips the entry,
                // while a bad bit or type falls back to null or Status and the entry is still
                // kept.
                uint code = 0;
                uint? bit = null;
                FieldbusStatusTypeEnum statusType = FieldbusStatusTypeEnum.Status;
                if (HelperMethods.XmlChildExists(child.ChildNodes, FB_STATUSES_CODE_NODE))
                {
                    string statusCode = child[FB_STATUSES_CODE_NODE].InnerText;
                    if (!uint.TryParse(statusCode, out code))
                    {
                        messageList.Add(string.Format(Resources.FieldbusInvalidStatusCode, statusCode, FIELDBUS_STATUSES_FILE_PATH));
                        continue;
                    }
                }
                else
                {
                    messageList.Add(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CODE_NODE, FIELDBUS_STATUSES_FILE_PATH));
                    continue;
                }

                if (HelperMethods.XmlChildExists(child.ChildNodes, FB_STATUSES_BIT_NODE))
                {
                    string statusBit = child[FB_STATUSES_BIT_NODE].InnerText;
                    // An empty Bit element is how an unset bit is stored, so it is not treated as
                    // an error.
                    if (!string.IsNullOrEmpty(statusBit))
                    {
                        if (uint.TryParse(statusBit, out uint parsedBit))
                        {
                            bit = parsedBit;
                        }
                        else
                        {
                            bit = null;
                            messageList.Add(string.Format(Resources.FieldbusInvalidStatusBitValue, statusBit, code.ToString(), FIELDBUS_STATUSES_FILE_PATH, Resources.FieldbusStatusBitCleared));
                        }
                    }
                }
                else
                {
                    messageList.Add(string.Format(Resources.FieldbusMissingXmlTagForCode, FB_STATUSES_BIT_NODE, code, FIELDBUS_STATUSES_FILE_PATH, Resources.FieldbusStatusBitCleared));
                }

                if (HelperMethods.XmlChildExists(child.ChildNodes, FB_STATUSES_STATUS_TYPE_NODE))
                {
                    string statusTypeString = child[FB_STATUSES_STATUS_TYPE_NODE].InnerText;
                    if (!Enum.TryParse(statusTypeString, out statusType))
                    {
                        // Enum.TryParse leaves statusType at default(FieldbusStatusTypeEnum) on
                        // failure, so it is reset here explicitly.
                        statusType = FieldbusStatusTypeEnum.Status; //We set the type to status type because while in code is not in 'statuses', that's what it's acting as.
                        messageList.Add(string.Format(Resources.FieldbusInvalidStatusType, statusTypeString, code.ToString(), FIELDBUS_STATUSES_FILE_PATH, Resources.FieldbusStatusTypeReset));
                    }
                }
                else
                {
                    messageList.Add(string.Format(Resources.FieldbusMissingXmlTagForCode, FB_STATUSES_STATUS_TYPE_NODE, code, FIELDBUS_STATUSES_FILE_PATH, Resources.FieldbusStatusTypeReset));
                }

                //Specific in-context migration of 38 from warning to error
                if (code == SELECTED_PROCESSING_OBJECTS_NOT_TRAINED_STATUS_CODE && statusType == FieldbusStatusTypeEnum.Warning)
                {
                    statusType = FieldbusStatusTypeEnum.Error;
                    codeConfigurationWasMigrated = true;
                }

                try
                {
                    // Codes with configuration data are checked against their allowed types. Other
                    // codes go through the plain overload, and any ArgumentException it throws is
                    // collected below.
                    if (statusConfigurationDataDict.ContainsKey(code))
                    {
                        fieldbusStatuses.Update(code, bit, statusType, statusConfigurationDataDict[code].AvailableStatusTypes);
                    }
                    else
                    {
                        fieldbusStatuses.Update(code, bit, statusType);
                    }
                }
                catch (ArgumentException argEx)
                {
                    //This is a problem that could occur if a status in the file exists but isn't in the configuration file.
                    messageList.Add(argEx.Message);
                }
            }

            // The statuses file is rewritten only when the migration changed something, so an
            // upgraded file shows the warning once and not on every start.
            if(codeConfigurationWasMigrated)
            {
                WriteFieldbusStatusesXml(fieldbusStatuses);
            }

            // All entry problems are gathered into one dialog instead of one dialog per entry. The
            // migration notice is appended, or shown alone when there are no other messages.
            if (messageList.Count > 0)
            {
                string body = Resources.FieldbusStatusEntriesErrorHeader + Environment.NewLine + Environment.NewLine;
                body += string.Join(Environment.NewLine + Environment.NewLine, messageList);

                if (codeConfigurationWasMigrated)
                {
                    body += Environment.NewLine + Environment.NewLine + Resources.FieldbusStatus38MigratedToError;
                }

                ShowOperatorDialogWarning(body);
            }
            else if (codeConfigurationWasMigrated)
            {
                ShowOperatorDialogWarning(Resources.FieldbusStatus38MigratedToError);
            }

            return fieldbusStatuses;
        }

        /// <summary>
        /// Copies the embedded configuration file to the local destination and replaces the file.
        /// </summary>
        /// <param name="fileName">The name of the file in the local FIELDBUS_FILES_DIRECTORY_PATH</param>
        private static void CopyEmbeddedFieldbusFile(string fileName)
        {
            CreateDirectory();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(FILEDBUS_STATUS_CONFIGURATION_RESOURCE))
            {
                using (FileStream ostream = File.Create(fileName))
                {
                    // Seek needs a seekable stream. If the resource name does not resolve, stream
                    // is null and this line throws.
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.CopyTo(ostream);
                }
            }
        }

        /// <summary>
        /// Reads the fieldbus status configuration file, or parses the embedded file.
        /// </summary>
        /// <returns></returns>
        private static Dictionary<uint, FieldbusStatusConfigurationData> ReadFieldbusStatusConfiguration()
        {
            Dictionary<uint, FieldbusStatusConfigurationData> statusConfigurationDataDict = new Dictionary<uint, FieldbusStatusConfigurationData>();
            List<FieldbusStatusConfigurationData> configurationDataList = new List<FieldbusStatusConfigurationData>();
            // On first run the embedded defaults are copied to disk and then parsed from the copy.
            // Later runs keep the operator's file and only merge in what is missing.
            if (!File.Exists(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH))
            {
                CopyEmbeddedFieldbusFile(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
                configurationDataList = ParseFieldbusConfiguration(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
            }
            else
            {
                configurationDataList = AddMissingFieldbusDefaultEntries();
            }

            // ToDictionary throws ArgumentException if two configuration entries share a code.
            return configurationDataList.ToDictionary(c => c.Code, c => c);
        }

        /// <summary>
        /// Adds fieldbus status entries that are missing in the configuration file from the embedded configuration file.
        /// </summary>
        private static List<FieldbusStatusConfigurationData> AddMissingFieldbusDefaultEntries()
        {
            List<FieldbusStatusConfigurationData> existingConfigurationData = ParseFieldbusConfiguration(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
            List<FieldbusStatusConfigurationData> embeddedConfigurationData = ParseEmbeddedFieldbusConfiguration();
            // This runs before the count check so that code 38's allowed and default types are
            // aligned with the embedded file even when no entries are missing.
            ReconcileSelectedProcessingObjectsNotTrainedConfiguration(existingConfigurationData, embeddedConfigurationData);

            // A shortcut based on counts alone: if the local file has at least as many entries as
            // the embedded one, nothing is merged, even when the codes differ.
            if (existingConfigurationData.Count >= embeddedConfigurationData.Count)
            {
                return existingConfigurationData;
            }

            // The comparer decides which embedded entries count as already present. Only those not
            // matched are appended to the file and added to the result.
            List<FieldbusStatusConfigurationData> missingConfigurationDataFromFile = embeddedConfigurationData.Except(existingConfigurationData, new FieldbusStatusConfigurationDataEqualityComparer()).ToList();

            if (missingConfigurationDataFromFile.Count > 0)
            {
                //Only missing data on the configuration file, add missing configuration items to configuration file
                AppendMissingFieldbusDefaultEntries(missingConfigurationDataFromFile);
            }

            return existingConfigurationData.Union(missingConfigurationDataFromFile).ToList();
        }

        /// <summary>
        /// Replaces the local configuration for code 38 with the embedded one whenever its default
        /// type or option list differs, both on disk and in the list passed in. If either side
        /// lacks code 38, nothing changes.
        /// </summary>
        private static void ReconcileSelectedProcessingObjectsNotTrainedConfiguration(
            List<FieldbusStatusConfigurationData> existingConfigurationData,
            List<FieldbusStatusConfigurationData> embeddedConfigurationData)
        {
            FieldbusStatusConfigurationData embeddedSelectedProcessingObjectsNotTrained = embeddedConfigurationData.FirstOrDefault(c =>
                c.Code == SELECTED_PROCESSING_OBJECTS_NOT_TRAINED_STATUS_CODE);
            FieldbusStatusConfigurationData existingSelectedProcessingObjectsNotTrained = existingConfigurationData.FirstOrDefault(c =>
                c.Code == SELECTED_PROCESSING_OBJECTS_NOT_TRAINED_STATUS_CODE);

            if (embeddedSelectedProcessingObjectsNotTrained == null || existingSelectedProcessingObjectsNotTrained == null)
            {
                return;
            }

            bool selectedProcessingObjectsNotTrainedConfigurationDiffers =
                existingSelectedProcessingObjectsNotTrained.DefaultStatusType != embeddedSelectedProcessingObjectsNotTrained.DefaultStatusType ||
                 !existingSelectedProcessingObjectsNotTrained.AvailableStatusTypes.SequenceEqual(embeddedSelectedProcessingObjectsNotTrained.AvailableStatusTypes);

            if (!selectedProcessingObjectsNotTrainedConfigurationDiffers)
            {
                return;
            }

            UpdateFieldbusDefaultEntry(embeddedSelectedProcessingObjectsNotTrained);

            // The list is updated in place so the caller sees the embedded entry without parsing
            // the file again.
            existingConfigurationData.Remove(existingSelectedProcessingObjectsNotTrained);
            existingConfigurationData.Add(embeddedSelectedProcessingObjectsNotTrained);
        }

        private static void UpdateFieldbusDefaultEntry(FieldbusStatusConfigurationData configuration)
        {
            XmlDocument fieldbusStatusConfigurationDoc = new XmlDocument();
            fieldbusStatusConfigurationDoc.Load(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
            XmlNode statusRoot = fieldbusStatusConfigurationDoc.DocumentElement
                .ChildNodes
                .Cast<XmlNode>()
                .FirstOrDefault(node => node[FB_STATUSES_CONFIG_CODE_TAG] != null && node[FB_STATUSES_CONFIG_CODE_TAG].InnerText == configuration.Code.ToString());

            if (statusRoot == null)
            {
                return;
            }

            XmlNode typeRoot = statusRoot[FB_STATUSES_CONFIG_TYPE_TAG];
            // The Type element is cleared and rebuilt with the options first and the default
            // second, matching the layout the parser reads. A Status node without a Type element
            // would throw here.
            typeRoot.RemoveAll();
            XmlElement optionsElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG);
            foreach (FieldbusStatusTypeEnum opts in configuration.AvailableStatusTypes)
            {
                XmlElement element = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_OPTION_TAG);
                element.InnerText = opts.ToString();
                optionsElement.AppendChild(element);
            }

            XmlElement defaultStatusElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG);
            defaultStatusElement.InnerText = configuration.DefaultStatusType.ToString();

            typeRoot.AppendChild(optionsElement);
            typeRoot.AppendChild(defaultStatusElement);
            fieldbusStatusConfigurationDoc.Save(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
        }

        private static void AppendMissingFieldbusDefaultEntries(List<FieldbusStatusConfigurationData> configurationsToAdd)
        {
            XmlDocument fieldbusStatusConfigurationDoc = new XmlDocument();
            fieldbusStatusConfigurationDoc.Load(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);

            foreach (FieldbusStatusConfigurationData configuration in configurationsToAdd)
            {
                XmlElement codeElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_CODE_TAG);
                codeElement.InnerText = configuration.Code.ToString();

                XmlElement optionsElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG);
                foreach (FieldbusStatusTypeEnum opts in configuration.AvailableStatusTypes)
                {
                    XmlElement element = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_OPTION_TAG);
                    element.InnerText = opts.ToString();
                    optionsElement.AppendChild(element);
                }

                XmlElement defaultStatusElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG);
                defaultStatusElement.InnerText = configuration.DefaultStatusType.ToString();

                XmlElement typeElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_CONFIG_TYPE_TAG);
                typeElement.AppendChild(optionsElement);
                typeElement.AppendChild(defaultStatusElement);

                // New entries use the same element name as the statuses file's Status node, and
                // the parser does not check the name of a child's own element.
                XmlElement statusRootElement = fieldbusStatusConfigurationDoc.CreateElement(FB_STATUSES_STATUS_NODE);
                statusRootElement.AppendChild(codeElement);
                statusRootElement.AppendChild(typeElement);

                fieldbusStatusConfigurationDoc.DocumentElement.AppendChild(statusRootElement);
            }

            fieldbusStatusConfigurationDoc.Save(FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH);
        }

        /// <summary>
        /// Parses the embedded fieldbus status configuration file resource.
        /// </summary>
        /// <returns></returns>
        private static List<FieldbusStatusConfigurationData> ParseEmbeddedFieldbusConfiguration()
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(FILEDBUS_STATUS_CONFIGURATION_RESOURCE))
            {
                return ParseFieldbusConfiguration(stream);
            }
        }

        /// <summary>
        /// Parses the fieldbus status configuration from a stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private static List<FieldbusStatusConfigurationData> ParseFieldbusConfiguration(Stream stream)
        {
            List<FieldbusStatusConfigurationData> configurationDataList = new List<FieldbusStatusConfigurationData>();
            XmlDocument fieldbusStatusConfigurationDoc = new System.Xml.XmlDocument();
            fieldbusStatusConfigurationDoc.Load(stream);

            foreach (XmlNode node in fieldbusStatusConfigurationDoc.DocumentElement.ChildNodes)
            {
                // Comments are skipped so that annotated default files still parse. Any other
                // non-element node would reach the indexers below.
                if (node.NodeType != XmlNodeType.Comment)
                {
                    string code = null;
                    List<string> avaialbleStatusTypes = new List<string>();
                    string defaultGeneratedType = null;

                    bool codeExists = HelperMethods.XmlChildExists(node.ChildNodes, FB_STATUSES_CONFIG_CODE_TAG);
                    bool typeExists = HelperMethods.XmlChildExists(node.ChildNodes, FB_STATUSES_CONFIG_TYPE_TAG);
                    // These checks index into Type and AvailableOptions only once the enclosing
                    // element is known to exist, so a node missing either one produces the
                    // warning below.
                    bool availableOptionsExists = typeExists && HelperMethods.XmlChildExists(node[FB_STATUSES_CONFIG_TYPE_TAG].ChildNodes, FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG);
                    bool optionExists = availableOptionsExists && HelperMethods.XmlChildExists(node[FB_STATUSES_CONFIG_TYPE_TAG][FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG].ChildNodes, FB_STATUSES_CONFIG_OPTION_TAG);
                    bool defaultOptionExists = typeExists && HelperMethods.XmlChildExists(node[FB_STATUSES_CONFIG_TYPE_TAG].ChildNodes, FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG);

                    // Each incomplete entry gets its own dialog and is then skipped. One file with
                    // several bad entries shows several dialogs in a row.
                    if (!codeExists)
                    {
                        ShowOperatorDialogWarning(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CONFIG_CODE_TAG, FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH));
                        continue;
                    }
                    if (!typeExists)
                    {
                        ShowOperatorDialogWarning(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CONFIG_TYPE_TAG, FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH));
                        continue;
                    }
                    if (!availableOptionsExists)
                    {
                        ShowOperatorDialogWarning(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG, FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH));
                        continue;
                    }
                    if (!optionExists)
                    {
                        ShowOperatorDialogWarning(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CONFIG_OPTION_TAG, FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH));
                        continue;
                    }
                    if (!defaultOptionExists)
                    {
                        ShowOperatorDialogWarning(string.Format(Resources.FieldbusMissingXmlTag, FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG, FIELDBUS_STATUSES_CONFIGURATION_FILE_PATH));
                        continue;
                    }

                    code = node[FB_STATUSES_CONFIG_CODE_TAG].InnerText;
                    defaultGeneratedType = node[FB_STATUSES_CONFIG_TYPE_TAG][FB_STATUSES_CONFIG_DEFAULT_OPTION_TAG].InnerText;

                    // Every child of AvailableOptions is taken as an option, whatever its element
                    // name.
                    foreach (XmlNode typeNode in node[FB_STATUSES_CONFIG_TYPE_TAG][FB_STATUSES_CONFIG_AVILABLE_OPTIONS_TAG].ChildNodes)
                    {
                        avaialbleStatusTypes.Add(typeNode.InnerText);
                    }

                    FieldbusStatusConfigurationData statusConfigurationData = new FieldbusStatusConfigurationData(code, avaialbleStatusTypes, defaultGeneratedType);
                    configurationDataList.Add(statusConfigurationData);
                }
            }

            return configurationDataList;
        }

        /// <summary>
        /// Parses the fieldbus status configuration from a file.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static List<FieldbusStatusConfigurationData> ParseFieldbusConfiguration(string filename)
        {
            // Opens the file read-only and closes it before the caller may rewrite the same path.
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return ParseFieldbusConfiguration(stream);
            }
        }

        /// <summary>
        /// Checks and validates /FieldbusFiles/ local to the executable. 
        /// If it does not exist we create it.
        /// </summary>
        internal static void CreateDirectory()
        {
            Directory.CreateDirectory(FIELDBUS_FILES_DIRECTORY_PATH);
        }

        /// <summary>
        /// Saves the Fieldbus configuration options to a local configuration file.
        /// </summary>
        /// <param name="fieldbusControlOptions"></param>
        internal static void SaveFieldbusConfigurations(DaltaNixConfig.FieldbusControlOptionsClass fieldbusControlOptions)
        {
            WriteFieldbusStatusesXml(fieldbusControlOptions.FbStatusCodeConfiguration);
        }

        /// <summary>
        /// Shows the operator dialog with a forced dialog result.
        /// </summary>
        /// <param name="displayString"></param>
        private static void ShowOperatorDialogWarning(string displayString)
        {
            // OK is the only button, so the dialog just informs the operator and the result is not
            // needed.
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, displayString, null);
        }
    }
}
