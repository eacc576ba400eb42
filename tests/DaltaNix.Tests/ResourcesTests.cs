/*
 * Checks that display text and images come from the embedded resources. An enum member's
 * description and a property grid name must match the resource strings, and every string property
 * of Properties.Resources must have a value. The signal monitor defaults file must be written out
 * from its embedded copy into a folder and then read back. The last test changes the shared static
 * SignalMonitorController.SamplePeriod and works in a temporary folder that it deletes afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DaltaNix.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void PropertyGridText_AndToolbarImage_ComeFromTheResources()
        {
            // Inside the DaltaNix namespaces typeof(Resources) is the image class, which derives
            // from the strings; enum converters show the member's DescriptionAttribute text.
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(
                typeof(Shapes.OFFSET_TO).GetField(nameof(Shapes.OFFSET_TO.Object_Pose_Center_X)), typeof(DescriptionAttribute));
            // The second assert catches a description that is only the resource key's own text
            // rather than the value looked up from the resources.
            Assert.Equal(Properties.Resources.OFFSET_TO_Object_Pose_Center_X, attribute.Description);
            Assert.NotEqual("OFFSET_TO_Object_Pose_Center_X", attribute.Description);
            // The ShapesEnablerClass property named after ZigZagShape must show the same display
            // name that the shape reports for itself.
            Assert.Equal(new Shapes.ZigZagShape().DisplayName, TypeDescriptor.GetProperties(
                new DaltaNixConfig.ShapesEnablerClass())[nameof(Shapes.ZigZagShape)].DisplayName);

            // The image is disposed after the check; a width above zero shows the bitmap was
            // really loaded.
            using (var image = Resources.StartWelding)
            {
                Assert.True(image.Width > 0);
            }
        }

        [Fact]
        public void EveryDeclaredString_HasAText()
        {
            // Reflection over the non-public static properties: every string property whose getter
            // returns null is collected, so a failure lists all missing names at once.
            var missing = typeof(Properties.Resources)
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }

        [Fact]
        public void SignalMonitorDefaults_AreWrittenFromTheEmbeddedFileAndRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hres_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Set to a value that differs from the one in the file, so the 100000 asserted
                // below can only have come from reading the defaults.
                SignalMonitorController.SamplePeriod = 1;
                SignalMonitorDefaultsReader.Initialize(folder);

                Assert.True(File.Exists(Path.Combine(folder, "SignalMonitorDefaults.xml")));
                Assert.Equal(100000f, SignalMonitorController.SamplePeriod);
                Assert.Contains("Flow Active", SignalMonitorDefaultsReader.GetProbeList());
                // The probe list is keyed by display name, and this lookup maps a display name
                // back to the internal probe name.
                Assert.Equal("flow.active", SignalMonitorDefaultsReader.GetProbeNameFromDisplayName("Flow Active"));
            }
            finally
            {
                // The recursive delete removes the written XML together with the folder, even when
                // an assert above failed.
                Directory.Delete(folder, true);
            }
        }
    }
}
