using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DaltaNix.Properties;

namespace DaltaNix.Helpers.TimelineOverhead
{
	// Reads probe sample batches from a connected TCP stream on a background thread.
	// The caller is responsible for connecting the TcpClient before calling StartCapture.
	//
	// Protocol:
	//   [0:36]  Main header — word size in bits 8-15 of the u32 at offset 8; SamplePeriodNs at 12;
	//            NumAnalogChan at 16; NumDigChan at 20; NumSamples at 24; DataSizeBytes at 32
	//   Per analog channel:
	//     hdrSize   — u32, bytes of this channel header including this field
	//     StoreType — u32, 0=signed, 1=unsigned, 2=float
	//     Units     — u32 (skipped)
	//     Scale     — 18-byte ASCII string
	//     Bias      — 18-byte ASCII string
	//     NameLen   — u32
	//     then NameLen bytes of channel name (e.g. "flow.ready"), then any remaining header bytes
	//   then NumDigChan digital channel headers (skipped — not used here)
	//   DataSizeBytes bytes of raw sample data
	class ProbeDataCapture : IDisposable
	{
		// --- Protocol constants ---

		private const byte StoreTypeSigned = 0;
		private const byte StoreTypeUnsigned = 1;
		private const byte StoreTypeFloat = 2;

		/// <summary>
		/// The main header is always 36 bytes. Each offset below starts a u32 read with
		/// BitConverter in host byte order.
		/// </summary>
		private const int MainHeaderSizeBytes = 36;
		private const int MainHeaderWordBytesFieldOffset = 8;
		private const int MainHeaderSamplePeriodNsOffset = 12;
		private const int MainHeaderNumAnalogChanOffset = 16;
		private const int MainHeaderNumDigChanOffset = 20;
		private const int MainHeaderNumSamplesOffset = 24;
		private const int MainHeaderDataSizeBytesOffset = 32;
		private const uint DefaultWordBytes = 2;

		private const int ChannelHdrSizeSectionBytes = 4;
		private const int ChannelStoreTypeSectionBytes = 4;
		private const int ChannelUnitsSectionBytes = 4;
		private const int ChannelScaleStringBytes = 18;
		private const int ChannelBiasStringBytes = 18;
		private const int ChannelNameSizeSectionBytes = 4;

		/// <summary>
		/// Sample data is read in 128-byte pieces. Both 2- and 4-byte words divide 128 exactly.
		/// </summary>
		private const int ReadChunkBytes = 128;
		/// <summary>
		/// This is the scratch buffer size for channel headers. A channel name must be shorter than
		/// it.
		/// </summary>
		private const int ReadBufSizeBytes = 16 * 1024;

		private const string SignalFlowActive = "flow.active";
		private const string SignalFlowReady = "flow.ready";
		private const string SignalFlowIdJobId = "flow.id.jobid";
		// Timeout for each individual read from the stream.
		private const int StreamReadTimeoutMs = 5000;


		// --- Connection and thread state ---

		private TcpClient _tcpClient;
		private NetworkStream _tcpStream;
		private Thread _captureThread;
		/// <summary>
		/// Set exactly once per capture by the capture thread, whether the capture succeeded or
		/// failed.
		/// </summary>
		private ManualResetEvent _dataReady = new ManualResetEvent(false);
		private IEnumerable<uint> _expectedGroupIds = Array.Empty<uint>();
		private Func<bool> _isWeldingInProgress = () => false;
		private List<ProbeDataSample> _result;
		private string _errorMessage;

		// Number of complete batch-header + payload cycles received so far.
		// Incremented on every successful ReceiveOneBatch.
		public volatile int BatchesReceived;

		// Connects the TCP stream. Must be called before StartCapture.
		public void Connect(TcpClient client)
		{
			if (client == null)
				throw new ArgumentNullException(nameof(client));

			_tcpClient = client;
			_tcpStream = client.GetStream();
			// Every Read on the stream gives up after 5 s. The IOException that results ends the
			// capture loop normally instead of failing the capture.
			_tcpStream.ReadTimeout = StreamReadTimeoutMs;
		}

