/*
 * Drives the surface dialogs through the same path the host takes and checks that edits travel
 * both ways between each view model and its native manager. Each test follows one order: Create
 * allocates the manager, a Module1 entry returns the controller, SetManager binds the two,
 * GetViewModel is cast to the dialog's view model type, and Close runs before the test calls
 * Destroy itself. View-model writes are checked by reading the manager's getters straight away.
 * Manager writes are checked with Assert.PropertyChanged on the bound editor, and commands are
 * checked through the manager's LastSelection. The last test counts
 * IObservableModel.AttachedOnThread around each dialog to show Close removes what binding added.
 */
using System;
using ZENVEVEL.Interop;
using Xunit;

namespace ManagedUI.Tests
{
	// The surface dialogs from ruled/lofted to split, opened as the host opens them: Module1.Invoke*,
	// then SetManager.
	public unsafe class SurfaceDialogTests
	{
		/// <summary>
		/// Covers an integer editor and an enum editor going to the manager, a bool coming back
		/// from it, and a reselect command.
		/// </summary>
		[Fact]
		public void RuledLofted()
		{
			ISurfaceRuledLoftedManager* manager = ISurfaceRuledLoftedManager.Create();
			// Each entry here is called with null; the controller it returns is closed by the
			// test, while the manager stays the test's to Destroy.
			IManagedViewController* controller = Module1.InvokeViewHandle52(null);
			controller->SetManager(manager);
			// The explicit cast throws InvalidCastException if the handle opened a different
			// dialog, so a wrong InvokeViewHandle number shows up here rather than as a wrong
			// value later.
			ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel viewModel = (ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel)controller->GetViewModel();
			viewModel.UFlowlines.Value = 8;
			viewModel.SyncBy.Value = ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod.PlanarSlice;
			// The read-back comes right after the setter, so the test expects the push to the
			// manager to happen synchronously inside the Value setter.
			Assert.Equal(8, manager->GetUFlowlines()->GetValue());
			// PlanarSlice is expected to reach the manager as 2, read through the nested Value
			// holder and then GetValue.
			Assert.Equal(2, manager->GetSyncBy()->Value.GetValue());
			// Assert.PropertyChanged subscribes to the IsRuled editor, runs the host-side
			// SetValue, and fails unless the editor raises PropertyChanged for "Value" during that
			// call, which checks the manager-to-view direction.
			Assert.PropertyChanged(viewModel.IsRuled, "Value", () => manager->GetIsRuled()->SetValue(true));
			// The command takes null as its parameter; the manager is expected to record which
			// selection it asked for in LastSelection.
			viewModel.ReselectSpineCurveCommand.Execute(null);
			Assert.Equal(ISurfaceRuledLoftedManager.Selection.ReselectSpineCurve, manager->LastSelection);
			// Close comes before Destroy; CloseDetachesEveryObserverItAttached shows that Close is
			// what takes the view's observers off the manager.
			controller->Close();
			ISurfaceRuledLoftedManager.Destroy(manager);
		}

		/// <summary>
		/// Besides Value, an editor mirrors the manager's enabled flag: SetIsEnabled(false) on the
		/// host side must raise "IsEnabled" on the Distance editor.
		/// </summary>
		[Fact]
		public void TrimmedEdgeExtend()
		{
			ISurfaceTrimmedEdgeExtendManager* manager = ISurfaceTrimmedEdgeExtendManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle61(null);
			controller->SetManager(manager);
			SurfaceTrimmedEdgeExtendManagerViewModel viewModel = (SurfaceTrimmedEdgeExtendManagerViewModel)controller->GetViewModel();
			viewModel.Distance.Value = 2.5;
			// 2.5 is exactly representable as a double, so the exact Assert.Equal on the read-back
			// holds without a tolerance.
			Assert.Equal(2.5, manager->GetDistance()->GetValue());
			Assert.PropertyChanged(viewModel.Distance, "IsEnabled", () => manager->GetDistance()->SetIsEnabled(false));
			controller->Close();
			ISurfaceTrimmedEdgeExtendManager.Destroy(manager);
		}

