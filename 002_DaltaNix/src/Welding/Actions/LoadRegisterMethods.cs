/*
 * Fills a chosen register in MainForm.Variables in one of several ways: from the clock, a
 * constant, two joined registers, a regex match, arithmetic on two registers, a ScanPack timer, an
 * XML file or a TCP exchange. Each class runs base.Execute first and then, in most cases, writes a
 * string to the register at index DestinationRegisterRegVar. The constructors take the owning
 * LoadRegisterAction and set defaults, and the attributed properties are what the property grid
 * shows, with each int RegVar property used as a register index. Failures are logged through
 * LoadRegisterAction.OnLogEvent, some also set FieldbusStatusController codes, and the bool from
 * Execute reports whether the load succeeded. The TCP class shares its fields between Execute and
 * a thread-pool listener, which wake each other through waitCompleteEvent.
 */
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using ThreeDScanning;
using System;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.ComponentModel;
using System.Text.RegularExpressions;

using System.Net;

using devDept.Geometry;


namespace DaltaNix.Welding.Actions
{
    /// <summary>
    /// Writes the current local date into the destination register, in the form that DateType
    /// picks.
    /// </summary>
    [Serializable]
    public class LoadRegisterByDate : LoadRegisterFromMethod
    {
        /// <summary>
        /// Picks the branch in Execute. Format is read only by the Formatted branch.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterByDateDateTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterByDateDateType")]
        public DateTypes DateType { get; set; }

        [DescriptionLocalized(typeof(Resources), "LoadRegisterByDateDateFormatDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterByDateDateFormat")]
        public string Format { get; set; }

        public LoadRegisterByDate(LoadRegisterAction parent) : base(parent)
        {
            // A new instance starts as Formatted, so it uses Format until changed.
            DateType = DateTypes.Formatted;
            Format = "MM/dd/yyy hh:mm:ss";            
        }

        public override bool Execute()
        {
            base.Execute();
            // A DateTypes value not listed here writes nothing, but Execute still returns true.
            switch (DateType)
            {
                case DateTypes.Default:
                    // Short date pattern of the current thread culture, so the text depends on the
                    // machine's settings.
                    MainForm.Variables[DestinationRegisterRegVar].Value =
                        DateTime.Now.ToShortDateString();
                    break;
                case DateTypes.DayOfYear:
                    // D3 pads the day of the year to three digits, so day 36 becomes "036".
                    MainForm.Variables[DestinationRegisterRegVar].Value =
                        string.Format("{0:D3}", DateTime.Now.DayOfYear);
                    break;
                case DateTypes.Julian:
                    var julianCalendar = new JulianCalendar();
                    // Year and day come from one reading of the clock, so they cannot straddle
                    // midnight. The result is two year digits and then three day digits: a year
                    // ending in 07 on day 45 gives "07045".
                    DateTime t = DateTime.Now;
                    MainForm.Variables[DestinationRegisterRegVar].Value =string.Format("{0:yy}{1:D3}", t, t.DayOfYear);
                    break;
                case DateTypes.Formatted:
                    // An invalid custom format makes ToString throw a FormatException, which
                    // leaves Execute.
                    MainForm.Variables[DestinationRegisterRegVar].Value =
                        DateTime.Now.ToString(Format);
                    break;
            }

            return true;
        }
    }

    /// <summary>
    /// Writes the local time in 24-hour form with two digits per field, so 9:05:03 becomes
    /// "09:05:03". Hour, minute and second come from one DateTime.Now reading.
    /// </summary>
    [Serializable]
    public class LoadRegisterByTime : LoadRegisterFromMethod
    {
        public LoadRegisterByTime(LoadRegisterAction parent) : base(parent)
        {
        }

        public override bool Execute()
        {
            base.Execute();

            var t = DateTime.Now;
            MainForm.Variables[DestinationRegisterRegVar].Value =
                $"{t.Hour:00}:{t.Minute:00}:{t.Second:00}";
            return true;
        }
    }

