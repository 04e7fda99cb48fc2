/*
 * Drives the second group of surface dialogs through the host's entry points and checks that edits
 * flow from each view model to its native manager and back. Each test creates the manager, opens
 * the controller with its Module1 entry, binds it with SetManager, casts GetViewModel to the
 * dialog's view model, exercises values, enum editors and commands, then calls Close before
 * Destroy. Several managers keep their values in sub-objects such as Options, Flowlines or
 * per-surface parameter sets, while the view model exposes them under its own names. The
 * string-argument commands are checked to parse enum names as Enum.Parse does. The last test
 * measures IObservableModel.AttachedOnThread across open, bind and close.
 */
using System;
using ZENVEVEL.Interop;
using Xunit;
using ExtrudeViewModel = ZENVEVEL.ViewModels.SurfaceExtrudeManagerViewModel;
using FilletToCurvesViewModel = ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel;
using BlendTwoSurfacesViewModel = ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel;
using EditUVViewModel = ZENVEVEL.ViewModels.SurfaceEditUVManagerViewModel;

namespace ManagedUI.Tests
{
	// The surface dialogs from untrim to power surface, opened as the host opens them:
	// Module1.Invoke*, then SetManager.
	public unsafe class SurfaceModifyDialogTests
	{
		/// <summary>
		/// Lets ClosesAll call the dialog's entry point itself after reading the observer count, so
		/// anything attached while the controller is created is counted too.
		/// </summary>
		private delegate IManagedViewController* Entry();

		/// <summary>
		/// The smallest case: one bool reaches the manager, and an IsEnabled change travels back.
		/// </summary>
		[Fact]
		public void Untrim()
		{
			ISurfaceUntrimManager* manager = ISurfaceUntrimManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle67(null);
			controller->SetManager(manager);
			SurfaceUntrimManagerViewModel viewModel = (SurfaceUntrimManagerViewModel)controller->GetViewModel();
			viewModel.KeepOriginalSurface.Value = true;
			Assert.True(manager->GetKeepOriginalSurface()->GetValue());
			Assert.PropertyChanged(viewModel.KeepOriginalSurface, "IsEnabled", () => manager->GetKeepOriginalSurface()->SetIsEnabled(false));
			controller->Close();
			ISurfaceUntrimManager.Destroy(manager);
		}

		[Fact]
		public void Draft()
		{
			ISurfaceDraftManager* manager = ISurfaceDraftManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle68(null);
			controller->SetManager(manager);
			SurfaceDraftManagerViewModel viewModel = (SurfaceDraftManagerViewModel)controller->GetViewModel();
			viewModel.Angle.Value = 5;
			viewModel.GeometryTypeAs.Value = SurfaceDraftManagerViewModel.GeometryType.Mesh;
			Assert.Equal(5, manager->GetAngle()->GetValue());
			// The view model's GeometryTypeAs is bound to the host's GetGeometryType; Mesh is
			// expected as 2.
			Assert.Equal(2, manager->GetGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.DraftDirectionAs, "Value", () => manager->GetDraftDirection()->Value.SetValue(1));
			// The host writes 1 to the draft direction and the editor is expected to read
			// Opposite.
			Assert.Equal(SurfaceDraftManagerViewModel.DraftDirection.Opposite, viewModel.DraftDirectionAs.Value);
			viewModel.RemoveChainsCommand.Execute(null);
			Assert.Equal(ISurfaceDraftManager.Selection.RemoveChains, manager->LastSelection);
			controller->Close();
			ISurfaceDraftManager.Destroy(manager);
		}

		[Fact]
		public void Extrude()
		{
			ISurfaceExtrudeManager* manager = ISurfaceExtrudeManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle69(null);
			controller->SetManager(manager);
			// ExtrudeViewModel is the alias declared with the usings.
			ExtrudeViewModel viewModel = (ExtrudeViewModel)controller->GetViewModel();
			viewModel.Height.Value = 12;
			viewModel.GeometryTypeAs.Value = ExtrudeViewModel.GeometryType.Sheet;
			Assert.Equal(12, manager->GetHeight()->GetValue());
			// Sheet is expected as 1 on the manager's geometry type.
			Assert.Equal(1, manager->GetGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.UseAxisDirection, "Value", () => manager->GetUseAxisDirection()->SetValue(true));
			viewModel.SelectVectorCommand.Execute(null);
			Assert.Equal(ISurfaceExtrudeManager.Selection.SelectVector, manager->LastSelection);
			controller->Close();
			ISurfaceExtrudeManager.Destroy(manager);
		}

