/*
 * Sends the text of one register to an output chosen for each action. WriteRegisterAction holds a
 * WriteRegisterMethod strategy selected by WriteRegisterMethodType. Before delegating, Execute
 * copies the action's PLC list and Encoding into the strategy, because those strategy fields are
 * not serialized. The strategies write register text plus Delimiter to the shared TCP server,
 * append a timestamped line to a file, write a typed value to a Siemens PLC through S7.Net, or
 * open a one-shot TCP client connection. PLC problems throw exceptions, and a TCP connect failure
 * raises the TcpIpError status before the exception is rethrown.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using S7.Net;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Net.Sockets;
using System.Text;

namespace DaltaNix.Welding.Actions
{
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "WriteRegisterAction", false)]
	public class WriteRegisterAction : WeldAction
	{
		private WriteRegisterMethodTypes writeRegisterMethodType;

		#region Properties
		[TypeConverter(typeof(EnumDataConverter))]
		public WriteRegisterMethodTypes WriteRegisterMethodType
		{
			get
			{
				return writeRegisterMethodType;
			}
			set
			{
				// Each set builds a new strategy, which discards the previous strategy's settings.
				// An unknown value keeps the current strategy.
				writeRegisterMethodType = value;
				switch (writeRegisterMethodType)
				{
					case WriteRegisterMethodTypes.EtherNet:
						WriteRegisterMethod = new WriteRegisterToEthernet(this);
						break;
					case WriteRegisterMethodTypes.File:
						WriteRegisterMethod = new WriteRegisterToFile(this);
						break;
					case WriteRegisterMethodTypes.SiemensPLC:
						WriteRegisterMethod = new WriteRegisterToSiemensPLC(this);
						break;
					case WriteRegisterMethodTypes.ToTCPServer:
						WriteRegisterMethod = new WriteRegisterToTCPServer(this);
						break;
					default:
						break;
				}
				// PLCs is copied right away so the new strategy has the list before its first
				// Execute. WriteRegisterMethod is never null here because the constructor creates
				// one.
				WriteRegisterMethod.PLCs = PLCS;
			}
		}

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "WriteRegisterMethodDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "WriteRegisterMethod", false)]
		[TypeConverter(typeof(GoToGroupMethodDataConverter))]
		public WriteRegisterMethod WriteRegisterMethod { get; set; }

		// Writing contents of Register # ( From )
		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "WriteFromDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "WriteFrom", false)]
		public int WriteFromRegVar { get; set; }

		/// <summary>
		/// This is hidden and not read by any strategy; WriteFromRegVar picks the register.
		/// </summary>
		[Browsable(false)]
		public RegisterVariables WriteFrom { get; set; }

		// Followed by
		[Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DelimiterDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "Delimiter", false)]
		public string Delimiter { get; set; }

		#endregion Properties

		#region Constructors
		public WriteRegisterAction() : base()
		{
			WriteRegisterMethod = new WriteRegisterToEthernet(this);
			// The delimiter is appended as literal text after the register value. With the
			// default, register "42" is sent as "42End".
			Delimiter = "End";
			WriteFromRegVar = 0;
			WriteFrom = RegisterVariables.Variable_1;
		}
		#endregion

		#region WeldAction members
		public override bool Execute()
		{
			base.Execute();
			// This sets the same indeterminate start-time flag that ExitAction sets.
			Globals.SequenceData.WeldIndeterminateStartTime = true;

			// Make these available in the WriteRegisterMethod
			WriteRegisterMethod.PLCs = PLCS;
			// PLCs and Encoding are not serialized on the strategy, so after loading they are null
			// until copied here. Copying them on every run also picks up any later change to the
			// action's values.
			WriteRegisterMethod.Encoding = Encoding;

			// Execute the Method
			WriteRegisterMethod.Execute();

			return true;
		}

		public override void AbortOperation()
		{
			base.AbortOperation();
		}
		#endregion
	}

	[Serializable]
	public class WriteRegisterMethod
	{
		/// <summary>
		/// Both fields are filled by WriteRegisterAction before Execute. WriteRegisterToTCPServer
		/// reads Encoding, and WriteRegisterToSiemensPLC reads PLCs.
		/// </summary>
		[NonSerialized()]
		public Encoding Encoding;
		[NonSerialized()]
		public System.Collections.Generic.List<Devices.PLC.PLC> PLCs;

		[Browsable(false)]
		public WriteRegisterAction Parent { get; set; }

		public WriteRegisterMethod(WriteRegisterAction w)
		{
			Parent = w;
		}

		public virtual Boolean Execute() { return true; }
	}

	[Serializable]
	public class WriteRegisterToEthernet : WriteRegisterMethod
	{
		/// <summary>
		/// This is not serialized and is fetched again on each Execute, so it never holds a stale
		/// instance across runs.
		/// </summary>
		[NonSerialized()]
		TcpServer tcpServer;

		public WriteRegisterToEthernet(WriteRegisterAction w) : base(w)
		{
			Parent = w;
		}

		public override Boolean Execute()
		{
			base.Execute();

			/*
			 * In case it is called from the Actions environment, the tcpServer instance needs to be
			 * obtained in a different way, because there are 2 different parsers, and different TCP Server
			 * instances are needed for each parser. One access that used to work before with the Main parser,
			 * and another instance to work with the Actions parser.
			 */
			if (TcpServer.ActionsInstanceAvailable)
			{
				tcpServer = TcpServer.GetInstanceActions();
			}
			else
			{
				tcpServer = TcpServer.GetInstance();
			}

			// An empty or null register sends nothing at all, not even the delimiter.
			if ((!String.IsNullOrEmpty(MainForm.Variables[Parent.WriteFromRegVar].Value)))
			{
				// ParseCRLF is applied to the register text and delimiter together, as one string.
				tcpServer.Write(Helpers.Utils.ParseCRLF(MainForm.Variables[Parent.WriteFromRegVar].Value + Parent.Delimiter));
			}

			return true;
		}
	}

	[Serializable]
	public class WriteRegisterToFile : WriteRegisterMethod
	{
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "WriteToFileDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "WriteToFile", false)]
		public string WriteToFile { get; set; }

		public WriteRegisterToFile(WriteRegisterAction w) : base(w)
		{
			Parent = w;
			// The name is stamped once, when the strategy is created, as month-day-year and a
			// 12-hour time with AM/PM. Every later Execute appends to that same file. Setting
			// WriteRegisterMethodType again creates a new strategy and a new name.
			WriteToFile = "RegW" + System.DateTime.Now.ToString("MM'-'dd'-'yyyy'_'hh' 'mm' ' tt") + ".txt";
		}

		public override Boolean Execute()
		{
			base.Execute();
			string RegPath, RegFile;

			// Both paths are rebuilt from GetAccessibleFolder on each run, so files go under that
			// folder's "RegisterValues" subfolder.
			RegPath = System.IO.Path.Combine(MainForm.GetAccessibleFolder(), "RegisterValues");
			RegFile = System.IO.Path.Combine(MainForm.GetAccessibleFolder(), "RegisterValues",
									WriteToFile);
			// If directory does not exist, create it
			if (!System.IO.Directory.Exists(RegPath))
			{
				System.IO.Directory.CreateDirectory(RegPath);
			}

			// if file not exists, create the file
			if (!System.IO.File.Exists(RegFile))
			{
				// The empty using block disposes the stream that File.Create returns, which
				// releases the handle before AppendText opens the file.
				using (System.IO.File.Create(RegFile))
				{
				}
			}

			using (System.IO.StreamWriter outputFile = System.IO.File.AppendText(RegFile))
			{
				// Each run adds one line: the current culture's date-time text, a space, the
				// register text and the delimiter. For example, register "42" and delimiter "End"
				// give "<timestamp> 42End".
				outputFile.WriteLine(System.DateTime.Now.ToString() + " " + MainForm.Variables[Parent.WriteFromRegVar].Value + Parent.Delimiter);
			}
			return true;
		}
	}

	[Serializable]
	public class WriteRegisterToSiemensPLC : WriteRegisterMethod
	{
		#region Properties
		[TypeConverter(typeof(EnumDataConverter))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "PLCIndexDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "PLCIndex", false)]
		public PLCIndex PLCIndex { get; set; }

		[TypeConverter(typeof(EnumDataConverter))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DataTypeDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "DataType", false)]
		public DataType DataType { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DataBlockIDDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "DataBlockID", false)]
		public int DataBlockID { get; set; }

		[TypeConverter(typeof(EnumDataConverter))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "VariableTypeDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "VariableType", false)]
		public VarType VariableType { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "StartByteAddressDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "StartByteAddress", false)]
		public int StartByteAddress { get; set; }
		#endregion

		#region Constructors
		public WriteRegisterToSiemensPLC(WriteRegisterAction w) : base(w)
		{
			Parent = w;
			PLCIndex = PLCIndex.PLC1;
			// Using DataType.DB (0x84) as the default, with DataBlock ID 1.
			DataType = DataType.DataBlock;
			VariableType = VarType.Int;
			DataBlockID = 1;
			StartByteAddress = 0;
		}
		#endregion

		/*
		 * Use S7.Net to send the messages to the (real Siemens hw) PLC
		 * In this case, it's just sending a message.
		 */
		public override Boolean Execute()
		{
			base.Execute();

			// PLCIndex is cast to int and used as the list index. A null entry means the PLC is
			// not configured, and a PLC that is not connected also throws, so nothing is written
			// in either case.
			if (PLCs[(int)PLCIndex] == null)
			{
				throw new System.Exception(Properties.Resources.PLCNotConfigured);
			}

			if (!PLCs[(int)PLCIndex].IsConnected)
			{
				throw new System.Exception(Properties.Resources.PLCNotConnected);
			}

			// The list is built in a fixed order: data type, block number, start byte and then the
			// converted value. The PLC's Write receives it in that order.
			System.Collections.Generic.List<object> _Values = new System.Collections.Generic.List<object>();

			// Configure for the PLC S7.Net interface.
			_Values.Add(DataType);
			_Values.Add(DataBlockID);
			_Values.Add(StartByteAddress);

			/* 
			 * Assuming the written-into PLC variable is a string size 255, 
			 * the string is padded with zero bytes.
			 */
			var val = MainForm.Variables[Parent.WriteFromRegVar].Value;
			// Each case parses the register text with the type's Parse method. Bad text throws
			// FormatException and out-of-range text throws OverflowException; for example, Byte
			// "300" overflows. An unlisted type adds no value, so only the three address items are
			// written.
			switch (VariableType)
			{
				case VarType.Bit:
					_Values.Add(Boolean.Parse(val));
					break;
				case VarType.Byte:
					_Values.Add(Byte.Parse(val));
					break;
				case VarType.Word:
					// The text is parsed as unsigned 16-bit, so only 0 to 65535 is accepted before
					// the conversion to short.
					_Values.Add(S7.Net.Conversion.ConvertToShort(UInt16.Parse(val)));
					break;
				case VarType.DWord:
					// DWord parses as unsigned 32-bit, so a negative text such as
					// "-5" throws rather than being written.
					_Values.Add(Conversion.ConvertToInt(UInt32.Parse(val)));
					break;
				case VarType.Int:
					// Int accepts -32768 to 32767; for example, "40000" throws OverflowException.
					_Values.Add(Int16.Parse(val));
					break;
				case VarType.DInt:
					_Values.Add(Int32.Parse(val));
					break;
				case VarType.Real:
					// Real parses the text as a decimal number in the current culture.
					_Values.Add(Single.Parse(val));
					break;
				case VarType.String:
					// All three string types use the same 256-byte zero-padded buffer.
					_Values.Add(StringToBytes(val));
					break;
				case VarType.S7String:
					_Values.Add(StringToBytes(val));
					break;
				case VarType.S7WString:
					_Values.Add(StringToBytes(val));
					break;
				case VarType.Timer:
					// Timer is handled like Word: it must parse as unsigned 16-bit.
					_Values.Add(S7.Net.Conversion.ConvertToShort(UInt16.Parse(val)));
					break;
				default:
					break;
			}

			PLCs[(int)PLCIndex].Write(_Values);
	
			return true;
		}

		/// <summary>
		/// Pad the string to 256 bytes with zero bytes
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private byte[] StringToBytes(string val)
		{
			// New byte arrays start zeroed, so any byte not copied into stays 0. The encoded text
			// must fit in 256 bytes, or the copy loop indexes past the buffer and throws.
			byte[] padding = new byte[256];
			byte[] writeval = S7.Net.Types.String.ToByteArray(val, val.Length);
			
			// For example, "AB" fills the first bytes with the S7.Net bytes for "AB", and the rest
			// of the 256 stay 0.
			for (int i = 0; i < writeval.Length; i++)
			{
				padding[i] = writeval[i];
			}

			for (int j = writeval.Length; j < 255 - writeval.Length; j++)
			{
				padding[j] = 0;
			}

			return padding;
		}
	}

	[Serializable]
	public class WriteRegisterToTCPServer : WriteRegisterMethod
	{
		/// <summary>
		/// The client and stream are not serialized, and a new client is created on each Execute.
		/// </summary>
		[NonSerialized()]
		TcpClient tcpClient;

		[NonSerialized()]
		NetworkStream tcpStream;

		#region Properties

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "IPAddressDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "IPAddress", false)]
		public string IPAddress { get; set; }

		/// <summary>
		/// Port is parsed on each run. Non-numeric text throws FormatException, which the
		/// SocketException handler below does not catch.
		/// </summary>
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "LoadRegisterFromTCPClientPortDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "LoadRegisterFromTCPClientPort", false)]
		public string Port { get; set; }

		/// <summary>
		/// This is hidden and not read; Execute appends the parent action's Delimiter instead.
		/// </summary>
		[Browsable(false)]
		[Editor(typeof(DataPortStringEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DelimiterDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "Delimiter", false)]
		public string Delimiter { get; set; }
		#endregion

		#region Constructors
		public WriteRegisterToTCPServer(WriteRegisterAction w) : base(w)
		{
			Parent = w;
			Delimiter = "End";
			IPAddress = "127.0.0.1";
			Port = "4444";
		}
		#endregion

		public override Boolean Execute()
		{
			base.Execute();
			tcpClient = new TcpClient();

			try
			{
				tcpClient.Connect(IPAddress, System.Int32.Parse(Port));

				// A successful connect clears any earlier TcpIpError status.
				ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.TcpIpError, false);
			}
			catch (System.Net.Sockets.SocketException)
			{
				ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.TcpIpError, true);

				// The status is raised first and the exception is then rethrown, so the caller
				// still sees the connection failure.
				throw;
			}

			if (tcpClient.Connected)
			{
				tcpStream = tcpClient.GetStream();
				string Register = MainForm.Variables[Parent.WriteFromRegVar].Value + Parent.Delimiter;
				// The bytes use the Encoding copied in by WriteRegisterAction.Execute. For
				// example, "42" plus "End" is sent as the bytes of "42End".
				byte[] data = Encoding.GetBytes(Register);

				if (tcpStream.CanWrite)
				{
					tcpStream.Flush();
					tcpStream.Write(data, 0, data.Length);
				}

				// Each write uses its own connection, which is closed as soon as the data is sent.
				tcpClient.Close();
			}
			return true;
		}
	}
}
