using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Moves the focal plane of a scanner calibration file (Calibration_1.xml, Calibration_2.xml) by a
    /// defocus amount in mm, and back. The calibration's own FocalPlane2Lens is kept beside it as
    /// DefaultFocalPlane2Lens while a defocus is in effect, so a new amount always starts from the
    /// calibrated value and a restore brings that value back.
    /// </summary>
    internal static partial class DefocusHelper
    {
        private const string FOCAL_PLANE_TAG = "FocalPlane2Lens";
        private const string DEFAULT_FOCAL_PLANE_TAG = "DefaultFocalPlane2Lens";

        /// <summary>False when the file or its focal plane value cannot be read; the file is then left as it was.</summary>
        internal static bool CalculateSingleCalibration(string calibrationFile, double defocusAmount)
        {
            XDocument document;
            XElement focalPlane;
            if (!TryLoad(calibrationFile, out document, out focalPlane))
            {
                return false;
            }

            XElement defaultFocalPlane = focalPlane.Parent.Element(DEFAULT_FOCAL_PLANE_TAG);
            if (defaultFocalPlane == null)
            {
                defaultFocalPlane = new XElement(DEFAULT_FOCAL_PLANE_TAG, focalPlane.Value);
                focalPlane.AddAfterSelf(defaultFocalPlane);
            }

            double calibrated;
            if (!double.TryParse(defaultFocalPlane.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out calibrated))
            {
                return false;
            }

            focalPlane.Value = (calibrated + defocusAmount).ToString(CultureInfo.InvariantCulture);
            document.Save(calibrationFile);
            return true;
        }

        internal static void RestoreToDefault(string calibrationFile)
        {
            XDocument document;
            XElement focalPlane;
            if (!TryLoad(calibrationFile, out document, out focalPlane))
            {
                return;
            }

            XElement defaultFocalPlane = focalPlane.Parent.Element(DEFAULT_FOCAL_PLANE_TAG);
            if (defaultFocalPlane != null)
            {
                focalPlane.Value = defaultFocalPlane.Value;
                defaultFocalPlane.Remove();
                document.Save(calibrationFile);
            }
        }

        internal static bool IsDefocused(string calibrationFile)
        {
            XDocument document;
            XElement focalPlane;
            return TryLoad(calibrationFile, out document, out focalPlane)
                && focalPlane.Parent.Element(DEFAULT_FOCAL_PLANE_TAG) != null;
        }

        private static bool TryLoad(string calibrationFile, out XDocument document, out XElement focalPlane)
        {
            document = null;
            focalPlane = null;
            if (!File.Exists(calibrationFile))
            {
                return false;
            }

            try
            {
                document = XDocument.Load(calibrationFile);
            }
            catch (XmlException)
            {
                return false;
            }

            focalPlane = document.Descendants(FOCAL_PLANE_TAG).FirstOrDefault();
            return focalPlane != null && focalPlane.Parent != null;
        }
    }
}
