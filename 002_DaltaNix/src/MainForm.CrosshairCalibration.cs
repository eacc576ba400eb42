/*
 * Calibrates the camera crosshair offset: it zeroes the stored offset, captures one image through
 * an alignment sensor, finds a horizontal and a vertical edge with the vision library's seam
 * detector, and maps their intersection back through the image transform to get the new X/Y
 * offset. Up to three attempts are made, with a 500 ms pause after most failures. The offset is
 * written to the data model and saved only after a successful intersection. The camera reservation
 * passed in is released when the method ends, and live streaming is restarted only after a
 * success.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using devDept.Geometry;
using FirmwareUpdateUtilities.Interfaces;
using SCEmuConfig.Interfaces;
using ThreeDScanning;
using DaltaNix.Properties;
using IpgMarkingGraphicsLibrary.IPGCommon.DLLImports;
using IpgMarkingGraphicsLibrary.IPGCommon.Factories;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;

namespace DaltaNix 
{
	public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
	{
		/// <summary>
		/// Each member has an explicit value, so its integer stays fixed from 0 through 6 whatever
		/// the declaration order.
		/// </summary>
		private enum LaserType
		{
			PULSED = 0,
			CW = 1,
			QCW = 2,
			CWANLG = 3,
			GATED = 4,
			GATEDPULSE = 5,
			PULSEPICK = 6,
		}

		// -- Calibrate camera crosshair method ------------------------------------------
		async void CalibrateCameraCrosshairMethod(object aParameters)
		{
			// The "as" cast yields null for any other argument type; the null-conditional dispose
			// in the finally block allows for that.
			CameraOperationReservation cameraOperationReservation = aParameters as CameraOperationReservation;
			int retryCount = 0;
			bool success = false;
			bool restoreLiveStreaming = false;

			try
			{
				do
				{
					try
					{
						retryCount++;
						UpdateStatusBarStatus(Resources.CalibrattingCameraOffset);
						// Reset camera offset to zero
						daltaNixConfig.CameraSettings.XOffset = 0f;
						daltaNixConfig.CameraSettings.YOffset = 0f;

						// A running live stream is stopped with the same reservation before the
						// alignment takes the camera.
						if (Singleton<DataCaptureController>.Instance.IsLive)
						{
							Singleton<DataCaptureController>.Instance.Stop(cameraOperationReservation);
						}

						bool cameraReady = false;

						// Prepare the camera
						Invoke((MethodInvoker)delegate 
						{
							if (cameraWindow.IsDisposed)
							{
								cameraWindow = new CameraWindow(this);
								cameraWindow.SetCameraToDefault();
							}
							if (cameraWindow.Visible)
							{
								cameraWindow.Hide();
							}
							cameraReady = true;
						});

						if (cameraReady)
						{

							Bitmap testBitmap = null;

							scanPack.TurnOffLaser();
							scanPack.SetCalibrationTable(ScanPackHelper.ScanPackLib.LASER_SELECT.LASER_1);

							// -------------------------------------------------
							string alignmentName = "CalibrateCrosshair" + DateTime.Now;
							AlignmentObject alignment = new AlignmentObject(alignmentName, Guid.NewGuid());
							// The sensor camera comes from the factory with the "AtOffset"
							// argument, and its results are read back from this same object after
							// execution.
							SensorComponent sensorComponent = (SensorComponent)Factory.Construct<AlignmentComponentTools>(AlignmentComponentTools.SensorCamera, new object[] { "AtOffset" });
							((SensorCamera)sensorComponent).Location3d = new Location3d(false, 0, new Point3d(daltaNixConfig.CameraSettings.XOffset, daltaNixConfig.CameraSettings.YOffset, 0f));
							alignment.AddComponent(sensorComponent);

							await alignment.ExecutePrimaryAsync(true, cameraOperationReservation);
							// -------------------------------------------------

							ProcessingComponentResults2D componentResults = sensorComponent.ComponentResults as ProcessingComponentResults2D;
							// The bitmap is built before the error code is checked; if the results
							// are not ProcessingComponentResults2D, the null access throws into
							// the catch below, which retries.
							testBitmap = ImageHelper.ByteArrayToGrayscaleBitmap(componentResults.BitmapInfo.BitmapByteArray, componentResults.BitmapInfo.Width, componentResults.BitmapInfo.Height);
							cameraWindow.UpdateAOImage(componentResults.BitmapInfo.GetTransformedGrayscaleBitmap(), componentResults.BitmapInfo.Transform, -1.0);
							Application.DoEvents();
							// The scanner is parked at the origin after every capture, whether it
							// succeeded or not.
							ScannerParkAt(Point3D.Origin);

							// retryCount was incremented at the top of the pass, so attempts 1 and
							// 2 wait and continue, and attempt 3 reports and breaks; continue
							// jumps straight to the while condition.
							if (sensorComponent.ComponentResults.Errorcode != VISION_ECR.OK)
							{
								if (retryCount < 3)
								{
		                            await Task.Delay(500);
								}
								else
								{
									OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, Resources.CameraImageCaptureFailed + $" (Tried {3} times)");
									UpdateStatusBarStatus(Resources.Idle);
									break;
								}

								continue;
							}

							// Fetch camera image
							byte[] imageByteArray = Helpers.HelperMethods.BitmapToByteArray(testBitmap);

							int imageHeight = testBitmap.Height;
							int imageWidth = testBitmap.Width;
							// Only the width, height and byte array are needed after this, so the
							// bitmap is disposed here.
							testBitmap.Dispose();

							// Apply the configured rotation about the camera center
							float rotationAngle = (float)Utility.DegToRad(DaltaNixConfig.CameraSettings.CameraRotation);

							// Define edge detection paramaters
							float horizontalAngleToFind = (float)(Math.PI / 2);
							float minAngle = 0;
							VISION_ECR retValH = VISION_ECR.OK;
							VISION_ECR retValV = VISION_ECR.OK;
							Transformation transformation = HelperMethods.Xform_3d_type_To_Transformation(componentResults.BitmapInfo.Transform);
							Transformation new_matrix = new Transformation(transformation.Matrix);
							// The inverse maps the control points into image pixels before
							// detection; the original transformation maps the intersection back
							// afterward.
							new_matrix.Invert();

							// The division is done in integers before the cast, so a width of 1279
							// gives 639, not 639.5.
							Point2d center = new Point2d((double)(imageWidth / 2), (double)(imageHeight / 2));

							// Scale is the length of the inverse matrix's first row, so rotation
							// does not change it: a row of (0.5·cos θ, 0.5·sin θ) gives 0.5.
							double scale = Math.Sqrt(new_matrix.Matrix[0, 0] * new_matrix.Matrix[0, 0] + new_matrix.Matrix[0, 1] * new_matrix.Matrix[0, 1]);

							// --------------------------------
							// First find horizontal seamline
							float cos = (float)Math.Max(Math.Abs(Math.Cos(rotationAngle)), Math.Abs(Math.Sin(rotationAngle)));
							// Example: FOV 640×480, rotation 0, retryCount 1 gives min(639, 479) −
							// 2 = 477; each later attempt shrinks the region by one more unit.
							float offset = (float)Math.Min((DaltaNixConfig.CameraSettings.CameraFOVWidth - 1) * cos, (DaltaNixConfig.CameraSettings.CameraFOVHeight - 1) * cos) - (retryCount + 1);
							Point2d roiD = new Point2d(offset, offset);

							// Points are built around the origin, then [0] is mapped and moved to
							// the image center, [1] is scaled, and the direction [2] is mapped and
							// normalized.
							var edge_control_points = HelperMethods.GetEdgeControlPoints(new Point2d(0, 0), roiD.X, roiD.Y, horizontalAngleToFind);
							edge_control_points[0] = HelperMethods.TransformPoint(edge_control_points[0], new_matrix);
							edge_control_points[0] = HelperMethods.AddPoints(edge_control_points[0], center);
							edge_control_points[1] = HelperMethods.ScalePoint(edge_control_points[1], scale);
							edge_control_points[2] = HelperMethods.UnitVector(HelperMethods.TransformVector(edge_control_points[2], new_matrix));

							var edgeCntrl = EDGE_CONTROL.DARK_TO_BRIGHT;
							var edgeParms = new EdgeParameters(edgeCntrl, edge_control_points);
							DetectorResult detectorResultH = new DetectorResult();
							// The native return code is cast to VISION_ECR; the line data and
							// metric come back through the ref result.
							retValH = (VISION_ECR)VisionDLLImports.det_seam_standalone(imageWidth, imageHeight, imageByteArray, edgeParms, ref detectorResultH);

							// -----------------------------------
							// Now We find vertical seamline

							var edge_control_points2 = HelperMethods.GetEdgeControlPoints(new Point2d(0, 0), roiD.X, roiD.Y, minAngle);
							edge_control_points2[0] = HelperMethods.TransformPoint(edge_control_points2[0], new_matrix);
							edge_control_points2[0] = HelperMethods.AddPoints(edge_control_points2[0], center);
							edge_control_points2[1] = HelperMethods.ScalePoint(edge_control_points2[1], scale);
							edge_control_points2[2] = HelperMethods.UnitVector(HelperMethods.TransformVector(edge_control_points2[2], new_matrix));

							var edgeCntrl2 = EDGE_CONTROL.DARK_TO_BRIGHT;
							var edgeParms2 = new EdgeParameters(edgeCntrl2, edge_control_points2);
							DetectorResult detectorResultV = new DetectorResult();
							retValV = (VISION_ECR)VisionDLLImports.det_seam_standalone(imageWidth, imageHeight, imageByteArray, edgeParms2, ref detectorResultV);

							float metricThreshold = 0.2f;

							// Both edges must succeed and both metrics must be strictly above 0.2.
							// If the intersection cannot be found, success stays false and the
							// loop moves on with no delay.
							if (retValH == VISION_ECR.OK && retValV == VISION_ECR.OK && detectorResultH.metric > metricThreshold && detectorResultV.metric > metricThreshold)
							{
								fPoint2D intersection;

								if (TryGetIntersectionDistanceFromOrigin(detectorResultH, detectorResultV, out intersection))
								{
									// Convert back into machine space
									Point2d intersectionPoint = new Point2d(intersection.x, intersection.y);
									// Moving the point by −center puts it relative to the image
									// center before the forward transform converts it.
									Point2d shiftedPoint = HelperMethods.ShiftPoint(intersectionPoint, HelperMethods.NegPoint(center));

									Point2d adjustedPoint = HelperMethods.TransformPoint(shiftedPoint, transformation);

									daltaNixConfig.CameraSettings.XOffset = (float)adjustedPoint.X;
									daltaNixConfig.CameraSettings.YOffset = (float)adjustedPoint.Y;

									//Update the data model
									Singleton<DataInterface>.Instance.Configuration.CameraProperties.Offset = new SizeF(daltaNixConfig.CameraSettings.XOffset, daltaNixConfig.CameraSettings.YOffset);
									//Write Changes out to disk
									SaveConfiguration();

									SaveAppOptions();

									// Update the GUI to indicate the calibrated offset
									cameraWindow.UpdateCrosshair();

									LogMsg(string.Format(Resources.CameraCrosshairCalibrationCompleteSuccessfully, adjustedPoint.X, adjustedPoint.Y), EventsMsgType.Info);

									// Live streaming is restored only if the window still exists
									// and is visible at this point.
									if (cameraWindow != null && !cameraWindow.IsDisposed && cameraWindow.Visible)
									{
										restoreLiveStreaming = true;
									}

									success = true;
								}
							}
							else
							{
								if (retryCount < 3)
								{
									// Wait for a short period before attempting a retry
									await Task.Delay(500);
								}
								else
								{
									// Example output: "H:OK(metric=0.153)" when detection passed
									// but the metric was too low, or the error string otherwise.
									string resultHMessage = (retValH == VISION_ECR.OK) ? $"H:OK(metric={detectorResultH.metric:F3})" : $"H:{VisionErrorHelper.GetErrorString(retValH)}";
									string resultVMessage = (retValV == VISION_ECR.OK) ? $"V:OK(metric={detectorResultV.metric:F3})" : $"V:{VisionErrorHelper.GetErrorString(retValV)}";

									string errorMessage = $"{Resources.CameraOffsetCalibrationFailed} (attempt {retryCount}/{3}) - " +
										  $"{resultHMessage}, {resultVMessage} (threshold={metricThreshold:F3})";

									Trace.WriteLine(errorMessage);
									LogMsg(errorMessage, EventsMsgType.Warning);
									UpdateStatusBarStatus(Resources.Idle);
									break;
								}

								continue;
							}

							UpdateStatusBarStatus(Resources.Idle);
						}
						else
						{
							break;
						}
					}
					catch (Exception ex)
					{
						// Exceptions follow the same three-attempt rule; after the third,
						// retryCount is 3, so the loop ends after showing the exception.
						if (retryCount < 3)
						{
							// Wait for a short period before attempting a retry
							await Task.Delay(500);
						}
						else
						{
							OperatorInputDialog.ShowExceptionMessage(ex);
							UpdateStatusBarStatus(Resources.Idle);
						}
					}
				}
				while (retryCount < 3 && !success);
			}
			finally
			{
				// The finally block runs on every exit, including breaks and a rethrow, so the
				// reservation is always released here.
				cameraOperationReservation?.Dispose();

				if (restoreLiveStreaming)
				{
					// Use BeginInvoke (fire-and-forget) to avoid blocking the completion path
					cameraWindow.BeginInvoke((MethodInvoker)delegate
					{
						cameraWindow.StartLiveCamera();
					});
				}
			}
		}
	}
}