		[Fact]
		public void FilletToCurves()
		{
			ISurfaceFilletToCurvesManager* manager = ISurfaceFilletToCurvesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle70(null);
			controller->SetManager(manager);
			FilletToCurvesViewModel viewModel = (FilletToCurvesViewModel)controller->GetViewModel();
			viewModel.Radius.Value = 2.5;
			viewModel.TrimActionAs.Value = FilletToCurvesViewModel.OriginalSurfaceMethod.Keep;
			// Radius sits on the manager's Options member, yet the view model exposes it directly
			// as Radius.
			Assert.Equal(2.5, manager->Options.GetRadius()->GetValue());
			// OriginalSurfaceMethod.Keep, set through the TrimActionAs editor, is expected as 1 on
			// GetOriginalSurfaceMethod.
			Assert.Equal(1, manager->GetOriginalSurfaceMethod()->Value.GetValue());
			// MaxRadius holds text on the host, so the event is triggered with a string.
			Assert.PropertyChanged(viewModel.MaxRadius, "Value", () => manager->Options.GetMaxRadius()->SetValue("R10"));
			viewModel.ChainListGotFocusCommand.Execute(null);
			Assert.Equal(ISurfaceFilletToCurvesManager.Selection.ChainListGotFocus, manager->LastSelection);
			controller->Close();
			ISurfaceFilletToCurvesManager.Destroy(manager);
		}

		[Fact]
		public void FilletToPlane()
		{
			ISurfaceFilletToPlaneManager* manager = ISurfaceFilletToPlaneManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle71(null);
			controller->SetManager(manager);
			SurfaceFilletToPlaneManagerViewModel viewModel = (SurfaceFilletToPlaneManagerViewModel)controller->GetViewModel();
			viewModel.DefaultRadius.Value = 1.5;
			viewModel.DirectionAs.Value = SurfaceFilletToPlaneManagerViewModel.DirectionMethod.Opposite;
			Assert.Equal(1.5, manager->GetDefaultRadius()->GetValue());
			Assert.Equal(1, manager->GetDirectionMethod()->Value.GetValue());
			// OriginalSurfaceUsing on the view model is bound to GetOriginalSurfaceMethod on the
			// host.
			Assert.PropertyChanged(viewModel.OriginalSurfaceUsing, "Value", () => manager->GetOriginalSurfaceMethod()->Value.SetValue(1));
			viewModel.CycleCommand.Execute(null);
			Assert.Equal(ISurfaceFilletToPlaneManager.Selection.Cycle, manager->LastSelection);
			controller->Close();
			ISurfaceFilletToPlaneManager.Destroy(manager);
		}

		[Fact]
		public void FilletToSurfaces()
		{
			ISurfaceFilletToSurfacesManager* manager = ISurfaceFilletToSurfacesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle72(null);
			controller->SetManager(manager);
			SurfaceFilletToSurfacesManagerViewModel viewModel = (SurfaceFilletToSurfacesManagerViewModel)controller->GetViewModel();
			viewModel.FilletBothSides.Value = true;
			viewModel.TrimOptionAs.Value = SurfaceFilletToSurfacesManagerViewModel.TrimSurfacesMethod.Second;
			Assert.True(manager->GetFilletBothSides()->GetValue());
			// TrimSurfacesMethod.Second is expected as 2.
			Assert.Equal(2, manager->GetTrimSurfacesMethod()->Value.GetValue());
			Assert.PropertyChanged(viewModel.TrimActionAs, "Value", () => manager->GetOriginalSurfaceMethod()->Value.SetValue(1));
			// One editor reports both Value and IsEnabled from the same host holder.
			Assert.PropertyChanged(viewModel.TrimActionAs, "IsEnabled", () => manager->GetOriginalSurfaceMethod()->Value.SetIsEnabled(false));
			// After the event, the editor's IsEnabled is read directly to confirm the new state,
			// not only the notification.
			Assert.False(viewModel.TrimActionAs.IsEnabled);
			viewModel.ReselectSurfaces2Command.Execute(null);
			Assert.Equal(ISurfaceFilletToSurfacesManager.Selection.ReselectSurfaces2, manager->LastSelection);
			controller->Close();
			ISurfaceFilletToSurfacesManager.Destroy(manager);
		}