		/// <summary>
		/// Mixes editor-level and view-model-level events: EndAngle raises "Value" on its own
		/// editor, while Method is a plain view-model property, so its "Method" event is raised by
		/// the view model itself.
		/// </summary>
		[Fact]
		public void Fence()
		{
			ISurfaceFenceManager* manager = ISurfaceFenceManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle57(null);
			controller->SetManager(manager);
			SurfaceFenceManagerViewModel viewModel = (SurfaceFenceManagerViewModel)controller->GetViewModel();
			viewModel.StartHeight.Value = 5;
			viewModel.GeometryTypeAs.Value = SurfaceFenceManagerViewModel.GeometryType.Mesh;
			Assert.Equal(5, manager->GetStartHeight()->GetValue());
			// Mesh is expected to land on the manager as 2.
			Assert.Equal(2, manager->GetGeometryTypeAs()->Value.GetValue());
			Assert.PropertyChanged(viewModel.EndAngle, "Value", () => manager->GetEndAngle()->SetValue(30));
			Assert.PropertyChanged(viewModel, "Method", () => manager->GetMethod()->SetValue(1));
			viewModel.ReselectSurfaceCommand.Execute(null);
			Assert.Equal(ISurfaceFenceManager.Selection.ReselectSurface, manager->LastSelection);
			controller->Close();
			ISurfaceFenceManager.Destroy(manager);
		}

		[Fact]
		public void Revolved()
		{
			ISurfaceRevolvedManager* manager = ISurfaceRevolvedManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle53(null);
			controller->SetManager(manager);
			SurfaceRevolvedManagerViewModel viewModel = (SurfaceRevolvedManagerViewModel)controller->GetViewModel();
			viewModel.StartAngle.Value = 45;
			Assert.Equal(45, manager->GetStartAngle()->GetValue());
			// The host writes 1 and the editor is expected to read back Sheet, the reverse of
			// Offset, where Sheet is written and 1 is read.
			Assert.PropertyChanged(viewModel.GeometryTypeAs, "Value", () => manager->GetGeometryTypeAs()->Value.SetValue(1));
			Assert.Equal(SurfaceRevolvedManagerViewModel.GeometryType.Sheet, viewModel.GeometryTypeAs.Value);
			viewModel.SelectAxisCommand.Execute(null);
			Assert.Equal(ISurfaceRevolvedManager.Selection.SelectAxis, manager->LastSelection);
			controller->Close();
			ISurfaceRevolvedManager.Destroy(manager);
		}

		[Fact]
		public void TrimToPlane()
		{
			ISurfaceTrimToPlaneManager* manager = ISurfaceTrimToPlaneManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle60(null);
			controller->SetManager(manager);
			SurfaceTrimToPlaneManagerViewModel viewModel = (SurfaceTrimToPlaneManagerViewModel)controller->GetViewModel();
			viewModel.DirectionAs.Value = SurfaceTrimToPlaneManagerViewModel.DirectionMethod.Opposite;
			viewModel.SplitModel.Value = true;
			// Opposite is expected to arrive as 1, and the bool SplitModel as true.
			Assert.Equal(1, manager->GetDirectionAs()->Value.GetValue());
			Assert.True(manager->GetSplitModel()->GetValue());
			Assert.PropertyChanged(viewModel.KeepOriginalSurface, "Value", () => manager->GetKeepOriginalSurface()->SetValue(true));
			viewModel.SelectSurfacesCommand.Execute(null);
			Assert.Equal(ISurfaceTrimToPlaneManager.Selection.SelectSurfaces, manager->LastSelection);
			// After SelectSurfacesCommand runs, EntityReferences is expected to still be empty.
			Assert.Empty(viewModel.EntityReferences);
			controller->Close();
			ISurfaceTrimToPlaneManager.Destroy(manager);
		}

		[Fact]
		public void TrimToCurves()
		{
			ISurfaceTrimToCurvesManager* manager = ISurfaceTrimToCurvesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle59(null);
			controller->SetManager(manager);
			SurfaceTrimToCurvesManagerViewModel viewModel = (SurfaceTrimToCurvesManagerViewModel)controller->GetViewModel();
			viewModel.ProjectCurvesUsing.Value = SurfaceTrimToCurvesManagerViewModel.ProjectMethod.Normal;
			viewModel.Normal.Value = 0.5;
			// ProjectMethod.Normal arrives as 1; the separate Normal editor holds a double, so the
			// two members share a name but not a type.
			Assert.Equal(1, manager->GetProjectCurvesUsing()->Value.GetValue());
			Assert.Equal(0.5, manager->GetNormal()->GetValue());
			Assert.PropertyChanged(viewModel.ExtendCurvesToEdge, "Value", () => manager->GetExtendCurvesToEdge()->SetValue(true));
			viewModel.KeepSideCommand.Execute(null);
			Assert.Equal(ISurfaceTrimToCurvesManager.Selection.KeepSide, manager->LastSelection);
			controller->Close();
			ISurfaceTrimToCurvesManager.Destroy(manager);
		}

