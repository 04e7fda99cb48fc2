/*
 * Covers the ten curve dialogs with the same sequence as the arc and circle tests: create a
 * manager, get a controller from a Module1 invoker, call SetManager, cast GetViewModel, exercise
 * bindings and commands, then Close before Destroy. Each per-dialog test checks a view-model write
 * on the manager, a manager write raising PropertyChanged on the view model, and, where the dialog
 * has one, a button command through LastSelection. The shared tests check that enum commands parse
 * as Enum.Parse does and leave the manager unchanged on refused text, and that Close returns
 * IObservableModel.AttachedOnThread to its value before SetManager.
 */
using System;
using ZENVEVEL.Interop;
using ZENVEVEL.ViewModels;
using Xunit;

namespace ManagedUI.Tests
{
	// The ten curve dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class CurveDialogTests
	{
		[Fact]
		public void CurveCenter()
		{
			IWireframeCurveCenterManager* manager = IWireframeCurveCenterManager.Create();
			// Five dialogs come from InvokeNativeHandle* invokers and five from InvokeViewHandle*.
			// Each returns a controller that still needs SetManager before its view model is read.
			IManagedViewController* controller = Module1.InvokeNativeHandleKc(null);
			controller->SetManager(manager);
			CurveCenterDialogViewModel viewModel = (CurveCenterDialogViewModel)controller->GetViewModel();
			viewModel.ChordHeightTolerance.Value = 0.01;
			Assert.Equal(0.01, manager->GetChordHeightTolerance()->GetValue());
			Assert.PropertyChanged(viewModel.ChordHeightTolerance, "Value", () => manager->GetChordHeightTolerance()->SetValue(0.02));
			// An empty property name in PropertyChanged means every property may have changed.
			// Apply is expected to raise exactly that on the view model, so all of its bindings
			// refresh, and to record Apply as the manager's LastSelection.
			Assert.PropertyChanged(viewModel, string.Empty, () => viewModel.ApplyCommand.Execute(null));
			Assert.Equal(IWireframeCurveCenterManager.Selection.Apply, manager->LastSelection);
			controller->Close();
			IWireframeCurveCenterManager.Destroy(manager);
		}

		[Fact]
		public void OnOneEdge()
		{
			IWireframeCurveOnOneEdgeManager* manager = IWireframeCurveOnOneEdgeManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKd(null);
			controller->SetManager(manager);
			WireframeCurveOnOneEdgeManagerViewModel viewModel = (WireframeCurveOnOneEdgeManagerViewModel)controller->GetViewModel();
			viewModel.BreakAngle.Value = 30;
			Assert.Equal(30, manager->GetBreakAngle()->GetValue());
			// A boolean manager write is observed on the wrapper's Value.
			Assert.PropertyChanged(viewModel.FitArcsAndLines, "Value", () => manager->GetFitArcsAndLines()->SetValue(true));
			controller->Close();
			IWireframeCurveOnOneEdgeManager.Destroy(manager);
		}

		[Fact]
		public void OnAllEdges()
		{
			IWireframeCurveOnAllEdgesManager* manager = IWireframeCurveOnAllEdgesManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKe(null);
			controller->SetManager(manager);
			WireframeCurveOnAllEdgesManagerViewModel viewModel = (WireframeCurveOnAllEdgesManagerViewModel)controller->GetViewModel();
			viewModel.OpenEdgesTolerance.Value = 0.1;
			// KeepLoopsOn is a plain enum property. Inside reads back as 1 on the manager, and
			// Outside stores 2 in the parse test below.
			viewModel.KeepLoopsOn = WireframeCurveOnAllEdgesManagerViewModel.LoopLocation.Inside;
			Assert.Equal(0.1, manager->GetOpenEdgesTolerance()->GetValue());
			Assert.Equal(1, manager->GetKeepLoopsOn()->GetValue());
			// The manager writing 2 must raise KeepLoopsOn on the view model itself, not on a
			// wrapper.
			Assert.PropertyChanged(viewModel, "KeepLoopsOn", () => manager->GetKeepLoopsOn()->SetValue(2));
			viewModel.ReselectAllCommand.Execute(null);
			Assert.Equal(IWireframeCurveOnAllEdgesManager.Selection.ReselectAll, manager->LastSelection);
			controller->Close();
			IWireframeCurveOnAllEdgesManager.Destroy(manager);
		}

		[Fact]
		public void ConstantParameter()
		{
			IWireframeCurveConstantParameterManager* manager = IWireframeCurveConstantParameterManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKf(null);
			controller->SetManager(manager);
			WireframeCurveConstantParameterManagerViewModel viewModel = (WireframeCurveConstantParameterManagerViewModel)controller->GetViewModel();
			viewModel.ChordHeightTolerance.Value = 0.02;
			Assert.Equal(0.02, manager->GetChordHeightTolerance()->GetValue());
			// Only IsEnabled is watched here: disabling the manager value must raise IsEnabled on
			// the view model's wrapper.
			Assert.PropertyChanged(viewModel.ChordHeightTolerance, "IsEnabled", () => manager->GetChordHeightTolerance()->SetIsEnabled(false));
			controller->Close();
			IWireframeCurveConstantParameterManager.Destroy(manager);
		}

		[Fact]
		public void Flowline()
		{
			IWireframeCurveFlowlineManager* manager = IWireframeCurveFlowlineManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKg(null);
			controller->SetManager(manager);
			WireframeCurveFlowlineManagerViewModel viewModel = (WireframeCurveFlowlineManagerViewModel)controller->GetViewModel();
			viewModel.Number.Value = 7;
			// Strings bind like numbers: the name written on the view model reads back unchanged
			// on the manager. Distance, set below, reads back as 1.
			viewModel.SelectionName.Value = "Chain 1";
			viewModel.Method = WireframeCurveFlowlineManagerViewModel.SubDivisionMethod.Distance;
			Assert.Equal(7, manager->GetNumber()->GetValue());
			Assert.Equal("Chain 1", manager->GetSelectionName()->GetValue());
			Assert.Equal(1, manager->GetMethod()->GetValue());
			// CreateCurvesIn is another plain enum property, so it is raised on the view model
			// itself when the manager writes 2.
			Assert.PropertyChanged(viewModel, "CreateCurvesIn", () => manager->GetCreateCurvesIn()->SetValue(2));
			viewModel.ReselectCommand.Execute(null);
			Assert.Equal(IWireframeCurveFlowlineManager.Selection.Reselect, manager->LastSelection);
			controller->Close();
			IWireframeCurveFlowlineManager.Destroy(manager);
		}

		[Fact]
		public void Dynamic()
		{
			IWireframeCurveDynamicManager* manager = IWireframeCurveDynamicManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle47(null);
			controller->SetManager(manager);
			WireframeCurveDynamicManagerViewModel viewModel = (WireframeCurveDynamicManagerViewModel)controller->GetViewModel();
			viewModel.ChordHeightTolerance.Value = 0.01;
			Assert.Equal(0.01, manager->GetChordHeightTolerance()->GetValue());
			Assert.PropertyChanged(viewModel.ChordHeightTolerance, "Value", () => manager->GetChordHeightTolerance()->SetValue(0.5));
			// Closing this dialog is expected to raise ChordHeightTolerance on the view model and
			// leave that property null. The test therefore closes inside the assertion, never
			// closes again, and then destroys the manager.
			Assert.PropertyChanged(viewModel, "ChordHeightTolerance", () => controller->Close());
			Assert.Null(viewModel.ChordHeightTolerance);
			IWireframeCurveDynamicManager.Destroy(manager);
		}

		[Fact]
		public void Slice()
		{
			IWireframeCurveSliceManager* manager = IWireframeCurveSliceManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle48(null);
			controller->SetManager(manager);
			WireframeCurveSliceManagerViewModel viewModel = (WireframeCurveSliceManagerViewModel)controller->GetViewModel();
			viewModel.Spacing.Value = 5;
			// PlaneName is a string value, synced like SelectionName in the flowline test.
			viewModel.PlaneName.Value = "Top";
			Assert.Equal(5, manager->GetSpacing()->GetValue());
			Assert.Equal("Top", manager->GetPlaneName()->GetValue());
			Assert.PropertyChanged(viewModel.Offset, "Value", () => manager->GetOffset()->SetValue(1.5));
			viewModel.AlongAxisCommand.Execute(null);
			Assert.Equal(IWireframeCurveSliceManager.Selection.AlongAxis, manager->LastSelection);
			controller->Close();
			IWireframeCurveSliceManager.Destroy(manager);
		}

		[Fact]
		public void PartingLine()
		{
			IWireframeCurvePartingLineManager* manager = IWireframeCurvePartingLineManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle49(null);
			controller->SetManager(manager);
			WireframeCurvePartingLineManagerViewModel viewModel = (WireframeCurvePartingLineManagerViewModel)controller->GetViewModel();
			viewModel.Angle.Value = 45;
			viewModel.Method = WireframeCurvePartingLineManagerViewModel.SubDivisionMethod.Angle;
			Assert.Equal(45, manager->GetAngle()->GetValue());
			Assert.Equal(2, manager->GetMethod()->GetValue());
			Assert.PropertyChanged(viewModel, "Method", () => manager->GetMethod()->SetValue(1));
			viewModel.AddSelectionCommand.Execute(null);
			Assert.Equal(IWireframeCurvePartingLineManager.Selection.AddSelection, manager->LastSelection);
			controller->Close();
			IWireframeCurvePartingLineManager.Destroy(manager);
		}

		[Fact]
		public void Intersection()
		{
			IWireframeCurveIntersectionManager* manager = IWireframeCurveIntersectionManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle50(null);
			controller->SetManager(manager);
			WireframeCurveIntersectionManagerViewModel viewModel = (WireframeCurveIntersectionManagerViewModel)controller->GetViewModel();
			viewModel.Set1.Value = 1;
			viewModel.JoinCurvesIntoEntity.Value = true;
			Assert.Equal(1, manager->GetSet1()->GetValue());
			Assert.True(manager->GetJoinCurvesIntoEntity()->GetValue());
			Assert.PropertyChanged(viewModel.ChordHeightTolerance, "Value", () => manager->GetChordHeightTolerance()->SetValue(0.002));
			viewModel.SelectionSet2ReselectEntityCommand.Execute(null);
			Assert.Equal(IWireframeCurveIntersectionManager.Selection.SelectionSet2ReselectEntity, manager->LastSelection);
			controller->Close();
			IWireframeCurveIntersectionManager.Destroy(manager);
		}

		[Fact]
		public void SliceAlongCurve()
		{
			IWireframeCurveSliceAlongCurveManager* manager = IWireframeCurveSliceAlongCurveManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle51(null);
			controller->SetManager(manager);
			WireframeCurveSliceAlongCurveManagerViewModel viewModel = (WireframeCurveSliceAlongCurveManagerViewModel)controller->GetViewModel();
			viewModel.SpacingNumber.Value = 4;
			// SpacingBy is a wrapper whose enum Value sits under Value on the manager. Points
			// reads back as 3.
			viewModel.SpacingBy.Value = WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod.Points;
			Assert.Equal(4, manager->GetSpacingNumber()->GetValue());
			Assert.Equal(3, manager->GetSpacingBy()->Value.GetValue());
			// A manager write of 1 must raise Value on the SpacingBy wrapper.
			Assert.PropertyChanged(viewModel.SpacingBy, "Value", () => manager->GetSpacingBy()->Value.SetValue(1));
			viewModel.AddPlaneCommand.Execute(null);
			Assert.Equal(IWireframeCurveSliceAlongCurveManager.Selection.AddPlane, manager->LastSelection);
			controller->Close();
			IWireframeCurveSliceAlongCurveManager.Destroy(manager);
		}

		// Each enum command takes a member's exact name, as Enum.Parse does: it sets the manager's
		// value, and any other text is refused and changes nothing.
		[Fact]
		public void EnumCommandsParseMemberNamesAsEnumParse()
		{
			IWireframeCurveOnAllEdgesManager* allEdges = IWireframeCurveOnAllEdgesManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKe(null);
			controller->SetManager(allEdges);
			WireframeCurveOnAllEdgesManagerViewModel allEdgesViewModel = (WireframeCurveOnAllEdgesManagerViewModel)controller->GetViewModel();
			// Outside stores 2. The lowercase name then throws, and the manager still holds 2
			// afterwards, so refused text changes nothing.
			allEdgesViewModel.EnumKeepLoopsOnCommand.Execute("Outside");
			Assert.Equal(2, allEdges->GetKeepLoopsOn()->GetValue());
			Assert.Throws<ArgumentException>(() => allEdgesViewModel.EnumKeepLoopsOnCommand.Execute("outside"));
			Assert.Equal(2, allEdges->GetKeepLoopsOn()->GetValue());
			controller->Close();
			IWireframeCurveOnAllEdgesManager.Destroy(allEdges);

			IWireframeCurveFlowlineManager* flowline = IWireframeCurveFlowlineManager.Create();
			controller = Module1.InvokeNativeHandleKg(null);
			controller->SetManager(flowline);
			WireframeCurveFlowlineManagerViewModel flowlineViewModel = (WireframeCurveFlowlineManagerViewModel)controller->GetViewModel();
			flowlineViewModel.EnumMethodCommand.Execute("PatchBoundaries");
			// PatchBoundaries stores 3 as Method, and V stores 1 as CreateCurvesIn.
			flowlineViewModel.EnumCreateCurvesInCommand.Execute("V");
			Assert.Equal(3, flowline->GetMethod()->GetValue());
			Assert.Equal(1, flowline->GetCreateCurvesIn()->GetValue());
			// Angle is a method of the parting line dialog, not of this one, so it throws here. W
			// is refused because it is not a CreateCurvesIn member.
			Assert.Throws<ArgumentException>(() => flowlineViewModel.EnumMethodCommand.Execute("Angle"));
			Assert.Throws<ArgumentException>(() => flowlineViewModel.EnumCreateCurvesInCommand.Execute("W"));
			controller->Close();
			IWireframeCurveFlowlineManager.Destroy(flowline);

			IWireframeCurvePartingLineManager* partingLine = IWireframeCurvePartingLineManager.Create();
			controller = Module1.InvokeViewHandle49(null);
			controller->SetManager(partingLine);
			WireframeCurvePartingLineManagerViewModel partingLineViewModel = (WireframeCurvePartingLineManagerViewModel)controller->GetViewModel();
			// Here Angle stores 2, while PatchBoundaries, a flowline method, throws. Each view
			// model parses against its own enum, even though the type names match.
			partingLineViewModel.EnumMethodCommand.Execute("Angle");
			Assert.Equal(2, partingLine->GetMethod()->GetValue());
			Assert.Throws<ArgumentException>(() => partingLineViewModel.EnumMethodCommand.Execute("PatchBoundaries"));
			controller->Close();
			IWireframeCurvePartingLineManager.Destroy(partingLine);

			IWireframeCurveSliceAlongCurveManager* sliceAlongCurve = IWireframeCurveSliceAlongCurveManager.Create();
			controller = Module1.InvokeViewHandle51(null);
			controller->SetManager(sliceAlongCurve);
			WireframeCurveSliceAlongCurveManagerViewModel sliceAlongCurveViewModel = (WireframeCurveSliceAlongCurveManagerViewModel)controller->GetViewModel();
			// ChordHeight stores 2. The shortened Chord is refused because Enum.Parse matches
			// whole member names only.
			sliceAlongCurveViewModel.SpacingBy.AssignValueCommand.Execute("ChordHeight");
			Assert.Equal(2, sliceAlongCurve->GetSpacingBy()->Value.GetValue());
			Assert.Throws<ArgumentException>(() => sliceAlongCurveViewModel.SpacingBy.AssignValueCommand.Execute("Chord"));
			controller->Close();
			IWireframeCurveSliceAlongCurveManager.Destroy(sliceAlongCurve);
		}

		[Fact]
		public void CloseDetachesEveryObserverTheDialogAttached()
		{
			IWireframeCurveCenterManager* center = IWireframeCurveCenterManager.Create();
			// CloseDetachesAll takes a fresh baseline for each dialog instead of one for the whole
			// test.
			CloseDetachesAll(Module1.InvokeNativeHandleKc(null), center);
			IWireframeCurveCenterManager.Destroy(center);
			IWireframeCurveOnOneEdgeManager* oneEdge = IWireframeCurveOnOneEdgeManager.Create();
			CloseDetachesAll(Module1.InvokeNativeHandleKd(null), oneEdge);
			IWireframeCurveOnOneEdgeManager.Destroy(oneEdge);
			IWireframeCurveOnAllEdgesManager* allEdges = IWireframeCurveOnAllEdgesManager.Create();
			CloseDetachesAll(Module1.InvokeNativeHandleKe(null), allEdges);
			IWireframeCurveOnAllEdgesManager.Destroy(allEdges);
			IWireframeCurveConstantParameterManager* constantParameter = IWireframeCurveConstantParameterManager.Create();
			CloseDetachesAll(Module1.InvokeNativeHandleKf(null), constantParameter);
			IWireframeCurveConstantParameterManager.Destroy(constantParameter);
			IWireframeCurveFlowlineManager* flowline = IWireframeCurveFlowlineManager.Create();
			CloseDetachesAll(Module1.InvokeNativeHandleKg(null), flowline);
			IWireframeCurveFlowlineManager.Destroy(flowline);
			IWireframeCurveDynamicManager* dynamic = IWireframeCurveDynamicManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle47(null), dynamic);
			IWireframeCurveDynamicManager.Destroy(dynamic);
			IWireframeCurveSliceManager* slice = IWireframeCurveSliceManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle48(null), slice);
			IWireframeCurveSliceManager.Destroy(slice);
			IWireframeCurvePartingLineManager* partingLine = IWireframeCurvePartingLineManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle49(null), partingLine);
			IWireframeCurvePartingLineManager.Destroy(partingLine);
			IWireframeCurveIntersectionManager* intersection = IWireframeCurveIntersectionManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle50(null), intersection);
			IWireframeCurveIntersectionManager.Destroy(intersection);
			IWireframeCurveSliceAlongCurveManager* sliceAlongCurve = IWireframeCurveSliceAlongCurveManager.Create();
			CloseDetachesAll(Module1.InvokeViewHandle51(null), sliceAlongCurve);
			IWireframeCurveSliceAlongCurveManager.Destroy(sliceAlongCurve);
		}

		/// <summary>
		/// Unlike the arc tests' helper, this one requires the count to rise, not just change, and
		/// the view model to exist after SetManager. Close must then bring the count back to
		/// exactly its value before SetManager.
		/// </summary>
		private static void CloseDetachesAll(IManagedViewController* controller, void* manager)
		{
			int before = IObservableModel.AttachedOnThread;
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			Assert.True(IObservableModel.AttachedOnThread > before);
			controller->Close();
			Assert.Equal(before, IObservableModel.AttachedOnThread);
		}
	}
}