		[Fact]
		public void BlendThreeFillets()
		{
			ISurfaceBlendThreeFilletsManager* manager = ISurfaceBlendThreeFilletsManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle73(null);
			controller->SetManager(manager);
			SurfaceBlendThreeFilletsManagerViewModel viewModel = (SurfaceBlendThreeFilletsManagerViewModel)controller->GetViewModel();
			viewModel.KeepCurves.Value = true;
			viewModel.GeometryTypeAs.Value = SurfaceBlendThreeFilletsManagerViewModel.GeometryType.Mesh;
			Assert.True(manager->GetKeepCurves()->GetValue());
			// Mesh is expected as 2 here, as in the other dialogs with a geometry type.
			Assert.Equal(2, manager->GetGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.TrimSurfaces, "Value", () => manager->GetTrimSurfaces()->SetValue(true));
			viewModel.ReselectCommand.Execute(null);
			Assert.Equal(ISurfaceBlendThreeFilletsManager.Selection.Reselect, manager->LastSelection);
			controller->Close();
			ISurfaceBlendThreeFilletsManager.Destroy(manager);
		}

		[Fact]
		public void BlendTwoSurfaces()
		{
			ISurfaceBlendTwoSurfacesManager* manager = ISurfaceBlendTwoSurfacesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle74(null);
			controller->SetManager(manager);
			BlendTwoSurfacesViewModel viewModel = (BlendTwoSurfacesViewModel)controller->GetViewModel();
			viewModel.TrimSurfaces.Value = true;
			// Each blend surface has its own parameter set. This write goes to Surface2Parameters,
			// and the host write below goes to Surface1, which checks that the two sets are not
			// crossed.
			viewModel.Surface2Parameters.MagnitudeEnd.Value = 0.75;
			Assert.True(manager->GetTrimSurfaces()->GetValue());
			Assert.Equal(0.75, manager->GetSurface2Parameters()->GetMagnitudeEnd()->GetValue());
			Assert.PropertyChanged(viewModel.Surface1Parameters.MagnitudeStart, "Value", () => manager->GetSurface1Parameters()->GetMagnitudeStart()->SetValue(2));
			viewModel.TwistEndpointsCommand.Execute(null);
			Assert.Equal(ISurfaceBlendTwoSurfacesManager.Selection.TwistEndpoints, manager->LastSelection);
			// The editor is held as IDisposable before Close so it can be disposed again after the
			// view model has been closed.
			IDisposable geometryType = viewModel.GeometryTypeAs;
			controller->Close();
			// A second Dispose of the geometry type editor does nothing.
			geometryType.Dispose();
			// Destroy runs after the extra Dispose, so that Dispose happens while the manager
			// still exists.
			ISurfaceBlendTwoSurfacesManager.Destroy(manager);
		}

		[Fact]
		public void BlendThreeSurfaces()
		{
			ISurfaceBlendThreeSurfacesManager* manager = ISurfaceBlendThreeSurfacesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle75(null);
			controller->SetManager(manager);
			SurfaceBlendThreeSurfacesManagerViewModel viewModel = (SurfaceBlendThreeSurfacesManagerViewModel)controller->GetViewModel();
			viewModel.Surface3Parameters.MagnitudeStart.Value = 3;
			viewModel.GeometryTypeAs.Value = SurfaceBlendThreeSurfacesManagerViewModel.GeometryType.Sheet;
			// MagnitudeStart of the third surface is expected as 3, and Sheet as 1 on the next
			// line.
			Assert.Equal(3, manager->GetSurface3Parameters()->GetMagnitudeStart()->GetValue());
			Assert.Equal(1, manager->GetGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.KeepCurves, "Value", () => manager->GetKeepCurves()->SetValue(true));
			viewModel.ReselectSurface3Command.Execute(null);
			Assert.Equal(ISurfaceBlendThreeSurfacesManager.Selection.ReselectSurface3, manager->LastSelection);
			controller->Close();
			ISurfaceBlendThreeSurfacesManager.Destroy(manager);
		}

		[Fact]
		public void Edit()
		{
			ISurfaceEditManager* manager = ISurfaceEditManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle76(null);
			controller->SetManager(manager);
			SurfaceEditManagerViewModel viewModel = (SurfaceEditManagerViewModel)controller->GetViewModel();
			viewModel.DegreeInU.Value = 3;
			viewModel.TargetSurfaceName.Value = "Hood";
			Assert.Equal(3, manager->GetDegreeInU()->GetValue());
			// DegreeInU is an integer and TargetSurfaceName a string; both are written through the
			// view model and read back through host getters.
			Assert.Equal("Hood", manager->GetTargetSurfaceName()->GetValue());
			Assert.PropertyChanged(viewModel.CurvatureCombScale, "Value", () => manager->GetCurvatureCombScale()->SetValue(1.5));
			viewModel.ReselectSurfaceCommand.Execute(null);
			Assert.Equal(ISurfaceEditManager.Selection.ReselectSurface, manager->LastSelection);
			controller->Close();
			ISurfaceEditManager.Destroy(manager);
		}

