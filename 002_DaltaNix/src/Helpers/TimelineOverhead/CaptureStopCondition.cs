using System.Collections.Generic;

namespace DaltaNix.Helpers.TimelineOverhead
{
	// Tracks which group IDs have been seen in the sample stream.
	// Exit condition: true when all expected group IDs have appeared,
	// OR when no beam activity has been observed for IdleTimeoutUs.
	// Pure logic object with no dependencies on clock or hardware — fully testable offline.
	internal class CaptureStopCondition
	{
		private readonly HashSet<uint> _expectedGroupIds;
		private readonly HashSet<uint> _seenGroupIds = new HashSet<uint>();
		private uint _prevJobId;
		/// <summary>
		/// Starts at 0 (session start) while flow.active has never been positive. In that case the
		/// idle time is measured from session start.
		/// </summary>
		private double _lastActiveTimestampUs = 0;

		public CaptureStopCondition(IEnumerable<uint> expectedGroupIds)
		{
			_expectedGroupIds = new HashSet<uint>(expectedGroupIds);
		}

		public void Update(ProbeDataSample sample)
		{
			// Track the last time the beam was actively producing (flow.active > 0).
			// Idle detection uses session timestamps (µs from session start), not wall-clock,
			// so it does not fire prematurely on slow captures or long-running sequences.
			if (sample.FlowActive > 0)
				_lastActiveTimestampUs = sample.TimestampUs;

			uint currentId = sample.LogicalGroupId;
			// An ID is recorded only on the sample where it differs from the previous one. The
			// tracker starts at 0.
			if (currentId != _prevJobId)
			{
				if (_expectedGroupIds.Contains(currentId))
					_seenGroupIds.Add(currentId);
				_prevJobId = currentId;
			}
		}

		public bool ShouldStop(double latestTimestampUs)
		{
			// With no expected IDs this check never passes, so only the idle timeout can stop the
			// capture.
			if (_expectedGroupIds.Count > 0 && _seenGroupIds.IsSupersetOf(_expectedGroupIds))
				return true;
			// Idle timeout: stop if no beam activity has occurred for IdleTimeoutUs
			// in session time (timestampUs). This is immune to wall-clock delays between
			// batches.
			if (latestTimestampUs - _lastActiveTimestampUs >= IdleTimeoutUs)
				return true;
			return false;
		}

		// Session-timestamp-based idle timeout: if no beam activity for this many µs, assume done.
		// Measured in the same timebase as ProbeDataSample.TimestampUs (µs from session start),
		// not wall-clock.
		private const double IdleTimeoutUs = 5_000_000; // 5 seconds of session time
	}
}
