using System.Collections.Generic;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;

namespace DaltaNix
{
    public partial class JobWindow
    {
        /// <summary>Shows the sensor pictures as vision overlay objects, removed again by ClearVisionOverlayObjects.</summary>
        private void AddSensorPictures(List<devDept.Eyeshot.Entities.Picture> pictures)
        {
            pictures.ForEach(AddVisionOverlayObject);
        }

        /// <summary>A detector's 2D result, drawn on the camera window's thread.</summary>
        internal class DetectorResultDisplay
        {
            public JobWindow owner;
            public DetectorComponentResults2D result;

            public void DrawResults()
            {
                owner.UpdateAOImage(result);
            }
        }

        /// <summary>A Cognex detector's result, drawn on the camera window's thread.</summary>
        internal class CognexResultDisplay
        {
            public DetectorResultDisplay detectorDisplay;
            public IDetectorCognexComponentResults cogResult;

            public void DrawCognexResults()
            {
                detectorDisplay.owner.UpdateAOImage(cogResult);
            }
        }
    }
}