		[Fact]
		public void OverflowUV()
		{
			ISurfaceOverflowUVManager* manager = ISurfaceOverflowUVManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle77(null);
			controller->SetManager(manager);
			SurfaceOverflowUVManagerViewModel viewModel = (SurfaceOverflowUVManagerViewModel)controller->GetViewModel();
			viewModel.MaximumDeviationTolerance.Value = 0.01;
			viewModel.UFlowlines.Value = 12;
			// The exact comparison of 0.01 expects the double to pass to the host unchanged.
			Assert.Equal(0.01, manager->GetMaximumDeviationTolerance()->GetValue());
			// UFlowlines is directly on the view model but nested under Flowlines on the host.
			Assert.Equal(12, manager->Flowlines.GetUFlowlines()->GetValue());
			// LargestDeviationFound is set by the host, so only the host-to-view direction is
			// checked for it.
			Assert.PropertyChanged(viewModel.LargestDeviationFound, "Value", () => manager->GetLargestDeviationFound()->SetValue(0.2));
			viewModel.ReselectAllTargetSurfacesCommand.Execute(null);
			Assert.Equal(ISurfaceOverflowUVManager.Selection.ReselectAllTargetSurfaces, manager->LastSelection);
			controller->Close();
			ISurfaceOverflowUVManager.Destroy(manager);
		}

		[Fact]
		public void ReflowUV()
		{
			ISurfaceReflowUVManager* manager = ISurfaceReflowUVManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle78(null);
			controller->SetManager(manager);
			SurfaceReflowUVManagerViewModel viewModel = (SurfaceReflowUVManagerViewModel)controller->GetViewModel();
			viewModel.RotationAngle.Value = 45;
			viewModel.DisplayVFlowlines.Value = true;
			Assert.Equal(45, manager->GetRotationAngle()->GetValue());
			// DisplayVFlowlines reaches the host's Flowlines sub-object, while RotationAngle sits
			// on the manager itself.
			Assert.True(manager->Flowlines.GetDisplayVFlowlines()->GetValue());
			Assert.PropertyChanged(viewModel.TargetSurfaceName, "Value", () => manager->GetTargetSurfaceName()->SetValue("Fender"));
			viewModel.BoundaryCurvesAddChainCommand.Execute(null);
			Assert.Equal(ISurfaceReflowUVManager.Selection.BoundaryCurvesAddChain, manager->LastSelection);
			controller->Close();
			ISurfaceReflowUVManager.Destroy(manager);
		}

		[Fact]
		public void EditUV()
		{
			ISurfaceEditUVManager* manager = ISurfaceEditUVManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle79(null);
			controller->SetManager(manager);
			EditUVViewModel viewModel = (EditUVViewModel)controller->GetViewModel();
			viewModel.VFlowlines.Value = 6;
			viewModel.DisplayUFlowlines.Value = true;
			// Both editors reach the Flowlines sub-object; the host's UFlowlines write of 4 then
			// checks the way back.
			Assert.Equal(6, manager->Flowlines.GetVFlowlines()->GetValue());
			Assert.True(manager->Flowlines.GetDisplayUFlowlines()->GetValue());
			Assert.PropertyChanged(viewModel.UFlowlines, "Value", () => manager->Flowlines.GetUFlowlines()->SetValue(4));
			viewModel.SwitchUVCommand.Execute(null);
			Assert.Equal(ISurfaceEditUVManager.Selection.SwitchUV, manager->LastSelection);
			controller->Close();
			ISurfaceEditUVManager.Destroy(manager);
		}

