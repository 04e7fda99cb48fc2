/*
 * Tests that each of the seven spline dialogs keeps its view model and its host manager in step,
 * in both directions. Each test creates a host manager, opens a controller through its
 * Module1.Invoke* method, and passes the manager to SetManager before it reads the view model. It
 * then sets view-model values and checks that the host sees them, sets host values and checks that
 * the view model raises PropertyChanged, and runs commands and checks that the host's
 * LastSelection records them. Every test calls Close before Destroy, so the view model is released
 * while its manager still exists.
 */
using System;
using ZENVEVEL.Interop;
using Xunit;
using ModifyViewModel = ZENVEVEL.ViewModels.WireframeSplineModifyManagerViewModel;
using SimplifyViewModel = ZENVEVEL.ViewModels.WireframeSplineSimplifyManagerViewModel;

namespace ManagedUI.Tests
{
	// The seven spline dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class SplineDialogTests
	{
		/// <summary>
		/// Setting a view-model value writes through to the host at once, with no separate commit
		/// step: ToEnd reaches the host's start condition as 3. An angle set on the host's end
		/// condition raises "Value" on the matching view-model Angle object.
		/// </summary>
		[Fact]
		public void Manual()
		{
			IWireframeSplineManualManager* manager = IWireframeSplineManualManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot28(null);
			// The view model only exists after SetManager, so GetViewModel must come after this
			// call.
			controller->SetManager(manager);
			WireframeSplineManualManagerViewModel viewModel = (WireframeSplineManualManagerViewModel)controller->GetViewModel();
			viewModel.EditEndConditions.Value = true;
			viewModel.StartEndpointCondition.EndpointCondition = WireframeSplineEndpointConditionViewModel.SplineEndpointCondition.ToEnd;
			Assert.True(manager->EndConditions.GetEditEndConditions()->GetValue());
			Assert.Equal(3, manager->EndConditions.GetStartEndpointCondition()->GetEndpointCondition()->GetValue());
			// The angle is written to the end condition, which is the end whose view-model object
			// is watched. Writing it to the start condition would raise nothing here.
			Assert.PropertyChanged(viewModel.EndEndpointCondition.Angle, "Value", () => manager->EndConditions.GetEndEndpointCondition()->GetAngle()->SetValue(45));
			viewModel.BackUpOnePointCommand.Execute(null);
			Assert.Equal(IWireframeSplineManualManager.Selection.BackUpOnePoint, manager->LastSelection);
			controller->Close();
			IWireframeSplineManualManager.Destroy(manager);
		}

		/// <summary>
		/// A value written to the end condition reaches the host's end condition. A host write to
		/// EditEndConditions raises "Value" on the view-model property object, not on the view
		/// model itself.
		/// </summary>
		[Fact]
		public void Automatic()
		{
			IWireframeSplineAutomaticManager* manager = IWireframeSplineAutomaticManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot29(null);
			controller->SetManager(manager);
			WireframeSplineAutomaticManagerViewModel viewModel = (WireframeSplineAutomaticManagerViewModel)controller->GetViewModel();
			viewModel.EndEndpointCondition.IsDirection1.Value = true;
			Assert.True(manager->EndConditions.GetEndEndpointCondition()->GetIsDirection1()->GetValue());
			Assert.PropertyChanged(viewModel.EditEndConditions, "Value", () => manager->EndConditions.GetEditEndConditions()->SetValue(true));
			viewModel.SelectAutoPointsCommand.Execute(null);
			Assert.Equal(IWireframeSplineAutomaticManager.Selection.SelectAutoPoints, manager->LastSelection);
			controller->Close();
			IWireframeSplineAutomaticManager.Destroy(manager);
		}

		/// <summary>
		/// Doubles and integers pass through unchanged: 0.01 and 3 read back as 0.01 and 3. The
		/// select-level command is recorded as the manager's LastSelection.
		/// </summary>
		[Fact]
		public void Curves()
		{
			IWireframeSplineCurvesManager* manager = IWireframeSplineCurvesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot30(null);
			controller->SetManager(manager);
			WireframeSplineCurvesManagerViewModel viewModel = (WireframeSplineCurvesManagerViewModel)controller->GetViewModel();
			viewModel.Tolerance.Value = 0.01;
			viewModel.Level.Value = 3;
			Assert.Equal(0.01, manager->GetTolerance()->GetValue());
			Assert.Equal(3, manager->GetLevel()->GetValue());
			Assert.PropertyChanged(viewModel.BlendDistance, "Value", () => manager->GetBlendDistance()->SetValue(2));
			viewModel.SelectLevelCommand.Execute(null);
			Assert.Equal(IWireframeSplineCurvesManager.Selection.SelectLevel, manager->LastSelection);
			controller->Close();
			IWireframeSplineCurvesManager.Destroy(manager);
		}

		/// <summary>
		/// Values inside a nested parameter group, such as Entity2Parameters.Magnitude, reach the
		/// matching group on the host. The host trim option surfaces as a TrimOption property on
		/// the view model itself: host value 2 reads back as TrimMethod.Entity2.
		/// </summary>
		[Fact]
		public void Blended()
		{
			IWireframeSplineBlendedManager* manager = IWireframeSplineBlendedManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot31(null);
			controller->SetManager(manager);
			WireframeSplineBlendedManagerViewModel viewModel = (WireframeSplineBlendedManagerViewModel)controller->GetViewModel();
			viewModel.Trim.Value = true;
			viewModel.Entity2Parameters.Magnitude.Value = 1.5;
			Assert.True(manager->GetTrim()->GetValue());
			Assert.Equal(1.5, manager->GetEntity2Parameters()->GetMagnitude()->GetValue());
			Assert.PropertyChanged(viewModel, "TrimOption", () => manager->GetTrimOption()->SetValue(2));
			Assert.Equal(WireframeSplineBlendedManagerViewModel.TrimMethod.Entity2, viewModel.TrimOption);
			// A command in Entity1Parameters is recorded on the host's Entity1 parameter group,
			// not on the manager.
			viewModel.Entity1Parameters.ReselectEntityCommand.Execute(null);
			Assert.Equal(IWireframeSplineBlendedParameters.Selection.ReselectEntity, manager->GetEntity1Parameters()->LastSelection);
			controller->Close();
			IWireframeSplineBlendedManager.Destroy(manager);
		}

		/// <summary>
		/// This dialog has no command to check, so only the two-way sync of Endpoint1 and Endpoint2
		/// is tested.
		/// </summary>
		[Fact]
		public void Modify()
		{
			IWireframeSplineModifyManager* manager = IWireframeSplineModifyManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot32(null);
			controller->SetManager(manager);
			ModifyViewModel viewModel = (ModifyViewModel)controller->GetViewModel();
			viewModel.Endpoint1.Value = true;
			Assert.True(manager->GetEndpoint1()->GetValue());
			Assert.PropertyChanged(viewModel.Endpoint2, "Value", () => manager->GetEndpoint2()->SetValue(true));
			controller->Close();
			IWireframeSplineModifyManager.Destroy(manager);
		}

		[Fact]
		public void Simplify()
		{
			// The Blank method reaches the host as 2. A host write of 1 raises "Value" on
			// OriginalSplineUsing, so enum-valued properties notify the same way numeric ones do.
			IWireframeSplineSimplifyManager* manager = IWireframeSplineSimplifyManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot33(null);
			controller->SetManager(manager);
			SimplifyViewModel viewModel = (SimplifyViewModel)controller->GetViewModel();
			viewModel.Tolerance.Value = 0.02;
			viewModel.OriginalSplineUsing.Value = SimplifyViewModel.OriginalSplineMethod.Blank;
			Assert.Equal(0.02, manager->GetTolerance()->GetValue());
			Assert.Equal(2, manager->GetOriginalSplineUsing()->GetValue());
			Assert.PropertyChanged(viewModel.DetectionAngle, "Value", () => manager->GetDetectionAngle()->SetValue(15));
			// The host value changes here from 2 to 1, so the view model sees an actual change.
			Assert.PropertyChanged(viewModel.OriginalSplineUsing, "Value", () => manager->GetOriginalSplineUsing()->SetValue(1));
			controller->Close();
			IWireframeSplineSimplifyManager.Destroy(manager);
		}

		/// <summary>
		/// Integer, string and enum values all write through: BinormalPlane reaches the host as 1.
		/// A host TangenciesBy change raises "TangenciesBy" on the view model itself, like
		/// TrimOption in the blended dialog.
		/// </summary>
		[Fact]
		public void Edit()
		{
			IWireframeSplineEditManager* manager = IWireframeSplineEditManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot34(null);
			controller->SetManager(manager);
			WireframeSplineEditManagerViewModel viewModel = (WireframeSplineEditManagerViewModel)controller->GetViewModel();
			viewModel.DegreeOfCurve.Value = 3;
			viewModel.TargetSplineName.Value = "S1";
			viewModel.ModifyPointsBy = WireframeSplineEditManagerViewModel.ModifyMethod.BinormalPlane;
			Assert.Equal(3, manager->GetDegreeOfCurve()->GetValue());
			Assert.Equal("S1", manager->GetTargetSplineName()->GetValue());
			Assert.Equal(1, manager->GetModifyPointsBy()->GetValue());
			Assert.PropertyChanged(viewModel, "TangenciesBy", () => manager->GetTangenciesBy()->SetValue(1));
			viewModel.RelaxCommand.Execute(null);
			Assert.Equal(IWireframeSplineEditManager.Selection.Relax, manager->LastSelection);
			controller->Close();
			IWireframeSplineEditManager.Destroy(manager);
		}

		// The enum commands parse their text as Enum.Parse does: a member's name or a number, the
		// name case-sensitive; a name that is no member throws and leaves the value as it was.
		[Fact]
		public void EnumCommandsParseAsEnumParse()
		{
			// The curves dialog is opened alone here. Each dialog in this test is closed and its
			// manager destroyed before the next one is opened, and the controller variable is
			// reused.
			IWireframeSplineCurvesManager* curves = IWireframeSplineCurvesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot30(null);
			controller->SetManager(curves);
			WireframeSplineCurvesManagerViewModel curvesViewModel = (WireframeSplineCurvesManagerViewModel)controller->GetViewModel();
			curvesViewModel.SetConversionActionCommand.Execute("Move");
			// "Move" parses to member value 3.
			Assert.Equal(3, curves->GetConversionAction()->GetValue());
			Assert.Throws<ArgumentException>(() => curvesViewModel.SetConversionActionCommand.Execute("keep"));
			// The failed "keep" left the value at 3, so a parse failure never writes to the host.
			Assert.Equal(3, curves->GetConversionAction()->GetValue());
			controller->Close();
			IWireframeSplineCurvesManager.Destroy(curves);

			IWireframeSplineBlendedManager* blended = IWireframeSplineBlendedManager.Create();
			controller = Module1.InvokeMarshalSlot31(null);
			controller->SetManager(blended);
			WireframeSplineBlendedManagerViewModel blendedViewModel = (WireframeSplineBlendedManagerViewModel)controller->GetViewModel();
			// A number outside the members still parses, to a value no member names.
			blendedViewModel.SetTrimOptionCommand.Execute("5");
			// 5 names no TrimMethod member, yet it reaches the host unchanged.
			Assert.Equal(5, blended->GetTrimOption()->GetValue());
			blendedViewModel.Entity2Parameters.SetDirectionCommand.Execute("OppositeDirection");
			Assert.Equal(1, blended->GetEntity2Parameters()->GetDirection()->GetValue());
			// The Entity1 direction is still 0, so the Entity2 command touched only its own group.
			Assert.Equal(0, blended->GetEntity1Parameters()->GetDirection()->GetValue());
			controller->Close();
			IWireframeSplineBlendedManager.Destroy(blended);

			IWireframeSplineEditManager* edit = IWireframeSplineEditManager.Create();
			controller = Module1.InvokeMarshalSlot34(null);
			controller->SetManager(edit);
			WireframeSplineEditManagerViewModel editViewModel = (WireframeSplineEditManagerViewModel)controller->GetViewModel();
			// "1" parses by number and "NumberOfTeeth" parses by name. The first result is checked
			// on the view model and the second on the host.
			editViewModel.EnumOriginalSplinesActionCommand.Execute("1");
			editViewModel.EnumSpaceCurvatureCombTeethByCommand.Execute("NumberOfTeeth");
			Assert.Equal(WireframeSplineEditManagerViewModel.OriginalSplinesOption.Copy, editViewModel.OriginalSplinesAction);
			Assert.Equal(1, edit->GetSpaceCurvatureCombTeethBy()->GetValue());
			// An empty string is neither a name nor a number, so parsing throws ArgumentException.
			Assert.Throws<ArgumentException>(() => editViewModel.EnumTangenciesByCommand.Execute(""));
			controller->Close();
			IWireframeSplineEditManager.Destroy(edit);

			IWireframeSplineSimplifyManager* simplify = IWireframeSplineSimplifyManager.Create();
			controller = Module1.InvokeMarshalSlot33(null);
			controller->SetManager(simplify);
			SimplifyViewModel simplifyViewModel = (SimplifyViewModel)controller->GetViewModel();
			// This command sits on the property object OriginalSplineUsing rather than on the view
			// model. "Keep" gives 1.
			simplifyViewModel.OriginalSplineUsing.AssignValueCommand.Execute("Keep");
			Assert.Equal(1, simplify->GetOriginalSplineUsing()->GetValue());
			Assert.Throws<ArgumentException>(() => simplifyViewModel.OriginalSplineUsing.AssignValueCommand.Execute("Hide"));
			// After "Hide" fails, the value is still the 1 set by "Keep".
			Assert.Equal(1, simplify->GetOriginalSplineUsing()->GetValue());
			controller->Close();
			IWireframeSplineSimplifyManager.Destroy(simplify);
		}

		// An end's commands reach that end's condition on the host, not the other end's.
		[Fact]
		public void EndpointConditionCommandsReachTheirEnd()
		{
			// The start end gets a Flip and the end end gets a Select, so a swapped route would
			// show in both asserts.
			IWireframeSplineAutomaticManager* manager = IWireframeSplineAutomaticManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot29(null);
			controller->SetManager(manager);
			WireframeSplineAutomaticManagerViewModel viewModel = (WireframeSplineAutomaticManagerViewModel)controller->GetViewModel();
			viewModel.StartEndpointCondition.FlipCommand.Execute(null);
			viewModel.EndEndpointCondition.SelectCommand.Execute(null);
			Assert.Equal(IWireframeSplineEndpointCondition.Selection.Flip, manager->EndConditions.GetStartEndpointCondition()->LastSelection);
			Assert.Equal(IWireframeSplineEndpointCondition.Selection.Select, manager->EndConditions.GetEndEndpointCondition()->LastSelection);
			// Endpoint commands are recorded only on their endpoint condition, and the manager's
			// own LastSelection stays None.
			Assert.Equal(IWireframeSplineAutomaticManager.Selection.None, manager->LastSelection);
			controller->Close();
			IWireframeSplineAutomaticManager.Destroy(manager);
		}

		[Fact]
		public void CloseLeavesNoneOfItsObserversAttached()
		{
			// The baseline is read once before any dialog opens, and every dialog must return the
			// count to this same value. If one dialog leaves an observer attached, its own check
			// fails and so do all later checks.
			int attached = IObservableModel.AttachedOnThread;
			IWireframeSplineManualManager* manual = IWireframeSplineManualManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot28(null), manual, attached);
			IWireframeSplineManualManager.Destroy(manual);
			IWireframeSplineAutomaticManager* automatic = IWireframeSplineAutomaticManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot29(null), automatic, attached);
			IWireframeSplineAutomaticManager.Destroy(automatic);
			IWireframeSplineCurvesManager* curves = IWireframeSplineCurvesManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot30(null), curves, attached);
			IWireframeSplineCurvesManager.Destroy(curves);
			IWireframeSplineBlendedManager* blended = IWireframeSplineBlendedManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot31(null), blended, attached);
			IWireframeSplineBlendedManager.Destroy(blended);
			IWireframeSplineModifyManager* modify = IWireframeSplineModifyManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot32(null), modify, attached);
			IWireframeSplineModifyManager.Destroy(modify);
			IWireframeSplineSimplifyManager* simplify = IWireframeSplineSimplifyManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot33(null), simplify, attached);
			IWireframeSplineSimplifyManager.Destroy(simplify);
			IWireframeSplineEditManager* edit = IWireframeSplineEditManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot34(null), edit, attached);
			IWireframeSplineEditManager.Destroy(edit);
		}

		// Opens the dialog on its manager, then closes it: the observers attached on this thread are
		// back to the count read before it opened.
		private static void OpenAndClose(IManagedViewController* controller, void* manager, int attached)
		{
			// Passing the manager as void* lets one helper serve all seven manager types.
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			// Opening must attach at least one observer. Without this check the final assert would
			// pass even for a dialog that never attached anything.
			Assert.NotEqual(attached, IObservableModel.AttachedOnThread);
			controller->Close();
			Assert.Equal(attached, IObservableModel.AttachedOnThread);
		}
	}
}