		[Fact]
		public void TrimToSurfaces()
		{
			ISurfaceTrimToSurfacesManager* manager = ISurfaceTrimToSurfacesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle58(null);
			controller->SetManager(manager);
			SurfaceTrimToSurfacesManagerViewModel viewModel = (SurfaceTrimToSurfacesManagerViewModel)controller->GetViewModel();
			viewModel.TrimOptionAs.Value = SurfaceTrimToSurfacesManagerViewModel.TrimMethod.Second;
			viewModel.UseCurrentAttributes.Value = true;
			// TrimMethod.Second arrives as 2.
			Assert.Equal(2, manager->GetTrimOptionAs()->Value.GetValue());
			Assert.True(manager->GetUseCurrentAttributes()->GetValue());
			// The host then writes 1 to the same holder, so "Value" is raised for a real change
			// from 2 to 1.
			Assert.PropertyChanged(viewModel.TrimOptionAs, "Value", () => manager->GetTrimOptionAs()->Value.SetValue(1));
			viewModel.KeepSideSurfaces2Command.Execute(null);
			Assert.Equal(ISurfaceTrimToSurfacesManager.Selection.KeepSideSurfaces2, manager->LastSelection);
			controller->Close();
			ISurfaceTrimToSurfacesManager.Destroy(manager);
		}

		[Fact]
		public void Offset()
		{
			ISurfaceOffsetManager* manager = ISurfaceOffsetManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle54(null);
			controller->SetManager(manager);
			SurfaceOffsetManagerViewModel viewModel = (SurfaceOffsetManagerViewModel)controller->GetViewModel();
			viewModel.OffsetDistance.Value = 1.25;
			viewModel.GeometryTypeAs.Value = SurfaceOffsetManagerViewModel.GeometryType.Sheet;
			// 1.25 is exactly representable, so the exact comparison holds; Sheet is expected as 1
			// on the next line.
			Assert.Equal(1.25, manager->GetOffsetDistance()->GetValue());
			Assert.Equal(1, manager->GetGeometryTypeAs()->Value.GetValue());
			// MaxPositiveOffset takes text on the manager side, so the event is checked for a
			// string value rather than a number.
			Assert.PropertyChanged(viewModel.MaxPositiveOffset, "Value", () => manager->GetMaxPositiveOffset()->SetValue("0.8"));
			viewModel.CycleNextCommand.Execute(null);
			Assert.Equal(ISurfaceOffsetManager.Selection.CycleNext, manager->LastSelection);
			controller->Close();
			ISurfaceOffsetManager.Destroy(manager);
		}

		[Fact]
		public void FromSolids()
		{
			ISurfaceFromSolidsManager* manager = ISurfaceFromSolidsManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle63(null);
			controller->SetManager(manager);
			SurfaceFromSolidsManagerViewModel viewModel = (SurfaceFromSolidsManagerViewModel)controller->GetViewModel();
			viewModel.UntrimmedSurfacesLevel.Value = 12;
			viewModel.AttributesUsing.Value = SurfaceFromSolidsManagerViewModel.AttributesMethod.Original;
			Assert.Equal(12, manager->GetUntrimmedSurfacesLevel()->GetValue());
			// AttributesMethod.Original is expected as 1 on the manager.
			Assert.Equal(1, manager->GetAttributesUsing()->Value.GetValue());
			Assert.PropertyChanged(viewModel.PreprocessSolid, "Value", () => manager->GetPreprocessSolid()->SetValue(true));
			viewModel.SelectLevelCommand.Execute(null);
			Assert.Equal(ISurfaceFromSolidsManager.Selection.SelectLevel, manager->LastSelection);
			controller->Close();
			ISurfaceFromSolidsManager.Destroy(manager);
		}