		// Starts reading batches on a background thread.
		// isWeldingInProgress: controls which exit condition applies:
		//   true            — the stop check is skipped; reading goes on until the stream
		//                     closes or a read times out.
		//   false (default) — reading stops once all expected groups are seen or the
		//                     idle timeout elapses.
		public void StartCapture(IEnumerable<uint> expectedGroupIds, Func<bool> isWeldingInProgress)
		{
			// A null ID list means no expected groups, so only the idle timeout can stop the loop.
			// A null delegate means a weld is never in progress.
			_expectedGroupIds = expectedGroupIds ?? Array.Empty<uint>();
			_isWeldingInProgress = isWeldingInProgress ?? (() => false);
			StartCapture();
		}

		/// <summary>
		/// This overload reuses the expected IDs and delegate from the previous call, or the field
		/// defaults if there was none.
		/// </summary>
		public void StartCapture()
		{
			// Reset before the new thread starts, so TryGetResult cannot hand back an earlier
			// capture's outcome while this one runs.
			_dataReady.Reset();
			_result = null;
			_errorMessage = null;
			_captureThread = new Thread(CaptureThread)
			{
				IsBackground = true,
				Name = "ProbeDataCapture"
			};
			_captureThread.Start();
		}

		// Returns the captured samples if the background thread has finished, null otherwise.
		public List<ProbeDataSample> TryGetResult(out string errorMessage)
		{
			// WaitOne(0) polls without blocking. Both fields are written before Set in
			// CaptureThread, so when this returns true they hold this capture's outcome.
			if (!_dataReady.WaitOne(0))
			{
				errorMessage = null;
				return null;
			}
			errorMessage = _errorMessage;
			return _result;
		}

		private void CaptureThread()
		{
			try
			{
				_result = WaitForCaptureData(_expectedGroupIds, _isWeldingInProgress);
			}
			catch (Exception ex)
			{
				// This handles any exception other than the IOException caught in the loop, such
				// as InvalidDataException from the header checks. It discards every sample
				// accumulated so far.
				_errorMessage = ex.Message;
				_result = null;
			}
			finally
			{
				// Setting the event in finally covers both success and failure. Without it,
				// callers polling TryGetResult would never get a result.
				_dataReady.Set();
			}
		}

		// Core receive loop. Receives batches continuously until either:
		//   1. The stream closes or a read times out, or
		//   2. While no weld is in progress, the stop condition reports that all expected
		//      groups were seen or that the idle timeout elapsed.
		// Accumulated samples are returned on exit; empty list if nothing received.
		internal List<ProbeDataSample> WaitForCaptureData(IEnumerable<uint> expectedGroupIds, Func<bool> isWeldingInProgress)
		{
			var stopCondition = new CaptureStopCondition(expectedGroupIds);
			var accumulated = new List<ProbeDataSample>();

			// Each batch's timestamps start at 0. We track cumulative time by
			// adding each batch's duration to timestampOffsetUs after receiving it.
			// This gives globally consistent timestamps across all batches.
			double timestampOffsetUs = 0;

			// Example: two batches of 500 samples at 1,000 ns. The second batch's timestamps start
			// at 500 µs.
			while (true)
			{
				BatchResult batch;
				try
				{
					// An IOException in the middle of a batch drops that partial batch. Samples
					// from earlier batches are kept.
					batch = ReceiveOneBatch(timestampOffsetUs);
				}
				catch (IOException)
				{
					// Stream closed or read timed out.
					break;
				}

				foreach (var sample in batch.Samples)
				{
					accumulated.Add(sample);
					stopCondition.Update(sample);
				}

				// Incremented only after the batch's samples are added. Only this thread writes
				// it.
				BatchesReceived++;

				// Add this batch's duration to the running offset so the next batch
				// (which restarts at 0) gets an absolute timestamp.
				timestampOffsetUs += batch.DurationUs;

				// While a weld is in progress, keep reading without checking the stop condition.
				if (!isWeldingInProgress())
				{
					// Pass the absolute timestamp of the latest sample to ShouldStop.
					if (accumulated.Count > 0
						&& stopCondition.ShouldStop(accumulated[accumulated.Count - 1].TimestampUs))
						break;
				}
			}

			return accumulated;
		}

