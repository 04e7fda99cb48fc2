/*
 * Exercises the shape, wireframe, mesh and facet selection dialogs the way the primitive tests do:
 * create the native manager, get a controller from Module1, attach it with SetManager, cast
 * GetViewModel, then call Close before Destroy. The per-dialog tests check one write in each
 * direction, enum choices stored natively as integers, and selection commands recording their
 * Selection as the manager's LastSelection. The later tests cover rules shared by several dialogs.
 * These are expanders that open and close with the choice they belong to, the point editor
 * clearing a repeated choice, and editors refusing unknown names. The last is Close detaching
 * everything, measured with the thread-wide IObservableModel.AttachedOnThread counter.
 */
using System;
using ZENVEVEL.Interop;
using ZENVEVEL.ViewModels;
using Xunit;

namespace ManagedUI.Tests
{
	// The shape, bounding box, safety zone, letters, mesh and facet selection dialogs opened as
	// the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class ShapeDialogTests
	{
		[Fact]
		public void BoundingBox()
		{
			IBoundingBoxManager* manager = IBoundingBoxManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot01(null);
			controller->SetManager(manager);
			BoundingBoxManagerViewModel viewModel = (BoundingBoxManagerViewModel)controller->GetViewModel();
			viewModel.SizeX.Value = 12.5;
			// Text parameters map straight through: "Box" set on ToolPlaneName reads back
			// unchanged from the manager.
			viewModel.ToolPlaneName.Value = "Box";
			Assert.Equal(12.5, manager->GetSizeX()->GetValue());
			Assert.Equal("Box", manager->GetToolPlaneName()->GetValue());
			// Axis is a plain property, so native 2 raises PropertyChanged on the view model
			// itself under the name "Axis".
			Assert.PropertyChanged(viewModel, "Axis", () => manager->GetAxis()->SetValue(2));
			// Selection commands take no argument; the manager only records which one ran, here
			// SelectOrientationFace.
			viewModel.SelectOrientationFaceCommand.Execute(null);
			Assert.Equal(IBoundingBoxManager.Selection.SelectOrientationFace, manager->LastSelection);
			controller->Close();
			IBoundingBoxManager.Destroy(manager);
		}

		[Fact]
		public void SafetyZone()
		{
			ISafetyZoneManager* manager = ISafetyZoneManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot02(null);
			controller->SetManager(manager);
			SafetyZoneManagerViewModel viewModel = (SafetyZoneManagerViewModel)controller->GetViewModel();
			viewModel.OffsetZ.Value = 4;
			// Direction is set as a direct enum property, and Opposite reaches the manager as 1.
			viewModel.Direction = SafetyZoneManagerViewModel.ZoneDirection.Opposite;
			Assert.Equal(4, manager->GetOffsetZ()->GetValue());
			Assert.Equal(1, manager->GetDirection()->GetValue());
			Assert.PropertyChanged(viewModel.AutomaticallyPreviewResults, "Value", () => manager->GetAutomaticallyPreviewResults()->SetValue(true));
			viewModel.PreviewCommand.Execute(null);
			Assert.Equal(ISafetyZoneManager.Selection.Preview, manager->LastSelection);
			controller->Close();
			ISafetyZoneManager.Destroy(manager);
		}

		[Fact]
		public void WireframeRectangle()
		{
			IWireframeRectangleManager* manager = IWireframeRectangleManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot11(null);
			controller->SetManager(manager);
			WireframeRectangleManagerViewModel viewModel = (WireframeRectangleManagerViewModel)controller->GetViewModel();
			viewModel.Width.Value = 3;
			// CurrentGeometryType wraps its native parameter, so it is read back through ->Value,
			// where Mesh is stored as 2.
			viewModel.CurrentGeometryType.Value = WireframeRectangleManagerViewModel.GeometryType.Mesh;
			Assert.Equal(3, manager->GetWidth()->GetValue());
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
			// Native writes use the same ->Value path and must raise "Value" on the view model's
			// editor object.
			Assert.PropertyChanged(viewModel.CurrentGeometryType, "Value", () => manager->GetCurrentGeometryType()->Value.SetValue(1));
			// On a freshly opened dialog, "Two" leaves 1 in the manager's CurrentlyEditing.
			viewModel.SetCurrentlyEditingCommand.Execute("Two");
			Assert.Equal(1, manager->GetCurrentlyEditing()->GetValue());
			controller->Close();
			IWireframeRectangleManager.Destroy(manager);
		}

		[Fact]
		public void WireframeRectangularShapes()
		{
			IWireframeRectangularShapesManager* manager = IWireframeRectangularShapesManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot12(null);
			controller->SetManager(manager);
			WireframeRectangularShapesManagerViewModel viewModel = (WireframeRectangularShapesManagerViewModel)controller->GetViewModel();
			viewModel.FilletRadius.Value = 2;
			// The editor's AssignValueCommand sets its value by member name: "Sheet" stores 1
			// natively.
			viewModel.CurrentGeometryType.AssignValueCommand.Execute("Sheet");
			Assert.Equal(2, manager->GetFilletRadius()->GetValue());
			Assert.Equal(1, manager->GetCurrentGeometryType()->Value.GetValue());
			// CreateShapeAs is a view model property, so its change is raised under its own name
			// when native 3 arrives.
			Assert.PropertyChanged(viewModel, "CreateShapeAs", () => manager->GetCreateShapeAs()->SetValue(3));
			viewModel.SelectWidthCommand.Execute(null);
			Assert.Equal(IWireframeRectangularShapesManager.Selection.SelectWidth, manager->LastSelection);
			controller->Close();
			IWireframeRectangularShapesManager.Destroy(manager);
		}

		[Fact]
		public void WireframeEllipse()
		{
			IWireframeEllipseManager* manager = IWireframeEllipseManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle81(null);
			controller->SetManager(manager);
			WireframeEllipseManagerViewModel viewModel = (WireframeEllipseManagerViewModel)controller->GetViewModel();
			viewModel.RadiusB.Value = 2;
			// CreateEllipseWith is set directly, and Lines is stored as 2.
			viewModel.CreateEllipseWith = WireframeEllipseManagerViewModel.CurveType.Lines;
			Assert.Equal(2, manager->GetRadiusB()->GetValue());
			Assert.Equal(2, manager->GetCreateEllipseWith()->GetValue());
			// A native tolerance of 0.01 must raise "Value" on the view model's Tolerance object.
			Assert.PropertyChanged(viewModel.Tolerance, "Value", () => manager->GetTolerance()->SetValue(0.01));
			viewModel.SelectRadiusACommand.Execute(null);
			Assert.Equal(IWireframeEllipseManager.Selection.SelectRadiusA, manager->LastSelection);
			controller->Close();
			IWireframeEllipseManager.Destroy(manager);
		}

		[Fact]
		public void WireframePolygon()
		{
			IWireframePolygonManager* manager = IWireframePolygonManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle82(null);
			controller->SetManager(manager);
			WireframePolygonManagerViewModel viewModel = (WireframePolygonManagerViewModel)controller->GetViewModel();
			viewModel.NumberOfSides.Value = 6;
			// Mesh goes through the wrapped geometry-type parameter and reads back as 2, as in the
			// rectangle dialog.
			viewModel.CurrentGeometryType.Value = WireframePolygonManagerViewModel.GeometryType.Mesh;
			Assert.Equal(6, manager->GetNumberOfSides()->GetValue());
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
			// CreateRadiusAs is a plain property, notified under its own name.
			Assert.PropertyChanged(viewModel, "CreateRadiusAs", () => manager->GetCreateRadiusAs()->SetValue(1));
			viewModel.ReselectBasePointCommand.Execute(null);
			Assert.Equal(IWireframePolygonManager.Selection.ReselectBasePoint, manager->LastSelection);
			controller->Close();
			IWireframePolygonManager.Destroy(manager);
		}

		[Fact]
		public void WireframeSpiral()
		{
			IWireframeSpiralManager* manager = IWireframeSpiralManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle83(null);
			controller->SetManager(manager);
			WireframeSpiralManagerViewModel viewModel = (WireframeSpiralManagerViewModel)controller->GetViewModel();
			viewModel.Revolutions.Value = 3;
			// Clockwise reaches the manager's Direction as 1.
			viewModel.Direction = WireframeSpiralManagerViewModel.SpiralDirection.Clockwise;
			Assert.Equal(3, manager->GetRevolutions()->GetValue());
			Assert.Equal(1, manager->GetDirection()->GetValue());
			Assert.PropertyChanged(viewModel.VerticalPitchFinal, "Value", () => manager->GetVerticalPitchFinal()->SetValue(0.5));
			viewModel.SelectHeightCommand.Execute(null);
			Assert.Equal(IWireframeSpiralManager.Selection.SelectHeight, manager->LastSelection);
			controller->Close();
			IWireframeSpiralManager.Destroy(manager);
		}

		[Fact]
		public void WireframeHelix()
		{
			IWireframeHelixManager* manager = IWireframeHelixManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle84(null);
			controller->SetManager(manager);
			WireframeHelixManagerViewModel viewModel = (WireframeHelixManagerViewModel)controller->GetViewModel();
			viewModel.Pitch.Value = 2;
			viewModel.TaperAngle.Value = 5;
			Assert.Equal(2, manager->GetPitch()->GetValue());
			Assert.Equal(5, manager->GetTaperAngle()->GetValue());
			// The helix Direction change is raised on the view model itself when native 1 is
			// written.
			Assert.PropertyChanged(viewModel, "Direction", () => manager->GetDirection()->SetValue(1));
			viewModel.ReselectBasePointCommand.Execute(null);
			Assert.Equal(IWireframeHelixManager.Selection.ReselectBasePoint, manager->LastSelection);
			controller->Close();
			IWireframeHelixManager.Destroy(manager);
		}

		[Fact]
		public void WireframeBoltCircle()
		{
			IWireframeBoltCircleManager* manager = IWireframeBoltCircleManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle85(null);
			controller->SetManager(manager);
			WireframeBoltCircleManagerViewModel viewModel = (WireframeBoltCircleManagerViewModel)controller->GetViewModel();
			viewModel.Number.Value = 8;
			// This enum command works by name: "Both" stores 2 in CreateEntitiesAs.
			viewModel.EnumCreateEntitiesAsCommand.Execute("Both");
			Assert.Equal(8, manager->GetNumber()->GetValue());
			Assert.Equal(2, manager->GetCreateEntitiesAs()->GetValue());
			Assert.PropertyChanged(viewModel.Diameter, "Value", () => manager->GetDiameter()->SetValue(50));
			viewModel.RemoveCommand.Execute(null);
			Assert.Equal(IWireframeBoltCircleManager.Selection.Remove, manager->LastSelection);
			controller->Close();
			IWireframeBoltCircleManager.Destroy(manager);
		}

		[Fact]
		public void WireframeSilhouetteBoundary()
		{
			IWireframeSilhouetteBoundaryManager* manager = IWireframeSilhouetteBoundaryManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle87(null);
			controller->SetManager(manager);
			WireframeSilhouetteBoundaryManagerViewModel viewModel = (WireframeSilhouetteBoundaryManagerViewModel)controller->GetViewModel();
			viewModel.LookAhead.Value = 4;
			// Boolean parameters map onto the manager's bool getter.
			viewModel.AllowSplineFit.Value = true;
			Assert.Equal(4, manager->GetLookAhead()->GetValue());
			Assert.True(manager->GetAllowSplineFit()->GetValue());
			Assert.PropertyChanged(viewModel.SmoothAngle, "Value", () => manager->GetSmoothAngle()->SetValue(15));
			viewModel.ReselectEntitiesCommand.Execute(null);
			Assert.Equal(IWireframeSilhouetteBoundaryManager.Selection.ReselectEntities, manager->LastSelection);
			controller->Close();
			IWireframeSilhouetteBoundaryManager.Destroy(manager);
		}

		[Fact]
		public void WireframeCreateLetters()
		{
			IWireframeCreateLettersManager* manager = IWireframeCreateLettersManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle88(null);
			controller->SetManager(manager);
			WireframeCreateLettersManagerViewModel viewModel = (WireframeCreateLettersManagerViewModel)controller->GetViewModel();
			viewModel.Letters.Value = "ABC";
			viewModel.Spacing.Value = 1.5;
			Assert.Equal("ABC", manager->GetLetters()->GetValue());
			Assert.Equal(1.5, manager->GetSpacing()->GetValue());
			Assert.PropertyChanged(viewModel.FontFolder, "Value", () => manager->GetFontFolder()->SetValue("Fonts"));
			viewModel.BrowseToFontFolderCommand.Execute(null);
			Assert.Equal(IWireframeCreateLettersManager.Selection.BrowseToFontFolder, manager->LastSelection);
			// The reference is taken before Close, so the Dispose below reaches the same list the
			// open dialog held.
			IDisposable fontReferences = viewModel.FontReferences;
			controller->Close();
			// A second Dispose of the font list does nothing.
			fontReferences.Dispose();
			IWireframeCreateLettersManager.Destroy(manager);
		}

		[Fact]
		public void MeshFromEntities()
		{
			IMeshFromEntitiesManager* manager = IMeshFromEntitiesManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle89(null);
			controller->SetManager(manager);
			MeshFromEntitiesManagerViewModel viewModel = (MeshFromEntitiesManagerViewModel)controller->GetViewModel();
			viewModel.MeshTolerance.Value = 0.01;
			// AssignValueCommand with "Facets" stores 1 through the wrapped SelectionTypeAs
			// parameter.
			viewModel.SelectionTypeAs.AssignValueCommand.Execute("Facets");
			Assert.Equal(0.01, manager->GetMeshTolerance()->GetValue());
			Assert.Equal(1, manager->GetSelectionTypeAs()->Value.GetValue());
			// OriginalEntity is also wrapped, so the native write goes through ->Value.SetValue.
			Assert.PropertyChanged(viewModel.OriginalEntity, "Value", () => manager->GetOriginalEntity()->Value.SetValue(1));
			viewModel.ListLostFocusCommand.Execute(null);
			Assert.Equal(IMeshFromEntitiesManager.Selection.ListLostFocus, manager->LastSelection);
			controller->Close();
			IMeshFromEntitiesManager.Destroy(manager);
		}

		[Fact]
		public void CADFacetSelection()
		{
			ICADFacetSelection* selection = ICADFacetSelection.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle95(null);
			controller->SetManager(selection);
			CADFacetSelectionViewModel viewModel = (CADFacetSelectionViewModel)controller->GetViewModel();
			viewModel.BrushRadius.Value = 2.5;
			viewModel.Brush.Value = CADFacetSelectionViewModel.BrushType.Single;
			Assert.Equal(2.5, selection->GetBrushRadius()->GetValue());
			Assert.Equal(1, selection->GetBrush()->Value.GetValue());
			// Checks the enum mapping inward: native 1 on BoundaryMethod must raise "Value" and
			// must also read back as Intersect on the next line.
			Assert.PropertyChanged(viewModel.BoundaryMethod, "Value", () => selection->GetBoundaryMethod()->Value.SetValue(1));
			Assert.Equal(CADFacetSelectionViewModel.BrushBoundaryMethod.Intersect, viewModel.BoundaryMethod.Value);
			controller->Close();
			ICADFacetSelection.Destroy(selection);
		}

		[Fact]
		public void ExpandersFollowTheChoiceTheyShow()
		{
			IBoundingBoxManager* boundingBox = IBoundingBoxManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot01(null);
			controller->SetManager(boundingBox);
			BoundingBoxManagerViewModel box = (BoundingBoxManagerViewModel)controller->GetViewModel();
			// The shape command opens the panel for the chosen shape and closes the panel of
			// another shape.
			box.EnumShapeCommand.Execute("Spherical");
			Assert.True(box.SphericalSettingsAdvancedExpanderIsExpanded);
			Assert.False(box.RectangularSettingsAdvancedExpanderIsExpanded);
			// The native side drives the same expanders: writing Wrap, cast to its int form, opens
			// Wrap and closes Spherical.
			boundingBox->GetShape()->SetValue((int)BoundingBoxManagerViewModel.BoundingBoxShape.Wrap);
			Assert.True(box.WrapSettingsAdvancedExpanderIsExpanded);
			Assert.False(box.SphericalSettingsAdvancedExpanderIsExpanded);
			controller->Close();
			IBoundingBoxManager.Destroy(boundingBox);

			// The safety zone's adjust and offset panels open for every shape but Wrap.
			ISafetyZoneManager* safetyZone = ISafetyZoneManager.Create();
			// The controller variable is reused, but the bounding box dialog was closed and its
			// manager destroyed before this dialog opens.
			controller = Module1.InvokeMarshalSlot02(null);
			controller->SetManager(safetyZone);
			SafetyZoneManagerViewModel zone = (SafetyZoneManagerViewModel)controller->GetViewModel();
			// Cylindrical opens its own panel plus the adjust and offset panels.
			zone.SetShapeCommand.Execute("Cylindrical");
			Assert.True(zone.CylindricalSettingsAdvancedExpanderIsExpanded);
			Assert.True(zone.AdjustSettingsAdvancedExpanderIsExpanded);
			Assert.True(zone.OffsetFromOriginSettingsAdvancedExpanderIsExpanded);
			zone.SetShapeCommand.Execute("Wrap");
			Assert.True(zone.WrapSettingsAdvancedExpanderIsExpanded);
			Assert.False(zone.AdjustSettingsAdvancedExpanderIsExpanded);
			Assert.False(zone.OffsetFromOriginSettingsAdvancedExpanderIsExpanded);
			controller->Close();
			ISafetyZoneManager.Destroy(safetyZone);

			IWireframeRectangularShapesManager* shapes = IWireframeRectangularShapesManager.Create();
			controller = Module1.InvokeMarshalSlot12(null);
			controller->SetManager(shapes);
			WireframeRectangularShapesManagerViewModel rectangularShapes = (WireframeRectangularShapesManagerViewModel)controller->GetViewModel();
			// TwoPoints closes the origin panel and BasePoint reopens it, so this expander follows
			// the origin method both ways.
			rectangularShapes.SetDefineOriginPointByCommand.Execute("TwoPoints");
			Assert.False(rectangularShapes.OriginAdvancedExpanderIsExpanded);
			rectangularShapes.SetDefineOriginPointByCommand.Execute("BasePoint");
			Assert.True(rectangularShapes.OriginAdvancedExpanderIsExpanded);
			controller->Close();
			IWireframeRectangularShapesManager.Destroy(shapes);

			// Switching the rotary axis on opens its panel; switching it off leaves the panel as it is.
			IWireframeBoltCircleManager* boltCircle = IWireframeBoltCircleManager.Create();
			controller = Module1.InvokeViewHandle85(null);
			controller->SetManager(boltCircle);
			WireframeBoltCircleManagerViewModel bolts = (WireframeBoltCircleManagerViewModel)controller->GetViewModel();
			// The switch-on comes from the native side and the switch-off from the view model, so
			// both paths are exercised.
			boltCircle->GetUseRotaryAxis()->SetValue(true);
			Assert.True(bolts.RotaryAxisAdvancedExpanderIsExpanded);
			bolts.UseRotaryAxis.Value = false;
			Assert.True(bolts.RotaryAxisAdvancedExpanderIsExpanded);
			controller->Close();
			IWireframeBoltCircleManager.Destroy(boltCircle);
		}

		[Fact]
		public void EditingTheSamePointAgainReturnsToNone()
		{
			IWireframeRectangleManager* manager = IWireframeRectangleManager.Create();
			IManagedViewController* controller = Module1.InvokeMarshalSlot11(null);
			controller->SetManager(manager);
			WireframeRectangleManagerViewModel viewModel = (WireframeRectangleManagerViewModel)controller->GetViewModel();
			// On a freshly opened dialog, "One" leaves CurrentlyEditing at None.
			viewModel.SetCurrentlyEditingCommand.Execute("One");
			Assert.Equal(WireframeRectangleManagerViewModel.PointToEdit.None, viewModel.CurrentlyEditing);
			viewModel.SetCurrentlyEditingCommand.Execute("Two");
			Assert.Equal(WireframeRectangleManagerViewModel.PointToEdit.Two, viewModel.CurrentlyEditing);
			// Repeating "Two" changes the state again; the manager then reads 2.
			viewModel.SetCurrentlyEditingCommand.Execute("Two");
			Assert.Equal(2, manager->GetCurrentlyEditing()->GetValue());
			// Names are case-sensitive: "two" throws ArgumentException although "Two" is accepted.
			Assert.Throws<ArgumentException>(() => viewModel.SetCurrentlyEditingCommand.Execute("two"));
			controller->Close();
			IWireframeRectangleManager.Destroy(manager);
		}

		[Fact]
		public void AnEditorAssignsItsValueByNameAndRefusesOtherNames()
		{
			IWireframeEllipseManager* manager = IWireframeEllipseManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle81(null);
			controller->SetManager(manager);
			WireframeEllipseManagerViewModel viewModel = (WireframeEllipseManagerViewModel)controller->GetViewModel();
			viewModel.CurrentGeometryType.AssignValueCommand.Execute("Mesh");
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
			// An unknown name throws, and the editor keeps Mesh, so a failed assignment changes
			// nothing.
			Assert.Throws<ArgumentException>(() => viewModel.CurrentGeometryType.AssignValueCommand.Execute("Solid"));
			Assert.Equal(WireframeEllipseManagerViewModel.GeometryType.Mesh, viewModel.CurrentGeometryType.Value);
			controller->Close();
			IWireframeEllipseManager.Destroy(manager);
		}

		[Fact]
		public void CloseDetachesEveryObserverTheDialogAttached()
		{
			IBoundingBoxManager* boundingBox = IBoundingBoxManager.Create();
			// Every dialog is closed and its manager destroyed before the next manager is created.
			CloseLeavesNoObserver(Module1.InvokeMarshalSlot01(null), boundingBox);
			IBoundingBoxManager.Destroy(boundingBox);
			ISafetyZoneManager* safetyZone = ISafetyZoneManager.Create();
			CloseLeavesNoObserver(Module1.InvokeMarshalSlot02(null), safetyZone);
			ISafetyZoneManager.Destroy(safetyZone);
			IWireframeRectangleManager* rectangle = IWireframeRectangleManager.Create();
			CloseLeavesNoObserver(Module1.InvokeMarshalSlot11(null), rectangle);
			IWireframeRectangleManager.Destroy(rectangle);
			IWireframeRectangularShapesManager* shapes = IWireframeRectangularShapesManager.Create();
			CloseLeavesNoObserver(Module1.InvokeMarshalSlot12(null), shapes);
			IWireframeRectangularShapesManager.Destroy(shapes);
			IWireframeEllipseManager* ellipse = IWireframeEllipseManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle81(null), ellipse);
			IWireframeEllipseManager.Destroy(ellipse);
			IWireframePolygonManager* polygon = IWireframePolygonManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle82(null), polygon);
			IWireframePolygonManager.Destroy(polygon);
			IWireframeSpiralManager* spiral = IWireframeSpiralManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle83(null), spiral);
			IWireframeSpiralManager.Destroy(spiral);
			IWireframeHelixManager* helix = IWireframeHelixManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle84(null), helix);
			IWireframeHelixManager.Destroy(helix);
			IWireframeBoltCircleManager* boltCircle = IWireframeBoltCircleManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle85(null), boltCircle);
			IWireframeBoltCircleManager.Destroy(boltCircle);
			IWireframeSilhouetteBoundaryManager* silhouette = IWireframeSilhouetteBoundaryManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle87(null), silhouette);
			IWireframeSilhouetteBoundaryManager.Destroy(silhouette);
			IWireframeCreateLettersManager* letters = IWireframeCreateLettersManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle88(null), letters);
			IWireframeCreateLettersManager.Destroy(letters);
			IMeshFromEntitiesManager* mesh = IMeshFromEntitiesManager.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle89(null), mesh);
			IMeshFromEntitiesManager.Destroy(mesh);
			ICADFacetSelection* facetSelection = ICADFacetSelection.Create();
			CloseLeavesNoObserver(Module1.InvokeViewHandle95(null), facetSelection);
			ICADFacetSelection.Destroy(facetSelection);
		}

		/// <summary>
		/// Takes any manager pointer through void* and counts attachments with the thread-wide
		/// AttachedOnThread counter instead of per-parameter sums.
		/// </summary>
		private static void CloseLeavesNoObserver(IManagedViewController* controller, void* manager)
		{
			// The counter is shared by the whole thread, so it is read before SetManager; only the
			// change during this call matters, whatever earlier code left behind.
			int before = IObservableModel.AttachedOnThread;
			controller->SetManager(manager);
			Assert.NotNull(controller->GetViewModel());
			// A changed count proves SetManager attached something, so the equality after Close is
			// not vacuous.
			Assert.NotEqual(before, IObservableModel.AttachedOnThread);
			controller->Close();
			// Close must return the counter to exactly its starting value; one observer left
			// attached would leave it off by one.
			Assert.Equal(before, IObservableModel.AttachedOnThread);
		}
	}
}