		[Fact]
		public void FlatBoundary()
		{
			ISurfaceFlatBoundaryManager* manager = ISurfaceFlatBoundaryManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle64(null);
			controller->SetManager(manager);
			SurfaceFlatBoundaryManagerViewModel viewModel = (SurfaceFlatBoundaryManagerViewModel)controller->GetViewModel();
			viewModel.OverlappingChains.Value = true;
			Assert.True(manager->GetOverlappingChains()->GetValue());
			Assert.PropertyChanged(viewModel.GeometryTypeAs, "Value", () => manager->GetGeometryTypeAs()->Value.SetValue(2));
			// A host write of 2 is expected to read back as Mesh, matching the 2 that Fence and
			// FillHoles expect when Mesh is written.
			Assert.Equal(SurfaceFlatBoundaryManagerViewModel.GeometryType.Mesh, viewModel.GeometryTypeAs.Value);
			viewModel.AddChainsCommand.Execute(null);
			Assert.Equal(ISurfaceFlatBoundaryManager.Selection.AddChains, manager->LastSelection);
			controller->Close();
			ISurfaceFlatBoundaryManager.Destroy(manager);
		}

		[Fact]
		public void Swept()
		{
			ISurfaceSweptManager* manager = ISurfaceSweptManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle55(null);
			controller->SetManager(manager);
			SurfaceSweptManagerViewModel viewModel = (SurfaceSweptManagerViewModel)controller->GetViewModel();
			viewModel.UseCplane.Value = true;
			// Orientation is set as a plain view-model property, not through a .Value editor, and
			// TwoRails is expected as 3 on the manager.
			viewModel.Orientation = SurfaceSweptManagerViewModel.OrientationMode.TwoRails;
			Assert.True(manager->GetUseCplane()->GetValue());
			Assert.Equal(3, manager->GetOrientation()->GetValue());
			Assert.PropertyChanged(viewModel.GeometryTypeAs, "Value", () => manager->GetGeometryTypeAs()->Value.SetValue(1));
			viewModel.RechainAllCommand.Execute(null);
			Assert.Equal(ISurfaceSweptManager.Selection.RechainAll, manager->LastSelection);
			controller->Close();
			ISurfaceSweptManager.Destroy(manager);
		}

		[Fact]
		public void Split()
		{
			ISurfaceSplitManager* manager = ISurfaceSplitManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle66(null);
			controller->SetManager(manager);
			SurfaceSplitManagerViewModel viewModel = (SurfaceSplitManagerViewModel)controller->GetViewModel();
			viewModel.UseCurrentAttributes.Value = true;
			Assert.True(manager->GetUseCurrentAttributes()->GetValue());
			// Split checks only one bool, in both directions: its Value going out and its
			// IsEnabled coming back.
			Assert.PropertyChanged(viewModel.UseCurrentAttributes, "IsEnabled", () => manager->GetUseCurrentAttributes()->SetIsEnabled(false));
			controller->Close();
			ISurfaceSplitManager.Destroy(manager);
		}

		[Fact]
		public void Extend()
		{
			ISurfaceExtendManager* manager = ISurfaceExtendManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle62(null);
			controller->SetManager(manager);
			ZENVEVEL.ViewModels.SurfaceExtendManagerViewModel viewModel = (ZENVEVEL.ViewModels.SurfaceExtendManagerViewModel)controller->GetViewModel();
			viewModel.Distance.Value = 6;
			viewModel.IsLinear.Value = true;
			Assert.Equal(6, manager->GetDistance()->GetValue());
			Assert.True(manager->GetIsLinear()->GetValue());
			// SelectionTarget carries a string on the manager, so the event is triggered by a text
			// write.
			Assert.PropertyChanged(viewModel.SelectionTarget, "Value", () => manager->GetSelectionTarget()->SetValue("Edge"));
			viewModel.TargetCommand.Execute(null);
			Assert.Equal(ISurfaceExtendManager.Selection.Target, manager->LastSelection);
			controller->Close();
			ISurfaceExtendManager.Destroy(manager);
		}