		// Reads one complete batch: validates header, reads channel metadata,
		// then reads the batch's raw sample data and converts it to samples.
		private BatchResult ReceiveOneBatch(double timestampOffsetUs)
		{
			// Sections must be consumed in wire order. Skipping or misreading any byte count
			// misaligns every later read, including the next batch header.
			var header = ReadBatchHeader();
			var channels = ReadAnalogChannelHeaders(header.NumAnalogChan);
			SkipDigitalChannelHeaders(header.NumDigChan);

			// This runs on every batch. A batch lacking any of the three signals aborts the whole
			// capture.
			ValidateRequiredChannels(channels);

			uint[] rawData = ReadSampleData(header);
			var samples = ExtractSamples(header, channels, rawData, timestampOffsetUs);

			// SamplePeriodNs × NumSamples gives the total batch duration in nanoseconds.
			// Convert to µs for the time offset accumulated across batches.
			double durationUs = ((long)header.NumSamples * header.SamplePeriodNs) / 1000.0;
			// The long cast keeps the product from wrapping in uint. Example: 1,000 ns × 500
			// samples = 500,000 ns = 500 µs.
			return new BatchResult { Samples = samples, DurationUs = durationUs };
		}

		private BatchHeader ReadBatchHeader()
		{
			byte[] buf = new byte[MainHeaderSizeBytes];
			ReadExact(buf, 0, MainHeaderSizeBytes);
			// The word size in bytes is encoded in bits 8–15 of the u32 at offset 8.
			// A value of 0 falls back to the default.
			uint wordBytes = (BitConverter.ToUInt32(buf, MainHeaderWordBytesFieldOffset) >> 8) & 255;
			// Example: a u32 of 0x00000400 has 4 in bits 8–15, giving 4-byte words.
			if (wordBytes == 0)
				wordBytes = 2; // default: I16

			var header = new BatchHeader
			{
				WordBytes = wordBytes,
				SamplePeriodNs = BitConverter.ToUInt32(buf, MainHeaderSamplePeriodNsOffset),
				NumAnalogChan = BitConverter.ToUInt32(buf, MainHeaderNumAnalogChanOffset),
				NumDigChan = BitConverter.ToUInt32(buf, MainHeaderNumDigChanOffset),
				NumSamples = BitConverter.ToUInt32(buf, MainHeaderNumSamplesOffset),
				DataSizeBytes = BitConverter.ToUInt32(buf, MainHeaderDataSizeBytesOffset),
			};

			// Rejecting zero analog channels also keeps bytesPerRow above zero for the division
			// below.
			if (header.NumAnalogChan == 0)
				throw new InvalidOperationException(Resources.ProbeDataCapture0AnalogChannels);

			// Both counts are later cast to int for loops and capacities. These bounds keep those
			// casts non-negative.
			if (header.NumAnalogChan >= int.MaxValue || header.NumSamples > int.MaxValue)
				throw new InvalidDataException("Probe batch header counts are out of range.");

			// Each sample row holds the analog words plus one digital word when digital channels are present.
			ulong bytesPerRow = ((ulong)header.NumAnalogChan + (header.NumDigChan > 0 ? 1UL : 0UL)) * header.WordBytes;
			// Dividing avoids overflowing NumSamples × bytesPerRow. Example: 3 analog channels
			// plus digital, with 2-byte words, gives 8 bytes per row, so DataSizeBytes 800 allows
			// at most 100 samples.
			if (header.NumSamples > header.DataSizeBytes / bytesPerRow)
				throw new InvalidDataException("Probe batch sample count exceeds the batch data size.");

			return header;
		}