		[Fact]
		public void PowerSurface()
		{
			ISurfacePowerSurfaceManager* manager = ISurfacePowerSurfaceManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle80(null);
			controller->SetManager(manager);
			SurfacePowerSurfaceManagerViewModel viewModel = (SurfacePowerSurfaceManagerViewModel)controller->GetViewModel();
			viewModel.CurveWeight.Value = 0.5;
			viewModel.NormalsTangentTo.Value = SurfacePowerSurfaceManagerViewModel.NormalTangency.CPlane;
			Assert.Equal(0.5, manager->GetCurveWeight()->GetValue());
			// NormalTangency.CPlane is expected as 3 on the manager.
			Assert.Equal(3, manager->GetNormalTangency()->Value.GetValue());
			Assert.PropertyChanged(viewModel.GeometryTypeAs, "Value", () => manager->GetGeometryType()->Value.SetValue(1));
			viewModel.ReselectCurvesCommand.Execute(null);
			Assert.Equal(ISurfacePowerSurfaceManager.Selection.ReselectCurves, manager->LastSelection);
			controller->Close();
			ISurfacePowerSurfaceManager.Destroy(manager);
			// A value list made from a managed list disposes like one made from a host collection.
			new ManagedUI.Interop.ModelProxyCollection(new System.Collections.ObjectModel.ObservableCollection<SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel>()).Dispose();
		}

		[Fact]
		public void EnumCommandsSetTheirValueOnTheManagerByMemberNameAsEnumParse()
		{
			ISurfaceExtrudeManager* extrude = ISurfaceExtrudeManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle69(null);
			controller->SetManager(extrude);
			ExtrudeViewModel extrudeViewModel = (ExtrudeViewModel)controller->GetViewModel();
			// The "Direction" event is raised on the view model by the command itself, and
			// "BothSides" is expected as 2 on the host.
			Assert.PropertyChanged(extrudeViewModel, "Direction", () => extrudeViewModel.SetDirectionCommand.Execute("BothSides"));
			Assert.Equal(2, extrude->GetDirection()->GetValue());
			Assert.Throws<ArgumentException>(() => extrudeViewModel.SetExtrudeAxisDirectionCommand.Execute("z"));
			// After "z" is refused, the axis direction is expected to read 0.
			Assert.Equal(0, extrude->GetExtrudeAxisDirection()->GetValue());
			controller->Close();
			ISurfaceExtrudeManager.Destroy(extrude);

			// The surface sets keep their own numbers: Both is 3.
			ISurfaceBlendTwoSurfacesManager* blend = ISurfaceBlendTwoSurfacesManager.Create();
			controller = Module1.InvokeViewHandle74(null);
			controller->SetManager(blend);
			BlendTwoSurfacesViewModel blendViewModel = (BlendTwoSurfacesViewModel)controller->GetViewModel();
			blendViewModel.SetKeepOptionCommand.Execute("Both");
			blendViewModel.Surface1Parameters.SetDirectionCommand.Execute("OppositeDirection");
			Assert.Equal(3, blend->GetKeepOption()->GetValue());
			// "OppositeDirection" given to Surface1Parameters is expected as 1 on the host's
			// first-surface direction.
			Assert.Equal(1, blend->GetSurface1Parameters()->GetDirection()->GetValue());
			controller->Close();
			ISurfaceBlendTwoSurfacesManager.Destroy(blend);
		}

		[Fact]
		public void AssignValueCommandsOfTheEnumEditorsSetTheHostsValue()
		{
			ISurfaceDraftManager* manager = ISurfaceDraftManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle68(null);
			controller->SetManager(manager);
			SurfaceDraftManagerViewModel viewModel = (SurfaceDraftManagerViewModel)controller->GetViewModel();
			viewModel.DraftMethodAs.AssignValueCommand.Execute("Plane");
			viewModel.DraftDirectionAs.AssignValueCommand.Execute("Both");
			// "Plane" arrives as 1 and "Both" as 2, through the editors' AssignValueCommand rather
			// than a Set command on the view model.
			Assert.Equal(1, manager->GetDraftMethod()->Value.GetValue());
			Assert.Equal(2, manager->GetDraftDirection()->Value.GetValue());
			// A number parses even where no member has it; a name that is not a member does not.
			viewModel.GeometryTypeAs.AssignValueCommand.Execute("7");
			Assert.Equal(7, manager->GetGeometryType()->Value.GetValue());
			Assert.Throws<ArgumentException>(() => viewModel.DraftMethodAs.AssignValueCommand.Execute("length"));
			// The draft method still reads 1 from the earlier "Plane", so the refused "length"
			// left it unchanged.
			Assert.Equal(1, manager->GetDraftMethod()->Value.GetValue());
			controller->Close();
			ISurfaceDraftManager.Destroy(manager);
		}

