/*
 * Drives ten wireframe dialogs through the sequence the host uses: create a manager, get a
 * controller pointer from a Module1 invoker, give it the manager with SetManager, cast
 * GetViewModel to the dialog's view model, and at the end Close the controller before destroying
 * the manager. Each per-dialog test checks both directions of binding. A write on the view model
 * must show up on the manager, and a write on the manager must raise PropertyChanged on the
 * matching view-model object. Button commands are checked through the manager's LastSelection, and
 * enum commands through the integer the manager then holds. The later tests cover toggling of the
 * point being edited, the Enum.Parse rules of enum commands, properties that depend on others, and
 * that Close undoes every observer counted by IObservableModel.AttachedOnThread.
 */
using System;
using ZENVEVEL.Interop;
using Xunit;
using CircleCenterpointViewModel = ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel;
using FilletChainsViewModel = ZENVEVEL.ViewModels.WireframeFilletChainsManagerViewModel;

namespace ManagedUI.Tests
{
	// The arc, circle, chamfer and fillet dialogs opened as the host opens them: Module1.Invoke*,
	// then SetManager. The three-point arc has no ViewModel and is not among them.
	public unsafe class ArcCircleDialogTests
	{
		[Fact]
		public void ArcEndpoints()
		{
			// Create gives the test its own manager, and the test keeps ownership of it. The
			// manager is handed to Destroy only after the dialog built on it has been closed.
			IWireframeArcEndpointsManager* manager = IWireframeArcEndpointsManager.Create();
			// The invoker returns an unsafe controller pointer. Every test reads GetViewModel only
			// after SetManager has given that controller its manager.
			IManagedViewController* controller = Module1.InvokeMarshalSlot17(null);
			controller->SetManager(manager);
			// The cast throws InvalidCastException if the controller built another view model, so
			// it also checks which dialog this invoker opened.
			WireframeArcEndpointsManagerViewModel viewModel = (WireframeArcEndpointsManagerViewModel)controller->GetViewModel();
			// This is the view-model-to-manager direction. Writing Value on the wrapper is
			// expected to reach the manager at once, with no explicit commit step before the read.
			viewModel.Radius.Value = 5;
			Assert.Equal(5, manager->GetRadius()->GetValue());
			// This is the manager-to-view-model direction. xUnit's Assert.PropertyChanged passes
			// only if setting the manager's diameter raises PropertyChanged named Value on the
			// view model's Diameter object, not on the view model itself.
			Assert.PropertyChanged(viewModel.Diameter, "Value", () => manager->GetDiameter()->SetValue(10));
			// The command takes the member name as a string. The manager stores the enum as an
			// integer, so the expected value is cast to int before comparing.
			viewModel.SetCurrentlyEditingCommand.Execute("Two");
			Assert.Equal((int)WireframeArcEndpointsManagerViewModel.PointToEdit.Two, manager->GetCurrentlyEditing()->GetValue());
			// Close comes before Destroy in every test, so the observers the dialog attached (see
			// the detach test below) are removed before the manager is destroyed.
			controller->Close();
			IWireframeArcEndpointsManager.Destroy(manager);
		}

		[Fact]
		public void ArcPolarEndpoints()
		{
			IWireframeArcPolarEndpointsManager* manager = IWireframeArcPolarEndpointsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot18(null);
			controller->SetManager(manager);
			WireframeArcPolarEndpointsManagerViewModel viewModel = (WireframeArcPolarEndpointsManagerViewModel)controller->GetViewModel();
			viewModel.StartAngle.Value = 30;
			viewModel.NumberSelected.Value = 2;
			Assert.Equal(30, manager->GetStartAngle()->GetValue());
			Assert.Equal(2, manager->GetNumberSelected()->GetValue());
			Assert.PropertyChanged(viewModel.EndAngle, "Value", () => manager->GetEndAngle()->SetValue(90));
			// None is a valid name for this command, so editing can be cleared explicitly as well
			// as by picking the current point again.
			viewModel.SetCurrentlyEditingCommand.Execute("None");
			Assert.Equal((int)WireframeArcPolarEndpointsManagerViewModel.PointToEdit.None, manager->GetCurrentlyEditing()->GetValue());
			controller->Close();
			IWireframeArcPolarEndpointsManager.Destroy(manager);
		}