		private ChannelInfo[] ReadAnalogChannelHeaders(uint numChannels)
		{
			var channels = new List<ChannelInfo>();
			for (uint i = 0; i < numChannels; i++)
			{
				channels.Add(ReadOneAnalogChannelHeader());
			}
			return channels.ToArray();
		}

		private ChannelInfo ReadOneAnalogChannelHeader()
		{
			byte[] buf = new byte[ReadBufSizeBytes];

			// hdrSize — total bytes of this channel header block, including this field.
			ReadExact(buf, 0, ChannelHdrSizeSectionBytes);
			// A zero hdrSize consumes only this 4-byte field. The channel then has scale 1, bias
			// 0, StoreType 0 and a null name, so it never maps to a sample field.
			uint hdrSize = BitConverter.ToUInt32(buf, 0);
			int bytesRead = ChannelHdrSizeSectionBytes;

			// Guard against a zero header size.
			if (hdrSize == 0)
				return new ChannelInfo { Scale = 1f, Bias = 0f };

			// StoreType
			ReadExact(buf, 0, ChannelStoreTypeSectionBytes);
			bytesRead += ChannelStoreTypeSectionBytes;
			// Only the low byte of the 4-byte StoreType field is kept.
			byte storeType = buf[0];

			// Units
			ReadExact(buf, 0, ChannelUnitsSectionBytes);
			bytesRead += ChannelUnitsSectionBytes;

			// Scale string (18 bytes)
			Array.Clear(buf, 0, MainHeaderNumDigChanOffset);
			ReadExact(buf, 0, ChannelScaleStringBytes);
			bytesRead += ChannelScaleStringBytes;
			float scale;
			// If parsing fails, scale falls back to 1 and bias (below) to 0, which leaves raw
			// values unchanged.
			try { scale = (float)double.Parse(NullTermString(buf, ChannelScaleStringBytes), CultureInfo.InvariantCulture); }
			catch { scale = 1f; }

			// Bias string (18 bytes)
			Array.Clear(buf, 0, MainHeaderNumDigChanOffset);
			ReadExact(buf, 0, ChannelBiasStringBytes);
			bytesRead += ChannelBiasStringBytes;
			float bias;
			try { bias = (float)double.Parse(NullTermString(buf, ChannelBiasStringBytes), CultureInfo.InvariantCulture); }
			catch { bias = 0f; }

			// NameSize
			ReadExact(buf, 0, ChannelNameSizeSectionBytes);
			bytesRead += ChannelNameSizeSectionBytes;
			uint nameSize = BitConverter.ToUInt32(buf, 0);
			// Keeping nameSize below the buffer length lets the nameSize + 1 bytes cleared below
			// stay in bounds.
			if (nameSize >= buf.Length)
				throw new InvalidDataException("Probe channel name size is out of range.");

			// Channel name (not null-terminated over the wire)
			string sourceName = string.Empty;
			if (nameSize > 0)
			{
				Array.Clear(buf, 0, (int)nameSize + 1);
				ReadExact(buf, 0, (int)nameSize);
				bytesRead += (int)nameSize;
				// The name's length comes only from nameSize, since there is no terminator.
				sourceName = Encoding.ASCII.GetString(buf, 0, (int)nameSize);
			}

			// Consume any remaining header bytes not accounted for above.
			long remaining = (long)hdrSize - bytesRead;
			// An hdrSize smaller than the bytes already read gives remaining ≤ 0. Nothing is then
			// skipped or rewound.
			if (remaining > 0)
				SkipBytes(buf, remaining);

			return new ChannelInfo
			{
				StoreType = storeType,
				Scale = scale,
				Bias = bias,
				SourceName = sourceName
			};
		}

		private void SkipDigitalChannelHeaders(uint numDigChan)
		{
			byte[] buf = new byte[ReadBufSizeBytes];
			for (uint i = 0; i < numDigChan; i++)
			{
				// Each digital header starts with a u32 size that counts its own 4 bytes. A size
				// of 4 or less skips nothing more.
				ReadExact(buf, 0, 4);
				uint hdrSize = BitConverter.ToUInt32(buf, 0);
				if (hdrSize > 4)
					SkipBytes(buf, (long)hdrSize - 4);
			}
		}

