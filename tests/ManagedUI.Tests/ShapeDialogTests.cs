using System;
using ZENVEVEL.Interop;
using ZENVEVEL.ViewModels;
using Xunit;

namespace ManagedUI.Tests
{
	// The shape, bounding box, safety zone, letters and mesh dialogs opened as the host opens them:
	// Module1.Invoke*, then SetManager.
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
			viewModel.ToolPlaneName.Value = "Box";
			Assert.Equal(12.5, manager->GetSizeX()->GetValue());
			Assert.Equal("Box", manager->GetToolPlaneName()->GetValue());
			Assert.PropertyChanged(viewModel, "Axis", () => manager->GetAxis()->SetValue(2));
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
			viewModel.CurrentGeometryType.Value = WireframeRectangleManagerViewModel.GeometryType.Mesh;
			Assert.Equal(3, manager->GetWidth()->GetValue());
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
			Assert.PropertyChanged(viewModel.CurrentGeometryType, "Value", () => manager->GetCurrentGeometryType()->Value.SetValue(1));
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
			viewModel.CurrentGeometryType.AssignValueCommand.Execute("Sheet");
			Assert.Equal(2, manager->GetFilletRadius()->GetValue());
			Assert.Equal(1, manager->GetCurrentGeometryType()->Value.GetValue());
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
			viewModel.CreateEllipseWith = WireframeEllipseManagerViewModel.CurveType.Lines;
			Assert.Equal(2, manager->GetRadiusB()->GetValue());
			Assert.Equal(2, manager->GetCreateEllipseWith()->GetValue());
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
			viewModel.CurrentGeometryType.Value = WireframePolygonManagerViewModel.GeometryType.Mesh;
			Assert.Equal(6, manager->GetNumberOfSides()->GetValue());
			Assert.Equal(2, manager->GetCurrentGeometryType()->Value.GetValue());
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
			controller->Close();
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
			viewModel.SelectionTypeAs.AssignValueCommand.Execute("Facets");
			Assert.Equal(0.01, manager->GetMeshTolerance()->GetValue());
			Assert.Equal(1, manager->GetSelectionTypeAs()->Value.GetValue());
			Assert.PropertyChanged(viewModel.OriginalEntity, "Value", () => manager->GetOriginalEntity()->Value.SetValue(1));
			viewModel.ListLostFocusCommand.Execute(null);
			Assert.Equal(IMeshFromEntitiesManager.Selection.ListLostFocus, manager->LastSelection);
			controller->Close();
			IMeshFromEntitiesManager.Destroy(manager);
		}
	}
}
