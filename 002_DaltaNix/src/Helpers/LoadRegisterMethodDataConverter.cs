/*
 * Supplies the rows a property grid shows when a load-register method object is expanded, and
 * hides the rows that do not apply. It reads the owning LoadRegisterAction from context.Instance
 * and walks every descriptor of the expanded value. A descriptor is dropped when it matches a
 * shared rule, a rule for the action's selected LoadRegisterUsingType, or a rule for the value's
 * runtime type. The remaining descriptors, except one named Parent, are returned in their original
 * order. Converting to string yields an empty string for any non-null value, so the collapsed row
 * shows no summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DaltaNix.Welding.Actions;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The rules read current property values such as MathOperator, DetectionType and Size each
    /// time properties are requested, so the visible rows follow whatever those selectors hold at
    /// that moment.
    /// </summary>
    public class LoadRegisterMethodDataConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// A non-null value becomes an empty string so the collapsed row carries no text; a null
        /// value or a non-string destination is passed to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string))
                if (value != null)
                    return "";

            return base.ConvertTo(context, culture, value, destType);
        }


        /// <summary>
        /// context must be non-null, and its Instance is expected to be the LoadRegisterAction that
        /// owns value; the attributes argument is never consulted.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Takes the expanded value's descriptors, and the false argument lets a custom type
            // descriptor supply them; all filtering below is done by comparing names.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, false);

            // Survivors are collected in pdc order, and a descriptor is added at most once, at the
            // end of its own iteration.
            List<PropertyDescriptor> filteredProperties = new List<PropertyDescriptor>();
            // An Instance that is not a LoadRegisterAction makes this cast throw
            // InvalidCastException; a null context throws before the loop starts.
            LoadRegisterAction lra = (LoadRegisterAction)context.Instance;
            for (int i = 0; i < pdc.Count; i++)
            {

                // These three rows are dropped whatever the source type; each comparison is
                // against the string HelperMethods.GetVariableName derives from the lambda.
                if (pdc[i].Name == HelperMethods.GetVariableName(() => lra.LoadRegisterMethod.DestinationRegister) ||
                    pdc[i].Name == HelperMethods.GetVariableName(() => lra.LoadRegisterMethod.OutputTransform) ||
                    pdc[i].Name == HelperMethods.GetVariableName(() => lra.LoadRegisterMethod.VariableOutput)
                    )
                    continue;
                // Chooses extra rules by the action's selected source type. A continue inside this
                // switch moves to the next descriptor, so that descriptor is never added; break
                // only leaves the switch, and the value-type rules below still run.
                switch (((LoadRegisterAction)context.Instance).LoadRegisterUsingType)

                {
                    // Each case casts LoadRegisterMethod to the class that matches the selected
                    // type, and a mismatch throws InvalidCastException. Cases that only cast, such
                    // as PortA, add no hiding of their own.
                    case LoadRegisterFromTypes.PortA:
                        LoadRegisterFromPortA mpa = (LoadRegisterFromPortA)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.SerialPort:
                        LoadRegisterFromSerialPort sp = (LoadRegisterFromSerialPort)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.User:
                        LoadRegisterFromUser user = (LoadRegisterFromUser)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.Ethernet:
                        LoadRegisterFromEthernet ethernet = (LoadRegisterFromEthernet)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.Constant:
                        LoadRegisterFromConstant constant = (LoadRegisterFromConstant)lra.LoadRegisterMethod;

                        break;
                    // Concatenate hides both operand register rows.
                    case LoadRegisterFromTypes.Concatenate:
                        LoadRegisterFromConcatenate concate = (LoadRegisterFromConcatenate)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => concate.Operand1Register))
                            continue;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => concate.Operand2Register))
                            continue;
                        break;
                    // RegEx hides only the SourceRegister row.
                    case LoadRegisterFromTypes.RegEx:
                        LoadRegisterFromRegEx regex = (LoadRegisterFromRegEx)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => regex.SourceRegister))
                            continue;
                        break;
                    // Math hides both operand register rows here, whatever the operator; the
                    // operator-based rule further down runs only if the descriptor gets past this
                    // case.
                    case LoadRegisterFromTypes.Math:
                        LoadRegisterFromMathFunction math = (LoadRegisterFromMathFunction)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => math.Operand1Register))
                            continue;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => math.Operand2Register))
                            continue;
                        break;
                    case LoadRegisterFromTypes.Increment:
                        LoadRegisterByIncrement increment = (LoadRegisterByIncrement)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.Date:
                        LoadRegisterByDate lrDate = (LoadRegisterByDate)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.Time:
                        LoadRegisterByTime ti = (LoadRegisterByTime)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.CustomDateTime:
                        LoadRegisterByCustomDateTime cTime = (LoadRegisterByCustomDateTime)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.Timer:
                        LoadRegisterByTimer lt = (LoadRegisterByTimer)lra.LoadRegisterMethod;

                        break;
                    // FromXML hides the XMLPath and IDValue rows.
                    case LoadRegisterFromTypes.FromXML:
                        LoadRegisterFromXML xml = (LoadRegisterFromXML)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => xml.XMLPath))
                            continue;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => xml.IDValue))
                            continue;
                        break;
                    case LoadRegisterFromTypes.TCPClient:
                        LoadRegisterFromTCPClient tcpClient = (LoadRegisterFromTCPClient)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.SiemensPLC:
                        LoadRegisterFromSiemensPLC plc = (LoadRegisterFromSiemensPLC)lra.LoadRegisterMethod;

                        break;
                    case LoadRegisterFromTypes.FindFocus:
                        LoadRegisterFromFindFocus ff = (LoadRegisterFromFindFocus)lra.LoadRegisterMethod;

                        break;
                    // Vision hides all seven location and measurement register rows whenever the
                    // action selects this source type, whatever the detection settings checked
                    // later.
                    case LoadRegisterFromTypes.Vision:
                        LoadRegisterFromVision vision = (LoadRegisterFromVision)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => vision.LocationXRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.LocationYRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.LocationZRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.MeasuredAngleRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.MeasuredDistanceRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.MeasuredDistanceXRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => vision.MeasuredDistanceYRegister))
                            continue;
                        break;
                    case LoadRegisterFromTypes.Script:
                        LoadRegisterFromScript script = (LoadRegisterFromScript)lra.LoadRegisterMethod;

                        break;
                    // LaserStatus hides the CodeRegister and MessageRegister rows.
                    case LoadRegisterFromTypes.LaserStatus:
                        LoadRegisterFromLaserStatus laserStatus = (LoadRegisterFromLaserStatus)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => laserStatus.CodeRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => laserStatus.MessageRegister))
                            continue;
                        break;
                    // Offset hides the seven per-width destination register rows; the matching
                    // RegVar rows are filtered later by Size.
                    case LoadRegisterFromTypes.Offset:
                        LoadRegisterFromOffsets offset = (LoadRegisterFromOffsets)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int16_0_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int16_1_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int32_0_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int8_0_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int8_1_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int8_2_DestinationRegister) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => offset.Int8_3_DestinationRegister))
                            continue;
                        break;

                // FromLDD hides the Height, RotationX and RotationY rows.
                case LoadRegisterFromTypes.FromLDD:
                        LoadRegisterFromLDD ldd = (LoadRegisterFromLDD)lra.LoadRegisterMethod;
                        if (pdc[i].Name == HelperMethods.GetVariableName(() => ldd.Height) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => ldd.RotationX) ||
                            pdc[i].Name == HelperMethods.GetVariableName(() => ldd.RotationY))
                            continue;
                        break;
                    // Any other source type adds no rule, so the descriptor goes on to the
                    // value-type checks.
                    default:
                        break;
                }

                // From here the rules depend on the runtime type of value rather than on the
                // action's selection, and only the first matching branch of this chain runs.
                if (value is LoadRegisterFromMathFunction)
                {
                    LoadRegisterFromMathFunction lrf = (LoadRegisterFromMathFunction)value;

                    // Operand2Register is hidden when MathOperator is Sine, Cosine, Tangent or
                    // Sqrt; Operand1Register and the other operators are not affected by this
                    // rule.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lrf.Operand2Register) && lrf.MathOperator == MathOperator.Sine) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrf.Operand2Register) && lrf.MathOperator == MathOperator.Cosine) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrf.Operand2Register) && lrf.MathOperator == MathOperator.Tangent) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrf.Operand2Register) && lrf.MathOperator == MathOperator.Sqrt))
                        continue;
                }
                else if (value is LoadRegisterFromVision)
                {
                    // For vision values, some rows are always hidden and others depend on
                    // DetectionType and LocationUsingVariables.
                    LoadRegisterFromVision lv = (LoadRegisterFromVision)value;
                    // The three detection-type rows, DestinationRegister and Threshold are always
                    // hidden. Trace with DetectionType Hole: MeasuredAngleRegister, ExpectedAngle,
                    // ExpectedWidth and ExpectedHeight are hidden, while ExpectedRadius and
                    // HoleType stay. With Box, MeasuredAngleRegister and ExpectedRadius are hidden
                    // and the width and height rows stay. With Edge, HoleType and ExpectedRadius
                    // are hidden. Location is hidden when LocationUsingVariables is true, and the
                    // X/Y/Z register rows are hidden when it is false.
                    if (
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.EdgeDetectionType)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.SeamDetectionType)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.HoleDetectionType)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.DestinationRegister)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.MeasuredAngleRegister) && lv.DetectionType == VisionDetectionType.Hole) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.ExpectedAngle) && lv.DetectionType == VisionDetectionType.Hole) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.MeasuredAngleRegister) && lv.DetectionType == VisionDetectionType.Box) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.Threshold)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.ExpectedWidth) && lv.DetectionType != VisionDetectionType.Box) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.ExpectedHeight) && lv.DetectionType != VisionDetectionType.Box) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.Location) && lv.LocationUsingVariables) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.LocationXRegister) && !lv.LocationUsingVariables) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.LocationYRegister) && !lv.LocationUsingVariables) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.LocationZRegister) && !lv.LocationUsingVariables) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.HoleType) && lv.DetectionType == VisionDetectionType.Edge) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.ExpectedRadius) && lv.DetectionType != VisionDetectionType.Hole) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.HoleDetectionType) && lv.DetectionType != VisionDetectionType.Hole) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.EdgeDetectionType) && lv.DetectionType != VisionDetectionType.Edge) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lv.SeamDetectionType) && lv.DetectionType != VisionDetectionType.Seam))
                        continue;
                }
                else if (value is LoadRegisterByDate)
                {
                    LoadRegisterByDate lbd = (LoadRegisterByDate)value;

                    // Format is shown only when DateType is Formatted; any other DateType hides
                    // it.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lbd.Format) && lbd.DateType != DateTypes.Formatted))
                        continue;
                }
                else if (value is LoadRegisterFromScript)
                {
                    LoadRegisterFromScript lrfs = (LoadRegisterFromScript)value;
                    // Script values hide DestinationRegister, DestinationRegisterRegVar and
                    // VariableOutput.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lrfs.DestinationRegister) ||
                        pdc[i].Name == HelperMethods.GetVariableName(() => lrfs.DestinationRegisterRegVar)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfs.VariableOutput)))
                        continue;
                }
                else if (value is LoadRegisterFromLaserStatus)
                {
                    LoadRegisterFromLaserStatus lrfls = (LoadRegisterFromLaserStatus)value;
                    // Laser-status values hide the same three destination rows as script values.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lrfls.DestinationRegister) ||
                        pdc[i].Name == HelperMethods.GetVariableName(() => lrfls.DestinationRegisterRegVar)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfls.VariableOutput)))
                        continue;
                }
                else if (value is LoadRegisterFromOffsets)
                {
                    LoadRegisterFromOffsets lrfo = (LoadRegisterFromOffsets)value;
                    // Only the RegVar rows that match Size are kept. Example: with Size INT16,
                    // Int16_0 and Int16_1 stay, while the four Int8 rows and Int32_0 are hidden;
                    // with INT8 the four Int8 rows stay. DestinationRegister,
                    // DestinationRegisterRegVar and VariableOutput are hidden for every size.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int8_0_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT8) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int8_1_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT8) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int8_2_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT8) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int8_3_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT8) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int16_0_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT16) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int16_1_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT16) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.Int32_0_DestinationRegisterRegVar) && lrfo.Size != LoadRegisterOffsetBitSize.INT32) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.DestinationRegister) ||
                        pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.DestinationRegisterRegVar)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.VariableOutput)))
                        continue;
                }
                else if (value is LoadRegisterFromLDD)
                {
                    LoadRegisterFromLDD lrfo = (LoadRegisterFromLDD)value;
                    // LDD values hide DestinationRegister in addition to the rows the FromLDD case
                    // removed.
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => lrfo.DestinationRegister)))
                        continue;
                }


                // A row named Parent is dropped as the last step, after every rule above has let
                // it through.
                if (pdc[i].Name != "Parent")
                    filteredProperties.Add(pdc[i]);
            }
            // The grid receives a new collection holding only the surviving descriptors; if pdc is
            // empty, the result is an empty collection.
            return new PropertyDescriptorCollection(filteredProperties.ToArray());
        }

    }
}