		// Reads and discards 'count' bytes, using buf as scratch space in chunks of its size.
		private void SkipBytes(byte[] buf, long count)
		{
			while (count > 0)
			{
				// Reads in pieces no larger than buf, so any count fits the scratch buffer.
				int toRead = (int)Math.Min(buf.Length, count);
				ReadExact(buf, 0, toRead);
				count -= toRead;
			}
		}

		private static void ValidateRequiredChannels(ChannelInfo[] channels)
		{
			bool hasReady = false, hasActive = false, hasIdJobId = false;
			foreach (var ch in channels)
			{
				if (ch.SourceName == SignalFlowReady) hasReady = true;
				if (ch.SourceName == SignalFlowActive) hasActive = true;
				if (ch.SourceName == SignalFlowIdJobId) hasIdJobId = true;
				if (hasReady && hasActive && hasIdJobId) break;
			}

			if (!hasReady || !hasActive || !hasIdJobId)
			{
				var missing = new List<string>();
				if (!hasReady) missing.Add(SignalFlowReady);
				if (!hasActive) missing.Add(SignalFlowActive);
				if (!hasIdJobId) missing.Add(SignalFlowIdJobId);
				throw new InvalidOperationException(
					string.Format(Resources.OverheadMissingProbeChannels, string.Join(", ", missing)));
			}
		}

		// Reads all raw sample words for the batch.
		// Layout: numSamples rows, each with numAnalogChan analog words plus one digital word
		// when digital channels are present.
		// We read into a flat array so ExtractSamples can index by [sampleIndex, channelIndex].
		private uint[] ReadSampleData(BatchHeader header)
		{
			byte[] buf = new byte[ReadBufSizeBytes];
			// A row carries one digital word whenever digital channels exist, however many there
			// are.
			int digitalPerRow = header.NumDigChan > 0 ? 1 : 0;
			int channelsPerRow = (int)header.NumAnalogChan + digitalPerRow;
			long expectedWords = (long)header.NumSamples * channelsPerRow;
			var rawData = new List<uint>();

			long remaining = header.DataSizeBytes;
			while (remaining > 0)
			{
				// All DataSizeBytes are consumed so the stream lines up on the next batch header.
				// Words beyond expectedWords are dropped below.
				int toRead = (int)Math.Min(ReadChunkBytes, remaining);
				ReadExact(buf, 0, toRead);
				int words = toRead / (int)header.WordBytes;
				for (int w = 0; w < words; w++)
				{
					// Only a WordBytes of 4 selects 32-bit words. Every other value is read as
					// 16-bit.
					uint word = (header.WordBytes == 4)
						? BitConverter.ToUInt32(buf, w * 4)
						: BitConverter.ToUInt16(buf, w * 2);
					if (rawData.Count < expectedWords)
						rawData.Add(word);
				}
				remaining -= toRead;
			}

			return rawData.ToArray();
		}

		// Extracts named sample structs from the flat raw data array.
		// Only analog channels are mapped; digital channels are read but not stored.
		private static List<ProbeDataSample> ExtractSamples(
			BatchHeader header, ChannelInfo[] channels, uint[] rawData, double timestampOffsetUs)
		{
			int digitalPerRow = header.NumDigChan > 0 ? 1 : 0;
			int channelsPerRow = (int)header.NumAnalogChan + digitalPerRow;
			var samples = new List<ProbeDataSample>((int)header.NumSamples);

			for (int i = 0; i < (int)header.NumSamples; i++)
			{
				// The long cast prevents int overflow. Example: 250 ns period, sample 4, offset
				// 500 µs gives 4 × 250 / 1000 + 500 = 501 µs.
				double ts = i * (long)header.SamplePeriodNs / 1000.0 + timestampOffsetUs; // convert ns → µs
				var sample = new ProbeDataSample { TimestampUs = ts };

				for (int c = 0; c < (int)header.NumAnalogChan; c++)
				{
					long index = (long)i * channelsPerRow + c;
					// A missing word is read as raw 0 and still gets scale and bias applied.
					uint raw = index < rawData.Length ? rawData[index] : 0u;
					// A signed 16-bit word is sign-extended to 32 bits before conversion.
					if (header.WordBytes != 4 && channels[c].StoreType == StoreTypeSigned)
						raw = unchecked((uint)(short)(ushort)raw);
					double value = ApplyScaleBias(raw, channels[c]);
					// A null name from a zero-size header becomes empty and matches no field.
					AssignSampleField(ref sample, channels[c].SourceName ?? string.Empty, value);
				}

				samples.Add(sample);
			}

			return samples;
		}

