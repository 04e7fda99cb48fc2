/*
 * Opens each drafting dialog the way the host does: a native manager comes from Create, a
 * controller from one of the Module1.Invoke* calls, SetManager binds the two, and GetViewModel
 * yields the view model cast to its concrete type. The tests check both directions of the binding.
 * A value written on the view model must be read back through the manager's getters, and a native
 * SetValue must raise PropertyChanged on the view model side. Commands are checked through the
 * Selection they leave in the manager's LastSelection. Each test that creates a manager closes the
 * controller before destroying it. The last two tests check that Close nulls what the view model
 * exposed and returns the AttachedOnThread count to its starting value.
 */
using System;
using ZENVEVEL.Interop;
using ZENVEVEL.ViewModels;
using Xunit;

namespace ManagedUI.Tests
{
	// The drafting dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class DraftingDialogTests
	{
		[Fact]
		public void CrossHatch()
		{
			// The controller is obtained with a null argument and only then given the manager; the
			// view model is read after SetManager, in the host's order.
			IDraftingCrossHatchManager* manager = IDraftingCrossHatchManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleJy(null);
			controller->SetManager(manager);
			DraftingCrossHatchManagerViewModel viewModel = (DraftingCrossHatchManagerViewModel)controller->GetViewModel();
			// Managed-to-native direction: 2.5 written on the Spacing wrapper's Value must be the
			// double the manager's Spacing getter returns.
			viewModel.Spacing.Value = 2.5;
			Assert.Equal(2.5, manager->GetSpacing()->GetValue());
			// Native-to-managed direction: setting AutoPreview natively must raise PropertyChanged
			// named "Value" on the view model's AutoPreview wrapper object, not on the view model
			// itself.
			Assert.PropertyChanged(viewModel.AutoPreview, "Value", () => manager->GetAutoPreview()->SetValue(true));
			viewModel.SetCustomOptionsCommand.Execute(null);
			// Executing a command with a null parameter is expected to store its matching
			// Selection member in the manager's LastSelection.
			Assert.Equal(IDraftingCrossHatchManager.Selection.SetCustomOptions, manager->LastSelection);
			// A freshly created manager gives the dialog no hatch pattern references, so the
			// collection starts empty.
			Assert.Empty(viewModel.HatchPatternReferences);
			// Close comes before Destroy so the dialog detaches from the manager's values while
			// they still exist.
			controller->Close();
			IDraftingCrossHatchManager.Destroy(manager);
		}

		[Fact]
		public void CheckAssociativity()
		{
			IDraftingCheckAssociativityManager* manager = IDraftingCheckAssociativityManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleJz(null);
			controller->SetManager(manager);
			DraftingCheckAssociativityManagerViewModel viewModel = (DraftingCheckAssociativityManagerViewModel)controller->GetViewModel();
			// Setting the boolean wrapper to true must reach the manager's IsReassociating value.
			viewModel.IsReassociating.Value = true;
			Assert.True(manager->GetIsReassociating()->GetValue());
			// A string set natively, here "3 associative", must raise "Value" on the
			// AssociativeResults wrapper.
			Assert.PropertyChanged(viewModel.AssociativeResults, "Value", () => manager->GetAssociativeResults()->SetValue("3 associative"));
			viewModel.NonAssociativeEntitiesListGotFocusCommand.Execute(null);
			Assert.Equal(IDraftingCheckAssociativityManager.Selection.NonAssociativeEntitiesListGotFocus, manager->LastSelection);
			controller->Close();
			IDraftingCheckAssociativityManager.Destroy(manager);
		}

		[Fact]
		public void HoleTable()
		{
			IDraftingHoleTableManager* manager = IDraftingHoleTableManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKb(null);
			controller->SetManager(manager);
			DraftingHoleTableManagerViewModel viewModel = (DraftingHoleTableManagerViewModel)controller->GetViewModel();
			viewModel.TextHeight.Value = 3;
			// DisplaySizeAs is a plain enum property on the view model rather than a wrapper;
			// setting it to Radius is expected to store 1 in the manager, next to the TextHeight
			// of 3.
			viewModel.DisplaySizeAs = DraftingHoleTableManagerViewModel.SizeDimension.Radius;
			Assert.Equal(3, manager->GetTextHeight()->GetValue());
			Assert.Equal(1, manager->GetDisplaySizeAs()->GetValue());
			Assert.PropertyChanged(viewModel.DisplayTable, "Value", () => manager->GetDisplayTable()->SetValue(true));
			// Unlike DisplayTable, AlignLabelTo is raised on the view model itself under its own
			// property name when the native value changes to 2.
			Assert.PropertyChanged(viewModel, "AlignLabelTo", () => manager->GetAlignLabelTo()->SetValue(2));
			viewModel.ReverseAllCommand.Execute(null);
			Assert.Equal(IDraftingHoleTableManager.Selection.ReverseAll, manager->LastSelection);
			controller->Close();
			IDraftingHoleTableManager.Destroy(manager);
		}

		[Fact]
		public void Note()
		{
			IDraftingNoteManager* manager = IDraftingNoteManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot37(null);
			controller->SetManager(manager);
			DraftingNoteManagerViewModel viewModel = (DraftingNoteManagerViewModel)controller->GetViewModel();
			viewModel.Text.Value = "Hello";
			viewModel.JustifyAs.Value = DraftingNoteManagerViewModel.TextJustification.Center;
			viewModel.VerticalShift.Value = DraftingNoteManagerViewModel.VerticalOrigin.Baseline;
			Assert.Equal("Hello", manager->GetText()->GetValue());
			// Enum-typed native values sit behind an extra Value level on the getter; Center is
			// expected to be stored as 1 and Baseline as 2.
			Assert.Equal(1, manager->GetJustifyAs()->Value.GetValue());
			Assert.Equal(2, manager->GetVerticalShift()->Value.GetValue());
			// Native enum values set through Value.SetValue, here 3 and 4, must raise "Value" on
			// the matching view model wrappers.
			Assert.PropertyChanged(viewModel.MirrorOn, "Value", () => manager->GetMirrorOn()->Value.SetValue(3));
			Assert.PropertyChanged(viewModel.DefineArrowheadsAs, "Value", () => manager->GetDefineArrowheadsAs()->Value.SetValue(4));
			viewModel.AddLeaderCommand.Execute(null);
			Assert.Equal(IDraftingNoteManager.Selection.AddLeader, manager->LastSelection);
			controller->Close();
			IDraftingNoteManager.Destroy(manager);
		}

		[Fact]
		public void SmartDimensions()
		{
			IDraftingSmartDimensionsManager* manager = IDraftingSmartDimensionsManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot36(null);
			controller->SetManager(manager);
			DraftingSmartDimensionsManagerViewModel viewModel = (DraftingSmartDimensionsManagerViewModel)controller->GetViewModel();
			viewModel.DecimalPlaces.Value = 3;
			viewModel.DimensionText.Value = "R5";
			viewModel.HvpModeAs.Value = DraftingSmartDimensionsManagerViewModel.HvpMode.Vertical;
			viewModel.WitnessVisibleAs.Value = DraftingSmartDimensionsManagerViewModel.WitnessVisible.Both;
			Assert.Equal(3, manager->GetDecimalPlaces()->GetValue());
			Assert.Equal("R5", manager->GetDimensionText()->GetValue());
			Assert.Equal(2, manager->GetHvpModeAs()->Value.GetValue());
			Assert.Equal(3, manager->GetWitnessVisibleAs()->Value.GetValue());
			Assert.PropertyChanged(viewModel.ArcSymbolAs, "Value", () => manager->GetArcSymbolAs()->Value.SetValue(1));
			Assert.PropertyChanged(viewModel.AngularDirectionAs, "Value", () => manager->GetAngularDirectionAs()->Value.SetValue(1));
			viewModel.FlipSweepCommand.Execute(null);
			Assert.Equal(IDraftingSmartDimensionsManager.Selection.FlipSweep, manager->LastSelection);
			Assert.Empty(viewModel.CoordinateFormats);
			controller->Close();
			IDraftingSmartDimensionsManager.Destroy(manager);
		}

		[Fact]
		public void Leader()
		{
			IDraftingLeaderManager* manager = IDraftingLeaderManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKa(null);
			controller->SetManager(manager);
			LeaderDialogViewModel viewModel = (LeaderDialogViewModel)controller->GetViewModel();
			viewModel.Width.Value = 2;
			// The leader view model uses the note view model's ArrowheadStyle enum; Triangle is
			// expected to reach the manager as 1.
			viewModel.Style = DraftingNoteManagerViewModel.ArrowheadStyle.Triangle;
			Assert.Equal(2, manager->GetWidth()->GetValue());
			Assert.Equal(1, manager->GetStyle()->GetValue());
			Assert.PropertyChanged(viewModel.Fill, "Value", () => manager->GetFill()->SetValue(true));
			// EnumMethodCommand takes a member name as a string; "Segmented" must raise "Method"
			// on the view model and store 1 natively.
			Assert.PropertyChanged(viewModel, "Method", () => viewModel.EnumMethodCommand.Execute("Segmented"));
			Assert.Equal(1, manager->GetMethod()->GetValue());
			controller->Close();
			IDraftingLeaderManager.Destroy(manager);
		}

		[Fact]
		public void AlignNoteOpensWithoutAViewModel()
		{
			// The align-note manager is a default-initialised value on the stack passed by
			// address, so there is no Create or Destroy; this dialog is expected to produce no
			// view model at all.
			IDraftingAlignNoteManager manager = default;
			IManagedViewController* controller = Module1.InvokeMarshalSlot35(null);
			controller->SetManager(&manager);
			Assert.Null(controller->GetViewModel());
			controller->Close();
		}

		[Fact]
		public void EnumCommandsParseByNameAsEnumParse()
		{
			IDraftingHoleTableManager* holeTable = IDraftingHoleTableManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKb(null);
			controller->SetManager(holeTable);
			DraftingHoleTableManagerViewModel holes = (DraftingHoleTableManagerViewModel)controller->GetViewModel();
			// Enum commands take a member name: "Endpoint" stores 1 for AlignLabelTo.
			holes.EnumAlignLabelToCommand.Execute("Endpoint");
			Assert.Equal(1, holeTable->GetAlignLabelTo()->GetValue());
			// The numeric string "3" is expected to select LocationsRelativeToWCS, as Enum.Parse
			// accepts a number as well as a name.
			holes.EnumGenerateListByCommand.Execute("3");
			Assert.Equal(DraftingHoleTableManagerViewModel.ListMethod.LocationsRelativeToWCS, holes.GenerateListBy);
			// Names are matched case-sensitively: "radius" throws ArgumentException although
			// Radius is a member.
			Assert.Throws<ArgumentException>(() => holes.EnumDisplaySizeAsCommand.Execute("radius"));
			controller->Close();
			IDraftingHoleTableManager.Destroy(holeTable);

			IDraftingNoteManager* note = IDraftingNoteManager.Create();
			controller = Module1.InvokeMarshalSlot37(null);
			controller->SetManager(note);
			DraftingNoteManagerViewModel notes = (DraftingNoteManagerViewModel)controller->GetViewModel();
			// Editor wrappers carry their own AssignValueCommand taking a member name: "Curve"
			// stores 1 and "Bottom" stores 3, while "Sideways", no member of its enum, throws
			// ArgumentException.
			notes.CreateNoteType.AssignValueCommand.Execute("Curve");
			notes.VerticalShift.AssignValueCommand.Execute("Bottom");
			Assert.Equal(1, note->GetCreateNoteType()->Value.GetValue());
			Assert.Equal(3, note->GetVerticalShift()->Value.GetValue());
			Assert.Throws<ArgumentException>(() => notes.DrawTo.AssignValueCommand.Execute("Sideways"));
			controller->Close();
			IDraftingNoteManager.Destroy(note);

			IDraftingSmartDimensionsManager* dimensions = IDraftingSmartDimensionsManager.Create();
			controller = Module1.InvokeMarshalSlot36(null);
			controller->SetManager(dimensions);
			DraftingSmartDimensionsManagerViewModel dimension = (DraftingSmartDimensionsManagerViewModel)controller->GetViewModel();
			// The same rule holds for the smart dimension editors: "Diameter" and "Outside" each
			// store 1, and "Diagonal" is refused.
			dimension.ArcSymbolAs.AssignValueCommand.Execute("Diameter");
			dimension.ArrowDirectionAs.AssignValueCommand.Execute("Outside");
			Assert.Equal(1, dimensions->GetArcSymbolAs()->Value.GetValue());
			Assert.Equal(1, dimensions->GetArrowDirectionAs()->Value.GetValue());
			Assert.Throws<ArgumentException>(() => dimension.HvpModeAs.AssignValueCommand.Execute("Diagonal"));
			controller->Close();
			IDraftingSmartDimensionsManager.Destroy(dimensions);
		}

		[Fact]
		public void ASelectionRaisesEveryValueOfTheDialog()
		{
			IDraftingCrossHatchManager* manager = IDraftingCrossHatchManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleJy(null);
			controller->SetManager(manager);
			DraftingCrossHatchManagerViewModel viewModel = (DraftingCrossHatchManagerViewModel)controller->GetViewModel();
			// An empty property name is the INotifyPropertyChanged signal that all properties
			// changed; running Preview is expected to raise it, so every bound value of the dialog
			// is read again.
			Assert.PropertyChanged(viewModel, string.Empty, () => viewModel.PreviewCommand.Execute(null));
			controller->Close();
			IDraftingCrossHatchManager.Destroy(manager);
		}

		[Fact]
		public void CloseClearsEachRegisteredProperty()
		{
			IDraftingCheckAssociativityManager* manager = IDraftingCheckAssociativityManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleJz(null);
			controller->SetManager(manager);
			DraftingCheckAssociativityManagerViewModel viewModel = (DraftingCheckAssociativityManagerViewModel)controller->GetViewModel();
			// Close itself must raise PropertyChanged for AssociativeEntities; afterwards the
			// wrappers and commands the view model exposed read null.
			Assert.PropertyChanged(viewModel, "AssociativeEntities", () => controller->Close());
			Assert.Null(viewModel.AssociativeEntities);
			Assert.Null(viewModel.NonAssociativeResults);
			Assert.Null(viewModel.AssociativeEntitiesListGotFocusCommand);
			IDraftingCheckAssociativityManager.Destroy(manager);
		}

		[Fact]
		public void CloseDetachesEveryObserverTheDialogAttached()
		{
			IDraftingCrossHatchManager* crossHatch = IDraftingCrossHatchManager.Create();
			// Each dialog gets its own manager, created just before the helper and destroyed right
			// after it, once the helper has closed the dialog.
			CloseReleasesAll(Module1.InvokeNativeHandleJy(null), crossHatch);
			IDraftingCrossHatchManager.Destroy(crossHatch);
			IDraftingCheckAssociativityManager* associativity = IDraftingCheckAssociativityManager.Create();
			CloseReleasesAll(Module1.InvokeNativeHandleJz(null), associativity);
			IDraftingCheckAssociativityManager.Destroy(associativity);
			IDraftingLeaderManager* leader = IDraftingLeaderManager.Create();
			CloseReleasesAll(Module1.InvokeNativeHandleKa(null), leader);
			IDraftingLeaderManager.Destroy(leader);
			IDraftingHoleTableManager* holeTable = IDraftingHoleTableManager.Create();
			CloseReleasesAll(Module1.InvokeNativeHandleKb(null), holeTable);
			IDraftingHoleTableManager.Destroy(holeTable);
			IDraftingNoteManager* note = IDraftingNoteManager.Create();
			CloseReleasesAll(Module1.InvokeMarshalSlot37(null), note);
			IDraftingNoteManager.Destroy(note);
			IDraftingSmartDimensionsManager* dimensions = IDraftingSmartDimensionsManager.Create();
			CloseReleasesAll(Module1.InvokeMarshalSlot36(null), dimensions);
			IDraftingSmartDimensionsManager.Destroy(dimensions);
		}

		/// <summary>
		/// Takes the manager as void* so one helper serves every manager type. The count is read
		/// after the caller obtained the controller but before SetManager, so only observers
		/// attached by binding are counted.
		/// </summary>
		private static void CloseReleasesAll(IManagedViewController* controller, void* manager)
		{
			int before = IObservableModel.AttachedOnThread;
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			// Binding must attach at least one observer, otherwise the equality after Close would
			// pass trivially.
			Assert.True(IObservableModel.AttachedOnThread > before);
			controller->Close();
			// Close must detach as many observers as binding attached, bringing the count back to
			// its baseline; a dialog that leaves one attached keeps it higher.
			Assert.Equal(before, IObservableModel.AttachedOnThread);
		}
	}
}
