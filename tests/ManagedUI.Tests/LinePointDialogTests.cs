/*
 * Runs each line and point dialog through the host's order: Create, a Module1.InvokeMarshalSlot
 * call, SetManager, then GetViewModel. It checks values in both directions between view model and
 * native manager, and the Selection that commands leave in LastSelection. Later tests cover
 * commands that take a string: enum member names are expected to match case-sensitively, anything
 * else throws ArgumentException, and the SetCurrentlyEditing commands choose which point is
 * edited. Other tests check an enablement rule and derived flags raised again with the values they
 * follow. OnDialog wraps open, check and close with Close in a finally block, and CloseDetachesAll
 * compares the AttachedOnThread count before binding and after closing.
 */
using System;
using ZENVEVEL.Interop;
using ZENVEVEL.ViewModels;
using Xunit;

namespace ManagedUI.Tests
{
	// The line and point dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class LinePointDialogTests
	{
		[Fact]
		public void Endpoints()
		{
			// Angle is written on its wrapper and EntityType through a command taking a name;
			// "Midpoint" is expected to be stored as 1, with Angle read back as 30.
			IWireframeLineEndpointsManager* manager = IWireframeLineEndpointsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot03(null);
			controller->SetManager(manager);
			WireframeLineEndpointsManagerViewModel viewModel = (WireframeLineEndpointsManagerViewModel)controller->GetViewModel();
			viewModel.Angle.Value = 30;
			viewModel.EnumEntityTypeCommand.Execute("Midpoint");
			Assert.Equal(30, manager->GetAngle()->GetValue());
			Assert.Equal(1, manager->GetEntityType()->GetValue());
			// Length changes are raised on its wrapper's "Value", while EntityMode, a plain
			// property, is raised on the view model under its own name.
			Assert.PropertyChanged(viewModel.Length, "Value", () => manager->GetLength()->SetValue(12));
			Assert.PropertyChanged(viewModel, "EntityMode", () => manager->GetEntityMode()->SetValue(2));
			controller->Close();
			IWireframeLineEndpointsManager.Destroy(manager);
		}

		[Fact]
		public void Parallel()
		{
			IWireframeLineParallelManager* manager = IWireframeLineParallelManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot04(null);
			controller->SetManager(manager);
			WireframeLineParallelManagerViewModel viewModel = (WireframeLineParallelManagerViewModel)controller->GetViewModel();
			// The native placement method is set to 3 first, so the assert proves that "Point"
			// overwrote it with 0 rather than leaving a default in place.
			manager->GetLinePlacementMethod()->Value.SetValue(3);
			viewModel.LinePlacementBy.AssignValueCommand.Execute("Point");
			Assert.Equal(0, manager->GetLinePlacementMethod()->Value.GetValue());
			Assert.PropertyChanged(viewModel.DirectionBy, "Value", () => manager->GetDirectionMethod()->Value.SetValue(1));
			// The DirectionBy wrapper holds an enum; cast to int it must equal the 1 set natively,
			// so the wrapper shows the new native value once the change is raised.
			Assert.Equal(1, (int)viewModel.DirectionBy.Value);
			controller->Close();
			IWireframeLineParallelManager.Destroy(manager);
		}

		[Fact]
		public void Perpendicular()
		{
			IWireframeLinePerpendicularManager* manager = IWireframeLinePerpendicularManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot05(null);
			controller->SetManager(manager);
			WireframeLinePerpendicularManagerViewModel viewModel = (WireframeLinePerpendicularManagerViewModel)controller->GetViewModel();
			viewModel.Length.Value = 8;
			// "BothSides" is expected to reach the manager's Direction as 2, and Flip, run with a
			// null parameter, to be what LastSelection holds.
			viewModel.EnumDirectionCommand.Execute("BothSides");
			viewModel.FlipCommand.Execute(null);
			Assert.Equal(8, manager->GetLength()->GetValue());
			Assert.Equal(2, manager->GetDirection()->GetValue());
			Assert.Equal(IWireframeLinePerpendicularManager.Selection.Flip, manager->LastSelection);
			// Tangent set natively must raise "Value" on its wrapper.
			Assert.PropertyChanged(viewModel.Tangent, "Value", () => manager->GetTangent()->SetValue(true));
			controller->Close();
			IWireframeLinePerpendicularManager.Destroy(manager);
		}

		[Fact]
		public void Bisect()
		{
			IWireframeLineBisectManager* manager = IWireframeLineBisectManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot06(null);
			controller->SetManager(manager);
			WireframeLineBisectManagerViewModel viewModel = (WireframeLineBisectManagerViewModel)controller->GetViewModel();
			// Length 5 written on the wrapper must be read back from the manager.
			viewModel.Length.Value = 5;
			Assert.Equal(5, manager->GetLength()->GetValue());
			// AutoSelectSolution set true natively must raise "Value" on its wrapper.
			Assert.PropertyChanged(viewModel.AutoSelectSolution, "Value", () => manager->GetAutoSelectSolution()->SetValue(true));
			controller->Close();
			IWireframeLineBisectManager.Destroy(manager);
		}

		[Fact]
		public void TangentThroughPoint()
		{
			IWireframeLineTangentThroughPointManager* manager = IWireframeLineTangentThroughPointManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot07(null);
			controller->SetManager(manager);
			WireframeLineTangentThroughPointManagerViewModel viewModel = (WireframeLineTangentThroughPointManagerViewModel)controller->GetViewModel();
			viewModel.Length.Value = 6;
			// The reselect command records itself in LastSelection like the others;
			// CurrentlyEditing is raised on the view model by name when the native value becomes
			// 1.
			viewModel.ReselectReferenceEntityCommand.Execute(null);
			Assert.Equal(6, manager->GetLength()->GetValue());
			Assert.Equal(IWireframeLineTangentThroughPointManager.Selection.ReselectReferenceEntity, manager->LastSelection);
			Assert.PropertyChanged(viewModel, "CurrentlyEditing", () => manager->GetCurrentlyEditing()->SetValue(1));
			controller->Close();
			IWireframeLineTangentThroughPointManager.Destroy(manager);
		}

		[Fact]
		public void NormalGrid()
		{
			IWireframeLineNormalGridManager* manager = IWireframeLineNormalGridManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot08(null);
			controller->SetManager(manager);
			WireframeLineNormalGridManagerViewModel viewModel = (WireframeLineNormalGridManagerViewModel)controller->GetViewModel();
			viewModel.Spacing.Value = 2.5;
			// Direction is an editor wrapper holding an OffsetDirection; Both is expected to reach
			// the manager as 2 through the extra Value level.
			viewModel.Direction.Value = WireframeLineNormalGridManagerViewModel.OffsetDirection.Both;
			viewModel.SelectOriginCommand.Execute(null);
			Assert.Equal(2.5, manager->GetSpacing()->GetValue());
			Assert.Equal(2, manager->GetDirection()->Value.GetValue());
			Assert.Equal(IWireframeLineNormalGridManager.Selection.SelectOrigin, manager->LastSelection);
			Assert.PropertyChanged(viewModel.ContactPoint, "Value", () => manager->GetContactPoint()->SetValue(true));
			controller->Close();
			IWireframeLineNormalGridManager.Destroy(manager);
		}

		[Fact]
		public void NormalChain()
		{
			IWireframeLineNormalChainManager* manager = IWireframeLineNormalChainManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot09(null);
			controller->SetManager(manager);
			WireframeLineNormalChainManagerViewModel viewModel = (WireframeLineNormalChainManagerViewModel)controller->GetViewModel();
			viewModel.Number.Value = 4;
			// Spacing here is an enum wrapper, not a number: Height is expected to be stored as 2,
			// while Number 4 is read back unchanged.
			viewModel.Spacing.Value = WireframeLineNormalChainManagerViewModel.SpacingMethod.Height;
			viewModel.ChainAddCommand.Execute(null);
			Assert.Equal(4, manager->GetNumber()->GetValue());
			Assert.Equal(2, manager->GetSpacing()->Value.GetValue());
			Assert.Equal(IWireframeLineNormalChainManager.Selection.ChainAdd, manager->LastSelection);
			Assert.PropertyChanged(viewModel.Direction, "Value", () => manager->GetDirection()->Value.SetValue(1));
			controller->Close();
			IWireframeLineNormalChainManager.Destroy(manager);
		}

		[Fact]
		public void NormalPoint()
		{
			IWireframeLineNormalPointManager* manager = IWireframeLineNormalPointManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot10(null);
			controller->SetManager(manager);
			WireframeLineNormalPointManagerViewModel viewModel = (WireframeLineNormalPointManagerViewModel)controller->GetViewModel();
			viewModel.Modify.Value = true;
			// FlipCommand takes a direction name; "ReverseNormal" is expected to store 1, and
			// Modify set true must read back true.
			viewModel.FlipCommand.Execute("ReverseNormal");
			Assert.True(manager->GetModify()->GetValue());
			Assert.Equal(1, manager->GetDirection()->GetValue());
			Assert.PropertyChanged(viewModel.Length, "Value", () => manager->GetLength()->SetValue(3));
			controller->Close();
			IWireframeLineNormalPointManager.Destroy(manager);
		}

		[Fact]
		public void PointPosition()
		{
			IWireframePointPositionManager* manager = IWireframePointPositionManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot13(null);
			controller->SetManager(manager);
			WireframePointPositionManagerViewModel viewModel = (WireframePointPositionManagerViewModel)controller->GetViewModel();
			// SetModeCommand takes a mode name; "CutPoint" is expected to be stored as 2.
			viewModel.SetModeCommand.Execute("CutPoint");
			Assert.Equal(2, manager->GetMode()->GetValue());
			Assert.PropertyChanged(viewModel, "CurrentlyEditing", () => manager->GetCurrentlyEditing()->SetValue(1));
			controller->Close();
			IWireframePointPositionManager.Destroy(manager);
		}

		[Fact]
		public void PointSegment()
		{
			IWireframePointSegmentManager* manager = IWireframePointSegmentManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot14(null);
			controller->SetManager(manager);
			// This dialog's view model type is WireframePointSegmentManagerViewModel2; the cast
			// throws InvalidCastException if GetViewModel returns another type.
			WireframePointSegmentManagerViewModel2 viewModel = (WireframePointSegmentManagerViewModel2)controller->GetViewModel();
			viewModel.Distance.Value = 1.5;
			Assert.Equal(1.5, manager->GetDistance()->GetValue());
			Assert.PropertyChanged(viewModel.Number, "Value", () => manager->GetNumber()->SetValue(7));
			controller->Close();
			IWireframePointSegmentManager.Destroy(manager);
		}

		[Fact]
		public void PointSmallArcs()
		{
			IWireframePointSmallArcsManager* manager = IWireframePointSmallArcsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot15(null);
			controller->SetManager(manager);
			WireframePointSmallArcsManagerViewModel viewModel = (WireframePointSmallArcsManagerViewModel)controller->GetViewModel();
			viewModel.MaximumRadius.Value = 0.5;
			// AllShown is expected to reach the manager's SelectEntitiesBy as 1, and SelectManual,
			// run afterwards, is what LastSelection holds.
			viewModel.SelectEntitiesBy.Value = WireframePointSmallArcsManagerViewModel.SelectionMethod.AllShown;
			viewModel.SelectManualCommand.Execute(null);
			Assert.Equal(0.5, manager->GetMaximumRadius()->GetValue());
			Assert.Equal(1, manager->GetSelectEntitiesBy()->GetValue());
			Assert.Equal(IWireframePointSmallArcsManager.Selection.SelectManual, manager->LastSelection);
			Assert.PropertyChanged(viewModel.DeleteArcs, "Value", () => manager->GetDeleteArcs()->SetValue(true));
			controller->Close();
			IWireframePointSmallArcsManager.Destroy(manager);
		}

		[Fact]
		public void PointDynamic()
		{
			IWireframePointDynamicManager* manager = IWireframePointDynamicManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot16(null);
			controller->SetManager(manager);
			WireframePointDynamicManagerViewModel viewModel = (WireframePointDynamicManagerViewModel)controller->GetViewModel();
			viewModel.AlongDistance.Value = 9;
			Assert.Equal(9, manager->GetAlongDistance()->GetValue());
			// CurrentlyEditing is raised on the view model by name, as in the position dialog.
			Assert.PropertyChanged(viewModel, "CurrentlyEditing", () => manager->GetCurrentlyEditing()->SetValue(1));
			controller->Close();
			IWireframePointDynamicManager.Destroy(manager);
		}

		// Choosing the point already being edited stops editing (None); choosing another edits it.
		[Fact]
		public void SetCurrentlyEditingTogglesThePointBeingEdited()
		{
			IWireframeLineEndpointsManager* endpoints = IWireframeLineEndpointsManager.Create();
			// OnDialog runs the check while the dialog is open and closes it afterwards, so the
			// manager reads that follow come after Close and before Destroy.
			OnDialog<WireframeLineEndpointsManagerViewModel>(Module1.InvokeMarshalSlot03(null), endpoints, viewModel =>
			{
				// The first "Two" is checked on the view model before the same name is sent a
				// second time.
				viewModel.EnumCurrentlyEditingCommand.Execute("Two");
				Assert.Equal(WireframeLineEndpointsManagerViewModel.PointToEdit.Two, viewModel.CurrentlyEditing);
				viewModel.EnumCurrentlyEditingCommand.Execute("Two");
			});
			Assert.Equal(2, endpoints->GetCurrentlyEditing()->GetValue());
			IWireframeLineEndpointsManager.Destroy(endpoints);

			IWireframeLinePerpendicularManager* perpendicular = IWireframeLinePerpendicularManager.Create();
			// For these dialogs only the native value after closing is checked: "One" reads back
			// as 1, and "Point" as 1 in the position and dynamic dialogs.
			OnDialog<WireframeLinePerpendicularManagerViewModel>(Module1.InvokeMarshalSlot05(null), perpendicular, viewModel => viewModel.SetCurrentlyEditingCommand.Execute("One"));
			Assert.Equal(1, perpendicular->GetCurrentlyEditing()->GetValue());
			IWireframeLinePerpendicularManager.Destroy(perpendicular);

			IWireframeLineTangentThroughPointManager* tangent = IWireframeLineTangentThroughPointManager.Create();
			OnDialog<WireframeLineTangentThroughPointManagerViewModel>(Module1.InvokeMarshalSlot07(null), tangent, viewModel => viewModel.SetCurrentlyEditingCommand.Execute("Two"));
			Assert.Equal(1, tangent->GetCurrentlyEditing()->GetValue());
			IWireframeLineTangentThroughPointManager.Destroy(tangent);

			IWireframePointPositionManager* position = IWireframePointPositionManager.Create();
			OnDialog<WireframePointPositionManagerViewModel>(Module1.InvokeMarshalSlot13(null), position, viewModel => viewModel.SetCurrentlyEditingCommand.Execute("Point"));
			Assert.Equal(1, position->GetCurrentlyEditing()->GetValue());
			IWireframePointPositionManager.Destroy(position);

			IWireframePointDynamicManager* dynamic = IWireframePointDynamicManager.Create();
			OnDialog<WireframePointDynamicManagerViewModel>(Module1.InvokeMarshalSlot16(null), dynamic, viewModel => viewModel.SetCurrentlyEditingCommand.Execute("Point"));
			Assert.Equal(1, dynamic->GetCurrentlyEditing()->GetValue());
			IWireframePointDynamicManager.Destroy(dynamic);

			// The normal-point dialog ignores a command without a point.
			IWireframeLineNormalPointManager* normalPoint = IWireframeLineNormalPointManager.Create();
			OnDialog<WireframeLineNormalPointManagerViewModel>(Module1.InvokeMarshalSlot10(null), normalPoint, viewModel =>
			{
				// A null parameter is expected to leave CurrentlyEditing at Point, and after the
				// later "Point" the manager reads 1 once the dialog has closed.
				viewModel.SetCurrentlyEditingCommand.Execute(null);
				Assert.Equal(WireframeLineNormalPointManagerViewModel.PointToEdit.Point, viewModel.CurrentlyEditing);
				viewModel.SetCurrentlyEditingCommand.Execute("Point");
			});
			Assert.Equal(1, normalPoint->GetCurrentlyEditing()->GetValue());
			IWireframeLineNormalPointManager.Destroy(normalPoint);
		}

		// Enum commands and editors' assign commands take a member's name, case-sensitively.
		[Fact]
		public void EnumCommandsRefuseANameThatIsNoMember()
		{
			IWireframeLineEndpointsManager* endpoints = IWireframeLineEndpointsManager.Create();
			OnDialog<WireframeLineEndpointsManagerViewModel>(Module1.InvokeMarshalSlot03(null), endpoints, viewModel =>
			{
				// "vertical" differs from a valid name only in case and "Polyline" is not a member
				// at all; both throw ArgumentException.
				Assert.Throws<ArgumentException>(() => viewModel.EnumEntityModeCommand.Execute("vertical"));
				Assert.Throws<ArgumentException>(() => viewModel.EnumEntityTypeCommand.Execute("Polyline"));
			});
			IWireframeLineEndpointsManager.Destroy(endpoints);

			IWireframeLinePerpendicularManager* perpendicular = IWireframeLinePerpendicularManager.Create();
			// Each command taking a name refuses one that is no member of its enum: "Sideways",
			// "Up" and "Line" each throw ArgumentException.
			OnDialog<WireframeLinePerpendicularManagerViewModel>(Module1.InvokeMarshalSlot05(null), perpendicular, viewModel => Assert.Throws<ArgumentException>(() => viewModel.EnumDirectionCommand.Execute("Sideways")));
			IWireframeLinePerpendicularManager.Destroy(perpendicular);

			IWireframeLineNormalPointManager* normalPoint = IWireframeLineNormalPointManager.Create();
			OnDialog<WireframeLineNormalPointManagerViewModel>(Module1.InvokeMarshalSlot10(null), normalPoint, viewModel => Assert.Throws<ArgumentException>(() => viewModel.FlipCommand.Execute("Up")));
			IWireframeLineNormalPointManager.Destroy(normalPoint);

			IWireframePointPositionManager* position = IWireframePointPositionManager.Create();
			OnDialog<WireframePointPositionManagerViewModel>(Module1.InvokeMarshalSlot13(null), position, viewModel => Assert.Throws<ArgumentException>(() => viewModel.SetModeCommand.Execute("Line")));
			IWireframePointPositionManager.Destroy(position);

			IWireframeLineParallelManager* parallel = IWireframeLineParallelManager.Create();
			// "point" differs from the "Point" accepted in the Parallel test only in case, and is
			// refused.
			OnDialog<WireframeLineParallelManagerViewModel>(Module1.InvokeMarshalSlot04(null), parallel, viewModel => Assert.Throws<ArgumentException>(() => viewModel.LinePlacementBy.AssignValueCommand.Execute("point")));
			IWireframeLineParallelManager.Destroy(parallel);

			IWireframeLineNormalGridManager* grid = IWireframeLineNormalGridManager.Create();
			OnDialog<WireframeLineNormalGridManagerViewModel>(Module1.InvokeMarshalSlot08(null), grid, viewModel =>
			{
				// "ReverseNormal" is accepted and stored as 1; "Reverse", a prefix of it, is
				// refused, and the failed call leaves the stored 1 in place, as the assert after
				// the dialog shows.
				viewModel.Direction.AssignValueCommand.Execute("ReverseNormal");
				Assert.Throws<ArgumentException>(() => viewModel.Direction.AssignValueCommand.Execute("Reverse"));
			});
			Assert.Equal(1, grid->GetDirection()->Value.GetValue());
			IWireframeLineNormalGridManager.Destroy(grid);

			IWireframeLineNormalChainManager* chain = IWireframeLineNormalChainManager.Create();
			OnDialog<WireframeLineNormalChainManagerViewModel>(Module1.InvokeMarshalSlot09(null), chain, viewModel =>
			{
				// "Number" stores 1 for Spacing and "Both" stores 2 for Direction; the refused
				// "Width" and "Normals" leave both values unchanged.
				viewModel.Spacing.AssignValueCommand.Execute("Number");
				viewModel.Direction.AssignValueCommand.Execute("Both");
				Assert.Throws<ArgumentException>(() => viewModel.Spacing.AssignValueCommand.Execute("Width"));
				Assert.Throws<ArgumentException>(() => viewModel.Direction.AssignValueCommand.Execute("Normals"));
			});
			Assert.Equal(1, chain->GetSpacing()->Value.GetValue());
			Assert.Equal(2, chain->GetDirection()->Value.GetValue());
			IWireframeLineNormalChainManager.Destroy(chain);
		}

		// The endpoints dialog's axis offset is enabled only off freeform mode with endpoint 2 on.
		[Fact]
		public void EndpointsAxisOffsetFollowsModeAndSecondEndpoint()
		{
			IWireframeLineEndpointsManager* manager = IWireframeLineEndpointsManager.Create();
			OnDialog<WireframeLineEndpointsManagerViewModel>(Module1.InvokeMarshalSlot03(null), manager, viewModel =>
			{
				// Trace: EnableEndpoint2 on with the mode at its default leaves AxisOffset
				// disabled, native EntityMode 1 enables it, and turning EnableEndpoint2 off
				// disables it again, so both conditions are needed. The flag is read on the
				// manager's AxisOffset, not on the view model.
				viewModel.EnableEndpoint2 = true;
				Assert.False(manager->GetAxisOffset()->GetIsEnabled());
				manager->GetEntityMode()->SetValue(1);
				Assert.True(manager->GetAxisOffset()->GetIsEnabled());
				viewModel.EnableEndpoint2 = false;
				Assert.False(manager->GetAxisOffset()->GetIsEnabled());
			});
			IWireframeLineEndpointsManager.Destroy(manager);
		}

		// A change of the selected count (or, in the perpendicular dialog, of Tangent) is raised again
		// for the flags that follow it.
		[Fact]
		public void DependentFlagsAreRaisedWithWhatTheyFollow()
		{
			IWireframeLineEndpointsManager* endpoints = IWireframeLineEndpointsManager.Create();
			// Assigning NumberSelected must also raise EnableEndpoint2, the flag derived from it.
			OnDialog<WireframeLineEndpointsManagerViewModel>(Module1.InvokeMarshalSlot03(null), endpoints, viewModel => Assert.PropertyChanged(viewModel, "EnableEndpoint2", () => viewModel.NumberSelected = 1));
			IWireframeLineEndpointsManager.Destroy(endpoints);

			IWireframeLineTangentThroughPointManager* tangent = IWireframeLineTangentThroughPointManager.Create();
			// Raising NumberSelected by hand, with no value change, is enough for the derived
			// EnableEndpoint1 to be raised after it.
			OnDialog<WireframeLineTangentThroughPointManagerViewModel>(Module1.InvokeMarshalSlot07(null), tangent, viewModel => Assert.PropertyChanged(viewModel, "EnableEndpoint1", () => viewModel.RaisePropertyChanged("NumberSelected")));
			IWireframeLineTangentThroughPointManager.Destroy(tangent);

			IWireframeLinePerpendicularManager* perpendicular = IWireframeLinePerpendicularManager.Create();
			// In the perpendicular dialog EnablePosition follows Tangent; in the other dialogs
			// tested here the flags follow NumberSelected.
			OnDialog<WireframeLinePerpendicularManagerViewModel>(Module1.InvokeMarshalSlot05(null), perpendicular, viewModel => Assert.PropertyChanged(viewModel, "EnablePosition", () => viewModel.RaisePropertyChanged("Tangent")));
			IWireframeLinePerpendicularManager.Destroy(perpendicular);

			IWireframePointPositionManager* position = IWireframePointPositionManager.Create();
			OnDialog<WireframePointPositionManagerViewModel>(Module1.InvokeMarshalSlot13(null), position, viewModel => Assert.PropertyChanged(viewModel, "EnablePosition", () => viewModel.RaisePropertyChanged("NumberSelected")));
			IWireframePointPositionManager.Destroy(position);

			IWireframeLineNormalPointManager* normalPoint = IWireframeLineNormalPointManager.Create();
			OnDialog<WireframeLineNormalPointManagerViewModel>(Module1.InvokeMarshalSlot10(null), normalPoint, viewModel => Assert.PropertyChanged(viewModel, "EnableReselect", () => viewModel.RaisePropertyChanged("NumberSelected")));
			IWireframeLineNormalPointManager.Destroy(normalPoint);

			IWireframePointDynamicManager* dynamic = IWireframePointDynamicManager.Create();
			OnDialog<WireframePointDynamicManagerViewModel>(Module1.InvokeMarshalSlot16(null), dynamic, viewModel => Assert.PropertyChanged(viewModel, "EnableReselect", () => viewModel.RaisePropertyChanged("NumberSelected")));
			IWireframePointDynamicManager.Destroy(dynamic);
		}

		[Fact]
		public void CloseDetachesEveryObserverItAttached()
		{
			// Each manager is created inline and handed to the helper together with a Destroy
			// delegate, so the helper can free it after Close without knowing its type.
			CloseDetachesAll(Module1.InvokeMarshalSlot03(null), IWireframeLineEndpointsManager.Create(), m => IWireframeLineEndpointsManager.Destroy((IWireframeLineEndpointsManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot04(null), IWireframeLineParallelManager.Create(), m => IWireframeLineParallelManager.Destroy((IWireframeLineParallelManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot05(null), IWireframeLinePerpendicularManager.Create(), m => IWireframeLinePerpendicularManager.Destroy((IWireframeLinePerpendicularManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot06(null), IWireframeLineBisectManager.Create(), m => IWireframeLineBisectManager.Destroy((IWireframeLineBisectManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot07(null), IWireframeLineTangentThroughPointManager.Create(), m => IWireframeLineTangentThroughPointManager.Destroy((IWireframeLineTangentThroughPointManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot08(null), IWireframeLineNormalGridManager.Create(), m => IWireframeLineNormalGridManager.Destroy((IWireframeLineNormalGridManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot09(null), IWireframeLineNormalChainManager.Create(), m => IWireframeLineNormalChainManager.Destroy((IWireframeLineNormalChainManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot10(null), IWireframeLineNormalPointManager.Create(), m => IWireframeLineNormalPointManager.Destroy((IWireframeLineNormalPointManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot13(null), IWireframePointPositionManager.Create(), m => IWireframePointPositionManager.Destroy((IWireframePointPositionManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot14(null), IWireframePointSegmentManager.Create(), m => IWireframePointSegmentManager.Destroy((IWireframePointSegmentManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot15(null), IWireframePointSmallArcsManager.Create(), m => IWireframePointSmallArcsManager.Destroy((IWireframePointSmallArcsManager*)m));
			CloseDetachesAll(Module1.InvokeMarshalSlot16(null), IWireframePointDynamicManager.Create(), m => IWireframePointDynamicManager.Destroy((IWireframePointDynamicManager*)m));
		}

		/// <summary>
		/// A named delegate is needed because pointer types cannot be type arguments, so
		/// Action&lt;void*&gt; is not allowed.
		/// </summary>
		private delegate void Destroy(void* manager);

		// Opens the dialog on the manager as the host does, checks its ViewModel, closes it.
		private static void OnDialog<T>(IManagedViewController* controller, void* manager, Action<T> check)
		{
			controller->SetManager(manager);
			// The finally block runs Close even when an assert inside check throws, so a failing
			// check still detaches the dialog before the caller destroys the manager.
			try
			{
				check((T)controller->GetViewModel());
			}
			finally
			{
				controller->Close();
			}
		}

		/// <summary>
		/// The count is read before SetManager, must change after it and must return to the same
		/// number after Close; destroy runs last, after the dialog has detached from the manager.
		/// </summary>
		private static void CloseDetachesAll(IManagedViewController* controller, void* manager, Destroy destroy)
		{
			int attached = IObservableModel.AttachedOnThread;
			controller->SetManager(manager);
			// NotEqual requires that binding changed the count, so the equality after Close is not
			// met trivially.
			Assert.NotEqual(attached, IObservableModel.AttachedOnThread);
			controller->Close();
			Assert.Equal(attached, IObservableModel.AttachedOnThread);
			destroy(manager);
		}
	}
}