		[Fact]
		public void ArcPolar()
		{
			IWireframeArcPolarManager* manager = IWireframeArcPolarManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot19(null);
			controller->SetManager(manager);
			WireframeArcPolarManagerViewModel viewModel = (WireframeArcPolarManagerViewModel)controller->GetViewModel();
			// Boolean values bind like numeric ones: true written on the view model reads back
			// true on the manager.
			viewModel.IsDirection2.Value = true;
			Assert.True(manager->GetIsDirection2()->GetValue());
			viewModel.Diameter.Value = 8;
			Assert.Equal(8, manager->GetDiameter()->GetValue());
			Assert.PropertyChanged(viewModel.Radius, "Value", () => manager->GetRadius()->SetValue(3));
			// FlipCommand takes no parameter. The manager records the button last pressed in
			// LastSelection, and that is how every button command here is checked.
			viewModel.FlipCommand.Execute(null);
			Assert.Equal(IWireframeArcPolarManager.Selection.Flip, manager->LastSelection);
			controller->Close();
			IWireframeArcPolarManager.Destroy(manager);
		}

		[Fact]
		public void ArcTangent()
		{
			IWireframeArcTangentManager* manager = IWireframeArcTangentManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot20(null);
			controller->SetManager(manager);
			WireframeArcTangentManagerViewModel viewModel = (WireframeArcTangentManagerViewModel)controller->GetViewModel();
			viewModel.Radius.Value = 2;
			Assert.Equal(2, manager->GetRadius()->GetValue());
			Assert.PropertyChanged(viewModel.Diameter, "Value", () => manager->GetDiameter()->SetValue(4));
			viewModel.Sweep.Value = 33;
			Assert.Equal(33, manager->GetSweep()->GetValue());
			// Method is a plain enum property, not a Value wrapper. The test therefore assigns it
			// directly and listens for PropertyChanged named Method on the view model itself.
			viewModel.Method = WireframeArcTangentManagerViewModel.TangencyMode.ArcCenterline;
			Assert.Equal((int)WireframeArcTangentManagerViewModel.TangencyMode.ArcCenterline, manager->GetMethod()->GetValue());
			// A manager write of 1 must raise Method on the view model, just as a view-model
			// assignment writes through to the manager.
			Assert.PropertyChanged(viewModel, "Method", () => manager->GetMethod()->SetValue(1));
			controller->Close();
			IWireframeArcTangentManager.Destroy(manager);
		}

		[Fact]
		public void CircleCenterpoint()
		{
			IWireframeCircleCenterpointManager* manager = IWireframeCircleCenterpointManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot22(null);
			controller->SetManager(manager);
			CircleCenterpointViewModel viewModel = (CircleCenterpointViewModel)controller->GetViewModel();
			viewModel.Radius.Value = 4;
			// CurrentGeometryType is a wrapper whose Value is an enum. On the manager side, that
			// value sits one level deeper, under Value.
			viewModel.CurrentGeometryType.Value = CircleCenterpointViewModel.GeometryType.Mesh;
			Assert.Equal(4, manager->GetRadius()->GetValue());
			// Mesh reads back as 2 on the manager. This is the same number that the string "2"
			// parses back to Mesh in the Enum.Parse test.
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.Tangent, "Value", () => manager->GetTangent()->SetValue(true));
			// Writing 1 on the manager's nested value must raise Value on the view model's
			// wrapper. Sheet is 1 for this dialog, as the Enum.Parse test shows.
			Assert.PropertyChanged(viewModel.CurrentGeometryType, "Value", () => manager->GetCurrentGeometryType()->Value.SetValue(1));
			// This dialog names its command EnumCurrentlyEditingCommand, where the arc dialogs use
			// SetCurrentlyEditingCommand. Both take a PointToEdit member name.
			viewModel.EnumCurrentlyEditingCommand.Execute("None");
			Assert.Equal((int)CircleCenterpointViewModel.PointToEdit.None, manager->GetCurrentlyEditing()->GetValue());
			controller->Close();
			IWireframeCircleCenterpointManager.Destroy(manager);
		}

