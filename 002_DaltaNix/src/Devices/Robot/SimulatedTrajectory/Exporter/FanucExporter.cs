/*
 * Renders a simulated robot trajectory as the text of a Fanuc .LS program. BuildProgram is called
 * by the base exporter after validation and file selection. It appends four sections in order: a
 * header filled from the current time and the export frames, one linear motion line per trajectory
 * entry, a /POS section with one Cartesian TCP position per entry, and the /END marker. Motion
 * lines and positions share one numbering, so entry i is referenced as P[i+1] in both sections.
 * ValidateExportInformation gates the export by requiring the CNT, start output, tool frame and
 * user frame fields to parse as integers.
 */
using DaltaNix.Helpers.DataClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter
{
    internal partial class FanucExporter: RobotExporter
    {
        // intro characters used to create the program object and attributes
        private const int ROBOT_PROGRAM_INTRO_INDEX_SIZE = 10;
        /// <summary>
        /// Each index is a placeholder number in ROBOT_PROGRAM_OPENING: {0} is the name, {1} the
        /// owner, {2} to {7} the creation time (used for both CREATE and MODIFIED), {8} UTOOL_NUM
        /// and {9} UFRAME_NUM, so the parameter array needs ROBOT_PROGRAM_INTRO_INDEX_SIZE (10)
        /// slots.
        /// </summary>
        private const int ROBOT_PROGRAM_NAME_INDEX = 0;
        private const int ROBOT_PROGRAM_OWNER_INDEX = 1;
        private const int ROBOT_PROGRAM_YEAR_INDEX = 2;
        private const int ROBOT_PROGRAM_MONTH_INDEX = 3;
        private const int ROBOT_PROGRAM_DAY_INDEX = 4;
        private const int ROBOT_PROGRAM_HOUR_INDEX = 5;
        private const int ROBOT_PROGRAM_MINUTE_INDEX = 6;
        private const int ROBOT_PROGRAM_SECOND_INDEX = 7;
        private const int ROBOT_PROGRAM_UTOOL_INDEX = 8;
        private const int ROBOT_PROGRAM_UFRAME_INDEX = 9;
        private const int ROBOT_PROGRAM_STARTING_LINE_NUMBER = 9;

        /* 
         * DateTime.ToString() formatting options
        */
        private const string DATE_TIME_YEAR = "yy";
        /// <summary>
        /// Each of these patterns yields two zero-padded digits; 'HH' is the 24-hour clock, and
        /// lower-case 'mm' is minutes while upper-case 'MM' is month.
        /// </summary>
        private const string DATE_TIME_MONTH = "MM";
        private const string DATE_TIME_DAY = "dd";
        private const string DATE_TIME_HOURS = "HH";
        private const string DATE_TIME_MINUTES = "mm";
        private const string DATE_TIME_SECONDS = "ss";

        /// <summary>
        /// Written into the OWNER attribute of the header through placeholder {1}.
        /// </summary>
        private const string ROBOT_PROGRAM_OWNER = "DALTANIX";

        /* 
         * the program name cannot contain the following
         * characters: 
         * -, \, /, &, ",", ., !, spaces
        */
        private static readonly char[] PROGRAM_NAME_INVALID_CHARACTERS = new char[7] { '-', '\\', '/', '&', ',', '.', '!' };

        // opener for the program - 
        // filled in with program information such as date, owner, etc.
        private const string ROBOT_PROGRAM_OPENING = "/PROG  {0}\r\n" +
            "/ATTR\r\nOWNER\t\t= {1};\r\nCOMMENT\t\t= \"\";\r\nPROG_SIZE\t= 0;\r\n" +
            "CREATE\t\t= DATE {2}-{3}-{4}  TIME {5}:{6}:{7};\r\n" +
            "MODIFIED\t= DATE {2}-{3}-{4}  TIME {5}:{6}:{7};\r\nFILE_NAME\t= ;\r\n" +
            "VERSION\t\t= 0;\r\nLINE_COUNT\t= 0;\r\nMEMORY_SIZE\t= 0;\r\nPROTECT\t\t= READ_WRITE;\r\n" +
            "TCD:  STACK_SIZE\t= 0,\r\n      TASK_PRIORITY\t= 50,\r\n      TIME_SLICE\t= 0,\r\n" +
            "      BUSY_LAMP_OFF\t= 0,\r\n      ABORT_REQUEST\t= 0,\r\n      PAUSE_REQUEST\t= 0;\r\n" +
            "DEFAULT_GROUP\t= 1,*,*,*,*;\r\n" +
            "CONTROL_CODE\t= 00000000 00000000;\r\n" +
            "/APPL\r\n/MN\r\n" +
            "   1:  !THIS PROGRAM WAS AUTOMATICALLY ;\r\n" +
            "   2:  !GENERATED. BE SURE TO VALIDATE ;\r\n" +
            "   3:  !ALL MOTIONS AT REDUCED SPEED. ;\r\n" +
            "   4:  !ALWAYS FOLLOW PROPER SAFETY ;\r\n" +
            "   5:  !PRECAUTIONS. ;\r\n   6:   ;\r\n" +
            "   7:  UTOOL_NUM={8} ;\r\n   8:  UFRAME_NUM={9} ;";

        // intro characters used to build the motion lines
        private const int ROBOT_MOTION_LINE_INDEX_SIZE = 4;
        /// <summary>
        /// The IO variant adds two slots, {4} for the digital output number and {5} for ON or OFF;
        /// slots 0 to 3 mean the same in both arrays.
        /// </summary>
        private const int ROBOT_MOTION_IO_LINE_INDEX_SIZE = 6;
        private const int ROBOT_MOTION_LINE_NUMBER_INDEX = 0;
        private const int ROBOT_MOTION_LINE_POSITION_INDEX = 1;
        private const int ROBOT_MOTION_LINE_SPEED_INDEX = 2;
        private const int ROBOT_MOTION_LINE_APPROX_INDEX = 3;
        private const int ROBOT_MOTION_LINE_START_IO_INDEX = 4;
        private const int ROBOT_MOTION_LINE_IO_STATE_INDEX = 5;

        // IO on/off constants
        private const string ROBOT_MOTION_IO_ON = "ON";
        private const string ROBOT_MOTION_IO_OFF = "OFF";

        /* 
         * number formatting constants. "0.###" formats a double as a double with 3 number past the decimal point. "#" allows only ints
        */
        private const string ROBOT_MOTION_SPEED_FORMAT = "{0:0.###}";
        private const string ROBOT_MOTION_CNT_FORMAT = "{0:#}";
        /// <summary>
        /// Right-aligns the line number in four characters, so 9 becomes "   9" and 123 becomes "
        /// 123", which lines them up with the numbered lines in the opening.
        /// </summary>
        private const string ROBOT_MOTION_LINE_NUMBER_FORMAT = "{0,4:#}";

        /* 
         * the IO motion line is the motion line with its closing " ;" replaced by ROBOT_MOTION_IO_SUFFIX.
        */
        private const string ROBOT_MOTION_LINE = "{0}:L P[{1}] {2}mm/sec CNT{3} ;";
        /// <summary>
        /// Cutting the last two characters drops the closing " ;" of ROBOT_MOTION_LINE, giving
        /// "{0}:L P[{1}] {2}mm/sec CNT{3} DO[{4}]={5} ;". Referring to the suffix declared below
        /// works because it is a constant resolved at compile time.
        /// </summary>
        private static readonly string ROBOT_MOTION_IO_LINE = ROBOT_MOTION_LINE.Substring(0, (ROBOT_MOTION_LINE.Length - 2)) + ROBOT_MOTION_IO_SUFFIX;
        private const string ROBOT_MOTION_IO_SUFFIX = " DO[{4}]={5} ;";

        // intro characters used to build the robot position information section
        private const int ROBOT_POSITION_INDEX_SIZE = 9;
        /// <summary>
        /// Placeholder numbers in ROBOT_INDIVIDUAL_POSITION: {0} is the position number, {1} the
        /// user frame, {2} the tool frame, {3} to {5} X, Y and Z in mm, and {6} to {8} W, P and R
        /// in degrees, taken from RX, RY and RZ.
        /// </summary>
        private const int ROBOT_POSITION_NUMBER_INDEX = 0;
        private const int ROBOT_POSITION_UF_INDEX = 1;
        private const int ROBOT_POSITION_UT_INDEX = 2;
        private const int ROBOT_POSITION_X_INDEX = 3;
        private const int ROBOT_POSITION_Y_INDEX = 4;
        private const int ROBOT_POSITION_Z_INDEX = 5;
        private const int ROBOT_POSITION_RX_INDEX = 6;
        private const int ROBOT_POSITION_RY_INDEX = 7;
        private const int ROBOT_POSITION_RZ_INDEX = 8;

        // number formatting to retain all significant figures
        private const string ROBOT_POSITION_VALUE_FORMAT = "{0,10:#.000}";

        private const string ROBOT_POSITION_SECTION_OPENER = "/POS";
        /// <summary>
        /// Doubled braces are escapes that string.Format turns into the literal { and } around each
        /// position block; the CONFIG value is the same for every position.
        /// </summary>
        private const string ROBOT_INDIVIDUAL_POSITION = "P[{0}]{{\r\n   GP1:\r\n\tUF : {1}, UT : {2},\t\tCONFIG : 'F U T, 0, 0, 0',\r\n\tX ={3}  mm,\tY ={4}  mm,\tZ ={5}  mm,\r\n\tW ={6} deg,\tP ={7} deg,\tR ={8} deg\r\n}};";

        // closing section of the program
        private const string ROBOT_PROGRAM_CLOSE = "/END";

        /* robot exporter properties, descriptions in RobotExporter.cs
         * 
        */
        public override string ROBOT_TYPE => "Fanuc";

        /// <summary>
        /// The base class strips the first two characters to get the bare extension, so "*.LS"
        /// gives "LS" for the save dialog's default extension and filter.
        /// </summary>
        public override string FILE_TYPE => "*.LS";

        public override string USER_FRAME => "UF";

        public override string TOOL_FRAME => "TF";

        public override string APPROXIMATION => "CNT";

        public override string START_DO => "Start DO";


        /* generate a robot .LS file
         * 
         * positions are written as Cartesian TCP poses in the /POS section
        */
        protected override string BuildProgram(SimulatedRobotTrajectoryList simulatedTrajectory, RobotExportInformation robotExportInfo, string jobName)
        {
            StringBuilder program = new StringBuilder();

            // the program name is written in upper case
            string programName = jobName.ToUpper();

            // The sections are appended in the order the .LS file lays them out. Each builder ends
            // with a line break, so the next section starts on a new line.
            program.Append(BuildProgramOpener(robotExportInfo, programName));
            program.Append(BuildMotionLines(simulatedTrajectory, robotExportInfo));
            program.Append(BuildPositionSpecifications(simulatedTrajectory, robotExportInfo));
            program.Append(BuildProgramClose());

            return program.ToString();
        }

        /* StringBuilder (SB) for program section
        */
        private StringBuilder BuildProgramOpener(RobotExportInformation robotExportInfo, string jobName)
        {
            // Now is read once, so all six date and time fields, and both CREATE and MODIFIED,
            // come from the same instant.
            DateTime jobCreationTime = DateTime.Now;

            string[] programIntroParameters = new string[ROBOT_PROGRAM_INTRO_INDEX_SIZE];

            programIntroParameters[ROBOT_PROGRAM_NAME_INDEX] = jobName;
            programIntroParameters[ROBOT_PROGRAM_OWNER_INDEX] = ROBOT_PROGRAM_OWNER;
            programIntroParameters[ROBOT_PROGRAM_YEAR_INDEX] = jobCreationTime.ToString(DATE_TIME_YEAR);
            programIntroParameters[ROBOT_PROGRAM_MONTH_INDEX] = jobCreationTime.ToString(DATE_TIME_MONTH);
            programIntroParameters[ROBOT_PROGRAM_DAY_INDEX] = jobCreationTime.ToString(DATE_TIME_DAY);
            programIntroParameters[ROBOT_PROGRAM_HOUR_INDEX] = jobCreationTime.ToString(DATE_TIME_HOURS);
            programIntroParameters[ROBOT_PROGRAM_MINUTE_INDEX] = jobCreationTime.ToString(DATE_TIME_MINUTES);
            programIntroParameters[ROBOT_PROGRAM_SECOND_INDEX] = jobCreationTime.ToString(DATE_TIME_SECONDS);
            programIntroParameters[ROBOT_PROGRAM_UTOOL_INDEX] = robotExportInfo.ToolFrame;
            programIntroParameters[ROBOT_PROGRAM_UFRAME_INDEX] = robotExportInfo.UserFrame;

            StringBuilder programIntro = new StringBuilder();
            // The string array is passed as the params object array, so each element fills the
            // placeholder with the same index.
            programIntro.AppendFormat(ROBOT_PROGRAM_OPENING, programIntroParameters);
            programIntro.AppendLine();

            return programIntro;
        }

        // motion lines specify individual moves and values
        private StringBuilder BuildMotionLines(SimulatedRobotTrajectoryList simulatedTrajectory, RobotExportInformation robotExportInfo)
        {
            int lineNumber = ROBOT_PROGRAM_STARTING_LINE_NUMBER;

            string[] motionLineInformation = new string[ROBOT_MOTION_LINE_INDEX_SIZE];
            string[] motionIOLineInformation = new string[ROBOT_MOTION_IO_LINE_INDEX_SIZE];

            StringBuilder motionLines = new StringBuilder();

            for (int i = 0; i < simulatedTrajectory.Count; i++)
            {
                // Both arrays get the same first four fields, so either template can be used
                // below. For entry i, the line number is 9 + i and the position reference is i +
                // 1, the same number BuildPositionSpecifications gives that entry's pose.
                motionLineInformation[ROBOT_MOTION_LINE_NUMBER_INDEX] = motionIOLineInformation[ROBOT_MOTION_LINE_NUMBER_INDEX] = string.Format(ROBOT_MOTION_LINE_NUMBER_FORMAT, lineNumber++);
                motionLineInformation[ROBOT_MOTION_LINE_POSITION_INDEX] = motionIOLineInformation[ROBOT_MOTION_LINE_POSITION_INDEX] = (i + 1).ToString();
                // Up to three decimals with trailing zeros dropped, so a velocity of 12.5 is
                // written as "12.5" and 100 as "100".
                motionLineInformation[ROBOT_MOTION_LINE_SPEED_INDEX] = motionIOLineInformation[ROBOT_MOTION_LINE_SPEED_INDEX] = string.Format(ROBOT_MOTION_SPEED_FORMAT, simulatedTrajectory[i].Velocity);
                motionLineInformation[ROBOT_MOTION_LINE_APPROX_INDEX] = motionIOLineInformation[ROBOT_MOTION_LINE_APPROX_INDEX] = string.Format(ROBOT_MOTION_CNT_FORMAT, robotExportInfo.Approximation);

                // IO on the first and last motion line.
                if (i == 0 || i == (simulatedTrajectory.Count - 1))
                {
                    // The same output number is switched on at the first motion line and off at
                    // the last.
                    motionIOLineInformation[ROBOT_MOTION_LINE_START_IO_INDEX] = robotExportInfo.StartDigitalOutput;

                    // With a single entry, that line is both first and last; this check runs
                    // first, so the output is only switched ON.
                    if (i == 0)
                    {
                        motionIOLineInformation[ROBOT_MOTION_LINE_IO_STATE_INDEX] = ROBOT_MOTION_IO_ON;
                    }
                    else
                    {
                        motionIOLineInformation[ROBOT_MOTION_LINE_IO_STATE_INDEX] = ROBOT_MOTION_IO_OFF;
                    }

                    motionLines.AppendFormat(ROBOT_MOTION_IO_LINE, motionIOLineInformation);
                }
                else
                {
                    motionLines.AppendFormat(ROBOT_MOTION_LINE, motionLineInformation);
                }

                // Ends each motion line, whichever template produced it.
                motionLines.AppendLine();
            }

            return motionLines;
        }

        // position specs give the machine the individual positions in a numbered list
        private StringBuilder BuildPositionSpecifications(SimulatedRobotTrajectoryList simulatedTrajectory, RobotExportInformation robotExportInfo)
        {
            StringBuilder positionSection = new StringBuilder();
            positionSection.AppendLine(ROBOT_POSITION_SECTION_OPENER);

            string[] positionInfo = new string[ROBOT_POSITION_INDEX_SIZE];
            // Holds one TCP pose per trajectory entry, in the same order, computed by the base
            // class with the inverse wrist transform.
            List<PoseObj> tcpPoses = GetTransformedPoseData(simulatedTrajectory);

            for (int i = 0; i < tcpPoses.Count; i++)
            {
                positionInfo[ROBOT_POSITION_NUMBER_INDEX] = (i + 1).ToString();
                // Every position carries the same user and tool frame numbers that the header
                // writes as UFRAME_NUM and UTOOL_NUM.
                positionInfo[ROBOT_POSITION_UF_INDEX] = robotExportInfo.UserFrame;
                positionInfo[ROBOT_POSITION_UT_INDEX] = robotExportInfo.ToolFrame;

                // Each coordinate is right-aligned in 10 characters with exactly three decimals,
                // so 12.3456 becomes "    12.346". The '#' before the decimal point drops a lone
                // leading zero, so 0.5 becomes ".500".
                positionInfo[ROBOT_POSITION_X_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].X);
                positionInfo[ROBOT_POSITION_Y_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].Y);
                positionInfo[ROBOT_POSITION_Z_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].Z);
                positionInfo[ROBOT_POSITION_RX_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].RX);
                positionInfo[ROBOT_POSITION_RY_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].RY);
                positionInfo[ROBOT_POSITION_RZ_INDEX] = string.Format(ROBOT_POSITION_VALUE_FORMAT, tcpPoses[i].RZ);

                positionSection.AppendFormat(ROBOT_INDIVIDUAL_POSITION, positionInfo);
                positionSection.AppendLine();
            }

            return positionSection;
        }

        // close the program
        private StringBuilder BuildProgramClose()
        {
            StringBuilder programClose = new StringBuilder();
            // The close marker has no placeholders, so AppendFormat writes it unchanged.
            programClose.AppendFormat(ROBOT_PROGRAM_CLOSE);
            programClose.AppendLine();

            return programClose;
        }

        /* user should provid CNT value, start io, and frames as integers
        */
        protected override bool ValidateExportInformation(RobotExportInformation robotExportInfo)
        {
            int temp;
            string inputField = string.Empty;

            // Fields are checked in the order CNT, start digital output, tool frame, user frame,
            // and only the first one that int.TryParse rejects is named in the error. The parsed
            // value is discarded, so any integer, including a negative one, passes.
            if (int.TryParse(robotExportInfo.Approximation, out temp))
            {
                if (int.TryParse(robotExportInfo.StartDigitalOutput, out temp))
                {
                    if (int.TryParse(robotExportInfo.ToolFrame, out temp))
                    {
                        if (int.TryParse(robotExportInfo.UserFrame, out temp))
                        {

                            return true;
                        }
                        else
                        {
                            inputField = "User Frame";
                        }
                    }
                    else
                    {
                        inputField = "Tool Frame";
                    }
                }
                else
                {
                    inputField = "start digital output";
                }
            }
            else
            {
                inputField = "CNT";
            }

            // Reached only on a failed parse. It shows the error dialog and returns false, and the
            // base exporter then stops before asking for a file name.
            OperatorInputDialog.ShowOperatorInputDialog(System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, string.Format(Properties.Resources.InvalidValue, inputField));
            return false;
        }
    }
}
