namespace DaltaNix.Devices.Robot
{

    
    /// <summary>
    /// Column layout of a robot trajectory CSV file.
    /// </summary>
    public class RobotCSVData
    {
        #region static data members

        /// <summary>
        /// The instance.
        /// </summary>
        private static RobotCSVData instance = null;
        #endregion

        #region constructor

        /// <summary>
        /// Prevents a default instance of the <see cref="RobotCSVData"/> class from being created.
        /// </summary>
        private RobotCSVData()
        {
            // initialize public data member 
            delimiter = new char[]{ ',' };
            // Row layout is time, X, Y, Z, RX, RY, RZ, flags. Changing an index here changes which
            // column RobotCSVReader reads for that field, so files in the old layout would be read
            // into the wrong fields.
            time = 0;
            pose_x = 1;
            pose_y = 2;
            pose_z = 3;
            pose_rx = 4;
            pose_ry = 5;
            pose_rz = 6;
            flags = 7;
            // ToUpper on an uppercase literal leaves "TRUE".
            ioHigh = "TRUE".ToUpper();
            comment = '#';
        }
        #endregion

        #region public data members

        /// <summary>
        /// The delimiter.
        /// </summary>
        public readonly char[] delimiter; // CSV delimiter

        /// <summary>
        /// The time.
        /// </summary>
        public readonly int time;              //index in a row
        
        /// <summary>
        /// The pose_x.
        /// </summary>
        public readonly int pose_x;            // 1

        /// <summary>
        /// The pose_y.
        /// </summary>
        public readonly int pose_y;            // 2

        /// <summary>
        /// The pose_z.
        /// </summary>
        public readonly int pose_z;            // 3
        
        /// <summary>
        /// The pose_rx.
        /// </summary>
        public readonly int pose_rx;           // 4

        /// <summary>
        /// The pose_ry.
        /// </summary>
        public readonly int pose_ry;           // 5

        /// <summary>
        /// The pose_rz.
        /// </summary>
        public readonly int pose_rz;           // 6

        /// <summary>
        /// The flags.
        /// </summary>
        public readonly int flags;             // 7

        /// <summary>
        /// The io high.
        /// </summary>
        public readonly string ioHigh;

        /// <summary>
        /// The comment.
        /// </summary>
        public readonly char comment;

        #endregion

        #region static methods

        /// <summary>
        /// gets static instance of this class
        /// </summary>
        /// <returns>instance of this class</returns>
        public static RobotCSVData GetInstance()
        {
            // Created on the first call and the same instance is returned afterwards. All fields
            // are readonly, so every reader sees one layout.
            if (instance == null)
            {
                instance = new RobotCSVData();
            }

            return instance;
        }
        #endregion
    }
}