		[Fact]
		public void CircleEdgePoint()
		{
			IWireframeCircleEdgePointManager* manager = IWireframeCircleEdgePointManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot23(null);
			controller->SetManager(manager);
			WireframeCircleEdgePointManagerViewModel viewModel = (WireframeCircleEdgePointManagerViewModel)controller->GetViewModel();
			viewModel.Diameter.Value = 8;
			viewModel.CurrentGeometryType.Value = WireframeCircleEdgePointManagerViewModel.GeometryType.Sheet;
			Assert.Equal(8, manager->GetDiameter()->GetValue());
			// Sheet in this dialog's GeometryType reads back as 1 on the manager.
			Assert.Equal(1, manager->GetCurrentGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.IsSelectingEdgePoint2, "Value", () => manager->GetIsSelectingEdgePoint2()->SetValue(true));
			// Enabled state travels too: disabling the manager's nested value must raise IsEnabled
			// on the view model's CurrentGeometryType wrapper.
			Assert.PropertyChanged(viewModel.CurrentGeometryType, "IsEnabled", () => manager->GetCurrentGeometryType()->Value.SetIsEnabled(false));
			viewModel.ReselectEdgePoint3Command.Execute(null);
			Assert.Equal(IWireframeCircleEdgePointManager.Selection.ReselectEdgePoint3, manager->LastSelection);
			controller->Close();
			IWireframeCircleEdgePointManager.Destroy(manager);
		}

		[Fact]
		public void ChamferChains()
		{
			IWireframeChamferChainsManager* manager = IWireframeChamferChainsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot24(null);
			controller->SetManager(manager);
			WireframeChamferChainsManagerViewModel viewModel = (WireframeChamferChainsManagerViewModel)controller->GetViewModel();
			viewModel.Distance.Value = 2;
			// Style is a plain enum property. Width reads back as 1 on the manager, the same
			// number that EnumStyleCommand("Width") stores in the Enum.Parse test.
			viewModel.Style = WireframeChamferChainsManagerViewModel.ChamferStyle.Width;
			Assert.Equal(2, manager->GetDistance()->GetValue());
			Assert.Equal(1, manager->GetStyle()->GetValue());
			Assert.PropertyChanged(viewModel.TrimEntities, "Value", () => manager->GetTrimEntities()->SetValue(true));
			viewModel.ReselectAllChainsCommand.Execute(null);
			Assert.Equal(IWireframeChamferChainsManager.Selection.ReselectAllChains, manager->LastSelection);
			controller->Close();
			IWireframeChamferChainsManager.Destroy(manager);
		}

		[Fact]
		public void ChamferEntities()
		{
			IWireframeChamferEntitiesManager* manager = IWireframeChamferEntitiesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot25(null);
			controller->SetManager(manager);
			WireframeChamferEntitiesManagerViewModel viewModel = (WireframeChamferEntitiesManagerViewModel)controller->GetViewModel();
			viewModel.Angle.Value = 45;
			Assert.Equal(45, manager->GetAngle()->GetValue());
			// Only the notification is checked here, not that the view model's Distance2 then
			// holds 1.5.
			Assert.PropertyChanged(viewModel.Distance2, "Value", () => manager->GetDistance2()->SetValue(1.5));
			// A manager write of 2 must raise Style on the view model itself, since Style is not a
			// wrapper.
			Assert.PropertyChanged(viewModel, "Style", () => manager->GetStyle()->SetValue(2));
			// EnumStyleCommand sets the same Style by name, after which the manager holds that
			// member's integer.
			viewModel.EnumStyleCommand.Execute("TwoDistance");
			Assert.Equal((int)WireframeChamferEntitiesManagerViewModel.ChamferStyle.TwoDistance, manager->GetStyle()->GetValue());
			controller->Close();
			IWireframeChamferEntitiesManager.Destroy(manager);
		}

