using System;

namespace DaltaNix.Devices.Robot.Motoman
{
	/// <summary>
	/// Raw pulse positions from Motoman controller (one of several message types from controller).
	/// </summary>
	class MsgPulse
	{
		/// <summary>
		/// Seven raw integer pulse counts, in the order S, L, E, U, R, B, T.
		/// </summary>
		private int [] axes;
        private int numAxes = 7;

        // Constructors
        public MsgPulse()
        {
            axes = new int[numAxes];
        }

		/// <summary>
		/// Gets pulse position for all axes (S,L,E,U,R,B and T).
		/// </summary>
        public bool GetPulses(ref int offset, byte[] recvBytes, int recvSize, bool inverseByte)
		{
			// Reads 4 bytes per axis from offset. Stops with false as soon as an axis would pass
			// recvSize, with offset already past the axes read and those axes overwritten.
			// Example: offset 0, recvSize 16 reads four axes, leaves offset at 16 and returns
			// false.
			for( int i = 0; i < numAxes; i++ )
			{
                if (offset + sizeof(int) <= recvSize)
                {
                    axes[i] = MotomanMessage.ByteArrayToInt(recvBytes, offset, inverseByte);
                    offset += sizeof(int);
                }
                else return false;
			}
            return true;
		}

		/// <summary>
		/// Returns string respresentation for output to console.
		/// </summary>
		public String ToScreen()
		{
			return String.Format("S={0}, L={1}, E={2}, U={3}, R={4}, B={5}, T={6}", 
				axes[0], axes[1], axes[2], axes[3], axes[4], axes[5], axes[6] );
		}

		/// <summary>
		/// Returns string respresentation for output to file.
		/// </summary>
		public String ToFile()
		{
			return String.Format("{0},{1},{2},{3},{4},{5},{6}", 
				axes[0], axes[1], axes[2], axes[3], axes[4], axes[5], axes[6] );
		}
	}
}