		[Fact]
		public void FillHoles()
		{
			ISurfaceFillHolesManager* manager = ISurfaceFillHolesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle65(null);
			controller->SetManager(manager);
			ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel viewModel = (ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel)controller->GetViewModel();
			viewModel.FillAllHoles.Value = true;
			viewModel.GeometryTypeAs.Value = ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType.Mesh;
			Assert.True(manager->GetFillAllHoles()->GetValue());
			Assert.Equal(2, manager->GetGeometryTypeAs()->Value.GetValue());
			// Writing 0 after Mesh (2) is a real change, so the editor has something to report.
			Assert.PropertyChanged(viewModel.GeometryTypeAs, "Value", () => manager->GetGeometryTypeAs()->Value.SetValue(0));
			viewModel.ReselectAllCommand.Execute(null);
			Assert.Equal(ISurfaceFillHolesManager.Selection.ReselectAll, manager->LastSelection);
			controller->Close();
			ISurfaceFillHolesManager.Destroy(manager);
		}

		[Fact]
		public void Net()
		{
			ISurfaceNetManager* manager = ISurfaceNetManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle56(null);
			controller->SetManager(manager);
			ZENVEVEL.ViewModels.SurfaceNetManagerViewModel viewModel = (ZENVEVEL.ViewModels.SurfaceNetManagerViewModel)controller->GetViewModel();
			// Mode, like Swept's Orientation, is a property on the view model itself; Average is
			// expected as 2 on the manager.
			viewModel.Mode = ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode.Average;
			viewModel.GeometryTypeAs.Value = ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType.Sheet;
			Assert.Equal(2, manager->GetMode()->GetValue());
			Assert.Equal(1, manager->GetGeometryTypeAs()->Value.GetValue());
			// A host write of 1 must raise "Mode" on the view model, not on an editor.
			Assert.PropertyChanged(viewModel, "Mode", () => manager->GetMode()->SetValue(1));
			viewModel.RechainAllCommand.Execute(null);
			Assert.Equal(ISurfaceNetManager.Selection.RechainAll, manager->LastSelection);
			controller->Close();
			ISurfaceNetManager.Destroy(manager);
		}

		// SetMethod, SetOrientation, SetMode and a value's AssignValue parse their argument with
		// Enum.Parse: by exact member name (the fence's methods keep their declared numbers), a
		// numeric string is taken as is, anything else is refused.
		[Fact]
		public void EnumCommandsParseTheirArgumentAsEnumParse()
		{
			ISurfaceFenceManager* fence = ISurfaceFenceManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle57(null);
			controller->SetManager(fence);
			SurfaceFenceManagerViewModel fenceViewModel = (SurfaceFenceManagerViewModel)controller->GetViewModel();
			// "Linear" is expected to set the fence method to 1.
			fenceViewModel.SetMethodCommand.Execute("Linear");
			Assert.Equal(1, fence->GetMethod()->GetValue());
			// "7" is taken as the number 7 and written as is.
			fenceViewModel.GeometryTypeAs.AssignValueCommand.Execute("7");
			Assert.Equal(7, fence->GetGeometryTypeAs()->Value.GetValue());
			// The ArgumentException comes out of Execute itself rather than being swallowed by the
			// command.
			Assert.Throws<ArgumentException>(() => fenceViewModel.SetMethodCommand.Execute("linear"));
			controller->Close();
			ISurfaceFenceManager.Destroy(fence);
			// The controller local is reused for the next dialog only after the previous one is
			// closed and its manager destroyed.
			ISurfaceSweptManager* swept = ISurfaceSweptManager.Create();
			controller = Module1.InvokeViewHandle55(null);
			controller->SetManager(swept);
			SurfaceSweptManagerViewModel sweptViewModel = (SurfaceSweptManagerViewModel)controller->GetViewModel();
			sweptViewModel.SetOrientationCommand.Execute("NormalToSurface");
			// "NormalToSurface" is expected to set the orientation to 2; "Spin" is refused on the
			// next line.
			Assert.Equal(2, swept->GetOrientation()->GetValue());
			Assert.Throws<ArgumentException>(() => sweptViewModel.SetOrientationCommand.Execute("Spin"));
			controller->Close();
			ISurfaceSweptManager.Destroy(swept);
			ISurfaceNetManager* net = ISurfaceNetManager.Create();
			controller = Module1.InvokeViewHandle56(null);
			controller->SetManager(net);
			ZENVEVEL.ViewModels.SurfaceNetManagerViewModel netViewModel = (ZENVEVEL.ViewModels.SurfaceNetManagerViewModel)controller->GetViewModel();
			netViewModel.SetModeCommand.Execute("Across");
			// "Across" is expected to set the mode to 1; "Solid" is then refused by the Net
			// geometry editor.
			Assert.Equal(1, net->GetMode()->GetValue());
			Assert.Throws<ArgumentException>(() => netViewModel.GeometryTypeAs.AssignValueCommand.Execute("Solid"));
			controller->Close();
			ISurfaceNetManager.Destroy(net);
		}

