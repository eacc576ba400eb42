/*
 * Checks how a measured alignment result reaches the transforms that welds wait on. A shared
 * helper initializes the singleton data interface with two bindable transforms. One test completes
 * a measurement and expects a blocked waiter to be released with its value. The other runs a
 * failing alignment object and expects its transform to stay withheld.
 */
using System.Threading;
using System.Threading.Tasks;
using DaltaNix.AlignmentObjects;
using DaltaNix.Helpers;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class AlignmentTests
    {
        /// <summary>
        /// Both tests call this first, because the singleton must hold these transforms before any
        /// of them can be waited on or filled by a measurement.
        /// </summary>
        private static BindableTransform[] LinkTransforms()
        {
            var transforms = new[] { new BindableTransform { Index = 1, Name = "1" }, new BindableTransform { Index = 2, Name = "2" } };
            Assert.True(AlignmentObjectsDataInterface.Instance.Initialize(true, new DaltaNixConfig(), 0, UserUnits.mm, transforms, "", ""));
            return transforms;
        }

        [Fact]
        public void WeldWaitsForItsAlignmentObject_ThenGetsTheMeasuredTransform()
        {
            BindableTransform[] transforms = LinkTransforms();
            var measured = DataInterface.Instance.Configuration.Transforms[0];
            measured.BeginExecution();
            var xf = new Xform_3d_type();
            // The lambda captures the local xf, so the value written through ref is visible here
            // once the task finishes.
            Task<bool> weld = Task.Run(() => transforms[0].TryWaitAndGetValue(ref xf, Timeout.Infinite));
            // The waiter is still blocked after 200 ms, while the measurement is pending between
            // BeginExecution and EndExecution.
            Assert.False(weld.Wait(200));

            measured.Value = new Xform_3d_type { Xx = 1, Yy = 1, Zz = 1, Dx = 2.5f };
            measured.EndExecution(true, 1500);
            Assert.True(weld.Wait(5000) && weld.Result);
            Assert.Equal(2.5f, xf.Dx);
            Assert.Equal(TransformStates.Active, transforms[0].State);
            Assert.Equal(1500, transforms[0].ParentExecutionTime);
            // Dx becomes the X translation, which is row 0, column 3 of the converted matrix.
            Assert.Equal(2.5, transforms[0].ToTransformation().Matrix[0, 3], 5);
        }

        [Fact]
        public void FailedAlignmentObject_WithholdsItsTransform()
        {
            BindableTransform[] transforms = LinkTransforms();
            var alignment = new AlignmentObject("AO", System.Guid.NewGuid()) { DestinationTransform = 1 };
            alignment.AddComponent(new SensorCamera("Camera"));

            Assert.False(alignment.ExecutePrimaryAsync(false).Result);
            var xf = new Xform_3d_type();
            Assert.False(transforms[1].TryWaitAndGetValue(ref xf, 1000));
            Assert.Equal(TransformStates.Nothing, transforms[1].State);
        }
    }
}
