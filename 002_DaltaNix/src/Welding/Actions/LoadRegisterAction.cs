/*
 * Sequence step that writes a value into one entry of MainForm.Variables, picked by index, taking
 * the value from a source chosen by an enum. LoadRegisterAction holds one LoadRegisterFromMethod
 * strategy object. The LoadRegisterUsingType setter builds that object, Execute refreshes its
 * runtime links and runs it, and AbortOperation passes on to it. The strategies shown here read a
 * bit field from port A, read a serial or TCP reply, ask the operator, or increment the register.
 * The serial and TCP strategies share one protocol: send a command, gather text until the
 * delimiter, reject text that follows the delimiter, store the rest, send an optional return
 * command and update a fieldbus status flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Devices.PLC;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Helpers.UITypeEditors;
using ThreeDScanning;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterAction),IsUnique=false)]
    public class LoadRegisterAction : WeldAction
    {
        /// <summary>
        /// Backing field for LoadRegisterUsingType; it changes only through that setter, so it
        /// always matches the kind of object in LoadRegisterMethod.
        /// </summary>
        private LoadRegisterFromTypes loadRegisterUsing;

        /// <summary>
        /// Static, so one subscriber list serves every instance; strategies log through OnLogEvent
        /// instead of holding a reference to it.
        /// </summary>
        public static event LogEventHandler LogEvent;

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterUsingTypeDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterUsingType), IsUnique = false)]
        public LoadRegisterFromTypes LoadRegisterUsingType
        {
            get => loadRegisterUsing;
            set
            {
                loadRegisterUsing = value;

                // Each assignment builds a fresh strategy, so switching the type drops every
                // setting of the previous one. The switch has no default, so a value that matches
                // no case keeps the old strategy object.
                switch(loadRegisterUsing)
                {
                    case LoadRegisterFromTypes.PortA:
                        LoadRegisterMethod = new LoadRegisterFromPortA(this);
                        break;
                    case LoadRegisterFromTypes.SerialPort:
                        LoadRegisterMethod = new LoadRegisterFromSerialPort(this);
                        break;
                    case LoadRegisterFromTypes.User:
                        LoadRegisterMethod = new LoadRegisterFromUser(this);
                        break;
                    case LoadRegisterFromTypes.Ethernet:
                        LoadRegisterMethod = new LoadRegisterFromEthernet(this);
                        break;
                    case LoadRegisterFromTypes.Constant:
                        LoadRegisterMethod = new LoadRegisterFromConstant(this);
                        break;
                    case LoadRegisterFromTypes.Concatenate:
                        LoadRegisterMethod = new LoadRegisterFromConcatenate(this);
                        break;
                    case LoadRegisterFromTypes.RegEx:
                        LoadRegisterMethod = new LoadRegisterFromRegEx(this);
                        break;
                    case LoadRegisterFromTypes.Math:
                        LoadRegisterMethod = new LoadRegisterFromMathFunction(this);
                        break;
                    case LoadRegisterFromTypes.Increment:
                        LoadRegisterMethod = new LoadRegisterByIncrement(this);
                        break;
                    case LoadRegisterFromTypes.Date:
                        LoadRegisterMethod = new LoadRegisterByDate(this);
                        break;
                    case LoadRegisterFromTypes.Time:
                        LoadRegisterMethod = new LoadRegisterByTime(this);
                        break;
                    case LoadRegisterFromTypes.CustomDateTime:
                        LoadRegisterMethod = new LoadRegisterByCustomDateTime(this);
                        break;
                    case LoadRegisterFromTypes.Timer:
                        LoadRegisterMethod = new LoadRegisterByTimer(this);
                        break;
                    case LoadRegisterFromTypes.FromXML:
                        LoadRegisterMethod = new LoadRegisterFromXML(this);
                        break;
                    case LoadRegisterFromTypes.TCPClient:
                        LoadRegisterMethod = new LoadRegisterFromTCPClient(this);
                        break;
                    case LoadRegisterFromTypes.SiemensPLC:
                        LoadRegisterMethod = new LoadRegisterFromSiemensPLC(this);
                        break;
                    case LoadRegisterFromTypes.FindFocus:
                        LoadRegisterMethod = new LoadRegisterFromFindFocus(this);
                        break;
                    case LoadRegisterFromTypes.Vision:
                        LoadRegisterMethod = new LoadRegisterFromVision(this);
                        break;
                    case LoadRegisterFromTypes.Script:
                        LoadRegisterMethod = new LoadRegisterFromScript(this);
                        break;
                    case LoadRegisterFromTypes.LaserStatus:
                        LoadRegisterMethod = new LoadRegisterFromLaserStatus(this);
                        break;
                    case LoadRegisterFromTypes.Offset:
                        LoadRegisterMethod = new LoadRegisterFromOffsets(this);
                        break;
                    case LoadRegisterFromTypes.FromLDD:
                        LoadRegisterMethod = new LoadRegisterFromLDD(this);
                        break;
                }

                // A new strategy starts with null links, so the action's scan pack and PLC list
                // are copied in straight away. Execute copies them again before each run.
                LoadRegisterMethod.ScanPack = scanPack;
                LoadRegisterMethod.PLCs = PLCS;
            }
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterMethodDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterMethod), IsUnique = false)]
        [TypeConverter(typeof(LoadRegisterMethodDataConverter))]
        public LoadRegisterFromMethod LoadRegisterMethod { get; set; }

        public static void OnLogEvent(ScanPack t, LogEventArgs evar)
        {
            // Raised with a null sender; the ScanPack argument is not forwarded.
            LogEvent?.Invoke(null, evar);
        }

        public LoadRegisterAction(): base() {
            // Assigning through the property, not the field, runs the setter, so
            // LoadRegisterMethod is never null after construction. The default source is port A.
            LoadRegisterUsingType = LoadRegisterFromTypes.PortA;
        }

        public override bool Execute()
        {
            base.Execute();

            // Encoding, ScanPack and PLCs are [NonSerialized] on the strategy, so after
            // deserialization they hold defaults; they are reassigned here on every run before the
            // strategy uses them.
            LoadRegisterMethod.Encoding = Encoding;
            LoadRegisterMethod.ScanPack = scanPack;
            LoadRegisterMethod.PLCs = PLCS;

            try
            {
                Globals.SequenceData.WeldIndeterminateStartTime = true;

                // In an LDD recording dry run, only constant loads run. Every other source reports
                // success without touching the register or any device.
                if (Globals.SequenceData.LDDRecordingDryRunEnabled && LoadRegisterMethod is LoadRegisterFromConstant == false)
                    { return true; }

                // Any exception from the strategy, such as a serial port that fails to open, is
                // caught below. It becomes a weld action error and the step returns false.
                return LoadRegisterMethod.Execute();
            }
            catch(Exception ex)
            {
                FireWeldActionErrorMessage(ex.Message);
                return false;
            }
        }

        public override void AbortOperation()
        {
            base.AbortOperation();

            // Sets the scan pack's abort flag before asking the strategy to stop, so scan pack
            // work and the strategy's own wait are both told to end.
            scanPack.AbortOperation = true;

            LoadRegisterMethod.AbortOperation();
        }
    }

    /// <summary>
    /// Base strategy. It holds the destination register index, the output options, and the runtime
    /// links the owning action fills in. Subclasses override Execute and call base.Execute first so
    /// that abortFlag starts each run cleared.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromMethod
    {
        [NonSerialized]
        public ScanPack ScanPack;

        [NonSerialized]
        public System.Text.Encoding Encoding;

        [NonSerialized]
        public List<PLC> PLCs;

        /// <summary>
        /// Only strategies that block on another thread create this; the base AbortOperation sets
        /// it to release such a wait, and does nothing while it is null.
        /// </summary>
        [NonSerialized]
        protected AutoResetEvent waitCompleteEvent;

        [NonSerialized]
        protected bool abortFlag = false;

        /// <summary>
        /// [NonSerialized] keeps the back link out of the serialized strategy; the action passes
        /// itself in through the constructor when it builds the strategy.
        /// </summary>
        [NonSerialized]
        private LoadRegisterAction _parent;

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.VariableOutputDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.VariableOutput), IsUnique = false)]
        public VariableOutputTypes VariableOutput { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterDestinationRegisterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterDestinationRegister), IsUnique = false)]
        public int DestinationRegisterRegVar { get; set; }
        [Browsable(false)]
        public RegisterVariables DestinationRegister { get; set; }

        [TypeConverter(typeof(TransformsConverter))]
        [Editor(typeof(TransformsEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.OutputTransformDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.OutputTransform), IsUnique = false)]
        public int OutputTransform { get; set; }

        [Browsable(false)]
        public LoadRegisterAction Parent
        {
            get => _parent;
            set => _parent = value;
        }

        public LoadRegisterFromMethod(LoadRegisterAction parent)
        {
            Parent = parent;
            DestinationRegisterRegVar = 0;
            // Output transform index starts at 1, while the destination register index starts at
            // 0.
            OutputTransform = 1;
        }
       
        public virtual bool Execute()
        {
            // Clears any abort left from a previous run, because the same strategy object is
            // reused on each Execute.
            abortFlag = false;

            return true;
        }

        public virtual void AbortOperation()
        {
            waitCompleteEvent?.Set();
        }
    }

    /// <summary>
    /// Takes a bit field from the 32-bit port A input word: it shifts right by Shift and keeps the
    /// low Width bits. For example, with the defaults Shift 16 and Width 9, the input 0x03FF0000
    /// shifts to 0x3FF (1023), and masking with 2^9-1 = 511 stores "511".
    /// </summary>
    [Serializable]
    public class LoadRegisterFromPortA : LoadRegisterFromMethod
    {
        [TypeConverter(typeof(UInt32ToHexTypeConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterFromPortAShiftDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterFromPortAShift), IsUnique = false)]
        public uint Shift { get; set; }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterFromPortAWidthDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterFromPortAWidth), IsUnique = false)]
        public uint Width { get; set; }

        public LoadRegisterFromPortA(LoadRegisterAction parent) : base(parent)
        {
            Shift = 16;
            Width = 9;
        }

        public override bool Execute()
        {
            base.Execute();

            uint globalInputs = 99;
            ScanPack.GetPortA(0, ref globalInputs);
            // The mask is built as 2^Width minus 1, so Width counts bits and is not itself a mask.
            // The result is stored as decimal text.
            MainForm.Variables[DestinationRegisterRegVar].Value = (((int)(globalInputs >> (int)Shift)) & ((int) (Math.Pow(2, Width))-1)).ToString();
            return true;
        }

        /// <summary>
        /// Converts a Width that was stored as a bit mask into a bit count. Any value above 32 is
        /// replaced by the number of binary digits in it. For example, 511 is "111111111" in base
        /// 2, so Width becomes 9. Values of 32 or less are left as they are.
        /// </summary>
        public void FixBackwardsCompatibilityMaskAsWidth()
        {
            if (Width > 32)
            {
                string bitsAsString = Convert.ToString(Width, 2);
                var bitsAsInt = new List<int>();
                foreach (char bitAsChar in bitsAsString)
                    { bitsAsInt.Add(Convert.ToInt32(bitAsChar.ToString())); }

                // Only the number of digits is used; the parsed digit values are not read.
                Width = (uint)bitsAsInt.Count;
                bitsAsInt.Clear();
            }
        }
    }

    /// <summary>
    /// Sends a command over a serial port opened just for this run, and collects the reply until
    /// the delimiter arrives. The reply minus the delimiter goes into the destination register.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromSerialPort : LoadRegisterFromMethod
    {
        [NonSerialized]
        private SerialPort serialPort;

        /// <summary>
        /// Shared between the DataReceived handler, which appends, and the polling loop in Execute,
        /// which reads.
        /// </summary>
        private string buffer = "";

        [TypeConverter(typeof(ComPortSettingsConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.ComPortSettingsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.ComPortSettings), IsUnique = false)]
        public ComPortSettings ComPortSettings { get; set; }

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.CommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Command), IsUnique = false)]
        private string Command { get; set; }

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.CommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Command), IsUnique = false)]
        public string CommandPublic
        {
            // The setter turns null or empty into "Prompt". So this property can't be set to
            // empty, and a command is sent whenever it is non-empty.
            get => command;

            set
            {
                command = value;
                if (string.IsNullOrEmpty(command)) command = "Prompt";
            }
        }
        private string command = "Prompt";

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.DelimiterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Delimiter), IsUnique = false)]
        private string Delimiter { get; set; }

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.DelimiterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Delimiter), IsUnique = false)]
        [CategoryLocalized(typeof(Resources), "Action")]
        public string DelimiterPublic
        {
            get => enddelimiter;

            set
            {
                enddelimiter = value;
                if (string.IsNullOrEmpty(enddelimiter)) enddelimiter = "End";
            }
        }

        private string enddelimiter = "End";

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.ReturnCommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.ReturnCommand), IsUnique = false)]
        public string ReturnCommand { get; set; }

        /// <summary>
        /// Static delegates behind the public events, so listeners see traffic from every serial
        /// load strategy, not one instance.
        /// </summary>
        private static GenericDelegate<string> serialPortDataRecievedEvent;

        public static event GenericDelegate<string> SerialPortDataRecievedEvent
        {
            add => serialPortDataRecievedEvent += value;
            remove => serialPortDataRecievedEvent -= value;
        }

        private static GenericDelegate<string> serialPortDataSentEvent;

        public static event GenericDelegate<string> SerialPortDataSentEvent
        {
            add => serialPortDataSentEvent += value;
            remove => serialPortDataSentEvent -= value;
        }

        public LoadRegisterFromSerialPort(LoadRegisterAction parent): base(parent)
        {
            ComPortSettings = new ComPortSettings();
        }

        /// <summary>
        /// Moves values from the private Command and Delimiter into the public properties, when a
        /// public one is null or still holds its default "Prompt" or "End". It returns true if it
        /// copied anything, so the caller can tell that the object changed.
        /// </summary>
        public bool FixBackwardsCompatibilityV5038()
        {
            var chk = false;
            var promptDefault = "Prompt";
            var endDelimiterDefault = "End";

            if ((CommandPublic == null && Command != null)
                   || (promptDefault.Equals(CommandPublic) && Command != null))
            {
                CommandPublic = Command;
                chk = true;
            }

            if ((DelimiterPublic == null && Delimiter != null)
                 || (endDelimiterDefault.Equals(DelimiterPublic) && Delimiter != null))
            {
                DelimiterPublic = Delimiter;
                chk = true;
            }
            return chk;
        }

        public override bool Execute()
        {
            base.Execute();

            var isNoErrorOccured = true;

            // Port settings are read from ComPortSettings on every run, so edits take effect on
            // the next Execute without any cached port.
            serialPort = new SerialPort(ComPortSettings.PortName.ToString(),
                                        (int)ComPortSettings.BaudRate,
                                        ComPortSettings.Parity,
                                        (int)ComPortSettings.DataBits,
                                        (StopBits)ComPortSettings.StopBits);

            // Open sits outside the try, so if it throws, the finally block does not run; the
            // exception reaches LoadRegisterAction.Execute, which reports it and returns false.
            serialPort.Open();
            try
            {
            // Old bytes in either driver buffer are dropped so they can't be taken as part of this
            // reply.
            serialPort.DiscardOutBuffer();
            serialPort.DiscardInBuffer();
            // Received text is gathered on the serial port's event thread and read here by
            // polling. The buffer is cleared before the command is sent, so a reply that arrives
            // at once is kept.
            buffer = "";
            serialPort.DataReceived += SerialPort_DataReceived;

            // Both the command sent and the delimiter looked for go through Utils.ParseCRLF first;
            // listeners are given the unparsed command text.
            if (!string.IsNullOrEmpty(CommandPublic))
            {
                serialPort.Write(Utils.ParseCRLF(CommandPublic));
                if (serialPortDataSentEvent != null)
                    EventHelper.SyncFire(serialPortDataSentEvent, CommandPublic);
            }

            // Polls the shared buffer every 100 ms. Only the delimiter arriving or abortFlag being
            // set ends the loop; there is no time limit.
            while(true)
            {
                if (abortFlag) break;
                if (buffer.Contains(Utils.ParseCRLF(DelimiterPublic)))
                {
                    // Takes the text from the first delimiter onward and removes every delimiter
                    // in it; anything left means data came after the delimiter. For example, with
                    // a parsed delimiter "#", "1234#" leaves "" and the register gets "1234",
                    // while "1234#5" leaves "5" and the run fails.
                    var isReceviedDataAfterDelimiter = buffer.Substring(buffer.IndexOf(Utils.ParseCRLF(DelimiterPublic))).Replace(Utils.ParseCRLF(DelimiterPublic), "") != "";
                    if (isReceviedDataAfterDelimiter) 
                    {
                        isNoErrorOccured = false;
                        LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.DataReceivedAfterDelimiter,
                                                                                EventsMsgType.Info));
                        // The register is left unchanged on this path, and the status set after
                        // the port closes will mark a serial error.
                        break;
                    }
                    else
                        { MainForm.Variables[DestinationRegisterRegVar].Value = buffer.Replace(Utils.ParseCRLF(DelimiterPublic), ""); }

                    // In the success branch the register gets the whole buffer with every
                    // delimiter removed, not just the text before the first one.
                    break;
                }
                Thread.Sleep(100);
            }
            
            // ReturnCommand is sent after a reply even when data followed the delimiter; only an
            // abort skips it.
            if (!string.IsNullOrEmpty(ReturnCommand) && !abortFlag)
            {
                serialPort.Write(Utils.ParseCRLF(ReturnCommand));
                if (serialPortDataSentEvent != null)
                    EventHelper.SyncFire(serialPortDataSentEvent, ReturnCommand);
            }

            }
            finally
            {
            // Closing and unhooking in finally releases the port even if a write throws, so the
            // next run can open it again.
            serialPort.Close();
            serialPort.DataReceived -= SerialPort_DataReceived;
            }

            //SerialPort Update
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SerialError, !isNoErrorOccured);

            // An aborted run still returns true and clears SerialError, because isNoErrorOccured
            // is set false only when data follows the delimiter.
            return isNoErrorOccured;
        }

        /// <summary>
        /// Runs on the serial port's event thread; each chunk read is appended to buffer and passed
        /// on to listeners as it arrives.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var data = serialPort.ReadExisting();
            buffer += data;

            if (serialPortDataRecievedEvent != null)
                EventHelper.SyncFire(serialPortDataRecievedEvent, data);
        }

        /// <summary>
        /// Unhooks the handler and sets the flag. The polling loop in Execute sees the flag within
        /// one 100 ms sleep, leaves, and lets finally close the port.
        /// </summary>
        public override void AbortOperation()
        {
            serialPort.DataReceived -= SerialPort_DataReceived;
            abortFlag = true;
        }
    }

    /// <summary>
    /// Asks the operator for the value in a modal dialog, and writes the control's RegisterValue to
    /// the destination register once the dialog closes.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromUser: LoadRegisterFromMethod
    {
        [NonSerialized]
        private OperatorInputDialog operatorInputDialog;

        [DescriptionLocalized(typeof(Resources), nameof(Resources.PromptDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Prompt), IsUnique = false)]
        public string Prompt { get; set; }
        
        public LoadRegisterFromUser(LoadRegisterAction parent): base(parent)
        {
            Prompt = Resources.Prompt;
        }

        public override bool Execute()
        {
            base.Execute();

            var loadRegisterUserControl = new LoadRegisterUserControl();
            loadRegisterUserControl.Prompt = Prompt;

            operatorInputDialog = new OperatorInputDialog()
            {
                ShowDontAskAgain = false,
                Buttons = MessageBoxButtons.OK,
                MessageIcon = MessageBoxIcon.Question,
                Control = loadRegisterUserControl
            };

            // Blocks this thread until the dialog closes, either by the operator or by
            // AbortOperation.
            operatorInputDialog.ShowDialog();

            // The value is written however the dialog closed, including after an abort.
            MainForm.Variables[DestinationRegisterRegVar].Value = loadRegisterUserControl.RegisterValue.ToString();
            
            return true;
        }

        public override void AbortOperation()
        {
            // The dialog belongs to the UI thread, so Close is marshalled there through Invoke;
            // this lets ShowDialog in Execute return.
            operatorInputDialog.Invoke((MethodInvoker)(() => { operatorInputDialog.Close(); }));
            abortFlag = true;
        }
    }

    /// <summary>
    /// Same exchange as the serial strategy, but over a shared TCP server. It also supports an
    /// optional FirstResponse that must arrive, followed by the delimiter, before the value is
    /// read.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromEthernet : LoadRegisterFromMethod
    {
        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.CommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Command), IsUnique = false)]
        private string Command { get; set; }

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.CommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Command), IsUnique = false)]
        public string CommandPublic
        {
            get => command;

            set
            {
                command = value;
                if (string.IsNullOrEmpty(command)) command = PROMPT_DEFAULT;
            }
        }

        /// <summary>
        /// Field initializers and the constructor both set "Prompt", and the setter falls back to
        /// it for null or empty input.
        /// </summary>
        private string command = "Prompt";
        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.FirstResponseDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.FirstResponse), IsUnique = false)]
        public string FirstResponse { get; set; }

        [NonSerialized]
        private TcpServer tcpServer;

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.DelimiterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Delimiter), IsUnique = false)]
        private string Delimiter { get; set; }

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.DelimiterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Delimiter), IsUnique = false)]
        public string DelimiterPublic
        {
            get => enddelimiter;

            set
            {
                enddelimiter = value;
                if (string.IsNullOrEmpty(enddelimiter)) enddelimiter = END_DELIMITER_DEFAULT;
            }
        }

        private string enddelimiter = "End";

        /// <summary>
        /// Set by the receive handler, read by Execute after the wait is released.
        /// </summary>
        [NonSerialized]
        private bool bDataAfterDelimiter;

        /// <summary>
        /// Text gathered across receive events until the delimiter completes a reply; it is cleared
        /// at the start of each run and after each complete reply.
        /// </summary>
        [NonSerialized]
        private string receiveString = "";

        [Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.ReturnCommandDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.ReturnCommand), IsUnique = false)]
        public string ReturnCommand { get; set; }

        /// <summary>
        /// Reset on each run, so every run must see FirstResponse again when one is configured.
        /// </summary>
        [NonSerialized]
        private bool firstResponseDone;

        [NonSerialized]
        private const string PROMPT_DEFAULT = "Prompt";

        [NonSerialized]
        private const string END_DELIMITER_DEFAULT = "End";

        public LoadRegisterFromEthernet(LoadRegisterAction parent): base(parent)
        {
            CommandPublic = PROMPT_DEFAULT;
            DelimiterPublic = END_DELIMITER_DEFAULT;
            FirstResponse = "";
        }

        public override bool Execute()
        {
            base.Execute();

            var isNoErrorOccured = true;

            firstResponseDone = false;
            receiveString = "";
            bDataAfterDelimiter = false;

            // A new event per run; the receive handler or AbortOperation sets it to release the
            // WaitOne below.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            // Uses the actions server instance when one is available, else the general one, so
            // both paths share the same subscribe, write and wait steps.
            tcpServer = TcpServer.ActionsInstanceAvailable ? TcpServer.GetInstanceActions() : TcpServer.GetInstance();
            // Subscribed before the command is written, so a reply that comes back at once reaches
            // the handler.
            tcpServer.TcpServerDataReceivedEvent += TcpServer_DataReceivedEvent;

            if (!string.IsNullOrEmpty(CommandPublic))
            {
                tcpServer.Write(Utils.ParseCRLF(CommandPublic));
            }
            
            // Waits with no time limit; only a complete reply or AbortOperation releases it.
            waitCompleteEvent.WaitOne();

            // Data after the delimiter fails the step and sets the TCP/IP error flag. No return
            // command is sent on this path, unlike the serial strategy.
            if (bDataAfterDelimiter) 
            {
                isNoErrorOccured = false;
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, true);
            }
            else
            {
                // Execute checks abortFlag before sending ReturnCommand and before clearing the
                // TCP/IP error, so an aborted run changes neither.
                if (!string.IsNullOrEmpty(ReturnCommand) && !abortFlag)
                {
                    tcpServer.Write(Utils.ParseCRLF(ReturnCommand));
                }

                if (!abortFlag)
                {
                    //TCPIP PLC Not Error
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, false);
                }
            }
            // Unsubscribes on every path, so a later run's handler is not joined by this one.
            tcpServer.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;

            return isNoErrorOccured;
        }
       
        private void TcpServer_DataReceivedEvent(object t, string u, string s)
        {
            // Event text arrives in the second argument; chunks build up until a full reply is
            // present.
            receiveString += u;

            // Once the first response has been seen it stays seen for the rest of the run. With no
            // FirstResponse configured, the
            // reply is taken at once. Otherwise the accumulated text must contain FirstResponse
            // followed by the delimiter, and that pair is removed before the value delimiter is
            // looked for.
            firstResponseDone = firstResponseDone || string.IsNullOrEmpty(FirstResponse);
            if (!firstResponseDone)
            {
                // For example, with FirstResponse "OK" and a parsed delimiter "#", receiving
                // "OK#12" removes "OK#", leaving "12", and marks the first response seen. No "#"
                // remains, so the handler waits for more; a later "34#" completes "1234#" and
                // stores "1234".
                if (receiveString.Contains(FirstResponse + Utils.ParseCRLF(DelimiterPublic)))
                {
                    // Replace removes every "FirstResponse plus delimiter" pair in the text, not
                    // just the first.
                    receiveString = receiveString.Replace(FirstResponse + Utils.ParseCRLF(DelimiterPublic), "");
                    firstResponseDone = true;
                }
                else
                    return;
            }

            if (firstResponseDone && receiveString.Contains(Utils.ParseCRLF(DelimiterPublic)))
            {
                // The same check as the serial strategy: any text after the first delimiter, once
                // delimiters are removed, fails the reply and leaves the register unchanged.
                var isReceviedDataAfterDelimiter = receiveString.Substring(receiveString.IndexOf(Utils.ParseCRLF(DelimiterPublic))).Replace(Utils.ParseCRLF(DelimiterPublic), "") != "";
                if (isReceviedDataAfterDelimiter)
                {
                    bDataAfterDelimiter = true;
                    LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.DataReceivedAfterDelimiter,
                                                                                EventsMsgType.Info));
                }
                else
                    { MainForm.Variables[DestinationRegisterRegVar].Value = receiveString.Replace(Utils.ParseCRLF(DelimiterPublic), ""); }

                // The event is set whether the reply passed or failed, so Execute always wakes and
                // reads bDataAfterDelimiter to decide. Clearing the text afterwards keeps this
                // reply from being counted again.
                waitCompleteEvent.Set();
                receiveString = "";
            }

        }
       
        /// <summary>
        /// Unhooks the handler first so no later data changes the register, then releases Execute's
        /// wait.
        /// </summary>
        public override void AbortOperation()
        {
            tcpServer.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;
            waitCompleteEvent.Set();
            abortFlag = true;
        }

        /// <summary>
        /// Unlike the serial version, this copies only when the public value is null; a public
        /// value still at its default is not replaced.
        /// </summary>
        public bool FixBackwardsCompatibilityV5038()
        {
            var chk = false;

            if (CommandPublic == null && Command != null)
            {
                CommandPublic = Command;
                chk = true;
            }
            if (DelimiterPublic == null && Delimiter != null)
            {
                DelimiterPublic = Delimiter;
                chk = true;
            }
            return chk;
        }
    }

    /// <summary>
    /// Reads the destination register as an integer, adds IncrementBy and writes it back,
    /// zero-padded to MinimumDigits. For example, "0041" with IncrementBy 1 and MinimumDigits 4
    /// becomes "0042".
    /// </summary>
    [Serializable]
    public class LoadRegisterByIncrement : LoadRegisterFromMethod
    {
        [DescriptionLocalized(typeof(Resources), nameof(Resources.IncrementByDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.IncrementBy), IsUnique = false)]
        public int IncrementBy { get; set; }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.LoadRegisterByIncrementMinimumDigitsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LoadRegisterByIncrementMinimumDigits), IsUnique = false)]
        public int MinimumDigits { get; set; }

        public LoadRegisterByIncrement(LoadRegisterAction parent) : base(parent)
        {
            IncrementBy = 1;
            MinimumDigits = 0;
        }

        public override bool Execute()
        {
            base.Execute();
            var envelopValue = 0;

            // On a failed parse TryParse leaves envelopValue at 0, so the register restarts from
            // IncrementBy. For example, "abc" becomes "1" with MinimumDigits 0. A good parse
            // clears the invalid data status again.
            var isParsed = int.TryParse(MainForm.Variables[DestinationRegisterRegVar].Value, out envelopValue);
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !isParsed);

            if (!isParsed)
                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue,
                                                                                    MainForm.Variables[DestinationRegisterRegVar].Name),
                                                                                    EventsMsgType.Fatal));
            envelopValue += IncrementBy;
            // The "D" format pads with leading zeros to at least MinimumDigits and never cuts a
            // longer number. MinimumDigits 0 gives no padding, and a negative value keeps its sign
            // ahead of the zeros, so -5 with 3 digits gives "-005".
            MainForm.Variables[DestinationRegisterRegVar].Value = envelopValue.ToString("D"+MinimumDigits.ToString());

            return true;
        }
    }
}