		/// <summary>
		/// Runs the attach-and-detach count for each dialog of this class, each with a fresh
		/// manager that is destroyed right after its check.
		/// </summary>
		[Fact]
		public void CloseDetachesEveryObserverItAttached()
		{
			ISurfaceTrimmedEdgeExtendManager* trimmedEdgeExtend = ISurfaceTrimmedEdgeExtendManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle61(null), trimmedEdgeExtend);
			ISurfaceTrimmedEdgeExtendManager.Destroy(trimmedEdgeExtend);
			ISurfaceFenceManager* fence = ISurfaceFenceManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle57(null), fence);
			ISurfaceFenceManager.Destroy(fence);
			ISurfaceRevolvedManager* revolved = ISurfaceRevolvedManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle53(null), revolved);
			ISurfaceRevolvedManager.Destroy(revolved);
			ISurfaceTrimToPlaneManager* trimToPlane = ISurfaceTrimToPlaneManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle60(null), trimToPlane);
			ISurfaceTrimToPlaneManager.Destroy(trimToPlane);
			ISurfaceTrimToCurvesManager* trimToCurves = ISurfaceTrimToCurvesManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle59(null), trimToCurves);
			ISurfaceTrimToCurvesManager.Destroy(trimToCurves);
			ISurfaceTrimToSurfacesManager* trimToSurfaces = ISurfaceTrimToSurfacesManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle58(null), trimToSurfaces);
			ISurfaceTrimToSurfacesManager.Destroy(trimToSurfaces);
			ISurfaceOffsetManager* offset = ISurfaceOffsetManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle54(null), offset);
			ISurfaceOffsetManager.Destroy(offset);
			ISurfaceFromSolidsManager* fromSolids = ISurfaceFromSolidsManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle63(null), fromSolids);
			ISurfaceFromSolidsManager.Destroy(fromSolids);
			ISurfaceFlatBoundaryManager* flatBoundary = ISurfaceFlatBoundaryManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle64(null), flatBoundary);
			ISurfaceFlatBoundaryManager.Destroy(flatBoundary);
			ISurfaceSweptManager* swept = ISurfaceSweptManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle55(null), swept);
			ISurfaceSweptManager.Destroy(swept);
			ISurfaceSplitManager* split = ISurfaceSplitManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle66(null), split);
			ISurfaceSplitManager.Destroy(split);
			ISurfaceExtendManager* extend = ISurfaceExtendManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle62(null), extend);
			ISurfaceExtendManager.Destroy(extend);
			ISurfaceFillHolesManager* fillHoles = ISurfaceFillHolesManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle65(null), fillHoles);
			ISurfaceFillHolesManager.Destroy(fillHoles);
			ISurfaceNetManager* net = ISurfaceNetManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle56(null), net);
			ISurfaceNetManager.Destroy(net);
			ISurfaceRuledLoftedManager* ruledLofted = ISurfaceRuledLoftedManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle52(null), ruledLofted);
			ISurfaceRuledLoftedManager.Destroy(ruledLofted);
		}

		/// <summary>
		/// Reads the attached-observer count after the controller is already open, so only what
		/// SetManager and GetViewModel add is measured; the manager is passed as void* so one
		/// helper serves each manager type.
		/// </summary>
		private static void CloseDetachesAll(IManagedViewController* controller, void* manager)
		{
			int before = IObservableModel.AttachedOnThread;
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			// NotEqual checks only that the count moved while bound, not by how much.
			Assert.NotEqual(before, IObservableModel.AttachedOnThread);
			controller->Close();
			// Equality rather than a bound: one observer left attached, or one removed twice,
			// fails here.
			Assert.Equal(before, IObservableModel.AttachedOnThread);
		}
	}
}