		[Fact]
		public void FilletChains()
		{
			IWireframeFilletChainsManager* manager = IWireframeFilletChainsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot26(null);
			controller->SetManager(manager);
			FilletChainsViewModel viewModel = (FilletChainsViewModel)controller->GetViewModel();
			viewModel.ClearanceDistance.Value = 0.5;
			// NegativeSweeps reads back as 2 on the manager. PositiveSweeps stores 1 in the
			// Enum.Parse test.
			viewModel.Direction = FilletChainsViewModel.FilletDirection.NegativeSweeps;
			Assert.Equal(0.5, manager->GetClearanceDistance()->GetValue());
			Assert.Equal(2, manager->GetDirection()->GetValue());
			Assert.PropertyChanged(viewModel.Radius, "Value", () => manager->GetRadius()->SetValue(2));
			// For this dialog, 3 is Clearance, as the Enum.Parse test shows.
			Assert.PropertyChanged(viewModel, "Style", () => manager->GetStyle()->SetValue(3));
			viewModel.ReselectAllChainsCommand.Execute(null);
			Assert.Equal(IWireframeFilletChainsManager.Selection.ReselectAllChains, manager->LastSelection);
			controller->Close();
			IWireframeFilletChainsManager.Destroy(manager);
		}

		[Fact]
		public void FilletEntities()
		{
			IWireframeFilletEntitiesManager* manager = IWireframeFilletEntitiesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot27(null);
			controller->SetManager(manager);
			WireframeFilletEntitiesManagerViewModel viewModel = (WireframeFilletEntitiesManagerViewModel)controller->GetViewModel();
			viewModel.TrimEntities.Value = true;
			Assert.True(manager->GetTrimEntities()->GetValue());
			Assert.PropertyChanged(viewModel.ClearanceDistance, "Value", () => manager->GetClearanceDistance()->SetValue(0.25));
			// Relief is accepted here, while the fillet chains dialog refuses it.
			viewModel.EnumStyleCommand.Execute("Relief");
			Assert.Equal((int)WireframeFilletEntitiesManagerViewModel.FilletStyle.Relief, manager->GetStyle()->GetValue());
			controller->Close();
			IWireframeFilletEntitiesManager.Destroy(manager);
		}

