/*
 * Builds the WPF manager views for the bounding box, safety zone and wireframe line, rectangle,
 * point, arc, circle, chamfer, fillet and spline tools, with one internal static factory per view.
 * Each factory creates a new view with its parameterless constructor and passes it through
 * PrepareView. PrepareView uses reflection to confirm the view's XAML content was loaded, turns on
 * layout rounding and returns the same instance. The factories take typed pointers into controller
 * scopes, so they are declared unsafe and must be called from an unsafe context; no state is kept
 * between calls.
 */
using System;
using System.Reflection;
using System.Windows;
using ManagedUI.Controllers;
using ZENVEVEL.UI.Arc;
using ZENVEVEL.UI.BoundingBox;
using ZENVEVEL.UI.Chamfer;
using ZENVEVEL.UI.Fillet;
using ZENVEVEL.UI.Line;
using ZENVEVEL.UI.Point;
using ZENVEVEL.UI.Rectangle;
using ZENVEVEL.UI.SafetyZone;
using ZENVEVEL.UI.Spline;

internal partial class Module1 {
    // Verifies that the view loaded its XAML content and enables layout rounding on it.
    // TView has no FrameworkElement constraint: a constraint would make Module1 itself need WPF to
    // load, and the host's entries must load where WPF can't run.
    private static TView PrepareView<TView>(TView view) {
        // GetType returns the runtime type rather than TView, so the field lookup runs against the
        // concrete view class even when TView is a base type.
        Type viewType = view.GetType();
        // This asks only for a non-public instance field declared on that type. If the type has no
        // field of this name, GetField returns null and the GetValue call below throws
        // NullReferenceException instead of the descriptive error.
        FieldInfo contentLoaded = viewType.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic);
        // object.Equals compares the boxed field value with a boxed false, so the throw happens
        // only when the flag holds exactly false. For example, a view whose constructor ran
        // InitializeComponent reads true and goes on to layout rounding.
        if (object.Equals(contentLoaded.GetValue(view), false)) {
            // The message gives the full type name and the code-behind file name, so the failing
            // view can be found. The exception reaches the caller of whichever factory was used,
            // and no view is returned.
            throw new InvalidOperationException(viewType.FullName + ".InitializeComponent() was never called. " + viewType.Name + ".xaml.cs file could be missing.");
        }
        ((FrameworkElement)(object)view).UseLayoutRounding = true;
        // Returning the same instance lets every factory construct, prepare and return its view in
        // one expression.
        return view;
    }

    /// <summary>
    /// Every factory below follows the same steps: construct a new view, pass it through
    /// PrepareView and return it. Each call makes a fresh instance, and any exception from the
    /// constructor or from PrepareView reaches the caller unchanged.
    /// </summary>
    internal static unsafe BoundingBoxManagerView CreateBoundingBoxManagerView(Controller01.Scope01.BoundingBoxViewState* scope) {
        // Because the new view goes straight into PrepareView, the caller never gets an instance
        // whose content flag was not checked.
        return PrepareView(new BoundingBoxManagerView());
    }

    /// <summary>
    /// The unsafe modifier is required here and on every sibling because the parameter is a pointer
    /// type. The pointer types differ per controller scope, so a caller must supply the matching
    /// scope type for each factory.
    /// </summary>
    internal static unsafe SafetyZoneManagerView CreateSafetyZoneManagerView(Controller02.Scope02.ControlPointerAcp* scope) {
        return PrepareView(new SafetyZoneManagerView());
    }

    internal static unsafe WireframeLineEndpointsManagerView CreateWireframeLineEndpointsManagerView(Controller03.Scope03.ControlPointerAcr* scope) {
        return PrepareView(new WireframeLineEndpointsManagerView());
    }

    internal static unsafe WireframeLineParallelManagerView CreateWireframeLineParallelManagerView(Controller04.Scope04.ControlPointerAct* scope) {
        return PrepareView(new WireframeLineParallelManagerView());
    }

    internal static unsafe WireframeLinePerpendicularManagerView CreateWireframeLinePerpendicularManagerView(Controller05.Scope05.ControlPointerAcv* scope) {
        return PrepareView(new WireframeLinePerpendicularManagerView());
    }

    internal static unsafe WireframeLineBisectManagerView CreateWireframeLineBisectManagerView(Controller06.Scope06.ControlPointerAcx* scope) {
        return PrepareView(new WireframeLineBisectManagerView());
    }

    internal static unsafe WireframeLineTangentThroughPointManagerView CreateWireframeLineTangentThroughPointManagerView(Controller07.Scope07.ControlPointerAcz* scope) {
        return PrepareView(new WireframeLineTangentThroughPointManagerView());
    }

    internal static unsafe WireframeLineNormalGridManagerView CreateWireframeLineNormalGridManagerView(Controller08.Scope08.ControlPointerAdb* scope) {
        return PrepareView(new WireframeLineNormalGridManagerView());
    }

    internal static unsafe WireframeLineNormalChainManagerView CreateWireframeLineNormalChainManagerView(Controller09.Scope09.ControlPointerAde* scope) {
        return PrepareView(new WireframeLineNormalChainManagerView());
    }

    internal static unsafe WireframeLineNormalPointManagerView CreateWireframeLineNormalPointManagerView(Controller10.Scope10.ControlPointerAdg* scope) {
        return PrepareView(new WireframeLineNormalPointManagerView());
    }

    internal static unsafe WireframeRectangleManagerView CreateWireframeRectangleManagerView(Controller11.Scope11.ControlPointerAdi* scope) {
        return PrepareView(new WireframeRectangleManagerView());
    }

    internal static unsafe WireframeRectangularShapesManagerView CreateWireframeRectangularShapesManagerView(Controller12.Scope12.ControlPointerAdk* scope) {
        return PrepareView(new WireframeRectangularShapesManagerView());
    }

    internal static unsafe WireframePointPositionManagerView CreateWireframePointPositionManagerView(Controller13.Scope13.ControlPointerAdm* scope) {
        return PrepareView(new WireframePointPositionManagerView());
    }

    internal static unsafe WireframePointSegmentManagerView CreateWireframePointSegmentManagerView(Controller14.Scope14.ControlPointerAdo* scope) {
        return PrepareView(new WireframePointSegmentManagerView());
    }

    internal static unsafe WireframePointSmallArcsManagerView CreateWireframePointSmallArcsManagerView(Controller15.Scope15.ControlPointerAdq* scope) {
        return PrepareView(new WireframePointSmallArcsManagerView());
    }

    /// <summary>
    /// The point, arc, circle, chamfer, fillet and spline factories repeat the same two steps.
    /// Adding a view means adding a factory with its scope pointer type and a new instance wrapped
    /// in PrepareView.
    /// </summary>
    internal static unsafe WireframePointDynamicManagerView CreateWireframePointDynamicManagerView(Controller16.Scope16.ControlPointerAds* scope) {
        return PrepareView(new WireframePointDynamicManagerView());
    }

    internal static unsafe WireframeArcEndpointsManagerView CreateWireframeArcEndpointsManagerView(Controller17.Scope17.ControlPointerAdu* scope) {
        return PrepareView(new WireframeArcEndpointsManagerView());
    }

    internal static unsafe WireframeArcPolarEndpointsManagerView CreateWireframeArcPolarEndpointsManagerView(Controller18.Scope18.ControlPointerAdw* scope) {
        return PrepareView(new WireframeArcPolarEndpointsManagerView());
    }

    internal static unsafe WireframeArcPolarManagerView CreateWireframeArcPolarManagerView(Controller19.Scope19.ControlPointerAdy* scope) {
        return PrepareView(new WireframeArcPolarManagerView());
    }

    internal static unsafe WireframeArcTangentManagerView CreateWireframeArcTangentManagerView(Controller20.Scope20.ControlPointerAea* scope) {
        return PrepareView(new WireframeArcTangentManagerView());
    }

    internal static unsafe WireframeArcThreePointsManagerView CreateWireframeArcThreePointsManagerView(Controller21.Scope21.ControlPointerAec* scope) {
        return PrepareView(new WireframeArcThreePointsManagerView());
    }

    internal static unsafe WireframeCircleCenterpointManagerView CreateWireframeCircleCenterpointManagerView(Controller22.Scope22.ControlPointerAee* scope) {
        return PrepareView(new WireframeCircleCenterpointManagerView());
    }

    internal static unsafe WireframeCircleEdgePointManagerView CreateWireframeCircleEdgePointManagerView(Controller23.Scope23.ControlPointerAeg* scope) {
        return PrepareView(new WireframeCircleEdgePointManagerView());
    }

    internal static unsafe WireframeChamferChainsManagerView CreateWireframeChamferChainsManagerView(Controller24.Scope24.ControlPointerAei* scope) {
        return PrepareView(new WireframeChamferChainsManagerView());
    }

    internal static unsafe WireframeChamferEntitiesManagerView CreateWireframeChamferEntitiesManagerView(Controller25.Scope25.ControlPointerAek* scope) {
        return PrepareView(new WireframeChamferEntitiesManagerView());
    }

    internal static unsafe WireframeFilletChainsManagerView CreateWireframeFilletChainsManagerView(Controller26.Scope26.ControlPointerAem* scope) {
        return PrepareView(new WireframeFilletChainsManagerView());
    }

    internal static unsafe WireframeFilletEntitiesManagerView CreateWireframeFilletEntitiesManagerView(Controller27.Scope27.ControlPointerAeo* scope) {
        return PrepareView(new WireframeFilletEntitiesManagerView());
    }

    internal static unsafe WireframeSplineManualManagerView CreateWireframeSplineManualManagerView(Controller28.Scope28.ControlPointerAeq* scope) {
        return PrepareView(new WireframeSplineManualManagerView());
    }

    internal static unsafe WireframeSplineAutomaticManagerView CreateWireframeSplineAutomaticManagerView(Controller29.Scope29.ControlPointerAes* scope) {
        return PrepareView(new WireframeSplineAutomaticManagerView());
    }

    internal static unsafe WireframeSplineCurvesManagerView CreateWireframeSplineCurvesManagerView(Controller30.Scope30.ControlPointerAeu* scope) {
        return PrepareView(new WireframeSplineCurvesManagerView());
    }

    internal static unsafe WireframeSplineBlendedManagerView CreateWireframeSplineBlendedManagerView(Controller31.Scope31.ControlPointerAew* scope) {
        return PrepareView(new WireframeSplineBlendedManagerView());
    }

    /// <summary>
    /// A view created without PrepareView would skip the content check and keep WPF's default
    /// UseLayoutRounding of false, so it would not match the other manager views.
    /// </summary>
    internal static unsafe WireframeSplineModifyManagerView CreateWireframeSplineModifyManagerView(Controller32.Scope32.ControlPointerAey* scope) {
        return PrepareView(new WireframeSplineModifyManagerView());
    }
}
