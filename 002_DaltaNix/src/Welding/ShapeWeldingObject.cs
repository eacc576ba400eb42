/*
 * Runs one weld shape through the scan pack as an entry in the welding queue, and marks its queue
 * control active while the weld runs. Execute sends the scan pack the shape together with either
 * this object's WeldingData or, when it exists, the global override data. WeldingData must be
 * assigned before Execute, because Execute dereferences it without checking.
 */
using DaltaNix.Helpers;
using DaltaNix.Shapes;

namespace DaltaNix.Welding
{
    public class ShapeWeldingObject : WeldingObject
    {
        const double SCAN_PACK_FRAME_LOADING = 0.33; //extra time added for scan pack frame loading.

        public WeldingData WeldingData;
        private ScanPack scanPack;
        private WeldShapesBase shape;

        internal bool PreviousWeldingObjectWasAlignment { get; set; }

        public ShapeWeldingObject(ScanPack _scanPack,WeldShapesBase weldShape, string name, string groupName, 
                                    bool runUiAnimations) 
            : base(name, weldShape,groupName, runUiAnimations)
        {
            scanPack = _scanPack;
            Name = name;
            shape = weldShape;
        }

        public override bool Execute()
        {
            WeldingObjectUI.Active = true;

            bool rc = true;
            WeldingData.WeldName = Name;
            
            // Welding data will be overridden if the user has set the overrides.
            if (Globals.OverrideWeldingData != null)
            {
                // The shared override object is changed in place on every call. It takes this
                // object's segments and operating mode, so only the remaining weld parameters come
                // from the override.
                Globals.OverrideWeldingData.WeldingLineSegments = WeldingData.WeldingLineSegments;
                Globals.OverrideWeldingData.OperatingMode = WeldingData.OperatingMode;

                rc = scanPack.ExecuteWeldObject(Globals.OverrideWeldingData, shape);
            }
            else
                rc = scanPack.ExecuteWeldObject(WeldingData, shape);

            WeldingObjectUI.Active = false;

            return rc;
        }

        public override void AbortOperation()
        {
            scanPack.AbortOperation = true;

            if (WeldingObjectUI != null)
                WeldingObjectUI.Active = false;
        }

        public override void Dispose()
        {
            if (WeldingData != null)
                WeldingData.Dispose();

            WeldingData = null;
            base.Dispose();
        }
    }
}