		[Fact]
		public void SetShapeParsesTheShapeTheDialogKeeps()
		{
			ISurfaceBlendThreeFilletsManager* manager = ISurfaceBlendThreeFilletsManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle73(null);
			controller->SetManager(manager);
			SurfaceBlendThreeFilletsManagerViewModel viewModel = (SurfaceBlendThreeFilletsManagerViewModel)controller->GetViewModel();
			// The shape is kept on the view model's Shape property and is not read from the
			// manager; "SixSides" raises "Shape" and is stored.
			Assert.PropertyChanged(viewModel, "Shape", () => viewModel.SetShapeCommand.Execute("SixSides"));
			Assert.Equal(SurfaceBlendThreeFilletsManagerViewModel.BlendShape.SixSides, viewModel.Shape);
			// "FourSides" is expected to be refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => viewModel.SetShapeCommand.Execute("FourSides"));
			controller->Close();
			ISurfaceBlendThreeFilletsManager.Destroy(manager);
		}

		/// <summary>
		/// Repeats the open, bind and close count for each dialog of this class, with a fresh
		/// manager each time.
		/// </summary>
		[Fact]
		public void CloseDetachesEveryObserverTheDialogAttached()
		{
			ISurfaceUntrimManager* untrim = ISurfaceUntrimManager.Create();
			// The entry is wrapped in a lambda so ClosesAll decides when the dialog opens.
			ClosesAll(() => Module1.InvokeViewHandle67(null), untrim);
			ISurfaceUntrimManager.Destroy(untrim);
			ISurfaceDraftManager* draft = ISurfaceDraftManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle68(null), draft);
			ISurfaceDraftManager.Destroy(draft);
			ISurfaceExtrudeManager* extrude = ISurfaceExtrudeManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle69(null), extrude);
			ISurfaceExtrudeManager.Destroy(extrude);
			ISurfaceFilletToCurvesManager* filletToCurves = ISurfaceFilletToCurvesManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle70(null), filletToCurves);
			ISurfaceFilletToCurvesManager.Destroy(filletToCurves);
			ISurfaceFilletToPlaneManager* filletToPlane = ISurfaceFilletToPlaneManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle71(null), filletToPlane);
			ISurfaceFilletToPlaneManager.Destroy(filletToPlane);
			ISurfaceFilletToSurfacesManager* filletToSurfaces = ISurfaceFilletToSurfacesManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle72(null), filletToSurfaces);
			ISurfaceFilletToSurfacesManager.Destroy(filletToSurfaces);
			ISurfaceBlendThreeFilletsManager* blendThreeFillets = ISurfaceBlendThreeFilletsManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle73(null), blendThreeFillets);
			ISurfaceBlendThreeFilletsManager.Destroy(blendThreeFillets);
			ISurfaceBlendTwoSurfacesManager* blendTwoSurfaces = ISurfaceBlendTwoSurfacesManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle74(null), blendTwoSurfaces);
			ISurfaceBlendTwoSurfacesManager.Destroy(blendTwoSurfaces);
			ISurfaceBlendThreeSurfacesManager* blendThreeSurfaces = ISurfaceBlendThreeSurfacesManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle75(null), blendThreeSurfaces);
			ISurfaceBlendThreeSurfacesManager.Destroy(blendThreeSurfaces);
			ISurfaceEditManager* edit = ISurfaceEditManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle76(null), edit);
			ISurfaceEditManager.Destroy(edit);
			ISurfaceOverflowUVManager* overflowUV = ISurfaceOverflowUVManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle77(null), overflowUV);
			ISurfaceOverflowUVManager.Destroy(overflowUV);
			ISurfaceReflowUVManager* reflowUV = ISurfaceReflowUVManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle78(null), reflowUV);
			ISurfaceReflowUVManager.Destroy(reflowUV);
			ISurfaceEditUVManager* editUV = ISurfaceEditUVManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle79(null), editUV);
			ISurfaceEditUVManager.Destroy(editUV);
			ISurfacePowerSurfaceManager* powerSurface = ISurfacePowerSurfaceManager.Create();
			ClosesAll(() => Module1.InvokeViewHandle80(null), powerSurface);
			ISurfacePowerSurfaceManager.Destroy(powerSurface);
		}

		// The observers attached on this thread are read before the dialog opens and after it closes.
		private static void ClosesAll(Entry open, void* manager)
		{
			int before = IObservableModel.AttachedOnThread;
			// open runs after the count is read, so observers attached while the controller is
			// created are included.
			IManagedViewController* controller = open();
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			// Requires a strict rise, not just a change: binding must add observers.
			Assert.True(IObservableModel.AttachedOnThread > before);
			controller->Close();
			// The count must return exactly to where it started before the dialog opened.
			Assert.Equal(before, IObservableModel.AttachedOnThread);
		}
	}
}
