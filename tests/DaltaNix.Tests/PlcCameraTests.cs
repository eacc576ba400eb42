/*
 * Checks that devices built by name through the PLC and camera factory singletons behave as
 * expected when no hardware is present. The Siemens PLC throws on Connect and raises Disconnected,
 * and the Allen-Bradley PLC refuses Connect. The static-image camera loads a bitmap named in the
 * camera settings, and the two SDK cameras report not connected. Each test casts the factory's
 * result to the concrete class it expects.
 */
using System;
using System.Drawing;
using System.IO;
using DaltaNix.Devices.Camera;
using DaltaNix.Devices.PLC;
using DaltaNix.Factories;
using Xunit;

namespace DaltaNix.Tests
{
    public class PlcCameraTests
    {
        [Fact]
        public void SiemensPlc_ConnectReportsThatNoPlcAnswers()
        {
            // The factory returns the base type, so the cast also checks that the name "Siemens"
            // maps to this class.
            var plc = (SiemensPLC)PLCFactory.GetInstance().Construct("Siemens");
            bool disconnected = false;
            plc.Disconnected += (s, e) => disconnected = true;

            Assert.Equal("127.0.0.1", plc.IPAddress);
            // Connect is expected to throw rather than return false, and the Disconnected handler
            // attached above must still have run.
            Assert.Throws<S7.Net.PlcException>(() => plc.Connect());
            Assert.False(plc.IsConnected);
            Assert.True(disconnected);
        }

        [Fact]
        public void AllenBradleyPlc_AsWritten_CannotConnect()
        {
            var plc = (AllenBradleyPLC)PLCFactory.GetInstance().Construct("AllenBradley");
            Assert.Throws<NotSupportedException>(() => plc.Connect());
        }

        /// <summary>
        /// Builds a configuration with an 8 by 6 field of view. MACAddress carries whatever the
        /// camera takes as its address: a file path for the static camera, or a device id or MAC
        /// text for the SDK cameras.
        /// </summary>
        static DaltaNixConfig CameraConfig(string address)
        {
            var config = new DaltaNixConfig();
            config.CameraSettings.CameraFOVWidth = 8;
            config.CameraSettings.CameraFOVHeight = 6;
            config.CameraSettings.MACAddress = address;
            return config;
        }

        [Fact]
        public void StaticImageCamera_LoadsThePictureNamedInTheSettings()
        {
            string file = Path.Combine(Path.GetTempPath(), "hdev2_static.bmp");
            // The using block disposes the bitmap right after saving it, before the camera opens
            // the same file.
            using (var bitmap = new Bitmap(4, 3)) bitmap.Save(file);
            var camera = (StaticImageCamera)CameraFactory.GetInstance().Construct("StaticImage");
            camera.DaltaNixConfig = CameraConfig(file);

            Assert.True(camera.Setup());
            Assert.Equal(new Size(4, 3), camera.FOVSize);
            // An 8 by 6 field of view over a 4 by 3 picture gives each pixel 8/4 = 2 by 6/3 = 2,
            // which is the expected PixelSize.
            Assert.Equal(new SizeF(2, 2), camera.PixelSize);
            Assert.NotNull(camera.CaptureFrame(false));
            File.Delete(file);
        }

        [Fact]
        public void SdkCameras_WithNoCameraAttached_AnswerNotConnected()
        {
            var ids = (IDSImagingCamera)CameraFactory.GetInstance().Construct("IDS_Imaging");
            ids.DaltaNixConfig = CameraConfig("1");
            var gige = (SenTechGigE)CameraFactory.GetInstance().Construct("SenTech_GigE");
            gige.DaltaNixConfig = CameraConfig("00:11:22:33:44:55");

            Assert.False(ids.Connect());
            Assert.False(gige.Connect());
            Assert.False(ids.IsConnected || gige.IsConnected);
            // The factory answers the name "None" with null rather than with a camera.
            Assert.Null(CameraFactory.GetInstance().Construct("None"));
        }

        [Fact]
        public void IdsCamera_WithNoDeviceIdSet_AnswersNotConnected()
        {
            var ids = (IDSImagingCamera)CameraFactory.GetInstance().Construct("IDS_Imaging");
            // An empty device id must give the same not-connected answer as an absent camera, with
            // Connect returning false rather than throwing.
            ids.DaltaNixConfig = CameraConfig("");

            Assert.False(ids.Connect());
            Assert.False(ids.IsConnected);
        }
    }
}
