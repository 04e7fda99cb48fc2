/*
 * Builds one native dialog controller per factory number. Each Create*Controller wraps a view
 * factory and, for most dialogs, a ViewModel factory in delegates. OpenController turns these into
 * GCHandles, allocates unmanaged memory for a ManagedViewController and has
 * ConstructViewController set it up. The pointer handed back addresses the controller's Base
 * field, and the host drives the rest through it. SetManager runs the ViewModel delegate, Show
 * runs the view delegate and binds the two, and Close disposes the ViewModel, frees both handles
 * and releases the memory. Neither delegate runs while a controller is being opened.
 */
using System;
using System.Runtime.InteropServices;
using ManagedUI.Controllers;

internal partial class Module1
{
	/// <summary>
	/// Builds the controller that Invoke* hands the host for one dialog: its view factory, and the
	/// factory of its ViewModel on the host's manager (null until the dialog is joined to its
	/// manager).
	/// </summary>
	internal unsafe static IManagedViewController* OpenController(ViewFactory view, ViewModelFactory viewModel)
	{
		// function is a stack local, so the pointer to it passed below is valid only during this
		// call. Unmanaged memory can hold an IntPtr but not a managed reference, which is why the
		// delegates travel as handles.
		ControllerFunction function;
		// A normal, unpinned GCHandle keeps the delegate alive while only unmanaged memory refers
		// to it, because the garbage collector does not follow IntPtr fields. Close frees this
		// handle and Show reads its Target. A null view would therefore make Show throw when it
		// invokes the factory.
		function.View = GCHandle.ToIntPtr(GCHandle.Alloc(view));
		// Zero marks a dialog without a ViewModel factory, and SetManager and Close both test for
		// it first. Example: CreateMarshalSlot21Controller passes null, so Function.ViewModel
		// stays zero. SetManager then builds nothing, GetViewModel returns null and Show sets the
		// new view's DataContext to null.
		function.ViewModel = viewModel == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(viewModel));
		// allocator is never assigned. The struct has no fields and a fixed size of one byte, so
		// only its address is passed on.
		ControllerAllocator allocator;
		// The size must match the one Close passes to ReleaseMemory; both use
		// sizeof(ManagedViewController). With sequential layout in a 64-bit process that is 32
		// bytes: Base takes one byte at offset 0, padding moves Function to offset 8 (two 8-byte
		// IntPtrs), and ViewModel sits at 24. In a 32-bit process it is 1 + 3 padding + 8 + 4 =
		// 16.
		ManagedViewController* controller = (ManagedViewController*)AllocateMemory((ulong)sizeof(ManagedViewController));
		// Base is the first field, at offset 0, so the returned IManagedViewController* holds the
		// same address as the controller. That is what lets IManagedViewController's methods cast
		// their own address back to ManagedViewController*. Nothing else refers to the controller
		// or its handles, so the host must call Close on this pointer once to free them.
		return &ConstructViewController(controller, &function, &allocator)->Base;
	}

	// Which Invoke* opens which dialog, in the order of the view factories (Module1.2 to Module1.4).
	// MarshalSlotNN and ViewHandleNN open the NN-th factory; the ten NativeHandle* entries, in
	// alphabetical order, take the numbers left over (38 to 46, and 94). A dialog's ViewModel
	// factory replaces the null beside its view factory.
	internal unsafe static IManagedViewController* CreateMarshalSlot01Controller()
	{
		// Both lambdas run later: the first on each Show, which builds a fresh view every time,
		// and the second when the host calls SetManager. The manager arrives as void* and is cast
		// to IBoundingBoxManager* with no check, so the host must pass a manager of this dialog's
		// kind.
		return OpenController(() => CreateBoundingBoxManagerView(null), manager => new ZENVEVEL.Interop.BoundingBoxManagerViewModel((IBoundingBoxManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot02Controller()
	{
		// A second SetManager first runs ReleaseViewModel, which disposes the previous ViewModel
		// if it implements IDisposable and frees its handle. This lambda then runs again on the
		// new manager, and Close disposes the last ViewModel the same way.
		return OpenController(() => CreateSafetyZoneManagerView(null), manager => new ZENVEVEL.Interop.SafetyZoneManagerViewModel((ISafetyZoneManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot03Controller()
	{
		// The view's type is not checked until Show casts the factory's result to
		// FrameworkElement, so a factory returning anything else would make that cast throw.
		return OpenController(() => CreateWireframeLineEndpointsManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineEndpointsManagerViewModel((IWireframeLineEndpointsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot04Controller()
	{
		return OpenController(() => CreateWireframeLineParallelManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineParallelManagerViewModel((IWireframeLineParallelManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot05Controller()
	{
		// ViewModel types come from two namespaces. The controller keeps the result only as an
		// object behind a GCHandle, so nothing here depends on which namespace one comes from.
		return OpenController(() => CreateWireframeLinePerpendicularManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeLinePerpendicularManagerViewModel((IWireframeLinePerpendicularManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot06Controller()
	{
		return OpenController(() => CreateWireframeLineBisectManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineBisectManagerViewModel((IWireframeLineBisectManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot07Controller()
	{
		return OpenController(() => CreateWireframeLineTangentThroughPointManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeLineTangentThroughPointManagerViewModel((IWireframeLineTangentThroughPointManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot08Controller()
	{
		return OpenController(() => CreateWireframeLineNormalGridManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel((IWireframeLineNormalGridManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot09Controller()
	{
		return OpenController(() => CreateWireframeLineNormalChainManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel((IWireframeLineNormalChainManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot10Controller()
	{
		return OpenController(() => CreateWireframeLineNormalPointManagerView(null), manager => new ZENVEVEL.Interop.WireframeLineNormalPointManagerViewModel((IWireframeLineNormalPointManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot11Controller()
	{
		return OpenController(() => CreateWireframeRectangleManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel((IWireframeRectangleManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot12Controller()
	{
		return OpenController(() => CreateWireframeRectangularShapesManagerView(null), manager => new ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel((IWireframeRectangularShapesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot13Controller()
	{
		return OpenController(() => CreateWireframePointPositionManagerView(null), manager => new ZENVEVEL.Interop.WireframePointPositionManagerViewModel((IWireframePointPositionManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot14Controller()
	{
		return OpenController(() => CreateWireframePointSegmentManagerView(null), manager => new ZENVEVEL.Interop.WireframePointSegmentManagerViewModel2((IWireframePointSegmentManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot15Controller()
	{
		return OpenController(() => CreateWireframePointSmallArcsManagerView(null), manager => new ZENVEVEL.Interop.WireframePointSmallArcsManagerViewModel((IWireframePointSmallArcsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot16Controller()
	{
		// If the ViewModel constructor throws inside SetManager, GCHandle.Alloc is never reached.
		// ReleaseViewModel has already set the field to zero, so the controller is left with no
		// ViewModel and later Shows bind null.
		return OpenController(() => CreateWireframePointDynamicManagerView(null), manager => new ZENVEVEL.Interop.WireframePointDynamicManagerViewModel((IWireframePointDynamicManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot17Controller()
	{
		return OpenController(() => CreateWireframeArcEndpointsManagerView(null), manager => new ZENVEVEL.Interop.WireframeArcEndpointsManagerViewModel((IWireframeArcEndpointsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot18Controller()
	{
		return OpenController(() => CreateWireframeArcPolarEndpointsManagerView(null), manager => new ZENVEVEL.Interop.WireframeArcPolarEndpointsManagerViewModel((IWireframeArcPolarEndpointsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot19Controller()
	{
		return OpenController(() => CreateWireframeArcPolarManagerView(null), manager => new ZENVEVEL.Interop.WireframeArcPolarManagerViewModel((IWireframeArcPolarManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot20Controller()
	{
		return OpenController(() => CreateWireframeArcTangentManagerView(null), manager => new ZENVEVEL.Interop.WireframeArcTangentManagerViewModel((IWireframeArcTangentManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot21Controller()
	{
		// One of three dialogs in this file opened with no ViewModel factory, together with
		// numbers 35 and 86. OpenController stores zero for it, so SetManager ignores the manager
		// and Close frees only the view handle.
		return OpenController(() => CreateWireframeArcThreePointsManagerView(null), null);
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot22Controller()
	{
		return OpenController(() => CreateWireframeCircleCenterpointManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel((IWireframeCircleCenterpointManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot23Controller()
	{
		return OpenController(() => CreateWireframeCircleEdgePointManagerView(null), manager => new ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel((IWireframeCircleEdgePointManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot24Controller()
	{
		return OpenController(() => CreateWireframeChamferChainsManagerView(null), manager => new ZENVEVEL.Interop.WireframeChamferChainsManagerViewModel((IWireframeChamferChainsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot25Controller()
	{
		return OpenController(() => CreateWireframeChamferEntitiesManagerView(null), manager => new ZENVEVEL.Interop.WireframeChamferEntitiesManagerViewModel((IWireframeChamferEntitiesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot26Controller()
	{
		return OpenController(() => CreateWireframeFilletChainsManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeFilletChainsManagerViewModel((IWireframeFilletChainsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot27Controller()
	{
		return OpenController(() => CreateWireframeFilletEntitiesManagerView(null), manager => new ZENVEVEL.Interop.WireframeFilletEntitiesManagerViewModel((IWireframeFilletEntitiesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot28Controller()
	{
		// Show calls GetViewModel after the view is built. A Show before any SetManager therefore
		// gives the view a null DataContext, and a later SetManager does not rebind a view already
		// returned.
		return OpenController(() => CreateWireframeSplineManualManagerView(null), manager => new ZENVEVEL.Interop.WireframeSplineManualManagerViewModel((IWireframeSplineManualManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot29Controller()
	{
		return OpenController(() => CreateWireframeSplineAutomaticManagerView(null), manager => new ZENVEVEL.Interop.WireframeSplineAutomaticManagerViewModel((IWireframeSplineAutomaticManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot30Controller()
	{
		return OpenController(() => CreateWireframeSplineCurvesManagerView(null), manager => new ZENVEVEL.Interop.WireframeSplineCurvesManagerViewModel((IWireframeSplineCurvesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot31Controller()
	{
		return OpenController(() => CreateWireframeSplineBlendedManagerView(null), manager => new ZENVEVEL.Interop.WireframeSplineBlendedManagerViewModel((IWireframeSplineBlendedManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot32Controller()
	{
		return OpenController(() => CreateWireframeSplineModifyManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeSplineModifyManagerViewModel((IWireframeSplineModifyManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot33Controller()
	{
		return OpenController(() => CreateSplineSimplifyManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeSplineSimplifyManagerViewModel((IWireframeSplineSimplifyManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot34Controller()
	{
		return OpenController(() => CreateSplineEditManagerView(null), manager => new ZENVEVEL.Interop.WireframeSplineEditManagerViewModel((IWireframeSplineEditManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot35Controller()
	{
		// Number 35 is the second dialog with no ViewModel factory, so its view gets a null
		// DataContext on every Show.
		return OpenController(() => CreateAlignNoteManagerView(null), null);
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot36Controller()
	{
		return OpenController(() => CreateSmartDimensionsManagerView(null), manager => new ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel((IDraftingSmartDimensionsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateMarshalSlot37Controller()
	{
		return OpenController(() => CreateNoteManagerView(null), manager => new ZENVEVEL.Interop.DraftingNoteManagerViewModel((IDraftingNoteManager*)manager));
	}

	/// <summary>
	/// Number 38, the first NativeHandle entry. After MarshalSlot37 the numbers continue through Jy
	/// and Jz, then Ka to Kg, so this file lists the controllers in the same 1 to 95 order as the
	/// types they are named after.
	/// </summary>
	internal unsafe static IManagedViewController* CreateNativeHandleJyController()
	{
		return OpenController(() => CreateCrossHatchManagerView(null), manager => new ZENVEVEL.Interop.DraftingCrossHatchManagerViewModel((IDraftingCrossHatchManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleJzController()
	{
		return OpenController(() => CreateCheckAssociativityManagerView(null), manager => new ZENVEVEL.ViewModels.DraftingCheckAssociativityManagerViewModel((IDraftingCheckAssociativityManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKaController()
	{
		return OpenController(() => CreateLeaderManagerView(null), manager => new ZENVEVEL.ViewModels.LeaderDialogViewModel((IDraftingLeaderManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKbController()
	{
		return OpenController(() => CreateHoleTableManagerView(null), manager => new ZENVEVEL.ViewModels.DraftingHoleTableManagerViewModel((IDraftingHoleTableManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKcController()
	{
		return OpenController(() => CreateCurveCenterManagerView(null), manager => new ZENVEVEL.ViewModels.CurveCenterDialogViewModel((IWireframeCurveCenterManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKdController()
	{
		return OpenController(() => CreateCurveOnOneEdgeManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveOnOneEdgeManagerViewModel((IWireframeCurveOnOneEdgeManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKeController()
	{
		return OpenController(() => CreateCurveOnAllEdgesManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveOnAllEdgesManagerViewModel((IWireframeCurveOnAllEdgesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKfController()
	{
		return OpenController(() => CreateCurveConstantParameterManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeCurveConstantParameterManagerViewModel((IWireframeCurveConstantParameterManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKgController()
	{
		return OpenController(() => CreateCurveFlowlineManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveFlowlineManagerViewModel((IWireframeCurveFlowlineManager*)manager));
	}

	/// <summary>
	/// ViewHandle47 is factory 47, right after NativeHandleKg at 46, and from here the number in
	/// the name is the factory number again.
	/// </summary>
	internal unsafe static IManagedViewController* CreateViewHandle47Controller()
	{
		return OpenController(() => CreateCurveDynamicManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeCurveDynamicManagerViewModel((IWireframeCurveDynamicManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle48Controller()
	{
		return OpenController(() => CreateCurveSliceManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveSliceManagerViewModel((IWireframeCurveSliceManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle49Controller()
	{
		return OpenController(() => CreateCurvePartingLineManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeCurvePartingLineManagerViewModel((IWireframeCurvePartingLineManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle50Controller()
	{
		return OpenController(() => CreateCurveIntersectionManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveIntersectionManagerViewModel((IWireframeCurveIntersectionManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle51Controller()
	{
		// Each call of a Create*Controller allocates a new controller and two new handles, so two
		// calls open two independent controllers that must each be closed.
		return OpenController(() => CreateCurveSliceAlongCurveManagerView(null), manager => new ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel((IWireframeCurveSliceAlongCurveManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle52Controller()
	{
		return OpenController(() => CreateSurfaceRuledLoftedManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel((ISurfaceRuledLoftedManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle53Controller()
	{
		return OpenController(() => CreateSurfaceRevolvedManagerView(null), manager => new ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel((ISurfaceRevolvedManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle54Controller()
	{
		return OpenController(() => CreateSurfaceOffsetManagerView(null), manager => new ZENVEVEL.Interop.SurfaceOffsetManagerViewModel((ISurfaceOffsetManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle55Controller()
	{
		return OpenController(() => CreateSurfaceSweptManagerView(null), manager => new ZENVEVEL.Interop.SurfaceSweptManagerViewModel((ISurfaceSweptManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle56Controller()
	{
		return OpenController(() => CreateSurfaceNetManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceNetManagerViewModel((ISurfaceNetManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle57Controller()
	{
		return OpenController(() => CreateSurfaceFenceManagerView(null), manager => new ZENVEVEL.Interop.SurfaceFenceManagerViewModel((ISurfaceFenceManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle58Controller()
	{
		return OpenController(() => CreateSurfaceTrimToSurfacesManagerView(null), manager => new ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel((ISurfaceTrimToSurfacesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle59Controller()
	{
		// The manager pointer goes only into the ViewModel's constructor. SetManager keeps the
		// handle of the result and never stores the pointer itself, so the controller does not
		// govern the manager's lifetime.
		return OpenController(() => CreateSurfaceTrimToCurvesManagerView(null), manager => new ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel((ISurfaceTrimToCurvesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle60Controller()
	{
		return OpenController(() => CreateSurfaceTrimToPlaneManagerView(null), manager => new ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel((ISurfaceTrimToPlaneManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle61Controller()
	{
		return OpenController(() => CreateSurfaceTrimmedEdgeExtendManagerView(null), manager => new ZENVEVEL.Interop.SurfaceTrimmedEdgeExtendManagerViewModel((ISurfaceTrimmedEdgeExtendManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle62Controller()
	{
		return OpenController(() => CreateSurfaceExtendManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceExtendManagerViewModel((ISurfaceExtendManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle63Controller()
	{
		// Each Show builds a new view, but GetViewModel returns the same object until the next
		// SetManager. Two views shown from one controller therefore share one ViewModel.
		return OpenController(() => CreateSurfaceFromSolidsManagerView(null), manager => new ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel((ISurfaceFromSolidsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle64Controller()
	{
		return OpenController(() => CreateSurfaceFlatBoundaryManagerView(null), manager => new ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel((ISurfaceFlatBoundaryManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle65Controller()
	{
		return OpenController(() => CreateSurfaceFillHolesManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel((ISurfaceFillHolesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle66Controller()
	{
		return OpenController(() => CreateSurfaceSplitManagerView(null), manager => new ZENVEVEL.Interop.SurfaceSplitManagerViewModel((ISurfaceSplitManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle67Controller()
	{
		return OpenController(() => CreateSurfaceUntrimManagerView(null), manager => new ZENVEVEL.Interop.SurfaceUntrimManagerViewModel((ISurfaceUntrimManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle68Controller()
	{
		return OpenController(() => CreateSurfaceDraftManagerView(null), manager => new ZENVEVEL.Interop.SurfaceDraftManagerViewModel((ISurfaceDraftManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle69Controller()
	{
		return OpenController(() => CreateSurfaceExtrudeManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceExtrudeManagerViewModel((ISurfaceExtrudeManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle70Controller()
	{
		return OpenController(() => CreateSurfaceFilletToCurvesManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel((ISurfaceFilletToCurvesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle71Controller()
	{
		return OpenController(() => CreateSurfaceFilletToPlaneManagerView(null), manager => new ZENVEVEL.Interop.SurfaceFilletToPlaneManagerViewModel((ISurfaceFilletToPlaneManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle72Controller()
	{
		return OpenController(() => CreateSurfaceFilletToSurfacesManagerView(null), manager => new ZENVEVEL.Interop.SurfaceFilletToSurfacesManagerViewModel((ISurfaceFilletToSurfacesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle73Controller()
	{
		return OpenController(() => CreateSurfaceBlendThreeFilletsManagerView(null), manager => new ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel((ISurfaceBlendThreeFilletsManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle74Controller()
	{
		return OpenController(() => CreateSurfaceBlendTwoSurfacesManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel((ISurfaceBlendTwoSurfacesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle75Controller()
	{
		return OpenController(() => CreateSurfaceBlendThreeSurfacesManagerView(null), manager => new ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel((ISurfaceBlendThreeSurfacesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle76Controller()
	{
		return OpenController(() => CreateSurfaceEditManagerView(null), manager => new ZENVEVEL.Interop.SurfaceEditManagerViewModel((ISurfaceEditManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle77Controller()
	{
		return OpenController(() => CreateSurfaceOverflowUVManagerView(null), manager => new ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel((ISurfaceOverflowUVManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle78Controller()
	{
		return OpenController(() => CreateSurfaceReflowUVManagerView(null), manager => new ZENVEVEL.Interop.SurfaceReflowUVManagerViewModel((ISurfaceReflowUVManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle79Controller()
	{
		return OpenController(() => CreateSurfaceEditUVManagerView(null), manager => new ZENVEVEL.ViewModels.SurfaceEditUVManagerViewModel((ISurfaceEditUVManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle80Controller()
	{
		return OpenController(() => CreateSurfacePowerSurfaceManagerView(null), manager => new ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel((ISurfacePowerSurfaceManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle81Controller()
	{
		return OpenController(() => CreateWireframeEllipseManagerView(null), manager => new ZENVEVEL.Interop.WireframeEllipseManagerViewModel((IWireframeEllipseManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle82Controller()
	{
		return OpenController(() => CreateWireframePolygonManagerView(null), manager => new ZENVEVEL.Interop.WireframePolygonManagerViewModel((IWireframePolygonManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle83Controller()
	{
		// A new dialog follows the same shape: one line calling OpenController with its view
		// factory and either a ViewModel lambda or null. OpenController does the rest.
		return OpenController(() => CreateWireframeSpiralManagerView(null), manager => new ZENVEVEL.Interop.WireframeSpiralManagerViewModel((IWireframeSpiralManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle84Controller()
	{
		return OpenController(() => CreateWireframeHelixManagerView(null), manager => new ZENVEVEL.Interop.WireframeHelixManagerViewModel((IWireframeHelixManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle85Controller()
	{
		return OpenController(() => CreateWireframeBoltCircleManagerView(null), manager => new ZENVEVEL.Interop.WireframeBoltCircleManagerViewModel((IWireframeBoltCircleManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle86Controller()
	{
		// Number 86 is the third dialog with no ViewModel factory, so GetViewModel returns null
		// for its controller whatever manager the host sets.
		return OpenController(() => CreateWireframeTurnProfileManagerView(null), null);
	}

	internal unsafe static IManagedViewController* CreateViewHandle87Controller()
	{
		return OpenController(() => CreateWireframeSilhouetteBoundaryManagerView(null), manager => new ZENVEVEL.Interop.WireframeSilhouetteBoundaryManagerViewModel((IWireframeSilhouetteBoundaryManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle88Controller()
	{
		return OpenController(() => CreateWireframeCreateLettersManagerView(null), manager => new ZENVEVEL.ViewModels.WireframeCreateLettersManagerViewModel((IWireframeCreateLettersManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle89Controller()
	{
		return OpenController(() => CreateMeshFromEntitiesManagerView(null), manager => new ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel((IMeshFromEntitiesManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle90Controller()
	{
		return OpenController(() => CreatePrimitiveTorusManagerView(null), manager => new ZENVEVEL.Interop.PrimitiveTorusManagerViewModel((IPrimitiveTorusManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle91Controller()
	{
		return OpenController(() => CreatePrimitiveSphereManagerView(null), manager => new ZENVEVEL.Interop.PrimitiveSphereManagerViewModel((IPrimitiveSphereManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle92Controller()
	{
		return OpenController(() => CreatePrimitiveCylinderManagerView(null), manager => new ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel((IPrimitiveCylinderManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle93Controller()
	{
		return OpenController(() => CreatePrimitiveBlockManagerView(null), manager => new ZENVEVEL.Interop.PrimitiveBlockManagerViewModel((IPrimitiveBlockManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateNativeHandleKhController()
	{
		// Number 94: NativeHandleKh, the last NativeHandle name in alphabetical order, fills the
		// one gap between ViewHandle93 and ViewHandle95.
		return OpenController(() => CreatePrimitiveConeManagerView(null), manager => new ZENVEVEL.Interop.PrimitiveConeManagerViewModel((IPrimitiveConeManager*)manager));
	}

	internal unsafe static IManagedViewController* CreateViewHandle95Controller()
	{
		// Number 95, the last entry. Its view factory takes no argument, unlike every other one
		// here, which passes null. Its ViewModel is built on an ICADFacetSelection* rather than a
		// manager interface, but SetManager hands over the host's pointer the same way.
		return OpenController(() => CreateCADFacetSelectionView(), manager => new ZENVEVEL.Interop.CADFacetSelectionViewModel((ICADFacetSelection*)manager));
	}
}
