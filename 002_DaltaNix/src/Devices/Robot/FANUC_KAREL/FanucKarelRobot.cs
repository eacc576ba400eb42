using System;
using System.Collections.Generic;
using System.Linq;
using DaltaNix.Devices.Robot.TCPRobot;

namespace DaltaNix.Devices.Robot.FANUC_KAREL
{
    /// <summary>
    /// Implement communication with the Fanuc KAREL program.
    /// </summary>
    public class FanucKarelRobot : TcpRobot
    {
        /// <summary>
        /// Padding value for unused flag slots.
        /// </summary>
        private const int NULL_FLAG = -1;

        /// <summary>
        /// Creates a new Fanuc Karel robot communication object.
        /// </summary>
        public FanucKarelRobot()
        {
        }

        /// <summary>
        /// Sets the value of the approved flags
        /// </summary>
        /// <param name="approvedFlags"></param>
        /// <returns></returns>
        protected override bool SendFlags(List<int> approvedFlags)
        {
            // Always sends exactly MaxFlags entries, each followed by DELIMITER; extra approved
            // flags are not sent. Example: flags {3, 5} with MaxFlags 4 send 3, 5, -1, -1.
            string flags = "";
            //fill in the missing flags.
            for (int i = 0; i < MaxFlags; i++)
            {
                if (i < approvedFlags.Count)
                {
                    flags += approvedFlags[i];
                }
                else
                {
                    flags += NULL_FLAG;
                }
                flags += DELIMITER;
            }
            SendToServer(MessageType.CheckFlags);
            string response = TSDequeue();
            // The flag list is sent only after the robot answers OKToStart. Any other reply
            // throws, so this never returns false.
            if (response.Equals(((int)RobotResponses.OKToStart).ToString()))
            {
                SendToServer(flags);
                TSDequeue();//tells class that send was successful.
            }
            else
            {
                throw new Exception("Did not get expected response. Received: " + response);
            }
            return true;
        }

        /// <summary>
        /// Returns the values of fullset that are not contained in subset.
        /// </summary>
        /// <param name="subset"></param>
        /// <param name="fullset"></param>
        /// <returns></returns>
        public static int[] GetDifference(int[] subset, int[] fullset)
        {
            // Sorts copies so the callers' arrays stay unchanged; BinarySearch needs subset
            // sorted. Example: subset {2}, fullset {3, 2, 1} gives {1, 3}.
            int[] tempsubset = (int[])subset.Clone();
            int[] tempfullset = (int[])fullset.Clone();
            Array.Sort(tempsubset);
            Array.Sort(tempfullset);
            var result = new List<int>();
            for (int i = 0; i < tempfullset.Length; i++)
            {
                if (Array.BinarySearch(tempsubset, tempfullset[i]) < 0)
                {
                    result.Add(tempfullset[i]);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Parses the text returned by the robot to return the Elapsed Millisecond of the movement.
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        internal override uint ParseRawTime(string rawString)
        {
            // uint.Parse throws on empty, negative or non-numeric text.
            return uint.Parse(rawString);
        }
    }
}
