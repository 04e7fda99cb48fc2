/*
 * Builds manager view objects, with one static factory per view type, and each call returns a new
 * instance. Every factory follows the same steps. It constructs the view, reads that object's
 * private instance field _contentLoaded through reflection, and throws InvalidOperationException
 * when the field still holds false. Otherwise it turns on layout rounding and hands the view back.
 * The factories keep no state of their own and none calls another, so their order and call count
 * do not matter to this code.
 */
using System;
using System.Reflection;
using System.Windows;
using ManagedUI.Controllers;
using ZENVEVEL.UI.Curve;
using ZENVEVEL.UI.Drafting;
using ZENVEVEL.UI.Spline;
using ZENVEVEL.UI.Surface;

internal partial class Module1
{
	/// <summary>
	/// Creates a WireframeSplineSimplifyManagerView and checks that its layout was loaded before
	/// returning it. Every factory below repeats these same steps for its own view type.
	/// </summary>
	internal unsafe static WireframeSplineSimplifyManagerView CreateSplineSimplifyManagerView(Controller33.Scope33.ControlPointerAfa* t)
	{
		// The view is built with its parameterless constructor, so whatever that constructor does
		// has already run when the field is read below.
		WireframeSplineSimplifyManagerView wireframeSplineSimplifyManagerView = new WireframeSplineSimplifyManagerView();
		// GetType returns the runtime type, which here is exactly
		// WireframeSplineSimplifyManagerView because the object was just created with new. The
		// field lookup below therefore searches that class.
		Type type = wireframeSplineSimplifyManagerView.GetType();
		// Instance with NonPublic is needed because _contentLoaded is read as a private per-object
		// field. GetField with these flags does not see private fields declared only on a base
		// class. object.Equals compares the boxed bool by value: a stored false gives true and the
		// throw runs, while a stored true gives false and execution continues.
		if (object.Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeSplineSimplifyManagerView), false))
		{
			// The message is built from three parts around the type names. For a type A.B it reads
			// "A.B.InitializeComponent() was never called. B.xaml.cs file could be missing."
			// Throwing here keeps a view with no loaded layout from ever reaching the caller.
			// Callers never receive a blank panel.
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Layout rounding, which snaps element sizes and positions to whole device pixels, is
		// switched on only after the check passes. A view that fails the check is never modified.
		wireframeSplineSimplifyManagerView.UseLayoutRounding = true;
		// Nothing is cached, so two calls give two separate views.
		return wireframeSplineSimplifyManagerView;
	}

	/// <summary>
	/// Applies the same steps to WireframeSplineEditManagerView: construct it, read _contentLoaded
	/// by reflection, throw when the field is false, and otherwise enable layout rounding and
	/// return the view.
	/// </summary>
	internal unsafe static WireframeSplineEditManagerView CreateSplineEditManagerView(Controller34.Scope34.ControlPointerAfc* t)
	{
		WireframeSplineEditManagerView wireframeSplineEditManagerView = new WireframeSplineEditManagerView();
		Type type = wireframeSplineEditManagerView.GetType();
		// The FieldInfo is not stored between calls, so every view creation pays for a fresh
		// reflection search.
		if (object.Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeSplineEditManagerView), false))
		{
			// Here type.Name is WireframeSplineEditManagerView, so the message ends with
			// "WireframeSplineEditManagerView.xaml.cs file could be missing.". The start of the
			// message uses FullName, so it carries the namespace as well.
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeSplineEditManagerView.UseLayoutRounding = true;
		return wireframeSplineEditManagerView;
	}

	/// <summary>
	/// Builds a DraftingAlignNoteManagerView. With two arguments, the unqualified Equals resolves
	/// to the static object.Equals that Module1 inherits, so it behaves exactly like the qualified
	/// calls in the two factories above.
	/// </summary>
	internal unsafe static DraftingAlignNoteManagerView CreateAlignNoteManagerView(AlignNoteController.AlignNoteLayout.AlignNoteState* t)
	{
		DraftingAlignNoteManagerView draftingAlignNoteManagerView = new DraftingAlignNoteManagerView();
		Type type = draftingAlignNoteManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingAlignNoteManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Rounding is set on the instance being returned, never on a shared or static view.
		draftingAlignNoteManagerView.UseLayoutRounding = true;
		return draftingAlignNoteManagerView;
	}

	/// <summary>
	/// Follows the same construct, check and round pattern for DraftingSmartDimensionsManagerView.
	/// A false _contentLoaded ends the call in InvalidOperationException, and nothing is returned.
	/// </summary>
	internal unsafe static DraftingSmartDimensionsManagerView CreateSmartDimensionsManagerView(Controller36.Scope36.ControlPointerAfg* t)
	{
		DraftingSmartDimensionsManagerView draftingSmartDimensionsManagerView = new DraftingSmartDimensionsManagerView();
		Type type = draftingSmartDimensionsManagerView.GetType();
		// The comparison is against the boxed value false, so only a stored false triggers the
		// throw.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingSmartDimensionsManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		draftingSmartDimensionsManagerView.UseLayoutRounding = true;
		return draftingSmartDimensionsManagerView;
	}

	/// <summary>
	/// Factory for DraftingNoteManagerView. The InvalidOperationException is not caught here, so it
	/// reaches the caller of this method.
	/// </summary>
	internal unsafe static DraftingNoteManagerView CreateNoteManagerView(Controller37.NoteLayout.ControlPointerAfi* t)
	{
		DraftingNoteManagerView draftingNoteManagerView = new DraftingNoteManagerView();
		Type type = draftingNoteManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingNoteManagerView), false))
		{
			// For this class the message ends "DraftingNoteManagerView.xaml.cs file could be
			// missing.", built from type.Name.
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		draftingNoteManagerView.UseLayoutRounding = true;
		return draftingNoteManagerView;
	}

	/// <summary>
	/// Creates and verifies DraftingCrossHatchManagerView the same way. The reflection check runs
	/// on every call, not once per type.
	/// </summary>
	internal unsafe static DraftingCrossHatchManagerView CreateCrossHatchManagerView(Controller38.CrossHatchLayout.ControlPointerAfk* t)
	{
		DraftingCrossHatchManagerView draftingCrossHatchManagerView = new DraftingCrossHatchManagerView();
		Type type = draftingCrossHatchManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingCrossHatchManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Rounding is set after verification and before the return, so a returned view always has
		// it enabled.
		draftingCrossHatchManagerView.UseLayoutRounding = true;
		return draftingCrossHatchManagerView;
	}

	/// <summary>
	/// Runs the same pattern for DraftingCheckAssociativityManagerView: a new instance, the
	/// _contentLoaded check, then rounding and return.
	/// </summary>
	internal unsafe static DraftingCheckAssociativityManagerView CreateCheckAssociativityManagerView(CheckAssociativityController.CheckAssociativityLayout.CheckAssociativityState* t)
	{
		DraftingCheckAssociativityManagerView draftingCheckAssociativityManagerView = new DraftingCheckAssociativityManagerView();
		Type type = draftingCheckAssociativityManagerView.GetType();
		// GetValue receives the new instance itself, so the check reads this object's own field
		// and not a static one.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingCheckAssociativityManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		draftingCheckAssociativityManagerView.UseLayoutRounding = true;
		return draftingCheckAssociativityManagerView;
	}

	/// <summary>
	/// Factory for DraftingLeaderManagerView. Its steps and failure case match the factories above.
	/// </summary>
	internal unsafe static DraftingLeaderManagerView CreateLeaderManagerView(Controller40.LeaderLayout.ControlPointerAfo* t)
	{
		DraftingLeaderManagerView draftingLeaderManagerView = new DraftingLeaderManagerView();
		Type type = draftingLeaderManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingLeaderManagerView), false))
		{
			// The message uses FullName and Name of this exact class, so the error names
			// DraftingLeaderManagerView directly.
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		draftingLeaderManagerView.UseLayoutRounding = true;
		return draftingLeaderManagerView;
	}

	/// <summary>
	/// Builds and checks a DraftingHoleTableManagerView in the same order: construction first, then
	/// the reflection check, then rounding.
	/// </summary>
	internal unsafe static DraftingHoleTableManagerView CreateHoleTableManagerView(Controller41.HoleTableLayout.ControlPointerAfq* t)
	{
		DraftingHoleTableManagerView draftingHoleTableManagerView = new DraftingHoleTableManagerView();
		Type type = draftingHoleTableManagerView.GetType();
		// The check has to follow construction, because the field is per instance and can only be
		// read from an existing object.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(draftingHoleTableManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		draftingHoleTableManagerView.UseLayoutRounding = true;
		return draftingHoleTableManagerView;
	}

	/// <summary>
	/// Factory for WireframeCurveCenterManagerView, with the same flow and its own class passed
	/// through GetType to the lookup.
	/// </summary>
	internal unsafe static WireframeCurveCenterManagerView CreateCurveCenterManagerView(Controller42.CurveCenterLayout.ControlPointerAfs* t)
	{
		WireframeCurveCenterManagerView wireframeCurveCenterManagerView = new WireframeCurveCenterManagerView();
		Type type = wireframeCurveCenterManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveCenterManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Rounding is the only property this factory sets. Any other setup is left to the view's
		// constructor.
		wireframeCurveCenterManagerView.UseLayoutRounding = true;
		return wireframeCurveCenterManagerView;
	}

	/// <summary>
	/// Creates a WireframeCurveOnOneEdgeManagerView and refuses to return it when its
	/// _contentLoaded field is false.
	/// </summary>
	internal unsafe static WireframeCurveOnOneEdgeManagerView CreateCurveOnOneEdgeManagerView(Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* t)
	{
		WireframeCurveOnOneEdgeManagerView wireframeCurveOnOneEdgeManagerView = new WireframeCurveOnOneEdgeManagerView();
		Type type = wireframeCurveOnOneEdgeManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveOnOneEdgeManagerView), false))
		{
			// The thrown message for this type ends with
			// "WireframeCurveOnOneEdgeManagerView.xaml.cs file could be missing.".
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurveOnOneEdgeManagerView.UseLayoutRounding = true;
		return wireframeCurveOnOneEdgeManagerView;
	}

	/// <summary>
	/// Applies the same steps to WireframeCurveOnAllEdgesManagerView, working only on its own type.
	/// </summary>
	internal unsafe static WireframeCurveOnAllEdgesManagerView CreateCurveOnAllEdgesManagerView(Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* t)
	{
		WireframeCurveOnAllEdgesManagerView wireframeCurveOnAllEdgesManagerView = new WireframeCurveOnAllEdgesManagerView();
		Type type = wireframeCurveOnAllEdgesManagerView.GetType();
		// The private field is searched on the concrete class only, so a field of that name
		// declared on a base class would not be found by this lookup.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveOnAllEdgesManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurveOnAllEdgesManagerView.UseLayoutRounding = true;
		return wireframeCurveOnAllEdgesManagerView;
	}

	/// <summary>
	/// Factory for WireframeCurveConstantParameterManagerView, following the shared construct,
	/// check, round and return sequence.
	/// </summary>
	internal unsafe static WireframeCurveConstantParameterManagerView CreateCurveConstantParameterManagerView(Controller45.CurveConstantParameterLayout.ControlPointerAfy* t)
	{
		WireframeCurveConstantParameterManagerView wireframeCurveConstantParameterManagerView = new WireframeCurveConstantParameterManagerView();
		Type type = wireframeCurveConstantParameterManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveConstantParameterManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// This line is reached only when _contentLoaded held true.
		wireframeCurveConstantParameterManagerView.UseLayoutRounding = true;
		return wireframeCurveConstantParameterManagerView;
	}

	/// <summary>
	/// Creates a WireframeCurveFlowlineManagerView. On the exception path the new object is dropped
	/// and never returned.
	/// </summary>
	internal unsafe static WireframeCurveFlowlineManagerView CreateCurveFlowlineManagerView(Controller46.CurveFlowlineLayout.ControlPointerAga* t)
	{
		WireframeCurveFlowlineManagerView wireframeCurveFlowlineManagerView = new WireframeCurveFlowlineManagerView();
		Type type = wireframeCurveFlowlineManagerView.GetType();
		// If the class declares no private instance field named _contentLoaded, GetField yields
		// null, and the GetValue call fails before the comparison is reached.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveFlowlineManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurveFlowlineManagerView.UseLayoutRounding = true;
		return wireframeCurveFlowlineManagerView;
	}

	/// <summary>
	/// Factory for WireframeCurveDynamicManagerView, with the same verification step as its
	/// neighbours.
	/// </summary>
	internal unsafe static WireframeCurveDynamicManagerView CreateCurveDynamicManagerView(Controller47.CurveDynamicLayout.ControlPointerAgc* t)
	{
		WireframeCurveDynamicManagerView wireframeCurveDynamicManagerView = new WireframeCurveDynamicManagerView();
		Type type = wireframeCurveDynamicManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveDynamicManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Rounding is turned on for this instance alone.
		wireframeCurveDynamicManagerView.UseLayoutRounding = true;
		return wireframeCurveDynamicManagerView;
	}

	/// <summary>
	/// Builds a WireframeCurveSliceManagerView and checks it the same way.
	/// </summary>
	internal unsafe static WireframeCurveSliceManagerView CreateCurveSliceManagerView(Controller48.CurveSliceLayout.ControlPointerAge* t)
	{
		WireframeCurveSliceManagerView wireframeCurveSliceManagerView = new WireframeCurveSliceManagerView();
		Type type = wireframeCurveSliceManagerView.GetType();
		// object.Equals first tests for the same reference and for null, then calls Equals on the
		// boxed field value, which compares the two bool values.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveSliceManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurveSliceManagerView.UseLayoutRounding = true;
		return wireframeCurveSliceManagerView;
	}

	/// <summary>
	/// Factory for WireframeCurvePartingLineManagerView. It uses the same steps and throws the same
	/// InvalidOperationException on an unloaded layout.
	/// </summary>
	internal unsafe static WireframeCurvePartingLineManagerView CreateCurvePartingLineManagerView(Controller49.CurvePartingLineLayout.ControlPointerAgg* t)
	{
		WireframeCurvePartingLineManagerView wireframeCurvePartingLineManagerView = new WireframeCurvePartingLineManagerView();
		Type type = wireframeCurvePartingLineManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurvePartingLineManagerView), false))
		{
			// The message here ends "WireframeCurvePartingLineManagerView.xaml.cs file could be
			// missing.".
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurvePartingLineManagerView.UseLayoutRounding = true;
		return wireframeCurvePartingLineManagerView;
	}

	/// <summary>
	/// Creates a WireframeCurveIntersectionManagerView and runs the shared check on it.
	/// </summary>
	internal unsafe static WireframeCurveIntersectionManagerView CreateCurveIntersectionManagerView(Controller50.CurveIntersectionLayout.ControlPointerAgi* t)
	{
		WireframeCurveIntersectionManagerView wireframeCurveIntersectionManagerView = new WireframeCurveIntersectionManagerView();
		Type type = wireframeCurveIntersectionManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveIntersectionManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Only a view that passed the check gets this setting and is returned.
		wireframeCurveIntersectionManagerView.UseLayoutRounding = true;
		return wireframeCurveIntersectionManagerView;
	}

	/// <summary>
	/// Factory for WireframeCurveSliceAlongCurveManagerView, in the same pattern.
	/// </summary>
	internal unsafe static WireframeCurveSliceAlongCurveManagerView CreateCurveSliceAlongCurveManagerView(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* t)
	{
		WireframeCurveSliceAlongCurveManagerView wireframeCurveSliceAlongCurveManagerView = new WireframeCurveSliceAlongCurveManagerView();
		Type type = wireframeCurveSliceAlongCurveManagerView.GetType();
		// The field name is a literal string, so renaming the field in the view class would make
		// GetField return null here.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wireframeCurveSliceAlongCurveManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		wireframeCurveSliceAlongCurveManagerView.UseLayoutRounding = true;
		return wireframeCurveSliceAlongCurveManagerView;
	}

	/// <summary>
	/// Runs SurfaceRuledLoftedManagerView through the same construct, check and round steps.
	/// </summary>
	internal unsafe static SurfaceRuledLoftedManagerView CreateSurfaceRuledLoftedManagerView(Controller52.Scope52.ControllerGroup02SlotB* t)
	{
		SurfaceRuledLoftedManagerView surfaceRuledLoftedManagerView = new SurfaceRuledLoftedManagerView();
		Type type = surfaceRuledLoftedManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceRuledLoftedManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// The setting is applied after the check and before the return.
		surfaceRuledLoftedManagerView.UseLayoutRounding = true;
		return surfaceRuledLoftedManagerView;
	}

	/// <summary>
	/// Factory for SurfaceRevolvedManagerView, with the same checks as above.
	/// </summary>
	internal unsafe static SurfaceRevolvedManagerView CreateSurfaceRevolvedManagerView(Controller53.Scope53.ControllerGroup03SlotB* t)
	{
		SurfaceRevolvedManagerView surfaceRevolvedManagerView = new SurfaceRevolvedManagerView();
		Type type = surfaceRevolvedManagerView.GetType();
		// The field is read from this new instance, and a false value ends the call with the
		// exception below.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceRevolvedManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceRevolvedManagerView.UseLayoutRounding = true;
		return surfaceRevolvedManagerView;
	}

	/// <summary>
	/// Factory for SurfaceOffsetManagerView, with the same steps.
	/// </summary>
	internal unsafe static SurfaceOffsetManagerView CreateSurfaceOffsetManagerView(Controller54.Scope54.ControllerGroup04SlotB* t)
	{
		SurfaceOffsetManagerView surfaceOffsetManagerView = new SurfaceOffsetManagerView();
		Type type = surfaceOffsetManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceOffsetManagerView), false))
		{
			// The message ends "SurfaceOffsetManagerView.xaml.cs file could be missing.".
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceOffsetManagerView.UseLayoutRounding = true;
		return surfaceOffsetManagerView;
	}

	/// <summary>
	/// Creates a SurfaceSweptManagerView and verifies its _contentLoaded field before use.
	/// </summary>
	internal unsafe static SurfaceSweptManagerView CreateSurfaceSweptManagerView(Controller55.Scope55.ControllerGroup05SlotB* t)
	{
		SurfaceSweptManagerView surfaceSweptManagerView = new SurfaceSweptManagerView();
		Type type = surfaceSweptManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceSweptManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Reached only after a successful check.
		surfaceSweptManagerView.UseLayoutRounding = true;
		return surfaceSweptManagerView;
	}

	/// <summary>
	/// Factory for SurfaceNetManagerView. It throws InvalidOperationException when _contentLoaded
	/// is false and otherwise returns the view with rounding on.
	/// </summary>
	internal unsafe static SurfaceNetManagerView CreateSurfaceNetManagerView(Controller56.Scope56.ControllerGroup06SlotB* t)
	{
		SurfaceNetManagerView surfaceNetManagerView = new SurfaceNetManagerView();
		Type type = surfaceNetManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceNetManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceNetManagerView.UseLayoutRounding = true;
		return surfaceNetManagerView;
	}

	/// <summary>
	/// Builds a SurfaceFenceManagerView by the same steps as every factory in this class.
	/// </summary>
	internal unsafe static SurfaceFenceManagerView CreateSurfaceFenceManagerView(Controller57.Scope57.ControllerGroup07SlotB* t)
	{
		SurfaceFenceManagerView surfaceFenceManagerView = new SurfaceFenceManagerView();
		Type type = surfaceFenceManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceFenceManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// Each call configures only the fresh object it created.
		surfaceFenceManagerView.UseLayoutRounding = true;
		return surfaceFenceManagerView;
	}

	/// <summary>
	/// Factory for SurfaceTrimToSurfacesManagerView, with the shared reflection check.
	/// </summary>
	internal unsafe static SurfaceTrimToSurfacesManagerView CreateSurfaceTrimToSurfacesManagerView(Controller58.Scope58.ControllerGroup08SlotB* t)
	{
		SurfaceTrimToSurfacesManagerView surfaceTrimToSurfacesManagerView = new SurfaceTrimToSurfacesManagerView();
		Type type = surfaceTrimToSurfacesManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceTrimToSurfacesManagerView), false))
		{
			// The message names SurfaceTrimToSurfacesManagerView through FullName and Name.
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceTrimToSurfacesManagerView.UseLayoutRounding = true;
		return surfaceTrimToSurfacesManagerView;
	}

	/// <summary>
	/// Creates a SurfaceTrimToCurvesManagerView, checks it, and enables rounding.
	/// </summary>
	internal unsafe static SurfaceTrimToCurvesManagerView CreateSurfaceTrimToCurvesManagerView(Controller59.Scope59.ControllerGroup09SlotB* t)
	{
		SurfaceTrimToCurvesManagerView surfaceTrimToCurvesManagerView = new SurfaceTrimToCurvesManagerView();
		Type type = surfaceTrimToCurvesManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceTrimToCurvesManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceTrimToCurvesManagerView.UseLayoutRounding = true;
		return surfaceTrimToCurvesManagerView;
	}

	/// <summary>
	/// Factory for SurfaceTrimToPlaneManagerView, following the same order of steps.
	/// </summary>
	internal unsafe static SurfaceTrimToPlaneManagerView CreateSurfaceTrimToPlaneManagerView(Controller60.Scope60.ControllerGroup10SlotB* t)
	{
		SurfaceTrimToPlaneManagerView surfaceTrimToPlaneManagerView = new SurfaceTrimToPlaneManagerView();
		Type type = surfaceTrimToPlaneManagerView.GetType();
		// A stored true skips the throw and moves on to the rounding line.
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceTrimToPlaneManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceTrimToPlaneManagerView.UseLayoutRounding = true;
		return surfaceTrimToPlaneManagerView;
	}

	/// <summary>
	/// Builds and verifies a SurfaceTrimmedEdgeExtendManagerView like the factories above.
	/// </summary>
	internal unsafe static SurfaceTrimmedEdgeExtendManagerView CreateSurfaceTrimmedEdgeExtendManagerView(Controller61.Scope61.ControllerGroup11SlotB* t)
	{
		SurfaceTrimmedEdgeExtendManagerView surfaceTrimmedEdgeExtendManagerView = new SurfaceTrimmedEdgeExtendManagerView();
		Type type = surfaceTrimmedEdgeExtendManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceTrimmedEdgeExtendManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceTrimmedEdgeExtendManagerView.UseLayoutRounding = true;
		return surfaceTrimmedEdgeExtendManagerView;
	}

	/// <summary>
	/// Factory for SurfaceExtendManagerView, with the same check and rounding.
	/// </summary>
	internal unsafe static SurfaceExtendManagerView CreateSurfaceExtendManagerView(Controller62.Scope62.ControllerGroup12SlotB* t)
	{
		SurfaceExtendManagerView surfaceExtendManagerView = new SurfaceExtendManagerView();
		Type type = surfaceExtendManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceExtendManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceExtendManagerView.UseLayoutRounding = true;
		return surfaceExtendManagerView;
	}

	/// <summary>
	/// Creates a SurfaceFromSolidsManagerView and refuses to return it while its layout flag is
	/// false.
	/// </summary>
	internal unsafe static SurfaceFromSolidsManagerView CreateSurfaceFromSolidsManagerView(Controller63.Scope63.ControllerGroup13SlotB* t)
	{
		SurfaceFromSolidsManagerView surfaceFromSolidsManagerView = new SurfaceFromSolidsManagerView();
		Type type = surfaceFromSolidsManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceFromSolidsManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFromSolidsManagerView.UseLayoutRounding = true;
		return surfaceFromSolidsManagerView;
	}

	/// <summary>
	/// Factory for SurfaceFlatBoundaryManagerView, with the same steps.
	/// </summary>
	internal unsafe static SurfaceFlatBoundaryManagerView CreateSurfaceFlatBoundaryManagerView(Controller64.Scope64.ControllerGroup14SlotB* t)
	{
		SurfaceFlatBoundaryManagerView surfaceFlatBoundaryManagerView = new SurfaceFlatBoundaryManagerView();
		Type type = surfaceFlatBoundaryManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceFlatBoundaryManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFlatBoundaryManagerView.UseLayoutRounding = true;
		return surfaceFlatBoundaryManagerView;
	}

	/// <summary>
	/// Builds a SurfaceFillHolesManagerView through the shared construct, check and round sequence.
	/// </summary>
	internal unsafe static SurfaceFillHolesManagerView CreateSurfaceFillHolesManagerView(Controller65.Scope65.ControllerGroup15SlotB* t)
	{
		SurfaceFillHolesManagerView surfaceFillHolesManagerView = new SurfaceFillHolesManagerView();
		Type type = surfaceFillHolesManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceFillHolesManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceFillHolesManagerView.UseLayoutRounding = true;
		return surfaceFillHolesManagerView;
	}

	/// <summary>
	/// Factory for SurfaceSplitManagerView, with the same check.
	/// </summary>
	internal unsafe static SurfaceSplitManagerView CreateSurfaceSplitManagerView(Controller66.Scope66.ControllerGroup16SlotB* t)
	{
		SurfaceSplitManagerView surfaceSplitManagerView = new SurfaceSplitManagerView();
		Type type = surfaceSplitManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceSplitManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		surfaceSplitManagerView.UseLayoutRounding = true;
		return surfaceSplitManagerView;
	}

	/// <summary>
	/// Builds a SurfaceUntrimManagerView with the same steps and the same failure case as the
	/// others.
	/// </summary>
	internal unsafe static SurfaceUntrimManagerView CreateSurfaceUntrimManagerView(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* t)
	{
		SurfaceUntrimManagerView surfaceUntrimManagerView = new SurfaceUntrimManagerView();
		Type type = surfaceUntrimManagerView.GetType();
		if (Equals(type.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surfaceUntrimManagerView), false))
		{
			throw new InvalidOperationException(type.FullName + ".InitializeComponent() was never called. " + type.Name + ".xaml.cs file could be missing.");
		}
		// As in every factory here, the view leaves with layout rounding enabled.
		surfaceUntrimManagerView.UseLayoutRounding = true;
		return surfaceUntrimManagerView;
	}
}
