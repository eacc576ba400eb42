/*
 * Decides how welding shapes appear in a property grid: ConvertTo gives each shape a fixed
 * resource label for its collapsed text, and GetProperties picks which of its properties appear
 * when the node is expanded. GetProperties walks the object's descriptors once, in their original
 * order. It drops each descriptor that matches a rule based on the concrete shape type, the
 * shape's own flags, its WeldingData operating mode, or static values on WeldShapesBase and
 * Globals. Only descriptors that match no rule and are browsable are returned. Filtering also
 * writes to the shape: it can clear Reflow and the four offset flags, so asking for properties can
 * change the object.
 */
namespace DaltaNix.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using DaltaNix.Helpers.TextToVectors;
    using DaltaNix.Properties;
    using DaltaNix.Shapes;

    /// <summary>
    /// Derives from ExpandableObjectConverter, so a property grid shows a shape that uses this
    /// converter as an expandable node, labelled by ConvertTo, with children from GetProperties.
    /// The converter keeps no state of its own. Every decision is worked out again from the object
    /// and static settings on each call, so a changed flag takes effect the next time the grid asks
    /// for properties.
    /// </summary>
    public class WeldShapesBaseConverter : ExpandableObjectConverter
    {
        #region Public Methods and Operators

        /// <summary>
        /// Only conversions to string of the two checked types are handled here; every other value
        /// or destination type goes to the base converter unchanged.
        /// </summary>
        public override object ConvertTo(
            ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // The ActionControl test runs before the general WeldShapesBase test, so an object
            // that passes both checks gets the Action label rather than the generic one.
            if (destType == typeof(string) && value is ActionControl)
            {
                // The culture argument is not consulted here; the text comes straight from the
                // Resources property.
                return Resources.Action;
            }

            // Any other WeldShapesBase gets one shared label, so apart from ActionControl every
            // shape collapses to the same text whatever its concrete type.
            if (destType == typeof(string) && value is WeldShapesBase)
            {
                return Resources.WeldShapesBase;
            }

            // The base ExpandableObjectConverter handles every remaining case, including
            // destination types other than string.
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Builds the child rows for the expanded node. Each descriptor is dropped in one of two
        /// ways: by a continue, or by falling into one of the many empty if branches, which adds
        /// nothing. The only place a descriptor is kept is the res.Add call near the end. A
        /// descriptor is shown only if no rule matched it and it is browsable. Inside the else-if
        /// chains the first matching branch wins, so a descriptor caught by one hide rule never
        /// reaches a later rule.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(
            ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Passing false lets a custom type descriptor on the object supply the descriptors.
            // The attributes argument from the caller is not used in this lookup; visibility is
            // decided by the rules below plus the IsBrowsable check at the end.
            var pdc = TypeDescriptor.GetProperties(value, false);

            // Holds the surviving descriptors in the order they appear in pdc, and that order
            // becomes the row order handed back to the grid.
            var res = new List<PropertyDescriptor>();

            // The cast requires value to be a WeldShapesBase; any other type makes it throw
            // InvalidCastException before any filtering happens.
            var ws = (WeldShapesBase)value;

            // Each pass applies all the rules to one descriptor. pdc[i].Name is compared with the
            // name HelperMethods.GetVariableName returns for each member lambda, and those calls
            // are made again for every descriptor rather than being stored.
            for (int i = 0; i < pdc.Count; i++)
            {
                // Lock gate: when ws.Locked is true, every descriptor except the Locked one is
                // skipped, so a locked shape offers at most its Locked row. When Locked is false
                // this test skips nothing. Example: Locked = true with descriptors Scale, Fill and
                // Locked, so only Locked goes on to the rules below.
                if (pdc[i].Name != HelperMethods.GetVariableName(() => ws.Locked) && ws.Locked)
                {
                    // continue drops the current descriptor and moves on, so none of the later
                    // rules or side effects run for it.
                    continue;
                }

                // VectorOptimization gate: every other descriptor passes the first operand.
                // VectorOptimization itself continues only for DXFShape, SVGShape and BarcodeShape
                // objects. For any other shape it fails both operands, and because this if has no
                // else it is left out of the result.
                if (!(pdc[i].Name == HelperMethods.GetVariableName(() => ws.VectorOptimization))
                   || ws is DXFShape || ws is SVGShape || ws is BarcodeShape)
                {
                    // Barcode-only rules; for any other shape the as cast yields null and the
                    // block below is skipped.
                    var barcodeShape = ws as BarcodeShape;
                    // Everything inside this block only drops descriptors; a descriptor that
                    // matches none of these rules still has to pass the wrap, rotation and
                    // hide-chain rules that follow.
                    if (barcodeShape != null)
                    {
                        // isGS1CodeSelected is true only when the current descriptor is
                        // IsGS1Format; it does not read the barcode's actual GS1 setting.
                        var isGS1CodeSelected =
                            pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.IsGS1Format);
                        // IsGS1Format is offered only for Code128 barcodes; for every other
                        // Gen2BarcodeType that row is hidden.
                        if (barcodeShape.BarcodeType != MCmdGalvoMarkBarcode.Gen2BarcodeType.Code128 && isGS1CodeSelected)
                        {
                            continue;
                        }

                        // Height is the one descriptor whose visibility here depends on both the
                        // barcode type and the DataMatrix format choice.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.Height))
                        {
                            // Height stays for Code128, or for a DataMatrix whose rectangular
                            // format is selected. In every other case it is skipped, for example a
                            // DataMatrix with IsFormatSelectedRectangular false, or any other
                            // non-Code128 symbology.
                            if (!(barcodeShape.BarcodeType == MCmdGalvoMarkBarcode.Gen2BarcodeType.Code128 ||
                                  (barcodeShape.IsDataMatrix && barcodeShape.IsFormatSelectedRectangular)))
                            {
                                continue;
                            }
                        }

                        // Both flags are used by the DataMatrix branch and the non-DataMatrix
                        // branch below; each is true only when the current descriptor is that
                        // property.
                        var isCalculateGTINCheckDigit =
                            pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.IsCalculateGTINCheckDigit);
                        // gs1BarcodeFormats tells whether the current row is GS1BarcodeFormat; it
                        // is a name match, not a count or list of formats.
                        var gs1BarcodeFormats = pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.GS1BarcodeFormat);
                        // DataMatrix barcodes keep the format and GTIN rows under conditions,
                        // while every other barcode loses those rows outright.
                        if (barcodeShape.IsDataMatrix)
                        {
                            // GS1BarcodeFormat appears for a DataMatrix only while
                            // IsEnableFormatSelection is on, so turning format selection off hides
                            // the format chooser on the next refresh.
                            if (gs1BarcodeFormats && !barcodeShape.IsEnableFormatSelection)
                            {
                                continue;
                            }

                            // IsCalculateGTINCheckDigit depends on IsGS1DataMatrix: a DataMatrix
                            // that is not GS1 hides it.
                            if (isCalculateGTINCheckDigit && !barcodeShape.IsGS1DataMatrix)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // When IsDataMatrix is false, four rows are always dropped: the GTIN
                            // check digit option, IsEnableFormatSelection, GS1BarcodeFormat and
                            // CellSize.
                            var isEnableFormatSelection =
                                pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.IsEnableFormatSelection);
                            // cellSize is a name match for the CellSize descriptor, used only in
                            // the test below.
                            var cellSize = pdc[i].Name == HelperMethods.GetVariableName(() => barcodeShape.CellSize);
                            // Example: a Code128 barcode visiting CellSize has cellSize true and
                            // skips it, while its Height row passed the earlier rule and
                            // continues.
                            if (isCalculateGTINCheckDigit || isEnableFormatSelection || gs1BarcodeFormats || cellSize)
                            {
                                continue;
                            }
                        }
                    }

                    // Wrap rules: shapes in this list never show WrapCircle or WrapCircleRadius.
                    // All other shapes show WrapCircleRadius only while WrapCircle is on. The is
                    // tests run in this order, so a type that matches an earlier test never
                    // reaches a later branch.
                    if (ws is ActionControl || ws is STLShape || ws is STEPShape || ws is ImageShape
                        || ws is PointShape || ws is PointArray || ws is PointsAlignmentShape
                        || ws is LinesAlignmentShape || ws is MultiShape || ws is AlignmentObjectShape)
                    {
                        // WrapCircle is removed for this group whatever its current value.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.WrapCircle))
                        {
                            continue;
                        }

                        // The radius goes as well, so neither wrap row appears for these shape
                        // types.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.WrapCircleRadius))
                        {
                            continue;
                        }
                    }
                    else if (ws is TextShape)
                    {
                        // ts reads the wrap members through the TextShape type. If TextShape
                        // declares its own members with those names, hiding the base ones, its
                        // versions are the ones checked here.
                        var ts = ws as TextShape;
                        // Example: a TextShape with WrapCircle = false drops WrapCircleRadius;
                        // with WrapCircle = true the radius continues to the later rules.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ts.WrapCircleRadius) && !ts.WrapCircle)
                        {
                            continue;
                        }
                    }
                    else if (ws is HersheyTextShape)
                    {
                        // The same radius rule, applied to HersheyTextShape through its own typed
                        // variable.
                        var hs = ws as HersheyTextShape;
                        // The radius is hidden only while this shape's WrapCircle is false.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => hs.WrapCircleRadius)
                            && !hs.WrapCircle)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Default for every remaining shape: the radius appears only while
                        // wrapping is enabled, and WrapCircle itself always continues.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.WrapCircleRadius) && !ws.WrapCircle)
                        {
                            continue;
                        }
                    }

                    // LocalRotation continues only when the static WeldShapesBase.RobotPresent is
                    // true. Without a robot it falls out of this if and is never added. Every
                    // other descriptor passes this gate.
                    if (pdc[i].Name != HelperMethods.GetVariableName(() => ws.LocalRotation)
                        || WeldShapesBase.RobotPresent)
                    {
                        // jobType is a bool that is true for every JobType except OnTheFly. It is
                        // read from static WeldShapesBase state, so it applies to all shapes
                        // alike.
                        var jobType = WeldShapesBase.JobType != JobType.OnTheFly;
                        // GlobalPose is hidden whenever the job type is not OnTheFly, because the
                        // empty block adds nothing. In OnTheFly jobs it continues into the chain,
                        // where ActionControl and the alignment shapes still hide it.
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.GlobalPose) && jobType)
                        {
                        }
                        else
                        {
                            // Hide chain: each else-if with an empty body names a descriptor,
                            // usually with a shape type or a flag, that must not be shown. Reflow,
                            // Scale, Reverse, Rotation, LocalRotation, poses, Center, WeldingData,
                            // Defocus, FocusOffset, Delay, AspectRatio, ApplyOffsets,
                            // VectorOptimization and ApplyTransform are hidden for the listed
                            // types. Reflow sub-settings hide while Reflow is off, Offsets while
                            // ApplyOffsets is off, VariableTransform while ApplyTransform is off,
                            // and each register variable unless its offset flag and ApplyOffsets
                            // are both on.
                            if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow) && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow) && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow) && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is ImageShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is PointArray)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is BarcodeShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (ws.WeldingData != null && pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reflow)
                                     && ws.WeldingData.OperatingMode != OperatingMode.Vectors)
                            {
                                // Only shapes not caught by the Reflow type rules above reach this
                                // one. When WeldingData exists and OperatingMode is anything but
                                // Vectors, Reflow is forced to false and its row is skipped. When
                                // WeldingData is null the rule does not apply. The write happens
                                // during the loop, so Reflow sub-settings visited later in this
                                // pass see false and hide, while those visited earlier were judged
                                // on the value before the write.
                                ws.Reflow = false;
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ReflowLength)
                                     && !ws.Reflow)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ReflowWobbleAmplitude)
                                     && !ws.Reflow)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ReflowPower)
                                     && !ws.Reflow)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ReflowZ)
                                     && !ws.Reflow)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ReflowEnergyOffset)
                                     && !ws.Reflow)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is LineShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is SpiralShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is SineWaveShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is PointArray)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is RectangleShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is CShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is SShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is ZigZagShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is ImageShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale) && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is PointArray)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is ImageShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Rotation)
                                     && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Rotation)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Rotation)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Rotation)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.LocalRotation)
                                     && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.LocalRotation)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.LocalRotation)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.LocalRotation)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ObjectPose)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.GlobalPose)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ObjectPose)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.GlobalPose)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ObjectPose)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.GlobalPose)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ObjectPose)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.GlobalPose)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Center) && ws is ActionControl)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is ActionControl)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is STLShape)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is STEPShape)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (ws.WeldingData != null
                                     && pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldingData)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus) && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Defocus)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FocusOffset)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FocusOffset) && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FocusOffset)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FocusOffset)
                                     && (ws is PointShape || ws is PointArray || ws is PointsAlignmentShape
                                         || ws is LinesAlignmentShape || ws is AlignmentObjectShape))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FocusOffset)
                                     && !((HeadType)Globals.HeadType == HeadType.ThreedDHighPowerExtendedLink
                                          || (HeadType)Globals.HeadType == HeadType.ThreeDExtendedLinkPolygon))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay) && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay) && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Delay)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is LineShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is SpiralShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is SineWaveShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is PointArray)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is RectangleShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is PointShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is CircleShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is CShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is SShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is ZigZagShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.AspectRatio)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Offsets) && !ws.ApplyOffsets)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.VariableTransform)
                                     && !ws.ApplyTransform)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetXRegisterRegVar)
                                     && !(ws.OffsetX && ws.ApplyOffsets))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetYRegisterRegVar)
                                     && !(ws.OffsetY && ws.ApplyOffsets))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetZRegisterRegVar)
                                     && !(ws.OffsetZ && ws.ApplyOffsets))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetRotationRegisterRegVar)
                                     && !(ws.OffsetRotation && ws.ApplyOffsets))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetX)
                                     || pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetY)
                                     || pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetZ)
                                     || pdc[i].Name == HelperMethods.GetVariableName(() => ws.OffsetRotation))
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale.Y) && ws.AspectRatio)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Scale.Z) && ws.AspectRatio)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyOffsets)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.VectorOptimization)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.VectorOptimization)
                                     && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.VectorOptimization)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is ActionControl)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is STLShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is STEPShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is PointsAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is LinesAlignmentShape)
                            {
                            }
                            else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.ApplyTransform)
                                     && ws is AlignmentObjectShape)
                            {
                            }
                            else
                            {
                                // Reaching here means the descriptor passed every outer rule.
                                // OffsetX, OffsetY, OffsetZ and OffsetRotation never arrive.
                                // Scale.Y and Scale.Z are dropped while AspectRatio is true.
                                // FocusOffset arrives only on unlisted shapes when
                                // Globals.HeadType is one of the two extended-link head types.
                                // While ApplyOffsets is off, the four offset flags are reset on
                                // every descriptor that gets here.
                                if (!ws.ApplyOffsets)
                                {
                                    // Example: ApplyOffsets = false with OffsetX = true. The first
                                    // descriptor to arrive sets OffsetX to false, and
                                    // OffsetXRegisterRegVar, which needs both OffsetX and
                                    // ApplyOffsets, stays hidden. These four flags are never shown
                                    // in this grid themselves.
                                    ws.OffsetX = false;
                                    ws.OffsetY = false;
                                    ws.OffsetZ = false;
                                    ws.OffsetRotation = false;
                                }

                                // Second hide chain, with the same first-match rule. Fill is
                                // hidden for the shape types listed. FillOptions and MoreFills are
                                // hidden while Fill is off and for most of those types. SortType
                                // is hidden while Sort is off. Weld, Loop, MaxLength, WeldLength
                                // and Reverse are hidden for ActionControl, and several of them
                                // also for STL, STEP and point or alignment shapes. Example: a
                                // RectangleShape with Fill = false reaches FillOptions, matches
                                // the !ws.Fill rule and is dropped.
                                if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                    && ws is HersheyTextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is ImageShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is LineShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is SpiralShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is SineWaveShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is ZigZagShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill) && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill) && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Fill)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions) && !ws.Fill)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is HersheyTextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is LineShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.FillOptions)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills) && !ws.Fill)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is HersheyTextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is LineShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MoreFills)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort) && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is ImageShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort) && ws is LineShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is SpiralShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is SineWaveShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is ZigZagShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort) && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort) && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Sort)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.SortType) && !ws.Sort)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Weld)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Weld) && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Weld) && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Reverse)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop) && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop) && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.Loop)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is ImageShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.MaxLength)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.WeldLength)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && !Globals.EnableAMB)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is ImageShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is BarcodeShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is TextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is HersheyTextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (ws.WeldingData != null
                                         && pdc[i].Name == HelperMethods.GetVariableName(() => ws.EnergyOffset)
                                         && (ws.WeldingData.OperatingMode == OperatingMode.VectorsClean
                                             || ws.WeldingData.OperatingMode == OperatingMode.Points
                                             || ws.WeldingData.OperatingMode == OperatingMode.PointsClean
                                             || ws.WeldingData.OperatingMode == OperatingMode.PointsMark
                                             || ws.WeldingData.OperatingMode == OperatingMode.VectorsMark))
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is ActionControl)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is PointArray)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is PointShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is ImageShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is BarcodeShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is TextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is HersheyTextShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is STLShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is STEPShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is LinesAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && ws is AlignmentObjectShape)
                                {
                                }
                                else if (ws.WeldingData != null
                                         && pdc[i].Name == HelperMethods.GetVariableName(() => ws.RingEnergyOffset)
                                         && (ws.WeldingData.OperatingMode == OperatingMode.VectorsClean
                                             || ws.WeldingData.OperatingMode == OperatingMode.Points
                                             || ws.WeldingData.OperatingMode == OperatingMode.PointsClean
                                             || ws.WeldingData.OperatingMode == OperatingMode.PointsMark
                                             || ws.WeldingData.OperatingMode == OperatingMode.VectorsMark))
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTableCount) && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTable) && ws is PointsAlignmentShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTable) && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTableCount) && ws is AlignmentObjectShape)
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTable) && !((ws is PointShape || ws is PointArray || ws is PointsAlignmentShape || ws is LinesAlignmentShape || ws is AlignmentObjectShape) && ws.OperatingMode == OperatingMode.Points))
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointRingEnergyTable) && !(!(ws is PointsAlignmentShape) && !(ws is LinesAlignmentShape) && !(ws is AlignmentObjectShape) && (ws is PointShape || ws is PointArray) && ws.OperatingMode == OperatingMode.Points && Globals.EnableAMB))
                                {
                                }
                                else if (pdc[i].Name == HelperMethods.GetVariableName(() => ws.PointEnergyTableCount) && !((ws is PointShape || ws is PointArray || ws is PointsAlignmentShape || ws is LinesAlignmentShape || ws is AlignmentObjectShape) && ws.OperatingMode == OperatingMode.Points))
                                {
                                }
                                else if (pdc[i].IsBrowsable)
                                {
                                    // This is the only line that adds a descriptor, and only if it
                                    // matched no rule and is browsable. Before getting here,
                                    // RingEnergyOffset needs Globals.EnableAMB. EnergyOffset and
                                    // RingEnergyOffset are hidden for the listed types and for
                                    // WeldingData modes VectorsClean, Points, PointsClean,
                                    // PointsMark and VectorsMark. The point energy tables use the
                                    // shape's own OperatingMode, which must be Points.
                                    // PointEnergyTable and its count survive only on PointShape,
                                    // PointArray or LinesAlignmentShape. PointRingEnergyTable also
                                    // needs EnableAMB and survives only on PointShape or
                                    // PointArray.
                                    res.Add(pdc[i]);
                                }
                            }
                        }
                    }
                }
            }

            // The result is a new collection built from the filtered list. If every descriptor was
            // dropped, it is empty and the node expands to nothing. Because the rules read the
            // shape's flags each time, refreshing the grid after an edit makes rows appear or
            // vanish.
            return new PropertyDescriptorCollection(res.ToArray());
        }

        #endregion
    }
}
