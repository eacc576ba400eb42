using System;

namespace DaltaNix.Devices.Robot.Motoman
{
	/// <summary>
	/// Axis angles from Motoman controller (one of several message types from controller).
	/// </summary>
	class MsgAngle
	{
		private float[] axes;
        private int numAxes = 7;

        // Constructors
        public MsgAngle()
        {
            axes = new float[numAxes];
        }

		/// <summary>
		/// Gets angle position for all axes (S,L,E,U,R,B and T).
		/// </summary>
        public bool GetAngles(ref int offset, byte[] recvBytes, int recvSize, bool inverseByte)
		{
			// Needs 7 × 4 = 28 bytes from offset. On a short buffer it returns false with offset
			// past the axes already read and those axes overwritten.
			for( int i = 0; i < numAxes; i++ )
			{
                if (offset + sizeof(float) <= recvSize)
                {
                    axes[i] = MotomanMessage.ByteArrayToFloat(recvBytes, offset, inverseByte);
                    offset += sizeof(float);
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
            // Four decimal places per axis, in S, L, E, U, R, B, T order.
            return String.Format("S={0:F4}, L={1:F4}, E={2:F4}, U={3:F4}, R={4:F4}, B={5:F4}, T={6:F4}", 
				axes[0], axes[1], axes[2], axes[3], axes[4], axes[5], axes[6] );
		}

		/// <summary>
		/// Returns string respresentation for output to file.
		/// </summary>
		public String ToFile()
		{
            return String.Format("{0:F4},{1:F4},{2:F4},{3:F4},{4:F4},{5:F4}", 
				axes[0], axes[1], axes[3], axes[4], axes[5], axes[6] );
		}
	}
}
