using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using DaltaNix.Factories;
using System.Runtime.CompilerServices;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot
{
    public class CSVutil
    {
        /// <summary>
        /// Struct to store a sinle line of data as read from the robot.
        /// </summary>
        public struct csvReadData
        {
            public uint time;
            public RobotPose pose;
            public Boolean start;
            public List<Boolean> flags;
        }

        /// <summary>
        /// Creates a deep copy of a csv struct
        /// </summary>
        /// <param name="input"> The csv struct to be copied </param>
        /// <returns> A deep copy of the input csv struct </returns>
        public static csvReadData DeepCopyCsvReadData(csvReadData input)
        {
            // The flags list is rebuilt so that the copy does not share a list with the input. The
            // input flags must not be null.
            csvReadData newData = new csvReadData();
            newData.time = input.time;
            newData.start = input.start;
            newData.pose.X = input.pose.X;
            newData.pose.Y = input.pose.Y;
            newData.pose.Z = input.pose.Z;
            newData.pose.RX = input.pose.RX;
            newData.pose.RY = input.pose.RY;
            newData.pose.RZ = input.pose.RZ;
            newData.flags = new List<bool>();
            for (int i = 0; i < input.flags.Count; i++)
            {
                newData.flags.Add(input.flags[i]);
            }
            return newData;
        }

        /// <summary>
        /// Maximum allowed step in seconds between consecutive adjusted sample times before output
        /// is treated as incomplete.
        /// </summary>
        private static readonly double MAX_TIME_SEPARATION = 0.5;
        private static readonly string COMMENT = "#";

        /// <summary>
        /// Left-pads a number to the given width.
        /// </summary>
        /// <returns> The number as a string, padded with padValue up to padAmt characters. </returns>
        private static string getPaddedValue(int value, int padAmt = 2, string padValue = "0")
        {
            string result = "";

            //add padding for the amount needed
            for (int i = 0; i < (padAmt - value.ToString().Length); i++)
            {
                result += padValue;
            }

            //add the part that was being padded
            result += value.ToString();

            return result;
        }

        /// <summary>
        /// Creates a file name stem to store the recorded command in.
        /// </summary>
        /// <returns> String in YYYY-MM-DD_hh-mm-ss format. </returns>
        public static string CreateFileDateTime()
        {
            string fileName = "";

            // DateTime.Now is read once so that all fields come from the same moment.
            DateTime now = DateTime.Now;
            fileName += getPaddedValue(now.Year);
            fileName += "-";
            fileName += getPaddedValue(now.Month);
            fileName += "-";
            fileName += getPaddedValue(now.Day);
            fileName += "_";
            fileName += getPaddedValue(now.Hour);
            fileName += "-";
            fileName += getPaddedValue(now.Minute);
            fileName += "-";
            fileName += getPaddedValue(now.Second);

            return fileName;
        }

        public static void PostProcess(List<csvReadData> allData, IIPGRobot robot, string filePath)
        {
            StringBuilder csv = new StringBuilder();
            // Only samples with start set are kept. This runs before sorting and empties the list
            // if recording never started.
            allData.RemoveAll(s => s.start == false);

            //order all data by time value
            allData = allData.OrderBy(n => n.time).ToList();
            bool data_complete = true;
            double prevTime = 0;
            double current = 0;

            string[] className = robot.GetType().ToString().Split('.');
            // Header line, for example "#2024-03-05,RobotClass", using the last dot-separated part
            // of the robot's runtime type name.
            string header = COMMENT + DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + "," + className.ToList().Last() + "\n";

            //First header
            header += COMMENT + "time[s],x[mm],y[mm],z[mm],rx[deg],ry[deg],rz[deg],flags\n";

            //Populate the CSV file
            csv.Append(header);
            for (int i = 0; i < allData.Count; i++)
            {
                String bits = "";
                //remove buffer from robot
                current = robot.TimeAdjustment(allData[i].time, allData[i].pose);

                String timeStamp = "";
                // Numbers use the invariant culture's format, so the decimal separator does not
                // clash with the CSV delimiter.
                timeStamp = current.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.X.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.Y.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.Z.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.RX.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.RY.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";
                timeStamp += allData[i].pose.RZ.ToString(CultureInfo.InvariantCulture);
                timeStamp += ",";

                // Flags are packed into a 32-character binary string, with the last flag as the
                // most significant bit. For flags {true, false, true, true}, the bits are 28 zeros
                // plus "1101", and 13 is written. More than 32 flags makes the string too long for
                // a UInt32.
                for (int j = 0; j < (32 - allData[i].flags.Count); j++)
                {
                    bits += "0";
                }

                for (int j = allData[i].flags.Count - 1; j >= 0; j--)
                {
                    if (allData[i].flags[j])
                    {
                        bits += "1";
                    }
                    else
                    {
                        bits += "0";
                    }
                }
                timeStamp += Convert.ToUInt32(bits, 2).ToString();
                timeStamp += "\n";
                csv.Append(timeStamp);

                // The gap test runs after the line is appended, so the sample that opens a gap is
                // still written before the INCOMPLETE marker. prevTime starts at 0, so a first
                // adjusted time above 0.5 s also counts as a gap.
                if ((current - prevTime) > MAX_TIME_SEPARATION)
                {
                    csv.Append("#INCOMPLETE, " + i.ToString() + "/" + allData.Count.ToString() + "\n");
                    data_complete = false;
                    break;
                }
                prevTime = current;
            }

            //Do not write empty files.
            if (allData.Count == 0)
            {
                data_complete = false;
            }

            if (data_complete)
            {

                string err = WriteCSV(filePath, csv);


                // WriteCSV returns the chosen path, or an empty string if the operator cancelled.
                // So the stored message is shown only after a save was attempted.
                if (!String.IsNullOrEmpty(err))
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, String.Format(Resources.RobotTrajectoryStored, err), null);
                }
            }
            else
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.RobotTrajectoryFailed, null);
            }
        }

        private static string WriteCSV(string filePath, StringBuilder csv)
        {
            //Write the CSV file
            bool retry = true;
            // filePath is the trajectories folder; it is created before the dialog starts in it.
            Directory.CreateDirectory(filePath);

            String fileName = CreateFileDateTime() + ".csv";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = filePath;
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = "CSV|*.csv";
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.AddExtension = true;
            string err_str = "";
            do
            {
                err_str = string.Empty;
                DialogResult result = saveFileDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The path is kept even if the write fails, but a failure sets retry and
                    // reopens the dialog. The returned value is therefore empty or the last path
                    // chosen.
                    err_str = saveFileDialog1.FileName;
                    try
                    {
                        System.IO.File.WriteAllText(err_str, csv.ToString());
                        retry = false;
                    }
                    catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                    {
                        ProblemReporter.ReportException(e, false);
                        retry = true;
                    }
                }
                else
                {
                    retry = false;
                }
            } while (retry);

            return err_str;
        }
    }
}