		[Fact]
		public void PickingThePointAlreadyEditedTogglesEditingOff()
		{
			IWireframeArcEndpointsManager* endpoints = IWireframeArcEndpointsManager.Create();
			// Each dialog in this test is opened, checked and closed in turn, reusing one
			// controller variable. Each manager is destroyed before the next dialog opens.
			IManagedViewController* controller = Module1.InvokeMarshalSlot17(null);
			controller->SetManager(endpoints);
			WireframeArcEndpointsManagerViewModel endpointsViewModel = (WireframeArcEndpointsManagerViewModel)controller->GetViewModel();
			// Picking Two sets it. Picking Two again while it is current resets CurrentlyEditing
			// to None, which the test reads from the view model rather than the manager.
			endpointsViewModel.SetCurrentlyEditingCommand.Execute("Two");
			endpointsViewModel.SetCurrentlyEditingCommand.Execute("Two");
			Assert.Equal(WireframeArcEndpointsManagerViewModel.PointToEdit.None, endpointsViewModel.CurrentlyEditing);
			controller->Close();
			IWireframeArcEndpointsManager.Destroy(endpoints);

			IWireframeArcPolarEndpointsManager* polarEndpoints = IWireframeArcPolarEndpointsManager.Create();
			controller = Module1.InvokeMarshalSlot18(null);
			controller->SetManager(polarEndpoints);
			WireframeArcPolarEndpointsManagerViewModel polarEndpointsViewModel = (WireframeArcPolarEndpointsManagerViewModel)controller->GetViewModel();
			// StartEnd is the manager's first value, so picking it at once turns editing off.
			polarEndpointsViewModel.SetCurrentlyEditingCommand.Execute("StartEnd");
			Assert.Equal(WireframeArcPolarEndpointsManagerViewModel.PointToEdit.None, polarEndpointsViewModel.CurrentlyEditing);
			controller->Close();
			IWireframeArcPolarEndpointsManager.Destroy(polarEndpoints);

			IWireframeArcPolarManager* polar = IWireframeArcPolarManager.Create();
			controller = Module1.InvokeMarshalSlot19(null);
			controller->SetManager(polar);
			WireframeArcPolarManagerViewModel polarViewModel = (WireframeArcPolarManagerViewModel)controller->GetViewModel();
			// The first pick ends at None, which the test expects only because Center is already
			// the current point. The second pick, made from None, selects Center.
			polarViewModel.SetCurrentlyEditingCommand.Execute("Center");
			Assert.Equal(WireframeArcPolarManagerViewModel.PointToEdit.None, polarViewModel.CurrentlyEditing);
			polarViewModel.SetCurrentlyEditingCommand.Execute("Center");
			Assert.Equal(WireframeArcPolarManagerViewModel.PointToEdit.Center, polarViewModel.CurrentlyEditing);
			controller->Close();
			IWireframeArcPolarManager.Destroy(polar);

			IWireframeCircleCenterpointManager* centerpoint = IWireframeCircleCenterpointManager.Create();
			controller = Module1.InvokeMarshalSlot22(null);
			controller->SetManager(centerpoint);
			CircleCenterpointViewModel centerpointViewModel = (CircleCenterpointViewModel)controller->GetViewModel();
			// The centerpoint dialog's differently named command follows the same rule: picking
			// Center straight away yields None.
			centerpointViewModel.EnumCurrentlyEditingCommand.Execute("Center");
			Assert.Equal(CircleCenterpointViewModel.PointToEdit.None, centerpointViewModel.CurrentlyEditing);
			controller->Close();
			IWireframeCircleCenterpointManager.Destroy(centerpoint);
		}