		// Converts a raw u32 sample word to a physical value using the channel's store type, scale, and bias.
		private static double ApplyScaleBias(uint raw, ChannelInfo channel)
		{
			double rawDouble;
			switch (channel.StoreType)
			{
				case StoreTypeSigned:
					// The word is reinterpreted as a 32-bit int, so 4-byte words with the top bit
					// set become negative.
					rawDouble = (int)raw;
					break;
				case StoreTypeFloat:
					// Reinterpret the 32-bit word as IEEE-754.
					rawDouble = BitConverter.ToSingle(BitConverter.GetBytes(raw), 0);
					break;
				default:
					rawDouble = raw; // StoreTypeUnsigned
					break;
			}
			// Example: raw 1000, scale 0.01, bias −5 gives 5.0.
			return rawDouble * channel.Scale + channel.Bias;
		}

		private static void AssignSampleField(ref ProbeDataSample sample, string sourceName, double value)
		{
			// Names other than the three signals leave the sample fields at their defaults.
			if (sourceName == SignalFlowActive)
				sample.FlowActive = value;
			else if (sourceName == SignalFlowReady)
				sample.FlowReady = value;
			else if (sourceName == SignalFlowIdJobId)
				sample.FlowIdJobId = value;
		}

		// Blocks until exactly 'count' bytes are available and copies them into buf[offset..].
		// TCP can deliver data in arbitrary fragments, so a single Read call is not sufficient.
		private void ReadExact(byte[] buf, int offset, int count)
		{
			int totalRead = 0;
			while (totalRead < count)
			{
				// Read may return fewer bytes than requested, hence the loop.
				int n = _tcpStream.Read(buf, offset + totalRead, count - totalRead);
				// Zero means the peer closed the connection. Throwing IOException makes the
				// capture loop treat it like a timeout.
				if (n <= 0)
					throw new IOException(Resources.OverheadTcpStreamClosedEarly);
				totalRead += n;
			}
		}

		// Returns a null-terminated ASCII string from a fixed-size byte array.
		private static string NullTermString(byte[] buf, int maxLen)
		{
			int len = 0;
			// Stops at the first NUL or at maxLen, whichever comes first.
			while (len < maxLen && buf[len] != 0)
				len++;
			return len > 0 ? Encoding.ASCII.GetString(buf, 0, len) : string.Empty;
		}

		public void Dispose()
		{
			// Closing the stream first makes a Read blocked in the capture thread fail, so the
			// thread can exit before the Join below.
			try { _tcpStream?.Close(); } catch { /* intentional */ }
			try { _tcpClient?.Close(); } catch { /* intentional */ }
			// Only dispose the event once the capture thread has exited. Otherwise the
			// thread is still running and may still call Set() on the disposed handle.
			if (_captureThread == null || _captureThread.Join(2000))
			{
				try { _dataReady?.Dispose(); } catch { /* intentional */ }
			}
		}

		private struct BatchHeader
		{
			public uint WordBytes;
			public uint SamplePeriodNs;
			public uint NumAnalogChan;
			public uint NumDigChan;
			public uint NumSamples;
			public uint DataSizeBytes;
		}

		private struct BatchResult
		{
			public List<ProbeDataSample> Samples;
			public double DurationUs;
		}

		private struct ChannelInfo
		{
			public byte StoreType;
			public float Scale;
			public float Bias;
			public string SourceName;
		}
	}
}
