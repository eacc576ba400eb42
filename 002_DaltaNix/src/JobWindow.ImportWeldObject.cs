/*
 * Loads one weld object of a job into the tree and the viewport, brings its shape data up to the
 * current format, and handles results that come back from alignment runs. ImportWeldObject adds a
 * tree node named by the weld document id and gets the shown entity from ImportWeldObjectAndShow.
 * It then fills in missing lists and property objects, and migrates transparency and register
 * fields according to the version the job was saved with. The image callbacks move alignment
 * results onto the UI thread and pass a bitmap and its transform to the main form's camera window.
 * Shapes are found through the tree node Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaltaNix.Shapes;
using DaltaNix.Helpers;
using System.Drawing;

using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;

namespace DaltaNix
{
    public partial class JobWindow : DigitalRune.Windows.Docking.DockableForm, ILocationSelectionHost
    {
        //------------------------------------------------------------------------------------------------------
        #region Weld Job Callbacks

        private enum DragDropInsertDirection
        {
            /// <summary>
            /// None is the first member, so it is also the default value of this enum.
            /// </summary>
            None,
            Above,
            Below
        }

        /* ImportWeldObject
            This function imports one welding object (Shape) from the job and puts it in the tree. This function also deals with the backwards compatibility of some features.
        */
        private void ImportWeldObject(Guid weldDocId, TreeNode addTo, List<BarcodeShape> barCodeshapes, Version versionSaved)
        {
            {
                // The node is built and added before the entity is loaded, so it stays in the tree
                // even when the import returns no weld shape.
                TreeNode node = new TreeNode();
                // Name holds the weld document id as a string. GetEntityFromTreeNode and
                // UpdateJobStore find the shape again through this value.
                node.Name = weldDocId.ToString();
                node.Text = jobStore.GetWeldNameById(weldDocId);
                node.Tag = NodeType.WeldNode;
                SelectImageIndex(node);
                // The node becomes the last child of addTo.
                addTo.Nodes.Add(node);

                // This parses back the string that was just written, so it equals weldDocId.
                Guid weldDocIdGuid = Guid.Parse(node.Name);

                // The type name must match "AlignmentObject" exactly, case included. A null type
                // throws here.
                bool AO = jobStore.GetWeldType(weldDocIdGuid).Equals("AlignmentObject");

                // The parent's Name must also parse as a Guid. Guid.Parse throws a FormatException
                // for any other text, after the node has already been added.
                Entity entityShown = ImportWeldObjectAndShow(weldDocId, Guid.Parse(addTo.Name), node, AO);

                // A null entity or non-weld data skips all fix-ups, but the tree node stays in
                // place.
                if (entityShown?.EntityData is WeldShapesBase)
                {
                    // This as-cast cannot give null, because the is-check above has passed.
                    WeldShapesBase weldShape = entityShown.EntityData as WeldShapesBase;

                    //Update Id just for tracking 
                    if (weldShape.Id == null)
                    {
                        // Both branches write the same value, so after this block Id always equals
                        // the node Name.
                        weldShape.Id = weldDocId.ToString();
                    }
                    else if (weldShape.Id != weldDocId.ToString())
                    {
                        weldShape.Id = weldDocId.ToString();
                    }

                    // Called before the compatibility fixes below, so it sees the shape as loaded.
                    UpdateTransformedShapes(weldShape, weldDocId.ToString(), false);

                    // Older shapes may lack the ring energy list. It is created with one zero per
                    // entry of EnergyOffset, so both lists keep the same length; an empty
                    // EnergyOffset gives an empty ring list.
                    if (weldShape.RingEnergyOffset == null)
                    {
                        if (weldShape.EnergyOffset == null)
                        {
                            // A null EnergyOffset is replaced only in this branch. After it, both
                            // lists are non-null.
                            weldShape.EnergyOffset = new List<int>();
                        }
                        // For example, EnergyOffset [5, -3, 7] gives RingEnergyOffset [0, 0, 0].
                        weldShape.RingEnergyOffset = new List<int>(new int[weldShape.EnergyOffset.Count]);
                    }
                    if (weldShape.MoreFills == null)
                    {
                        // A null list becomes empty. Existing fill entries are kept as they are.
                        weldShape.MoreFills = new List<FillOptions>();
                    }

                    // Barcode shapes are collected into the caller's list for handling after
                    // import; the list must not be null.
                    if (weldShape is BarcodeShape)
                    {
                        barCodeshapes.Add(weldShape as BarcodeShape);
                    }
                    // Only the first matching alignment type is handled. Each one gets this
                    // window's JobName, on the alignment for points and lines shapes and on the
                    // shape itself for AlignmentObjectShape.
                    if (weldShape is PointsAlignmentShape)
                    {
                        (weldShape as PointsAlignmentShape).Alignment.JobName = this.JobName;
                    }
                    else if (weldShape is LinesAlignmentShape)
                    {
                        (weldShape as LinesAlignmentShape).Alignment.JobName = this.JobName;
                    }
                    else if (weldShape is AlignmentObjectShape)
                    {
                        (weldShape as AlignmentObjectShape).JobName = this.JobName;
                        // The sensor color is forced to alignmentEntityColor whenever it is unset
                        // or differs by ARGB. The block reference is rebuilt only then, so shapes
                        // already using the right color skip the redraw.
                        if ((weldShape as AlignmentObjectShape).AlignmentObjectSensorColor.IsEmpty || (weldShape as AlignmentObjectShape).AlignmentObjectSensorColor.ToArgb() != alignmentEntityColor.ToArgb())
                        {
                            (weldShape as AlignmentObjectShape).AlignmentObjectSensorColor = alignmentEntityColor;
                            // This redraws with the new color. The transparency and register steps
                            // below may rebuild the same block again.
                            UpdateBlockReference(weldDocId.ToString(), weldShape, entityShown, true, false, false);
                        }
                    }


                    if (weldShape.PointEnergyTable == null)
                    {
                        // Missing point energy tables become empty lists. Tables that were loaded
                        // are left unchanged.
                        weldShape.PointEnergyTable = new List<int>();
                    }

                    if (weldShape.PointRingEnergyTable == null)
                    {
                        weldShape.PointRingEnergyTable = new List<int>();
                    }

                    // Pulse shaping properties may be absent in older files. They get default
                    // objects so later code can read them without null checks. WeldingData and its
                    // nested Vectors and Points are assumed present.
                    if (weldShape.WeldingData.Vectors.Vectors.WeldPulseShapingProperties == null)
                    {
                        // If WeldingData, Vectors or Points is null, this line throws a
                        // NullReferenceException and stops the import.
                        weldShape.WeldingData.Vectors.Vectors.WeldPulseShapingProperties = new PulseShapeVectorsProperties();
                    }

                    if (weldShape.WeldingData.Points.Points.PointsWeldPulseShapingProperties == null)
                    {
                        weldShape.WeldingData.Points.Points.PointsWeldPulseShapingProperties = new PulseShapePointsProperties();
                    }

                    // Files saved before VERSION_TRANSPARENCY_SCALE_CHANGED kept transparency on a
                    // 0..255 scale; integer math rescales it to 0..100, e.g. 255 -> 100, 128 ->
                    // 50, 1 -> 0. Running this on a newer file would shrink its value again, so
                    // the version gate must stay.
                    if (versionSaved < VERSION_TRANSPARENCY_SCALE_CHANGED)
                    {
                        // Only these four shape types are rescaled. Every other type keeps its
                        // stored transparency.
                        if (weldShape is STLShape)
                        {
                            STLShape stlShape = (STLShape)weldShape;
                            // Multiplying before dividing keeps the value: 128 * 100 / 255 = 12800
                            // / 255 = 50. Dividing first would give 128 / 255 = 0.
                            stlShape.Transparency = stlShape.Transparency * 100 / 255;
                            // The block is rebuilt so the viewport shows the rescaled
                            // transparency.
                            UpdateBlockReference(weldShape);
                        }
                        else if (weldShape is DXFShape)
                        {
                            DXFShape dxfShape = (DXFShape)weldShape;
                            dxfShape.Transparency = dxfShape.Transparency * 100 / 255;
                            UpdateBlockReference(weldShape);
                        }
                        else if (weldShape is STEPShape)
                        {
                            STEPShape stepShape = (STEPShape)weldShape;
                            stepShape.Transparency = stepShape.Transparency * 100 / 255;
                            UpdateBlockReference(weldShape);
                        }
                        else if (weldShape is SVGShape)
                        {
                            SVGShape svgShape = (SVGShape)weldShape;
                            svgShape.Transparency = svgShape.Transparency * 100 / 255;
                            UpdateBlockReference(weldShape);
                        }
                    }

                    // Files at or before VERSION_REGISTER_FORMAT_CHANGED carry register choices
                    // only in the typed register fields. Each matching *RegVar field is filled
                    // from the int value of that field so the newer fields hold the same register.
                    // Note this gate is inclusive (<=), unlike the transparency one.
                    if (versionSaved <= VERSION_REGISTER_FORMAT_CHANGED)
                    {
                        // Action shapes migrate the registers of their action. All other shapes go
                        // to the else branch and migrate their offset selectors instead.
                        if (weldShape is ActionControl)
                        {
                            if (((ActionControl)weldShape).Action is LoadRegisterAction)
                            {
                                LoadRegisterAction loadReg = (LoadRegisterAction)((ActionControl)weldShape).Action;
                                // The destination register is copied for every load-register
                                // action, before the switch and whatever its source type.
                                loadReg.LoadRegisterMethod.DestinationRegisterRegVar = (int)loadReg.LoadRegisterMethod.DestinationRegister;

                                // Cases that only cast and assign a local have no register fields
                                // to migrate here. The cast still throws if LoadRegisterUsingType
                                // does not match the stored method type.
                                switch (loadReg.LoadRegisterUsingType)
                                {
                                    // A source type not listed in this switch gets only the
                                    // destination register migrated above.
                                    case LoadRegisterFromTypes.PortA:
                                        LoadRegisterFromPortA portA = (LoadRegisterFromPortA)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.SerialPort:
                                        LoadRegisterFromSerialPort serialPort = (LoadRegisterFromSerialPort)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.User:
                                        LoadRegisterFromUser user = (LoadRegisterFromUser)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Ethernet:
                                        LoadRegisterFromEthernet eth = (LoadRegisterFromEthernet)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Constant:
                                        LoadRegisterFromConstant constant = (LoadRegisterFromConstant)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Concatenate:
                                        LoadRegisterFromConcatenate concatenate = (LoadRegisterFromConcatenate)loadReg.LoadRegisterMethod;
                                        // Both operands of the concatenation are copied, so
                                        // neither one falls back to an unset RegVar.
                                        concatenate.Operand1RegisterRegVar = (int)concatenate.Operand1Register;
                                        concatenate.Operand2RegisterRegVar = (int)concatenate.Operand2Register;
                                        break;
                                    case LoadRegisterFromTypes.RegEx:
                                        LoadRegisterFromRegEx regEx = (LoadRegisterFromRegEx)loadReg.LoadRegisterMethod;
                                        // The regex source register is the only register this
                                        // source type migrates.
                                        regEx.SourceRegisterRegVar = (int)regEx.SourceRegister;
                                        break;
                                    case LoadRegisterFromTypes.Math:
                                        LoadRegisterFromMathFunction mathFunction = (LoadRegisterFromMathFunction)loadReg.LoadRegisterMethod;
                                        // The two math operands are migrated the same way as the
                                        // concatenate operands.
                                        mathFunction.Operand1RegisterRegVar = (int)mathFunction.Operand1Register;
                                        mathFunction.Operand2RegisterRegVar = (int)mathFunction.Operand2Register;
                                        break;
                                    case LoadRegisterFromTypes.Increment:
                                        LoadRegisterByIncrement increment = (LoadRegisterByIncrement)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Date:
                                        LoadRegisterByDate date = (LoadRegisterByDate)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Time:
                                        LoadRegisterByTime time = (LoadRegisterByTime)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.CustomDateTime:
                                        LoadRegisterByCustomDateTime customDateTime = (LoadRegisterByCustomDateTime)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Timer:
                                        LoadRegisterByTimer timer = (LoadRegisterByTimer)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.FromXML:
                                        LoadRegisterFromXML fromXML = (LoadRegisterFromXML)loadReg.LoadRegisterMethod;
                                        // XMLPath and IDValue are cast to int and stored in RegVar
                                        // fields, like the register fields.
                                        fromXML.XMLPathRegVar = (int)fromXML.XMLPath;
                                        fromXML.IDValueRegVar = (int)fromXML.IDValue;
                                        break;
                                    case LoadRegisterFromTypes.TCPClient:
                                        LoadRegisterFromTCPClient fromTCPClient = (LoadRegisterFromTCPClient)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.SiemensPLC:
                                        LoadRegisterFromSiemensPLC fromSiemensPLC = (LoadRegisterFromSiemensPLC)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.FindFocus:
                                        LoadRegisterFromFindFocus fromFindFocus = (LoadRegisterFromFindFocus)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.Vision:
                                        LoadRegisterFromVision fromVision = (LoadRegisterFromVision)loadReg.LoadRegisterMethod;
                                        // All seven vision result registers are copied one by one.
                                        // Skipping one would leave its RegVar out of step with the
                                        // typed field.
                                        fromVision.LocationXRegisterRegVar = (int)fromVision.LocationXRegister;
                                        fromVision.LocationYRegisterRegVar = (int)fromVision.LocationYRegister;
                                        fromVision.LocationZRegisterRegVar = (int)fromVision.LocationZRegister;
                                        fromVision.MeasuredAngleRegisterRegVar = (int)fromVision.MeasuredAngleRegister;
                                        fromVision.MeasuredDistanceRegisterRegVar = (int)fromVision.MeasuredDistanceRegister;
                                        fromVision.MeasuredDistanceXRegisterRegVar = (int)fromVision.MeasuredDistanceXRegister;
                                        fromVision.MeasuredDistanceYRegisterRegVar = (int)fromVision.MeasuredDistanceYRegister;
                                        break;
                                    case LoadRegisterFromTypes.Script:
                                        LoadRegisterFromScript script = (LoadRegisterFromScript)loadReg.LoadRegisterMethod;
                                        break;
                                    case LoadRegisterFromTypes.LaserStatus:
                                        LoadRegisterFromLaserStatus laserStatus = (LoadRegisterFromLaserStatus)loadReg.LoadRegisterMethod;
                                        // The laser status code and message each have their own
                                        // register.
                                        laserStatus.CodeRegisterRegVar = (int)laserStatus.CodeRegister;
                                        laserStatus.MessageRegisterRegVar = (int)laserStatus.MessageRegister;
                                        break;
                                    case LoadRegisterFromTypes.Offset:
                                        LoadRegisterFromOffsets offset = (LoadRegisterFromOffsets)loadReg.LoadRegisterMethod;
                                        // When an older offset register is null, a default is used
                                        // instead of casting: 1 and 2 for the Int16 slots, 1 for
                                        // Int32, 1..4 for the four Int8 slots. A direct (int) cast
                                        // of a null would throw.
                                        offset.Int16_0_DestinationRegisterRegVar = offset.Int16_0_DestinationRegister == null ? 1 : (int)offset.Int16_0_DestinationRegister;
                                        offset.Int16_1_DestinationRegisterRegVar = offset.Int16_1_DestinationRegister == null ? 2 : (int)offset.Int16_1_DestinationRegister;
                                        offset.Int32_0_DestinationRegisterRegVar = offset.Int32_0_DestinationRegister == null ? 1 : (int)offset.Int32_0_DestinationRegister;
                                        offset.Int8_0_DestinationRegisterRegVar = offset.Int8_0_DestinationRegister == null ? 1 : (int)offset.Int8_0_DestinationRegister;
                                        offset.Int8_1_DestinationRegisterRegVar = offset.Int8_1_DestinationRegister == null ? 2 : (int)offset.Int8_1_DestinationRegister;
                                        offset.Int8_2_DestinationRegisterRegVar = offset.Int8_2_DestinationRegister == null ? 3 : (int)offset.Int8_2_DestinationRegister;
                                        // When all four Int8 slots are null, they get the separate
                                        // registers 1, 2, 3 and 4. A stored value, for example 7,
                                        // is copied as 7.
                                        offset.Int8_3_DestinationRegisterRegVar = offset.Int8_3_DestinationRegister == null ? 4 : (int)offset.Int8_3_DestinationRegister;
                                        break;
                                    case LoadRegisterFromTypes.FromLDD:
                                        LoadRegisterFromLDD fromLDD = (LoadRegisterFromLDD)loadReg.LoadRegisterMethod;
                                        // Height and the two rotations are migrated with the same
                                        // int cast as the register fields.
                                        fromLDD.HeightRegVar = (int)fromLDD.Height;
                                        fromLDD.RotationXRegVar = (int)fromLDD.RotationX;
                                        fromLDD.RotationYRegVar = (int)fromLDD.RotationY;
                                        break;
                                }
                            }
                            else if (((ActionControl)weldShape).Action is GoToGroupAction)
                            {
                                GoToGroupAction goToGroup = (GoToGroupAction)((ActionControl)weldShape).Action;
                                // Only the register-based go-to method has a register. Other go-to
                                // methods are left untouched.
                                if (goToGroup.GoToGroupMethod is GoToGroupRegister)
                                {
                                    GoToGroupRegister goToGroupRegister = (GoToGroupRegister)goToGroup.GoToGroupMethod;
                                    goToGroupRegister.GoToRegVar = (int)goToGroupRegister.GoTo;
                                }
                            }
                            else if (((ActionControl)weldShape).Action is ParkAtAction)
                            {
                                ParkAtAction parkAt = (ParkAtAction)((ActionControl)weldShape).Action;
                                // X, Y and Z park registers are copied together, so the three axes
                                // stay consistent.
                                parkAt.ParkAtXRegisterRegVar = (int)parkAt.ParkAtXRegister;
                                parkAt.ParkAtYRegisterRegVar = (int)parkAt.ParkAtYRegister;
                                parkAt.ParkAtZRegisterRegVar = (int)parkAt.ParkAtZRegister;
                            }
                            else if (((ActionControl)weldShape).Action is ScanPackAction)
                            {
                                // The scan pack parameter is checked by type before the cast, so a
                                // mismatched parameter is skipped instead of throwing.
                                ScanPackAction scanPack = (ScanPackAction)((ActionControl)weldShape).Action;
                                // Only a ParkAt call whose parameter really is a ParkAtParameter
                                // is migrated; other scan pack calls are left as stored.
                                if (scanPack.FunctionCall == ScanPackActionMethods.ParkAt && scanPack.FunctionParameter is ScanPackAction.ParkAtParameter)
                                {
                                    ScanPackAction.ParkAtParameter parkAtParameter = (ScanPackAction.ParkAtParameter)scanPack.FunctionParameter;
                                    parkAtParameter.ParkAtXRegisterRegVar = (int)parkAtParameter.ParkAtXRegister;
                                    parkAtParameter.ParkAtYRegisterRegVar = (int)parkAtParameter.ParkAtYRegister;
                                    parkAtParameter.ParkAtZRegisterRegVar = (int)parkAtParameter.ParkAtZRegister;
                                }
                            }
                            else if (((ActionControl)weldShape).Action is WriteRegisterAction)
                            {
                                WriteRegisterAction writeReg = (WriteRegisterAction)((ActionControl)weldShape).Action;
                                // Write-register actions migrate only their source register.
                                writeReg.WriteFromRegVar = (int)writeReg.WriteFrom;
                            }
                        }
                        else if (weldShape != null)
                        {
                            // Offsets must not be null, because foreach over a null list throws.
                            // Each selector copies its Variable into VariableRegVar.
                            foreach (OffsetSelector selector in weldShape.Offsets)
                            {
                                // The int value of Variable becomes the selector's VariableRegVar.
                                selector.VariableRegVar = (int)selector.Variable;
                            }
                        }

                        // Runs for every shape in an old file, action or not, so the shown block
                        // matches the migrated data.
                        UpdateBlockReference(weldShape);
                    }
                }
           }
        }

        /* UpdateAOImage
          Update AO Image will pass the image from the results window to the graphics library here. It gets show in the main application.
      */
        private void UpdateAOImage(DetectorComponentResults2D result, bool AOTest = false)
        {
            // Invoke runs the delegate on the thread that owns this window's controls and blocks
            // the caller until it finishes. This lets detector results from another thread update
            // the camera window.
            this.Invoke(new MethodInvoker(delegate
            {
                Bitmap AOimage1 = null;
                // The bitmap is created by DrawDetectorResults through the ref parameter and drawn
                // from the drawing results.
                ImageHelper.DrawDetectorResults(result.DrawingResults, ref AOimage1);

                // The bitmap is paired with the transform of the result's own bitmap object.
                // mainForm.cameraWindow must already exist.
                mainForm.cameraWindow.UpdateAOImage(AOimage1, result.DrawingResults.BitmapObject.Transform);
            }));
        }

        /// <summary>
        /// Same as above for Cognex results. The bitmap comes from the result itself, with its
        /// pixel-to-mm transform. AOTest and Line are not used.
        /// </summary>
        private void UpdateAOImage(IDetectorCognexComponentResults cogResult, bool AOTest = false, bool Line = false)
        {
            // Runs on the UI thread, the same way as the other overload.
            this.Invoke(new MethodInvoker(delegate
            {
                Bitmap AOimage1 = null;
                AOimage1 = cogResult.GetResultsBitmap();

                mainForm.cameraWindow.UpdateAOImage(AOimage1, cogResult.PxToMmXform);
            }));
        }

        /* ShowReceivedPictures
          Replaces the pictures shown in the viewport with the received ones.
      */
        private void ShowReceivedPictures(List<Picture> pictures)
        {
            // Both earlier picture lists are cleared, including the test pictures, so pictures
            // from earlier runs do not pile up. Only lastPicturesAdded is filled again below.
            ClearPictureList(lastPicturesAdded);
            ClearPictureList(lastPicturesAddedAOTest);
            foreach (Picture picture in pictures)
            {
                // Null entries in the received list are skipped.
                if (picture != null)
                {
                    // Visibility follows the shared ShowCameraImage setting at the moment the
                    // pictures arrive.
                    picture.Visible = AlignmentObjectShape.ShowCameraImage;
                    // Inserting at index 0 puts pictures at the front of the entity list, ahead of
                    // the shapes.
                    viewportLayout.Entities.Insert(0, picture);
                    // The pictures are recorded so the next call can remove them from the
                    // viewport.
                    lastPicturesAdded.Add(picture);
                }
            }
            // The viewport is redrawn once, after all inserts.
            viewportLayout.Invalidate();
        }

        /* SetNodeGlobalPose
          Moves the shape of the tree node to the given location and rotation.
      */
        private void SetNodeGlobalPose(TreeNode n, Point3D location, Point3D rotation)
        {
            // The shape is found by the node Name. EntityData is read without a null check, so the
            // entity must exist.
            Entity entity = GetEntityFromTreeNode(n.Name, "");
            if (entity.EntityData is WeldShapesBase)
            {
                WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;
                weldShape.GlobalPose.Center = location;
                // Both center and rotation are replaced, and both are given as Point3D values.
                weldShape.GlobalPose.Rotation = rotation;
                // The job store is updated from the new pose before the block is rebuilt for
                // display.
                UpdateJobStore(n.Name);
                UpdateBlockReference(weldShape.Id, weldShape, entity, true, true, true);
            }
        }

        /// <summary>
        /// Forwards to the shape's alignment and returns its result. Alignment must not be null.
        /// </summary>
        private bool SetSensorDBOverride(AlignmentObjectShape alignmentObjectShape)
        {
            return alignmentObjectShape.Alignment.SetSensorDBOverride();
        }

        #endregion Weld Job Callbacks
    }
}