		[Fact]
		public void EnumCommandsTakeOnlyAMemberNameOrNumberAsEnumParse()
		{
			IWireframeCircleEdgePointManager* edgePoint = IWireframeCircleEdgePointManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot23(null);
			controller->SetManager(edgePoint);
			WireframeCircleEdgePointManagerViewModel edgePointViewModel = (WireframeCircleEdgePointManagerViewModel)controller->GetViewModel();
			edgePointViewModel.EnumModeCommand.Execute("ThreePointsTangent");
			// ThreePointsTangent stores 3 on the manager's Mode.
			Assert.Equal(3, edgePoint->GetMode()->GetValue());
			// Matching is case-sensitive. The lowercase first letter makes Enum.Parse throw
			// ArgumentException out of Execute, rather than the command ignoring the text.
			Assert.Throws<ArgumentException>(() => edgePointViewModel.EnumModeCommand.Execute("threePointsTangent"));
			controller->Close();
			IWireframeCircleEdgePointManager.Destroy(edgePoint);

			IWireframeCircleCenterpointManager* centerpoint = IWireframeCircleCenterpointManager.Create();
			controller = Module1.InvokeMarshalSlot22(null);
			controller->SetManager(centerpoint);
			CircleCenterpointViewModel centerpointViewModel = (CircleCenterpointViewModel)controller->GetViewModel();
			// AssignValueCommand on the wrapper parses names the same way as the dialog-level enum
			// commands. Sheet stores 1.
			centerpointViewModel.CurrentGeometryType.AssignValueCommand.Execute("Sheet");
			Assert.Equal(1, centerpoint->GetCurrentGeometryType()->Value.GetValue());
			// A numeric string is accepted, as Enum.Parse accepts one, and 2 reads back as Mesh on
			// the view model.
			centerpointViewModel.CurrentGeometryType.AssignValueCommand.Execute("2");
			Assert.Equal(CircleCenterpointViewModel.GeometryType.Mesh, centerpointViewModel.CurrentGeometryType.Value);
			// Solid is not a member of this GeometryType, so the command throws.
			Assert.Throws<ArgumentException>(() => centerpointViewModel.CurrentGeometryType.AssignValueCommand.Execute("Solid"));
			controller->Close();
			IWireframeCircleCenterpointManager.Destroy(centerpoint);

			IWireframeChamferChainsManager* chamferChains = IWireframeChamferChainsManager.Create();
			controller = Module1.InvokeMarshalSlot24(null);
			controller->SetManager(chamferChains);
			WireframeChamferChainsManagerViewModel chamferChainsViewModel = (WireframeChamferChainsManagerViewModel)controller->GetViewModel();
			chamferChainsViewModel.EnumStyleCommand.Execute("Width");
			Assert.Equal(1, chamferChains->GetStyle()->GetValue());
			// This ChamferStyle has no member named Angle, so the command throws.
			Assert.Throws<ArgumentException>(() => chamferChainsViewModel.EnumStyleCommand.Execute("Angle"));
			controller->Close();
			IWireframeChamferChainsManager.Destroy(chamferChains);

			IWireframeFilletChainsManager* filletChains = IWireframeFilletChainsManager.Create();
			controller = Module1.InvokeMarshalSlot26(null);
			controller->SetManager(filletChains);
			FilletChainsViewModel filletChainsViewModel = (FilletChainsViewModel)controller->GetViewModel();
			filletChainsViewModel.EnumStyleCommand.Execute("Clearance");
			filletChainsViewModel.EnumDirectionCommand.Execute("PositiveSweeps");
			// Clearance stores 3 and PositiveSweeps stores 1.
			Assert.Equal(3, filletChains->GetStyle()->GetValue());
			Assert.Equal(1, filletChains->GetDirection()->GetValue());
			// Relief is a style of the fillet entities dialog only.
			Assert.Throws<ArgumentException>(() => filletChainsViewModel.EnumStyleCommand.Execute("Relief"));
			controller->Close();
			IWireframeFilletChainsManager.Destroy(filletChains);
		}

		[Fact]
		public void AValueOthersDependOnRaisesThemToo()
		{
			IWireframeChamferEntitiesManager* chamferEntities = IWireframeChamferEntitiesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot25(null);
			controller->SetManager(chamferEntities);
			WireframeChamferEntitiesManagerViewModel chamferEntitiesViewModel = (WireframeChamferEntitiesManagerViewModel)controller->GetViewModel();
			// EnableDistance1 starts true and becomes false once Style is Width. Changing Style
			// must raise EnableDistance1 as well, so anything bound to it refreshes.
			Assert.True(chamferEntitiesViewModel.EnableDistance1);
			Assert.PropertyChanged(chamferEntitiesViewModel, "EnableDistance1", () => chamferEntitiesViewModel.EnumStyleCommand.Execute("Width"));
			Assert.False(chamferEntitiesViewModel.EnableDistance1);
			controller->Close();
			IWireframeChamferEntitiesManager.Destroy(chamferEntities);

			IWireframeCircleEdgePointManager* edgePoint = IWireframeCircleEdgePointManager.Create();
			controller = Module1.InvokeMarshalSlot23(null);
			controller->SetManager(edgePoint);
			WireframeCircleEdgePointManagerViewModel edgePointViewModel = (WireframeCircleEdgePointManagerViewModel)controller->GetViewModel();
			// A manager write to Mode, with no change made on the view model, must still raise the
			// dependent EnableEdgePoint3.
			Assert.PropertyChanged(edgePointViewModel, "EnableEdgePoint3", () => edgePoint->GetMode()->SetValue(2));
			controller->Close();
			IWireframeCircleEdgePointManager.Destroy(edgePoint);

			IWireframeArcPolarManager* polar = IWireframeArcPolarManager.Create();
			controller = Module1.InvokeMarshalSlot19(null);
			controller->SetManager(polar);
			WireframeArcPolarManagerViewModel polarViewModel = (WireframeArcPolarManagerViewModel)controller->GetViewModel();
			// Likewise, Tangent written on the manager must raise the dependent EnableCenterPoint
			// on the view model.
			Assert.PropertyChanged(polarViewModel, "EnableCenterPoint", () => polar->GetTangent()->SetValue(true));
			controller->Close();
			IWireframeArcPolarManager.Destroy(polar);
		}

