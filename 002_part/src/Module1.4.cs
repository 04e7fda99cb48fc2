using System;

internal partial class Module1
{
	/// <summary>
	/// Creates a new draft manager view and returns it ready for layout, after reflection confirms
	/// that the view's generated component setup already ran. Each call creates a fresh instance,
	/// so two calls never share a view and the caller owns the one it gets.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceDraftManagerView CreateSurfaceDraftManagerView(ManagedUI.Controllers.RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* owner)
	{
		// The constructor has to run InitializeComponent itself, because nothing below calls it.
		// The check that follows only inspects what construction left behind.
		ZENVEVEL.UI.Surface.SurfaceDraftManagerView surfaceDraftManagerView = new ZENVEVEL.UI.Surface.SurfaceDraftManagerView();
		// The runtime type serves two purposes: the reflection lookup of the private field, and
		// the exception text, which uses FullName for the first part and Name for the file hint.
		Type type = surfaceDraftManagerView.GetType();
		// Reads the non-public instance field _contentLoaded through reflection. object.Equals
		// compares the boxed field value with a boxed false, so only a field holding false leads
		// to the throw, and a field holding true passes. Precondition: the type must declare that
		// field, because GetValue is called directly on the lookup result.
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceDraftManagerView), false))
		{
			// For SurfaceDraftManagerView the message starts with
			// "ZENVEVEL.UI.Surface.SurfaceDraftManagerView.InitializeComponent() was never
			// called." and ends by naming SurfaceDraftManagerView.xaml.cs.
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Runs only after the check passes, so a view that fails the check is never configured or
		// returned. Layout rounding snaps the positions and sizes of WPF elements to whole device
		// pixels.
		surfaceDraftManagerView.UseLayoutRounding = true;
		return surfaceDraftManagerView;
	}

	/// <summary>
	/// Follows the same steps as CreateSurfaceDraftManagerView for the extrude view: construct,
	/// check _contentLoaded by reflection, throw if it is false, then turn on layout rounding and
	/// return the new instance.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceExtrudeManagerView CreateSurfaceExtrudeManagerView(ManagedUI.Controllers.RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceExtrudeManagerView surfaceExtrudeManagerView = new ZENVEVEL.UI.Surface.SurfaceExtrudeManagerView();
		Type type = surfaceExtrudeManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceExtrudeManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceExtrudeManagerView.UseLayoutRounding = true;
		return surfaceExtrudeManagerView;
	}

	/// <summary>
	/// Builds the fillet-to-curves view. The view is returned only if its _contentLoaded field
	/// reads true, and it always comes back with UseLayoutRounding set.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceFilletToCurvesManagerView CreateSurfaceFilletToCurvesManagerView(ManagedUI.Controllers.RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceFilletToCurvesManagerView surfaceFilletToCurvesManagerView = new ZENVEVEL.UI.Surface.SurfaceFilletToCurvesManagerView();
		Type type = surfaceFilletToCurvesManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceFilletToCurvesManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFilletToCurvesManagerView.UseLayoutRounding = true;
		return surfaceFilletToCurvesManagerView;
	}

	/// <summary>
	/// Builds the fillet-to-plane view with the same load check. If _contentLoaded is false, the
	/// InvalidOperationException message names SurfaceFilletToPlaneManagerView.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceFilletToPlaneManagerView CreateSurfaceFilletToPlaneManagerView(ManagedUI.Controllers.RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceFilletToPlaneManagerView surfaceFilletToPlaneManagerView = new ZENVEVEL.UI.Surface.SurfaceFilletToPlaneManagerView();
		Type type = surfaceFilletToPlaneManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceFilletToPlaneManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFilletToPlaneManagerView.UseLayoutRounding = true;
		return surfaceFilletToPlaneManagerView;
	}

	/// <summary>
	/// Builds the fillet-to-surfaces view. Each call makes a new instance, checks its
	/// _contentLoaded flag, and then enables layout rounding.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceFilletToSurfacesManagerView CreateSurfaceFilletToSurfacesManagerView(ManagedUI.Controllers.RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceFilletToSurfacesManagerView surfaceFilletToSurfacesManagerView = new ZENVEVEL.UI.Surface.SurfaceFilletToSurfacesManagerView();
		Type type = surfaceFilletToSurfacesManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceFilletToSurfacesManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFilletToSurfacesManagerView.UseLayoutRounding = true;
		return surfaceFilletToSurfacesManagerView;
	}

	/// <summary>
	/// Builds the three-fillet blend view, using the same creation, reflection check and layout
	/// rounding as the other factories here.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceBlendThreeFilletsManagerView CreateSurfaceBlendThreeFilletsManagerView(ManagedUI.Controllers.RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceBlendThreeFilletsManagerView surfaceBlendThreeFilletsManagerView = new ZENVEVEL.UI.Surface.SurfaceBlendThreeFilletsManagerView();
		Type type = surfaceBlendThreeFilletsManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceBlendThreeFilletsManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceBlendThreeFilletsManagerView.UseLayoutRounding = true;
		return surfaceBlendThreeFilletsManagerView;
	}

	/// <summary>
	/// Builds the two-surface blend view. A false _contentLoaded raises InvalidOperationException
	/// before any property is set.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceBlendTwoSurfacesManagerView CreateSurfaceBlendTwoSurfacesManagerView(ManagedUI.Controllers.RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceBlendTwoSurfacesManagerView surfaceBlendTwoSurfacesManagerView = new ZENVEVEL.UI.Surface.SurfaceBlendTwoSurfacesManagerView();
		Type type = surfaceBlendTwoSurfacesManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceBlendTwoSurfacesManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceBlendTwoSurfacesManagerView.UseLayoutRounding = true;
		return surfaceBlendTwoSurfacesManagerView;
	}

	/// <summary>
	/// Builds the three-surface blend view with the same guarded creation. The caller receives a
	/// new view each time.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceBlendThreeSurfacesManagerView CreateSurfaceBlendThreeSurfacesManagerView(ManagedUI.Controllers.RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceBlendThreeSurfacesManagerView surfaceBlendThreeSurfacesManagerView = new ZENVEVEL.UI.Surface.SurfaceBlendThreeSurfacesManagerView();
		Type type = surfaceBlendThreeSurfacesManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceBlendThreeSurfacesManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceBlendThreeSurfacesManagerView.UseLayoutRounding = true;
		return surfaceBlendThreeSurfacesManagerView;
	}

	/// <summary>
	/// Builds the surface edit view. The reflection check requires the type to declare a non-public
	/// instance field named _contentLoaded.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceEditManagerView CreateSurfaceEditManagerView(ManagedUI.Controllers.SurfaceEditController.SurfaceEditHandles.ControllerGroup26SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceEditManagerView surfaceEditManagerView = new ZENVEVEL.UI.Surface.SurfaceEditManagerView();
		Type type = surfaceEditManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceEditManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceEditManagerView.UseLayoutRounding = true;
		return surfaceEditManagerView;
	}

	/// <summary>
	/// Builds the UV overflow view with the same construct, check and round sequence.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceOverflowUVManagerView CreateSurfaceOverflowUVManagerView(ManagedUI.Controllers.SurfaceOverflowUVController.SurfaceOverflowUVHandles.ControllerGroup27SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceOverflowUVManagerView surfaceOverflowUVManagerView = new ZENVEVEL.UI.Surface.SurfaceOverflowUVManagerView();
		Type type = surfaceOverflowUVManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceOverflowUVManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceOverflowUVManagerView.UseLayoutRounding = true;
		return surfaceOverflowUVManagerView;
	}

	/// <summary>
	/// Builds the UV reflow view. The view is returned with layout rounding only after its load
	/// flag is confirmed.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceReflowUVManagerView CreateSurfaceReflowUVManagerView(ManagedUI.Controllers.SurfaceReflowUVController.SurfaceReflowUVHandles.ControllerGroup28SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceReflowUVManagerView surfaceReflowUVManagerView = new ZENVEVEL.UI.Surface.SurfaceReflowUVManagerView();
		Type type = surfaceReflowUVManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceReflowUVManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceReflowUVManagerView.UseLayoutRounding = true;
		return surfaceReflowUVManagerView;
	}

	/// <summary>
	/// Builds the UV edit view. If the flag is false, the exception text points at
	/// SurfaceEditUVManagerView.xaml.cs.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfaceEditUVManagerView CreateSurfaceEditUVManagerView(ManagedUI.Controllers.SurfaceEditUVController.SurfaceEditUVHandles.ControllerGroup29SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfaceEditUVManagerView surfaceEditUVManagerView = new ZENVEVEL.UI.Surface.SurfaceEditUVManagerView();
		Type type = surfaceEditUVManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfaceEditUVManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceEditUVManagerView.UseLayoutRounding = true;
		return surfaceEditUVManagerView;
	}

	/// <summary>
	/// Builds the power-surface view with the same guarded creation as the surface factories above.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Surface.SurfacePowerSurfaceManagerView CreateSurfacePowerSurfaceManagerView(ManagedUI.Controllers.SurfacePowerSurfaceController.SurfacePowerSurfaceHandles.ControllerGroup30SlotB* owner)
	{
		ZENVEVEL.UI.Surface.SurfacePowerSurfaceManagerView surfacePowerSurfaceManagerView = new ZENVEVEL.UI.Surface.SurfacePowerSurfaceManagerView();
		Type type = surfacePowerSurfaceManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(surfacePowerSurfaceManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfacePowerSurfaceManagerView.UseLayoutRounding = true;
		return surfacePowerSurfaceManagerView;
	}

	/// <summary>
	/// Builds the wireframe ellipse view, which comes from the Ellipse namespace rather than
	/// Surface. The load check and layout rounding are the same as before.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Ellipse.WireframeEllipseManagerView CreateWireframeEllipseManagerView(ManagedUI.Controllers.WireframeEllipseController.WireframeEllipseHandles.ControllerGroup31SlotB* owner)
	{
		ZENVEVEL.UI.Ellipse.WireframeEllipseManagerView wireframeEllipseManagerView = new ZENVEVEL.UI.Ellipse.WireframeEllipseManagerView();
		Type type = wireframeEllipseManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeEllipseManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeEllipseManagerView.UseLayoutRounding = true;
		return wireframeEllipseManagerView;
	}

	/// <summary>
	/// Builds the wireframe polygon view. A new instance is created, checked through
	/// _contentLoaded, then given layout rounding.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Polygon.WireframePolygonManagerView CreateWireframePolygonManagerView(ManagedUI.Controllers.WireframePolygonController.WireframePolygonHandles.ControllerGroup32SlotB* owner)
	{
		ZENVEVEL.UI.Polygon.WireframePolygonManagerView wireframePolygonManagerView = new ZENVEVEL.UI.Polygon.WireframePolygonManagerView();
		Type type = wireframePolygonManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframePolygonManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframePolygonManagerView.UseLayoutRounding = true;
		return wireframePolygonManagerView;
	}

	/// <summary>
	/// Builds the wireframe spiral view with the same reflection guard before it is returned.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Spiral.WireframeSpiralManagerView CreateWireframeSpiralManagerView(ManagedUI.Controllers.WireframeSpiralController.WireframeSpiralHandles.ControllerGroup33SlotB* owner)
	{
		ZENVEVEL.UI.Spiral.WireframeSpiralManagerView wireframeSpiralManagerView = new ZENVEVEL.UI.Spiral.WireframeSpiralManagerView();
		Type type = wireframeSpiralManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeSpiralManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeSpiralManagerView.UseLayoutRounding = true;
		return wireframeSpiralManagerView;
	}

	/// <summary>
	/// Builds the wireframe helix view. The exception uses the full type name, so the message
	/// identifies the Helix namespace.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Helix.WireframeHelixManagerView CreateWireframeHelixManagerView(ManagedUI.Controllers.WireframeHelixController.WireframeHelixHandles.ControllerGroup34SlotB* owner)
	{
		ZENVEVEL.UI.Helix.WireframeHelixManagerView wireframeHelixManagerView = new ZENVEVEL.UI.Helix.WireframeHelixManagerView();
		Type type = wireframeHelixManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeHelixManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeHelixManagerView.UseLayoutRounding = true;
		return wireframeHelixManagerView;
	}

	/// <summary>
	/// Builds the bolt-circle view, following the same sequence of construction, load check and
	/// layout rounding.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.BoltCircle.WireframeBoltCircleManagerView CreateWireframeBoltCircleManagerView(ManagedUI.Controllers.WireframeBoltCircleController.WireframeBoltCircleHandles.ControllerGroup35SlotB* owner)
	{
		ZENVEVEL.UI.BoltCircle.WireframeBoltCircleManagerView wireframeBoltCircleManagerView = new ZENVEVEL.UI.BoltCircle.WireframeBoltCircleManagerView();
		Type type = wireframeBoltCircleManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeBoltCircleManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeBoltCircleManagerView.UseLayoutRounding = true;
		return wireframeBoltCircleManagerView;
	}

	/// <summary>
	/// Builds the turn-profile view. The view is returned only when its _contentLoaded field is not
	/// false.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.TurnProfile.WireframeTurnProfileManagerView CreateWireframeTurnProfileManagerView(ManagedUI.Controllers.WireframeTurnProfileController.WireframeTurnProfileHandles.ControllerGroup36SlotB* owner)
	{
		ZENVEVEL.UI.TurnProfile.WireframeTurnProfileManagerView wireframeTurnProfileManagerView = new ZENVEVEL.UI.TurnProfile.WireframeTurnProfileManagerView();
		Type type = wireframeTurnProfileManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeTurnProfileManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeTurnProfileManagerView.UseLayoutRounding = true;
		return wireframeTurnProfileManagerView;
	}

	/// <summary>
	/// Builds the silhouette-boundary view with the same guarded creation and layout rounding.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.SilhouetteBoundary.WireframeSilhouetteBoundaryManagerView CreateWireframeSilhouetteBoundaryManagerView(ManagedUI.Controllers.WireframeSilhouetteBoundaryController.WireframeSilhouetteBoundaryHandles.ControllerGroup37SlotB* owner)
	{
		ZENVEVEL.UI.SilhouetteBoundary.WireframeSilhouetteBoundaryManagerView wireframeSilhouetteBoundaryManagerView = new ZENVEVEL.UI.SilhouetteBoundary.WireframeSilhouetteBoundaryManagerView();
		Type type = wireframeSilhouetteBoundaryManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeSilhouetteBoundaryManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeSilhouetteBoundaryManagerView.UseLayoutRounding = true;
		return wireframeSilhouetteBoundaryManagerView;
	}

	/// <summary>
	/// Builds the create-letters view. Each call gives the caller a separate instance.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.CreateLetters.WireframeCreateLettersManagerView CreateWireframeCreateLettersManagerView(ManagedUI.Controllers.WireframeCreateLettersController.WireframeCreateLettersHandles.ControllerGroup38SlotB* owner)
	{
		ZENVEVEL.UI.CreateLetters.WireframeCreateLettersManagerView wireframeCreateLettersManagerView = new ZENVEVEL.UI.CreateLetters.WireframeCreateLettersManagerView();
		Type type = wireframeCreateLettersManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wireframeCreateLettersManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCreateLettersManagerView.UseLayoutRounding = true;
		return wireframeCreateLettersManagerView;
	}

	/// <summary>
	/// Builds the mesh-from-entities view, from the Mesh namespace, with the same load check.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Mesh.MeshFromEntitiesManagerView CreateMeshFromEntitiesManagerView(ManagedUI.Controllers.MeshFromEntitiesController.MeshFromEntitiesHandles.ControllerGroup39SlotB* owner)
	{
		ZENVEVEL.UI.Mesh.MeshFromEntitiesManagerView meshFromEntitiesManagerView = new ZENVEVEL.UI.Mesh.MeshFromEntitiesManagerView();
		Type type = meshFromEntitiesManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(meshFromEntitiesManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		meshFromEntitiesManagerView.UseLayoutRounding = true;
		return meshFromEntitiesManagerView;
	}

	/// <summary>
	/// Builds the torus primitive view. The torus, sphere, cylinder, block and cone factories all
	/// produce views from the Primitive namespace and use identical steps.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Primitive.PrimitiveTorusManagerView CreatePrimitiveTorusManagerView(ManagedUI.Controllers.TorusController.TorusHandles.ControllerGroup40SlotB* owner)
	{
		ZENVEVEL.UI.Primitive.PrimitiveTorusManagerView primitiveTorusManagerView = new ZENVEVEL.UI.Primitive.PrimitiveTorusManagerView();
		Type type = primitiveTorusManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(primitiveTorusManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		primitiveTorusManagerView.UseLayoutRounding = true;
		return primitiveTorusManagerView;
	}

	/// <summary>
	/// Builds the sphere primitive view. A false load flag throws before layout rounding is
	/// touched.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Primitive.PrimitiveSphereManagerView CreatePrimitiveSphereManagerView(ManagedUI.Controllers.SphereController.SphereHandles.ControllerGroup41SlotB* owner)
	{
		ZENVEVEL.UI.Primitive.PrimitiveSphereManagerView primitiveSphereManagerView = new ZENVEVEL.UI.Primitive.PrimitiveSphereManagerView();
		Type type = primitiveSphereManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(primitiveSphereManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		primitiveSphereManagerView.UseLayoutRounding = true;
		return primitiveSphereManagerView;
	}

	/// <summary>
	/// Builds the cylinder primitive view with the same reflection guard.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Primitive.PrimitiveCylinderManagerView CreatePrimitiveCylinderManagerView(ManagedUI.Controllers.CylinderController.CylinderHandles.ControllerGroup42SlotB* owner)
	{
		ZENVEVEL.UI.Primitive.PrimitiveCylinderManagerView primitiveCylinderManagerView = new ZENVEVEL.UI.Primitive.PrimitiveCylinderManagerView();
		Type type = primitiveCylinderManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(primitiveCylinderManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		primitiveCylinderManagerView.UseLayoutRounding = true;
		return primitiveCylinderManagerView;
	}

	/// <summary>
	/// Builds the block primitive view. Its owner parameter type differs from the others, but the
	/// body follows the same pattern.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Primitive.PrimitiveBlockManagerView CreatePrimitiveBlockManagerView(ManagedUI.Controllers.BlockController.BlockHandles.BlockPrimary* owner)
	{
		ZENVEVEL.UI.Primitive.PrimitiveBlockManagerView primitiveBlockManagerView = new ZENVEVEL.UI.Primitive.PrimitiveBlockManagerView();
		Type type = primitiveBlockManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(primitiveBlockManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		primitiveBlockManagerView.UseLayoutRounding = true;
		return primitiveBlockManagerView;
	}

	/// <summary>
	/// Builds the cone primitive view, the last of the owner-taking factories, with the same check
	/// and rounding.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Primitive.PrimitiveConeManagerView CreatePrimitiveConeManagerView(ManagedUI.Controllers.ConeController.ConeHandles.ConePrimary* owner)
	{
		ZENVEVEL.UI.Primitive.PrimitiveConeManagerView primitiveConeManagerView = new ZENVEVEL.UI.Primitive.PrimitiveConeManagerView();
		Type type = primitiveConeManagerView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(primitiveConeManagerView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		primitiveConeManagerView.UseLayoutRounding = true;
		return primitiveConeManagerView;
	}

	/// <summary>
	/// Same creation and load check, for the facet selection panel.
	/// </summary>
	internal unsafe static ZENVEVEL.UI.Mesh.CADFacetSelectionView CreateCADFacetSelectionView()
	{
		// Unlike the manager views above, this factory takes no owner argument. Everything after
		// construction matches them.
		ZENVEVEL.UI.Mesh.CADFacetSelectionView cadFacetSelectionView = new ZENVEVEL.UI.Mesh.CADFacetSelectionView();
		Type type = cadFacetSelectionView.GetType();
		if (object.Equals(type.GetField("_contentLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cadFacetSelectionView), false))
		{
			throw new System.InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		cadFacetSelectionView.UseLayoutRounding = true;
		return cadFacetSelectionView;
	}

	/// <summary>
	/// Reads the pointer stored in the iterator slot and returns it, so the caller gets the element
	/// address rather than the iterator's own address. _It must point to readable memory.
	/// </summary>
	internal unsafe static NativeLayouts.VectorHeaderPointer* UnwrapVectorHeaderIterator(NativeLayouts.VectorHeaderPointer** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Returns the address it receives without reading or copying anything, so the result still
	/// refers to the caller's original model slot.
	/// </summary>
	internal unsafe static IObservableModel** ForwardObservableModel(IObservableModel** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A single dereference turns the iterator slot into the buffer pointer it holds, the same as
	/// UnwrapVectorHeaderIterator.
	/// </summary>
	internal unsafe static NativeLayouts.PointerArrayBuffer* UnwrapPointerArrayIterator(NativeLayouts.PointerArrayBuffer** _It)
	{
		return *_It;
	}

	/// <summary>
	/// The length passes through unchanged; an input of 12 returns 12.
	/// </summary>
	internal static ulong ConvertSize(ulong _Len)
	{
		return _Len;
	}

	/// <summary>
	/// Identity on the pointer: the key-value source is neither read nor copied.
	/// </summary>
	internal unsafe static NativeLayouts.KeyValueSource* ForwardKeyValueSource(NativeLayouts.KeyValueSource* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same identity pass-through, here for the type-index source.
	/// </summary>
	internal unsafe static NativeLayouts.TypeIndexSource* ForwardTypeIndexSource(NativeLayouts.TypeIndexSource* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Does no per-element work on the range from _First to _Last and frees nothing. Whatever
	/// allocated that memory still owns it.
	/// </summary>
	internal unsafe static void DestroyNodeListRange(NativeLayouts.NodeListPointer* _First, NativeLayouts.NodeListPointer* _Last)
	{
	}

	/// <summary>
	/// Frees exactly one node of 88 bytes. This is the per-node size that GetTreeNodeByteSize and
	/// DeallocateTreeNodes multiply by.
	/// </summary>
	internal unsafe static void DeallocateTreeNode(NativeLayouts.TreeNodeBuffer* _Al, NativeLayouts.TreeNode* _Ptr)
	{
		DeallocateBytes(_Ptr, 88uL);
	}

	/// <summary>
	/// Writes the float into the first four bytes of pair and returns pair so the call can be
	/// chained. tagArgs is dereferenced and discarded, so it must be a readable pointer; neither
	/// tag value affects the result.
	/// </summary>
	internal unsafe static NativeLayouts.KeyHasherLoadFactorPair* ConstructKeyHasherLoadFactorPair(NativeLayouts.KeyHasherLoadFactorPair* pair, NativeLayouts._Zero_then_variadic_args_t tag, NativeLayouts._Zero_then_variadic_args_t* tagArgs, float* value)
	{
		_ = *tagArgs;
		*(float*)pair = *value;
		return pair;
	}

	/// <summary>
	/// Reinterprets the source address as a KeyValue without any conversion. Both pointers name the
	/// same bytes, so a write through one is visible through the other.
	/// </summary>
	internal unsafe static NativeLayouts.KeyValue* ToKeyValue(NativeLayouts.KeyValueSource* _Val)
	{
		return (NativeLayouts.KeyValue*)_Val;
	}

	/// <summary>
	/// Identity pass-through of the allocator tag pointer.
	/// </summary>
	internal unsafe static NativeLayouts.AllocatorTag* ForwardAllocatorTag(NativeLayouts.AllocatorTag* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Neither destroys elements nor releases memory for the range from _First to _Last.
	/// </summary>
	internal unsafe static void DestroyPointerArrayRange(NativeLayouts.PointerArrayBuffer* _First, NativeLayouts.PointerArrayBuffer* _Last)
	{
	}

	/// <summary>
	/// Reinterprets the slot as the model-pointer slot it begins with. Dereferencing the result
	/// yields the IObservableModel pointer stored at offset 0.
	/// </summary>
	internal unsafe static IObservableModel** ElementSlotToModel(NativeLayouts.ElementSlot* _Val)
	{
		return (IObservableModel**)_Val;
	}

	/// <summary>
	/// Frees one 88-byte node, the same per-node size that DeallocateIteratorNodes multiplies by.
	/// </summary>
	internal unsafe static void DeallocateIteratorNode(NativeLayouts.AarNodeBuffer* _Al, NativeLayouts.IteratorPointer* _Ptr)
	{
		DeallocateBytes(_Ptr, 88uL);
	}

	/// <summary>
	/// Identity pass-through of the iterator allocator tag.
	/// </summary>
	internal unsafe static NativeLayouts.IteratorAllocatorTag* ForwardIteratorAllocatorTag(NativeLayouts.IteratorAllocatorTag* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Uses the same layout as ConstructKeyHasherLoadFactorPair: the float goes to offset 0 of
	/// pair, and tagArgs is read and ignored.
	/// </summary>
	internal unsafe static NativeLayouts.ModelHasherLoadFactorPair* ConstructModelHasherLoadFactorPair(NativeLayouts.ModelHasherLoadFactorPair* pair, NativeLayouts._Zero_then_variadic_args_t tag, NativeLayouts._Zero_then_variadic_args_t* tagArgs, float* value)
	{
		_ = *tagArgs;
		*(float*)pair = *value;
		return pair;
	}

	/// <summary>
	/// Returns the character pointer unchanged.
	/// </summary>
	internal unsafe static char* ForwardCharPointer(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// One dereference yields the node-list pointer stored in the iterator slot.
	/// </summary>
	internal unsafe static NativeLayouts.NodeListPointer* UnwrapNodeListIterator(NativeLayouts.NodeListPointer** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Leaves the stored char pointer untouched and does not free the characters it points to.
	/// </summary>
	internal unsafe static void DestroyCharPointer(char** _Obj)
	{
	}

	/// <summary>
	/// 2305843009213693951 is the largest count whose product with 8 still fits in a ulong, so the
	/// multiply below cannot wrap for any count that passes. A count of 3 gives 24 bytes, while a
	/// count one above the limit calls ThrowBadArrayNewLength first.
	/// </summary>
	internal static ulong GetPointerArrayByteSize(ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 8;
	}

	/// <summary>
	/// Chooses by size. A request for 0 bytes returns null without allocating, so callers must
	/// accept null for an empty request. Requests of 4096 bytes and up go to AllocateAlignedBytes,
	/// and 1 to 4095 go to AllocateMemory; for example, 4095 takes the plain path and 4096 the
	/// aligned one.
	/// </summary>
	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		if (_Bytes == 0L)
		{
			return null;
		}
		if (_Bytes >= 4096L)
		{
			return AllocateAlignedBytes(_Bytes);
		}
		return AllocateMemory(_Bytes);
	}

	/// <summary>
	/// Copies the node pointer held at source into _Obj. Only the pointer moves, so both locations
	/// then refer to the same node.
	/// </summary>
	internal unsafe static void AssignTreeNodePointer(NativeLayouts.TreeNode** _Obj, NativeLayouts.TreeNode** source)
	{
		*_Obj = *source;
	}

	/// <summary>
	/// Performs the same pointer copy for iterator pointers; the pointed-to node is shared, not
	/// duplicated.
	/// </summary>
	internal unsafe static void AssignIteratorPointer(NativeLayouts.IteratorPointer** _Obj, NativeLayouts.IteratorPointer** source)
	{
		*_Obj = *source;
	}

	/// <summary>
	/// Returns the character pointer unchanged.
	/// </summary>
	internal unsafe static char* ForwardCharValue(char* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies one UTF-16 code unit as a raw 16-bit value and returns _Location. A source holding
	/// 'A' (0x0041) leaves 0x0041 at _Location.
	/// </summary>
	internal unsafe static char* ConstructChar(char* _Location, char* source)
	{
		*(ushort*)_Location = *(ushort*)source;
		return _Location;
	}

	/// <summary>
	/// 209622091746699450 is the largest count whose product with 88 fits in a ulong:
	/// 209622091746699450 × 88 = 18446744073709551600, which is 15 below the ulong maximum. Two
	/// nodes give 176 bytes; one node past the limit calls ThrowBadArrayNewLength first.
	/// </summary>
	internal static ulong GetTreeNodeByteSize(ulong _Count)
	{
		if (_Count > 209622091746699450UL)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 88;
	}

	/// <summary>
	/// Casts the base pointer to the full map type at the same address, so base and full-map
	/// teardown both end in DestroyHashMapStorageA.
	/// </summary>
	internal unsafe static void DestroyHashMapBaseA(NativeLayouts.HashMapBaseA* map)
	{
		DestroyHashMapStorageA((NativeLayouts.HashMapA*)map);
	}

	/// <summary>
	/// Same cast-and-destroy for the B family, ending in DestroyHashMapStorageB.
	/// </summary>
	internal unsafe static void DestroyHashMapBaseB(NativeLayouts.HashMapBaseB* map)
	{
		DestroyHashMapStorageB((NativeLayouts.HashMapB*)map);
	}

	/// <summary>
	/// Returns target without copying anything from source.
	/// </summary>
	internal unsafe static NativeLayouts.CharBufferAllocator* ConstructCharBufferAllocator(NativeLayouts.CharBufferAllocator* target, NativeLayouts.CharBufferAllocator* source)
	{
		return target;
	}

	/// <summary>
	/// Returns target as it is; the source allocator is not read.
	/// </summary>
	internal unsafe static NativeLayouts.ElementAllocator* ConstructElementAllocator(NativeLayouts.ElementAllocator* target, NativeLayouts.ElementAllocator* source)
	{
		return target;
	}

	/// <summary>
	/// Has no teardown step for the traits object.
	/// </summary>
	internal unsafe static void DestroyHashMapTraitsA(NativeLayouts.HashMapTraitsA* traits)
	{
	}

	/// <summary>
	/// Performs no teardown for the B traits either.
	/// </summary>
	internal unsafe static void DestroyHashMapTraitsB(NativeLayouts.HashMapTraitsB* traits)
	{
	}

	/// <summary>
	/// The iterator is a single pointer word. Its first word is set to _Where, and result is
	/// returned so the call can be used as an expression.
	/// </summary>
	internal unsafe static NativeLayouts.TreeIterator* MakeTreeIterator(NativeLayouts.TreeContainer* container, NativeLayouts.TreeIterator* result, NativeLayouts.TreeNode* _Where)
	{
		*(NativeLayouts.TreeNode**)result = _Where;
		return result;
	}

	/// <summary>
	/// Frees _Count nodes at 88 bytes each; for example, 3 nodes release 264 bytes.
	/// </summary>
	internal unsafe static void DeallocateTreeNodes(NativeLayouts.TreeNodeBuffer* _Al, NativeLayouts.TreeNode* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 88);
	}

	/// <summary>
	/// Uses the same one-word iterator layout as MakeTreeIterator, this time holding a vector
	/// header pointer.
	/// </summary>
	internal unsafe static NativeLayouts.VectorIterator* MakeVectorIterator(NativeLayouts.NativeBlock27* container, NativeLayouts.VectorIterator* result, NativeLayouts.VectorHeader* _Where)
	{
		*(NativeLayouts.VectorHeader**)result = _Where;
		return result;
	}

	/// <summary>
	/// The hasher sits at offset 0 of its storage, so the cast returns the storage address itself.
	/// </summary>
	internal unsafe static NativeLayouts.KeyHasher* GetKeyHasher(NativeLayouts.KeyHasherStorage* storage)
	{
		return (NativeLayouts.KeyHasher*)storage;
	}

	/// <summary>
	/// HashKeyValue computes the hash from the key-value record alone; the compare object does not
	/// affect it.
	/// </summary>
	internal unsafe static ulong ComputeKeyValueHash(NativeLayouts.KeyHashCompare* compare, NativeLayouts.KeyValue* _Keyval)
	{
		return HashKeyValue(_Keyval);
	}

	/// <summary>
	/// Works like MakeTreeIterator, storing a list node pointer in the result's first word.
	/// </summary>
	internal unsafe static NativeLayouts.ListIterator* MakeListIterator(NativeLayouts.ListContainer* container, NativeLayouts.ListIterator* result, NativeLayouts.IteratorPointer* _Where)
	{
		*(NativeLayouts.IteratorPointer**)result = _Where;
		return result;
	}

	/// <summary>
	/// Releases _Count × 88 bytes; 5 nodes free 440 bytes.
	/// </summary>
	internal unsafe static void DeallocateIteratorNodes(NativeLayouts.AarNodeBuffer* _Al, NativeLayouts.IteratorPointer* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 88);
	}

	/// <summary>
	/// Returns the pair's own address as the hasher, which places the hasher at offset 0 of the
	/// pair.
	/// </summary>
	internal unsafe static NativeLayouts.ModelHasher* GetModelHasher(NativeLayouts.ModelHasherLoadFactorPair* pair)
	{
		return (NativeLayouts.ModelHasher*)pair;
	}

	/// <summary>
	/// Hashes the slot through HashModelPointer. HashModelKey uses the same call, so both produce
	/// equal hashes for the same slot.
	/// </summary>
	internal unsafe static ulong ComputeModelHash(NativeLayouts.ModelHashCompare* compare, IObservableModel** _Keyval)
	{
		return HashModelPointer(_Keyval);
	}

	/// <summary>
	/// Tears the map down directly, through the same routine that DestroyHashMapBaseB reaches after
	/// its cast.
	/// </summary>
	internal unsafe static void DestroyHashMapB(NativeLayouts.HashMapB* map)
	{
		DestroyHashMapStorageB(map);
	}

	/// <summary>
	/// Direct teardown of the A map, through the same routine that DestroyHashMapBaseA uses.
	/// </summary>
	internal unsafe static void DestroyHashMapA(NativeLayouts.HashMapA* map)
	{
		DestroyHashMapStorageA(map);
	}

	/// <summary>
	/// Reads the model pointer stored at offset 0 of the slot.
	/// </summary>
	internal unsafe static IObservableModel* ReadModelPointer(NativeLayouts.ModelSlot* slot)
	{
		return *(IObservableModel**)slot;
	}

	/// <summary>
	/// Returns the fixed limit 9223372036854775806, one below GetCharBufferMaxSize. The record's
	/// contents do not change it.
	/// </summary>
	internal unsafe static ulong GetKeyValueMaxSize(NativeLayouts.KeyValue* keyValue)
	{
		return 9223372036854775806UL;
	}

	/// <summary>
	/// This one-argument form returns target unchanged, like the two-argument overload.
	/// </summary>
	internal unsafe static NativeLayouts.CharBufferAllocator* ConstructCharBufferAllocator(NativeLayouts.CharBufferAllocator* target)
	{
		return target;
	}

	/// <summary>
	/// Stores node in the iterator's first word. head is not stored, so the iterator carries only
	/// the node pointer.
	/// </summary>
	internal unsafe static NativeLayouts.TreeIterator* ConstructTreeIterator(NativeLayouts.TreeIterator* iterator, NativeLayouts.TreeNode* node, NativeLayouts.NodeListHead* head)
	{
		*(NativeLayouts.TreeNode**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Gives the const iterator the same layout as ConstructTreeIterator: one node pointer at
	/// offset 0.
	/// </summary>
	internal unsafe static NativeLayouts.TreeConstIterator* ConstructTreeConstIterator(NativeLayouts.TreeConstIterator* iterator, NativeLayouts.TreeNode* node, NativeLayouts.NodeListHead* head)
	{
		*(NativeLayouts.TreeNode**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Applies the same size rule as DeallocateTreeNodes, freeing _Count × 88 bytes.
	/// </summary>
	internal unsafe static void DeallocateTreeNodeArray(NativeLayouts.TreeNodeBuffer* _Al, NativeLayouts.TreeNode* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 88);
	}

	/// <summary>
	/// Does nothing to the header. Freeing header memory is the job of DeallocateVectorHeaders, at
	/// 112 bytes each.
	/// </summary>
	internal unsafe static void DestroyVectorHeader(NativeLayouts.AllocatorTag* allocator, NativeLayouts.VectorHeader* _Ptr)
	{
	}

	/// <summary>
	/// Reads the float at offset 0 of the table. GetMaxLoadFactorPointer returns the address of
	/// this same float, so a write through that pointer changes what this method returns.
	/// </summary>
	internal unsafe static float GetMaxLoadFactor(NativeLayouts.ModelHashTable* table)
	{
		return *(float*)table;
	}

	/// <summary>
	/// Does no destruction work for the iterator pointer.
	/// </summary>
	internal unsafe static void DestroyIteratorPointer(NativeLayouts.IteratorAllocatorTag* allocator, NativeLayouts.IteratorPointer* _Ptr)
	{
	}

	/// <summary>
	/// Returns the same cap as GetTreeNodeByteSize's limit, so a list of this size still has a node
	/// byte count of at most 88 times the cap, which fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetListMaxSize(NativeLayouts.ListContainer* container)
	{
		return 209622091746699450UL;
	}

	/// <summary>
	/// Releases _Count × 88 bytes, the same as DeallocateIteratorNodes.
	/// </summary>
	internal unsafe static void DeallocateIteratorNodeArray(NativeLayouts.AarNodeBuffer* _Al, NativeLayouts.IteratorPointer* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 88);
	}

	/// <summary>
	/// Computes the same hash as ComputeModelHash, without needing a compare object.
	/// </summary>
	internal unsafe static ulong HashModelKey(IObservableModel** _Keyval)
	{
		return HashModelPointer(_Keyval);
	}

	/// <summary>
	/// Reinterprets the record's address as its allocator, which places the allocator at offset 0.
	/// </summary>
	internal unsafe static NativeLayouts.CharBufferAllocator* GetKeyValueAllocator(NativeLayouts.KeyValue* keyValue)
	{
		return (NativeLayouts.CharBufferAllocator*)keyValue;
	}

	/// <summary>
	/// 9223372036854775807 equals long.MaxValue, one above the value GetKeyValueMaxSize returns.
	/// </summary>
	internal unsafe static ulong GetCharBufferMaxSize(NativeLayouts.CharBufferAllocator* allocator)
	{
		return 9223372036854775807UL;
	}

	/// <summary>
	/// The guard's first word holds the table address that ConstructClearGuard stored. A non-zero
	/// word passes that address to ClearHashTable, while a zero word skips clearing, so writing
	/// zero into that word before destruction leaves the table as it is.
	/// </summary>
	internal unsafe static void DestroyClearGuard(NativeLayouts.ModelHashTable._Clear_guard* _Hole)
	{
		ulong num = *(ulong*)_Hole;
		if (num != 0L)
		{
			ClearHashTable(num);
		}
	}

	/// <summary>
	/// Records _Target_ in the guard's first word, which DestroyClearGuard later reads to decide
	/// whether to clear.
	/// </summary>
	internal unsafe static NativeLayouts.ModelHashTable._Clear_guard* ConstructClearGuard(NativeLayouts.ModelHashTable._Clear_guard* guard, NativeLayouts.ModelHashTable* _Target_)
	{
		*(NativeLayouts.ModelHashTable**)guard = _Target_;
		return guard;
	}

	/// <summary>
	/// Each header is 112 bytes, so 2 headers release 224 bytes.
	/// </summary>
	internal unsafe static void DeallocateVectorHeaders(NativeLayouts.VectorHeaderAllocator* _Al, NativeLayouts.VectorHeader* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 112);
	}

	/// <summary>
	/// Matches GetPointerArrayByteSize's limit, so any count up to this size passes that method's
	/// check without throwing.
	/// </summary>
	internal unsafe static ulong GetPointerVectorMaxSize(NativeLayouts.PointerVector* vector)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Returns a pointer to the load-factor float at offset 0 of the table, the same value
	/// GetMaxLoadFactor reads.
	/// </summary>
	internal unsafe static float* GetMaxLoadFactorPointer(NativeLayouts.ModelHashTable* table)
	{
		return (float*)table;
	}
}