    /// <summary>
    /// Writes the current local date and time using a user-given custom format string.
    /// </summary>
    [Serializable]
    public class LoadRegisterByCustomDateTime : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), "CustomDateTimeFormatDescription")]
        [DisplayNameLocalized(typeof(Resources), "CustomDateTimeFormat")]
        public string Format { get; set; }

        public LoadRegisterByCustomDateTime(LoadRegisterAction parent) : base(parent)
        {
            // In a custom format, "/" is replaced by the current culture's date separator, so this
            // default does not always produce slashes.
            Format = "yyyy/MM/dd";
        }

        public override bool Execute()
        {
            base.Execute();

            var t = DateTime.Now;
            MainForm.Variables[DestinationRegisterRegVar].Value = t.ToString(Format);
            return true;
        }
    }

    /// <summary>
    /// Copies ConstantValue as it is into the destination register. The constructor leaves it null
    /// until it is set.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromConstant : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), "ConstantValueDescription")]
        [DisplayNameLocalized(typeof(Resources), "ConstantValue")]
        public string ConstantValue { get; set; }

        public LoadRegisterFromConstant(LoadRegisterAction parent) : base(parent)
        {
        }

        public override bool Execute()
        {
            base.Execute();
            MainForm.Variables[DestinationRegisterRegVar].Value = ConstantValue;
            return true;
        }
    }

    /// <summary>
    /// Joins the text of two registers with no separator, so "AB" and "12" give "AB12".
    /// </summary>
    [Serializable]
    public class LoadRegisterFromConcatenate : LoadRegisterFromMethod
    {
        /// <summary>
        /// Register index picked through VariablesConverter and VariablesEditor. Execute reads the
        /// operand by this index.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "Operand1RegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "Operand1Register")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int Operand1RegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables Operand1Register { get; set; }

        [DescriptionLocalized(typeof(Resources), "Operand2RegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "Operand2Register")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int Operand2RegisterRegVar { get; set; }

        public RegisterVariables Operand2Register { get; set; }

        public LoadRegisterFromConcatenate(LoadRegisterAction parent) : base(parent)
        {
            Operand1Register = RegisterVariables.Variable_2;
            Operand2Register = RegisterVariables.Variable_3;
            // By default, registers 1 and 2 are joined.
            Operand1RegisterRegVar = 1;
            Operand2RegisterRegVar = 2;
        }

        public override bool Execute()
        {
            base.Execute();

            // Plain string +, so a null operand value counts as empty text.
            MainForm.Variables[DestinationRegisterRegVar].Value = MainForm.Variables[Operand1RegisterRegVar].Value
                                                                  + MainForm.Variables[Operand2RegisterRegVar].Value;
            return true;
        }
    }

    /// <summary>
    /// Runs Pattern over the source register's text and stores the match at MatchIndex.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromRegEx : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), "RegExPatternDescription")]
        [DisplayNameLocalized(typeof(Resources), "RegExPattern")]
        public string Pattern { get; set; }

        [DescriptionLocalized(typeof(Resources), "RegExSourceRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "RegExSourceRegister")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int SourceRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables SourceRegister { get; set; }

        /// <summary>
        /// Zero-based index into the list of matches. If it is out of range, the destination keeps
        /// its old value and Execute still returns true.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "RegXMatchIndexDescription")]
        [DisplayNameLocalized(typeof(Resources), "RegXMatchIndex")]
        public int MatchIndex { get; set; }

        public LoadRegisterFromRegEx(LoadRegisterAction parent) : base(parent)
        {
            Pattern = "";
            MatchIndex = 0;
            SourceRegister = RegisterVariables.Variable_2;
            SourceRegisterRegVar = 1;
        }

        public override bool Execute()
        {
            base.Execute();
            // The regex is built on every run, and a malformed pattern throws an ArgumentException
            // here. The default empty pattern matches the empty string at every position, so "ab"
            // yields three empty matches.
            var regex = new Regex(Pattern);
            var matches = regex.Matches(MainForm.Variables[SourceRegisterRegVar].Value);

            // Pattern \d+ on "a12b345" gives two matches. MatchIndex 1 stores "345", and
            // MatchIndex 2 stores nothing.
            if (MatchIndex >= 0 && MatchIndex < matches.Count)
            {
                MainForm.Variables[DestinationRegisterRegVar].Value = matches[MatchIndex].Value;
            }

            return true;
        }
    }

    /// <summary>
    /// Parses the operand registers as doubles, applies MathOperator and stores the result as text.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromMathFunction : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), "Operand1RegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "Operand1Register")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int Operand1RegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables Operand1Register { get; set; }

        [DescriptionLocalized(typeof(Resources), "Operand2RegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "Operand2Register")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int Operand2RegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables Operand2Register { get; set; }

        [DescriptionLocalized(typeof(Resources), "MathOperatorDescription")]
        [DisplayNameLocalized(typeof(Resources), "MathOperator")]
        [TypeConverter(typeof(EnumDataConverter))]
        public MathOperator MathOperator { get; set; }

        public LoadRegisterFromMathFunction(LoadRegisterAction parent) : base(parent)
        {
            MathOperator = MathOperator.Addition;
            Operand1Register = RegisterVariables.Variable_2;
            Operand2Register = RegisterVariables.Variable_3;
            Operand1RegisterRegVar = 1;
            Operand2RegisterRegVar = 2;
        }

        public override bool Execute()
        {
            base.Execute();

            double operand1;
            double operand2 = 0.0;
            double result = 0.0;
            // TryParse without a format provider uses the current culture, so whether "1,5" or
            // "1.5" parses depends on the machine.
            var parsed = double.TryParse(MainForm.Variables[Operand1RegisterRegVar].Value, out operand1);
            // The status flag follows every parse, so a good value clears a flag left by an
            // earlier failed run.
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !parsed);
            if (!parsed)
            {
                // On a bad operand, the register's name is logged, the destination keeps its old
                // value and Execute returns false.
                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue,
                        MainForm.Variables[Operand1RegisterRegVar].Name),
                    EventsMsgType.Error));
                return false;
            }

            // Sine, Cosine, Tangent and Sqrt use only operand 1. For them the second register is
            // never parsed, so its content cannot fail the action, and operand2 stays 0.0.
            switch (MathOperator)
            {
                case MathOperator.Sine:
                case MathOperator.Cosine:
                case MathOperator.Tangent:
                case MathOperator.Sqrt:
                    break;
                default:

                    parsed = double.TryParse(MainForm.Variables[Operand2RegisterRegVar].Value, out operand2);
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !parsed);
                    if (!parsed)
                    {
                        LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue,
                                MainForm.Variables[Operand2RegisterRegVar].Name),
                            EventsMsgType.Error));
                        return false;
                    }

                    break;
            }

            // An operator not listed here leaves result at 0.0, and "0" is written.
            switch (MathOperator)
            {
                case MathOperator.Addition:
                    result = operand1 + operand2;
                    break;
                case MathOperator.Subtraction:
                    result = operand1 - operand2;
                    break;
                case MathOperator.Multiplication:
                    result = operand1 * operand2;
                    break;
                case MathOperator.Average:
                    // Operands 3 and 4 give 3.5.
                    result = (operand1 + operand2) / 2;
                    break;
                case MathOperator.Division:
                    // Double division never throws: x/0 yields Infinity, and 0/0 yields NaN, which
                    // is written as text.
                    result = operand1 / operand2;
                    break;
                case MathOperator.Sine:
                    // The trig cases pass operand 1 through Utility.DegToRad before calling
                    // Math.Sin, Math.Cos or Math.Tan.
                    result = Math.Sin(Utility.DegToRad(operand1));
                    break;
                case MathOperator.Cosine:
                    result = Math.Cos(Utility.DegToRad(operand1));
                    break;
                case MathOperator.Tangent:
                    result = Math.Tan(Utility.DegToRad(operand1));
                    break;
                case MathOperator.atan2:
                    // Operand 1 is the y argument and operand 2 the x argument. The angle goes
                    // through Utility.RadToDeg, so (1, 1) gives 45 if that converts to degrees.
                    result = Utility.RadToDeg(Math.Atan2(operand1, operand2));
                    break;
                case MathOperator.Sqrt:
                    // A negative operand gives NaN, not an error.
                    result = Math.Sqrt(operand1);
                    break;
            }

            // Formatted in the current culture, so the decimal separator follows the machine's
            // settings.
            MainForm.Variables[DestinationRegisterRegVar].Value = result.ToString();
            return true;
        }
    }

    /// <summary>
    /// Drives the ScanPack timer whose index equals DestinationRegisterRegVar. Only Stop writes to
    /// the register.
    /// </summary>
    [Serializable]
    public class LoadRegisterByTimer : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromTypesTimerActionDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromTypesTimerAction")]
        [TypeConverter(typeof(EnumDataConverter))]
        public LoadRegisterFromTypesTimerAction Action { get; set; }

        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromTypesTimerWaitForDoneOnStopDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromTypesTimerWaitForDoneOnStop")]
        public bool WaitForDoneOnStop { get; set; }

        public LoadRegisterByTimer(LoadRegisterAction parent) : base(parent)
        {
            // A new instance starts the timer when executed.
            Action = LoadRegisterFromTypesTimerAction.Start;
        }

        public override bool Execute()
        {
            base.Execute();

            switch (Action)
            {
                case LoadRegisterFromTypesTimerAction.Reset:
                    ScanPack.Timers[DestinationRegisterRegVar].Reset();
                    break;
                case LoadRegisterFromTypesTimerAction.Start:
                    ScanPack.Timers[DestinationRegisterRegVar].Start();
                    break;
                case LoadRegisterFromTypesTimerAction.Stop:
                    // When WaitForDoneOnStop is set, the timer stops only after
                    // ScanPack.WaitForFIFOToBeEmpty(true) returns, so the measured span includes
                    // that wait.
                    if (WaitForDoneOnStop)
                        ScanPack.WaitForFIFOToBeEmpty(true);
                    ScanPack.Timers[DestinationRegisterRegVar].Stop();
                    // The same index picks both the timer and the register that receives its
                    // duration.
                    MainForm.Variables[DestinationRegisterRegVar].Value =
                        ScanPack.Timers[DestinationRegisterRegVar].Duration.ToString();
                    break;
            }
            return true;
        }
    }

    /// <summary>
    /// Reads a value from an XML file whose path or URL is held in a register, after checking that
    /// the file exists.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromXML : LoadRegisterFromMethod
    {
        /// <summary>
        /// The register at this index holds the local path or URL that is read on each run.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterXMLPathRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterXMLPathRegister")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int XMLPathRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables XMLPath { get; set; }

        /// <summary>
        /// Evaluated against the document element. The default "PosVars/PosVar" selects PosVar
        /// elements under PosVars children of the root.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterXPathDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterXPath")]
        public string XPath { get; set; }

        /// <summary>
        /// Index of the register whose text is compared with each node's IDAttribute value.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterIDValueDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterIDValue")]
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        public int IDValueRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables IDValue { get; set; }

        [DescriptionLocalized(typeof(Resources), "LoadRegisterIDAttributeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterIDAttribute")]
        public string IDAttribute { get; set; }

        /// <summary>
        /// If empty, the InnerText of the first node is used instead of an attribute.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterValueAttributeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterValueAttribute")]
        public string ValueAttribute { get; set; }

        public LoadRegisterFromXML(LoadRegisterAction parent) : base(parent)
        {
            XMLPath = RegisterVariables.Variable_3;
            // With these defaults, <PosVar idx="3" x="12.5"/> and the ID register holding "3"
            // store "12.5".
            XPath = "PosVars/PosVar";
            ValueAttribute = "x";
            IDAttribute = "idx";
            IDValue = RegisterVariables.Variable_2;
            XMLPathRegVar = 2;
            IDValueRegVar = 1;
        }

        public override bool Execute()
        {
            base.Execute();

            var filePath = MainForm.Variables[XMLPathRegVar].Value;
            var xmlDoc = new XmlDocument();
            // With no resolver, the document does not load external DTDs or entities.
            xmlDoc.XmlResolver = null;
            // This is the return value. It becomes true only when a value has been written to the
            // destination register.
            var fileContentNotEmpty = false;

            var existsFile = false;
            Uri uri = null;
            // Relative paths and absolute URIs with an empty host, such as a drive-letter path,
            // are checked with File.Exists. Only URIs with a host are probed over the web.
            Uri.TryCreate(filePath, UriKind.RelativeOrAbsolute, out uri);;
            if (uri == null || !uri.IsAbsoluteUri || string.IsNullOrEmpty(uri.Host))
            {
                existsFile = File.Exists(filePath);
            }
            else
            {
                var url = filePath;
                HttpWebResponse response = null;
                var request = WebRequest.Create(url);
                

                if (request != null)
                {
                    // HEAD fetches only headers, so existence is checked without downloading the
                    // body. Any exception, including an HTTP error status, is logged and treated
                    // as a missing file.
                    request.Method = "HEAD";

                    try
                    {
                        response = request.GetResponse() as HttpWebResponse;
                        existsFile = true;
                    }
                    catch (Exception e)
                    {
                        LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.ActionFailed + e.Message,
                            EventsMsgType.Warning));
                        existsFile = false;
                    }
                    finally
                    {
                        // The response is closed even on failure, so the connection is released.
                        response?.Close();
                    }
                }
                else
                {
                    existsFile = false;
                }
            }


            if (existsFile)
            {
                try
                {
                    // XmlDocument.Load accepts both file paths and URLs, so a web file is
                    // requested a second time here, after the HEAD probe.
                    xmlDoc.Load(filePath);

                    var root = xmlDoc.DocumentElement;

                    // If the XPath matches nothing, null is written, and Execute still returns
                    // true.
                    if (string.IsNullOrEmpty(ValueAttribute))
                    {
                        //If there is no value attribute just load the value of the node
                        MainForm.Variables[DestinationRegisterRegVar].Value =
                            root.SelectSingleNode(XPath)?.InnerText;
                        fileContentNotEmpty = true;
                    }
                    else
                    {
                        //Search for the node with the IDValue attribute in the nodeList
                        foreach (XmlNode node in root.SelectNodes(XPath))
                        {
                            // Ordinal string equality, and the first matching node wins. A node
                            // without IDAttribute yields null and matches only a null register
                            // value.
                            if (node.Attributes[IDAttribute]?.Value == MainForm.Variables[IDValueRegVar].Value)
                            {
                                // If the matching node lacks ValueAttribute, the null attribute
                                // throws. The handler below logs that, and Execute returns false.
                                MainForm.Variables[DestinationRegisterRegVar].Value =
                                    node.Attributes[ValueAttribute]
                                        .Value; //Load the value and stop searching
                                fileContentNotEmpty = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Load, parse and XPath errors are logged as warnings rather than thrown, and
                    // the method returns false.
                    LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.ActionFailed + ex.Message, EventsMsgType.Warning));
                }
            }
            else
            {
                // A missing file is only logged, and Execute returns false.
                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.ActionFailed + Resources.FileDoesNotExists,
                    EventsMsgType.Warning));
            }

            return fileContentNotEmpty;
        }
    }

    /// <summary>
    /// Connects on each run, sends Command, waits until a background listener has received a reply
    /// ending in Delimiter, stores that reply, optionally sends ReturnCommand, then closes.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromTCPClient : LoadRegisterFromMethod
    {
        /// <summary>
        /// Runtime-only state that is not serialized. Execute resets all of it at the start of each
        /// run.
        /// </summary>
        [NonSerialized]
        TcpClient tcpClient;

        [NonSerialized]
        NetworkStream tcpStream;

        /// <summary>
        /// Write does nothing until Execute has opened the stream and set this.
        /// </summary>
        [NonSerialized]
        bool ClientConnected;

        [NonSerialized]
        bool stopThread;

        /// <summary>
        /// Set by the listener when text follows the delimiter. It makes Execute return false.
        /// </summary>
        [NonSerialized]
        bool bDataAfterDelimiter;

        /// <summary>
        /// Becomes true once the FirstResponse prompt has been seen and removed, or at once if
        /// FirstResponse is empty.
        /// </summary>
        [NonSerialized]
        bool firstResponseDone;

        /// <summary>
        /// Command, FirstResponse, Delimiter and ReturnCommand all pass through Utils.ParseCRLF
        /// before being sent or matched.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "CommandDescription")]
        [DisplayNameLocalized(typeof(Resources), "Command")]
        [Editor(typeof(Helpers.UITypeEditors.DataPortStringEditor), typeof(UITypeEditor))]
        public string Command { get; set; }

        [DescriptionLocalized(typeof(Resources), "FirstResponseDescription")]
        [DisplayNameLocalized(typeof(Resources), "FirstResponse")]
        [Editor(typeof(Helpers.UITypeEditors.DataPortStringEditor), typeof(UITypeEditor))]
        public string FirstResponse { get; set; }

        /// <summary>
        /// Collects decoded text across reads until the delimiter arrives. Only the listener
        /// appends to it.
        /// </summary>
        [NonSerialized]
        string receiveString = "";

        [DescriptionLocalized(typeof(Resources), "DelimiterDescription")]
        [DisplayNameLocalized(typeof(Resources), "Delimiter")]
        [Editor(typeof(Helpers.UITypeEditors.DataPortStringEditor), typeof(UITypeEditor))]
        public string Delimiter { get; set; }

        [DescriptionLocalized(typeof(Resources), "ReturnCommandDescription")]
        [DisplayNameLocalized(typeof(Resources), "ReturnCommand")]
        [Editor(typeof(Helpers.UITypeEditors.DataPortStringEditor), typeof(UITypeEditor))]
        public string ReturnCommand { get; set; }

        [DescriptionLocalized(typeof(Resources), "IPAddressDescription")]
        [DisplayNameLocalized(typeof(Resources), "IPAddress")]
        public string IPAddress { get; set; }

        /// <summary>
        /// Kept as text and read with int.Parse at connect time, so a non-numeric value throws a
        /// FormatException, which the SocketException handler does not catch.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromTCPClientPortDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromTCPClientPort")]
        public string Port { get; set; }

        public LoadRegisterFromTCPClient(LoadRegisterAction parent) : base(parent)
        {
            Command = "Prompt";
            FirstResponse = "";
            Delimiter = "End";
            IPAddress = "127.0.0.1";
            Port = "4444";
        }

        public override bool Execute()
        {
            base.Execute();
            // The fields outlive a run, so leftovers from an earlier run are cleared before the
            // listener starts.
            stopThread = false;
            receiveString = "";
            ClientConnected = false;
            tcpStream = null;
            bDataAfterDelimiter = false;
            var retVal = true;
            firstResponseDone = false;

            tcpClient = new TcpClient();

            try
            {
                // A blocking connect. A socket failure sets TcpIpError and is rethrown to the
                // caller, and success clears the flag.
                tcpClient.Connect(IPAddress, int.Parse(Port));
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, false);
            }
            catch (SocketException)
            {
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, true);
                throw;
            }
            

            // A fresh event for each run. The listener sets it when the reply is complete, and
            // AbortOperation sets it to cancel.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();

            if (tcpClient.Connected)
            {
                tcpStream = tcpClient.GetStream();
                ClientConnected = true;

                // The listener is queued before Command is sent.
                ThreadPool.QueueUserWorkItem(ListeningThread);
            }

            if (!string.IsNullOrEmpty(Command))
                Write(Utils.ParseCRLF(Command));

            // Waits with no timeout. Only the listener finding the delimiter or AbortOperation
            // releases it.
            waitCompleteEvent.WaitOne();

            //reaction on missing values or parsing errors
            if (bDataAfterDelimiter)
            {
                retVal = false;
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, true);
            }
            else
            {
                // After an abort, ReturnCommand is not sent and the status is not cleared.
                if (!string.IsNullOrEmpty(ReturnCommand) && !abortFlag)
                    Write(Utils.ParseCRLF(ReturnCommand));
                if (!abortFlag)
                {
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, false);
                }
            }

            // Ends the listener loop. Closing the client can make a pending read throw, and the
            // listener's filtered catch ignores that once stopThread is set.
            stopThread = true;

            if (tcpClient.Connected)
                tcpClient.Close();

            return retVal;
        }

        /// <summary>
        /// Polls DataAvailable in a loop until stopThread is set, then decodes each chunk and
        /// appends it to receiveString.
        /// </summary>
        void ListeningThread(object o)
        {
            try
            {
            while (!stopThread)
            {
                if (tcpStream.DataAvailable)
                {
                    // Reads up to 1024 bytes per pass and decodes them with Encoding.
                    var tempBuffer = new byte[1024];
                    var read = tcpStream.Read(tempBuffer, 0, tempBuffer.Length);
                    var charRead = Encoding.GetString(tempBuffer, 0, read);
                    receiveString += charRead;

                    //firstResponse
                    if (!firstResponseDone && !string.IsNullOrEmpty(FirstResponse))
                    {
                        // Keeps reading until the prompt followed by the delimiter has arrived.
                        // Replace then removes every copy of it, so with prompt P and parsed
                        // delimiter D, "P D 42 D" leaves "42 D".
                        if (receiveString.Contains(FirstResponse + Utils.ParseCRLF(Delimiter)))
                        {
                            //Delete prompt of the robot
                            receiveString = receiveString.Replace(FirstResponse + Utils.ParseCRLF(Delimiter), "");
                            firstResponseDone = true;
                        }
                        else
                            continue;
                    }
                    else
                        firstResponseDone = true;

                    if (firstResponseDone)
                    {
                        // The reply is complete once the delimiter appears anywhere in the text
                        // collected so far.
                        if (receiveString.Contains(Utils.ParseCRLF(Delimiter)))
                        {
                            // Takes the text from the first delimiter onward and removes every
                            // delimiter in it, so anything left over is data after the delimiter:
                            // "42D" passes, but "42D7" sets the flag.
                            if (receiveString.Substring(receiveString.IndexOf(Utils.ParseCRLF(Delimiter))).Replace(Utils.ParseCRLF(Delimiter), "") != "")
                            {
                                bDataAfterDelimiter = true;
                                LoadRegisterAction.OnLogEvent(null,
                                    new LogEventArgs(Resources.DataReceivedAfterDelimiter, EventsMsgType.Warning));
                            }
                            else
                            {
                                // Every delimiter is removed, so "42D" stores "42".
                                MainForm.Variables[DestinationRegisterRegVar].Value = receiveString.Replace(Utils.ParseCRLF(Delimiter), "");
                            }

                            // Wakes Execute, clears the buffer and ends the loop, so only one
                            // reply is taken per run.
                            waitCompleteEvent.Set();
                            receiveString = "";
                            stopThread = true;
                        }
                    }
                }

            }
            }
            catch (Exception) when (stopThread)
            {
                // The stream was closed by Execute after the run ended.
            }
        }

        /// <summary>
        /// Encodes the text with Encoding and sends it. It does nothing if no connection was made.
        /// </summary>
        public void Write(string sendData)
        {
            if (!ClientConnected) return;

            var buffer = Encoding.GetBytes(sendData);

            if (tcpStream.CanWrite)
            {
                tcpStream.Flush();
                tcpStream.Write(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Can be called from another thread while Execute waits. If no run has created the event
        /// yet, only the flags are set.
        /// </summary>
        public override void AbortOperation()
        {
            if (waitCompleteEvent != null)
                waitCompleteEvent.Set();
            stopThread = true;
            abortFlag = true;
        }
    }

}