		[Fact]
		public void CloseDetachesEveryObserverTheDialogAttached()
		{
			// This baseline is taken before any dialog opens. Every OpenAndClose call must return
			// AttachedOnThread to exactly this value.
			int attached = IObservableModel.AttachedOnThread;
			IWireframeArcEndpointsManager* endpoints = IWireframeArcEndpointsManager.Create();
			// The controller goes straight from the invoker into the helper. Each manager is
			// destroyed only after the helper has closed its dialog.
			OpenAndClose(Module1.InvokeMarshalSlot17(null), endpoints, attached);
			IWireframeArcEndpointsManager.Destroy(endpoints);
			IWireframeArcPolarEndpointsManager* polarEndpoints = IWireframeArcPolarEndpointsManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot18(null), polarEndpoints, attached);
			IWireframeArcPolarEndpointsManager.Destroy(polarEndpoints);
			IWireframeArcPolarManager* polar = IWireframeArcPolarManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot19(null), polar, attached);
			IWireframeArcPolarManager.Destroy(polar);
			IWireframeArcTangentManager* tangent = IWireframeArcTangentManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot20(null), tangent, attached);
			IWireframeArcTangentManager.Destroy(tangent);
			IWireframeCircleCenterpointManager* centerpoint = IWireframeCircleCenterpointManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot22(null), centerpoint, attached);
			IWireframeCircleCenterpointManager.Destroy(centerpoint);
			IWireframeCircleEdgePointManager* edgePoint = IWireframeCircleEdgePointManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot23(null), edgePoint, attached);
			IWireframeCircleEdgePointManager.Destroy(edgePoint);
			IWireframeChamferChainsManager* chamferChains = IWireframeChamferChainsManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot24(null), chamferChains, attached);
			IWireframeChamferChainsManager.Destroy(chamferChains);
			IWireframeChamferEntitiesManager* chamferEntities = IWireframeChamferEntitiesManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot25(null), chamferEntities, attached);
			IWireframeChamferEntitiesManager.Destroy(chamferEntities);
			IWireframeFilletChainsManager* filletChains = IWireframeFilletChainsManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot26(null), filletChains, attached);
			IWireframeFilletChainsManager.Destroy(filletChains);
			IWireframeFilletEntitiesManager* filletEntities = IWireframeFilletEntitiesManager.Create();
			OpenAndClose(Module1.InvokeMarshalSlot27(null), filletEntities, attached);
			IWireframeFilletEntitiesManager.Destroy(filletEntities);
		}

		/// <summary>
		/// The manager is passed as void* so that one helper serves every manager type. SetManager
		/// must change the count (any change passes NotEqual), and Close must restore the exact
		/// baseline, so an observer left attached, or one detached twice, fails.
		/// </summary>
		private static void OpenAndClose(IManagedViewController* controller, void* manager, int attached)
		{
			controller->SetManager(manager);
			Assert.NotEqual(attached, IObservableModel.AttachedOnThread);
			controller->Close();
			Assert.Equal(attached, IObservableModel.AttachedOnThread);
		}
	}
}
