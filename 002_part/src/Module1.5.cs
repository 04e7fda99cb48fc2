/*
 * Passes unmanaged handle pointers through unchanged, and turns selected handle pointers into
 * manager view objects for surface, wireframe-curve and drafting operations. Each operation has a
 * group of small static methods. An Echo and a Relay method serve its A handle type. A
 * Get...Manager method hands that A pointer to a matching Create...ManagerView method of Module1.
 * A second Echo and Relay pair serves its B handle type. None of these methods keeps state or
 * needs a call order, and the Echo and Relay methods only return their argument, so the address
 * that goes in is the address that comes out. The groups end with a lone Echo method for the
 * LeaderLayout ControlPointerAfo type.
 */
using ManagedUI.Controllers;
using ZENVEVEL.UI.Curve;
using ZENVEVEL.UI.Drafting;
using ZENVEVEL.UI.Surface;

internal partial class Module1 {
	/// <summary>
	/// Returns the same BlendThreeSurfacesHandleA pointer it receives and never dereferences it. A
	/// null pointer therefore comes back as null, and the caller stays responsible for keeping the
	/// pointed-to memory valid. The unsafe modifier is needed only because the signature uses
	/// pointer types.
	/// </summary>
	internal static unsafe RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* EchoBlendThreeSurfacesHandleA(RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the three-surface blend view by passing the raw pointer straight to
	/// CreateSurfaceBlendThreeSurfacesManagerView, with no check or conversion in between. Whatever
	/// that method requires of the pointer, such as being non-null or still allocated, the caller
	/// must already satisfy. In this group only the A handle type has a Get method; the B handle
	/// type gets no view here.
	/// </summary>
	internal static unsafe SurfaceBlendThreeSurfacesManagerView GetBlendThreeSurfacesManager(RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* _Obj) {
		return CreateSurfaceBlendThreeSurfacesManagerView(_Obj);
	}

	/// <summary>
	/// Has the same body as EchoBlendThreeSurfacesHandleA and returns _Arg as is. Either method
	/// gives the same result wherever a method with this pointer signature is expected.
	/// </summary>
	internal static unsafe RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* RelayBlendThreeSurfacesHandleA(RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for the B handle of the three-surface blend. Because the parameter and
	/// return types match exactly, the call can be chained or nested without casts.
	/// </summary>
	internal static unsafe RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleB* EchoBlendThreeSurfacesHandleB(RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns its argument untouched, null included, exactly like the Echo method for the same
	/// type above.
	/// </summary>
	internal static unsafe RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleB* RelayBlendThreeSurfacesHandleB(RecordSetNineController.RecordSetNineHandles.BlendThreeSurfacesHandleB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Follows the same identity pattern, now for the RecordSetEight BlendTwoSurfacesHandleA
	/// pointer type.
	/// </summary>
	internal static unsafe RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* EchoBlendTwoSurfacesHandleA(RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateSurfaceBlendTwoSurfacesManagerView. C# has no implicit conversion between
	/// distinct pointer types, so passing a BlendThreeSurfaces handle here will not compile. That
	/// keeps each view tied to its own record set's handle type.
	/// </summary>
	internal static unsafe SurfaceBlendTwoSurfacesManagerView GetBlendTwoSurfacesManager(RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* _Obj) {
		return CreateSurfaceBlendTwoSurfacesManagerView(_Obj);
	}

	/// <summary>
	/// Nothing is read or written through the pointer. The method returns the same address, so
	/// using it in place of the Echo method changes nothing.
	/// </summary>
	internal static unsafe RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* RelayBlendTwoSurfacesHandleA(RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// B handle pass-through for the two-surface blend. No Get method in this group accepts this
	/// type.
	/// </summary>
	internal static unsafe RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleB* EchoBlendTwoSurfacesHandleB(RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns _Arg unchanged. Like every Relay method here, it only differs from its Echo twin in
	/// name.
	/// </summary>
	internal static unsafe RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleB* RelayBlendTwoSurfacesHandleB(RecordSetEightController.RecordSetEightHandles.BlendTwoSurfacesHandleB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the RecordSetSeven BlendThreeFilletsHandleA pointer. It is the last
	/// group in this file whose handle types are named HandleA and HandleB rather than slots or
	/// control pointers.
	/// </summary>
	internal static unsafe RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* EchoBlendThreeFilletsHandleA(RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* _Val) {
		return _Val;
	}

	/// <summary>
	/// Turns a fillet-blend A handle into a SurfaceBlendThreeFilletsManagerView by forwarding it
	/// unchanged to CreateSurfaceBlendThreeFilletsManagerView. The pointer's lifetime is not
	/// extended by this call.
	/// </summary>
	internal static unsafe SurfaceBlendThreeFilletsManagerView GetBlendThreeFilletsManager(RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* _Obj) {
		return CreateSurfaceBlendThreeFilletsManagerView(_Obj);
	}

	/// <summary>
	/// Same address in, same address out, so it can sit between a handle's source and
	/// GetBlendThreeFilletsManager without changing the result.
	/// </summary>
	internal static unsafe RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* RelayBlendThreeFilletsHandleA(RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Pass-through for the BlendThreeFilletsHandleB pointer type. The type is never turned into a
	/// view here.
	/// </summary>
	internal static unsafe RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleB* EchoBlendThreeFilletsHandleB(RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns its argument as is.
	/// </summary>
	internal static unsafe RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleB* RelayBlendThreeFilletsHandleB(RecordSetSevenController.RecordSetSevenHandles.BlendThreeFilletsHandleB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// The method named HandleA takes and returns a ControllerGroup22SlotB pointer, while the
	/// HandleB methods below use ControllerGroup22SlotA. From this group through the
	/// CurveSliceAlongCurve group, each A method works on the SlotB type. When adding or editing a
	/// group, follow the type in the signature, not the letter in the method name.
	/// </summary>
	internal static unsafe RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* EchoFilletToSurfacesHandleA(RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Takes the same SlotB pointer type as the FilletToSurfaces A methods. The output of
	/// EchoFilletToSurfacesHandleA or RelayFilletToSurfacesHandleA can therefore be passed straight
	/// in. The view comes from CreateSurfaceFilletToSurfacesManagerView.
	/// </summary>
	internal static unsafe SurfaceFilletToSurfacesManagerView GetFilletToSurfacesManager(RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* _Obj) {
		return CreateSurfaceFilletToSurfacesManagerView(_Obj);
	}

	/// <summary>
	/// Returns the ControllerGroup22SlotB pointer unchanged. Null stays null, since nothing
	/// dereferences it.
	/// </summary>
	internal static unsafe RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* RelayFilletToSurfacesHandleA(RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Despite the B in its name, this handles the SlotA type of controller group 22. It only
	/// echoes the pointer back.
	/// </summary>
	internal static unsafe RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotA* EchoFilletToSurfacesHandleB(RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotA* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns _Arg unchanged. No manager view in this group accepts a SlotA pointer.
	/// </summary>
	internal static unsafe RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotA* RelayFilletToSurfacesHandleB(RecordSetSixController.RecordSetSixHandles.ControllerGroup22SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControllerGroup21SlotB, which is the A handle of the plane-fillet group.
	/// It uses the same slot-letter swap as the group above.
	/// </summary>
	internal static unsafe RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* EchoFilletToPlaneHandleA(RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Passes the SlotB pointer to CreateSurfaceFilletToPlaneManagerView and returns that method's
	/// view. A SlotA pointer from this group cannot be given here without an explicit cast.
	/// </summary>
	internal static unsafe SurfaceFilletToPlaneManagerView GetFilletToPlaneManager(RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* _Obj) {
		return CreateSurfaceFilletToPlaneManagerView(_Obj);
	}

	/// <summary>
	/// Returns the plane-fillet A pointer untouched.
	/// </summary>
	internal static unsafe RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* RelayFilletToPlaneHandleA(RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes the ControllerGroup21SlotA pointer, which is this group's B handle.
	/// </summary>
	internal static unsafe RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotA* EchoFilletToPlaneHandleB(RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotA* _Val) {
		return _Val;
	}

	/// <summary>
	/// Pass-through for the same SlotA type. It adds nothing to the Echo method above.
	/// </summary>
	internal static unsafe RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotA* RelayFilletToPlaneHandleB(RecordSetFiveController.RecordSetFiveHandles.ControllerGroup21SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControllerGroup20SlotB, the A handle of the curve-fillet group.
	/// </summary>
	internal static unsafe RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* EchoFilletToCurvesHandleA(RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds a SurfaceFilletToCurvesManagerView from a SlotB pointer by one call to
	/// CreateSurfaceFilletToCurvesManagerView. Any validation happens in that method, not here.
	/// </summary>
	internal static unsafe SurfaceFilletToCurvesManagerView GetFilletToCurvesManager(RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* _Obj) {
		return CreateSurfaceFilletToCurvesManagerView(_Obj);
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* RelayFilletToCurvesHandleA(RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes the ControllerGroup20SlotA pointer, the B handle of the curve-fillet group.
	/// </summary>
	internal static unsafe RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotA* EchoFilletToCurvesHandleB(RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotA* _Val) {
		return _Val;
	}

	internal static unsafe RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotA* RelayFilletToCurvesHandleB(RecordSetFourController.RecordSetFourHandles.ControllerGroup20SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the extrude group's A handle, which is the ControllerGroup19SlotB
	/// pointer type.
	/// </summary>
	internal static unsafe RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* EchoExtrudeHandleA(RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Produces the extrude view through CreateSurfaceExtrudeManagerView. The SlotB pointer is
	/// forwarded as received.
	/// </summary>
	internal static unsafe SurfaceExtrudeManagerView GetExtrudeManager(RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* _Obj) {
		return CreateSurfaceExtrudeManagerView(_Obj);
	}

	internal static unsafe RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* RelayExtrudeHandleA(RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Pass-through for ControllerGroup19SlotA, the extrude B handle.
	/// </summary>
	internal static unsafe RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotA* EchoExtrudeHandleB(RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotA* _Val) {
		return _Val;
	}

	internal static unsafe RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotA* RelayExtrudeHandleB(RecordSetThreeController.RecordSetThreeHandles.ControllerGroup19SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the ControllerGroup18SlotB pointer, the A handle of the draft group.
	/// </summary>
	internal static unsafe RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* EchoDraftHandleA(RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns a SurfaceDraftManagerView built by CreateSurfaceDraftManagerView. This is the
	/// surface draft group, separate from the DraftingHoleTable group near the end of the file.
	/// </summary>
	internal static unsafe SurfaceDraftManagerView GetDraftManager(RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* _Obj) {
		return CreateSurfaceDraftManagerView(_Obj);
	}

	internal static unsafe RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* RelayDraftHandleA(RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes the ControllerGroup18SlotA pointer, the draft B handle, without touching memory.
	/// </summary>
	internal static unsafe RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotA* EchoDraftHandleB(RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotA* _Val) {
		return _Val;
	}

	internal static unsafe RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotA* RelayDraftHandleB(RecordSetTwoController.RecordSetTwoHandles.ControllerGroup18SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControllerGroup17SlotB, the untrim A handle. It belongs to the last of
	/// the RecordSet-named controller types; later groups use ControllerNN.ScopeNN.
	/// </summary>
	internal static unsafe RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* EchoUntrimHandleA(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the untrim A pointer to CreateSurfaceUntrimManagerView and returns the resulting
	/// SurfaceUntrimManagerView.
	/// </summary>
	internal static unsafe SurfaceUntrimManagerView GetUntrimManager(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* _Obj) {
		return CreateSurfaceUntrimManagerView(_Obj);
	}

	internal static unsafe RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* RelayUntrimHandleA(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Pass-through for the ControllerGroup17SlotA pointer type.
	/// </summary>
	internal static unsafe RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotA* EchoUntrimHandleB(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotA* _Val) {
		return _Val;
	}

	internal static unsafe RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotA* RelayUntrimHandleB(RecordSetOneController.RecordSetOneHandles.ControllerGroup17SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Starts the groups whose handle types sit under ControllerNN.ScopeNN. For split, the A
	/// methods use Controller66.Scope66.ControllerGroup16SlotB.
	/// </summary>
	internal static unsafe Controller66.Scope66.ControllerGroup16SlotB* EchoSplitHandleA(Controller66.Scope66.ControllerGroup16SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the split view via CreateSurfaceSplitManagerView. The pointer must be the Scope66
	/// SlotB type, as returned by EchoSplitHandleA or RelaySplitHandleA.
	/// </summary>
	internal static unsafe SurfaceSplitManagerView GetSplitManager(Controller66.Scope66.ControllerGroup16SlotB* _Obj) {
		return CreateSurfaceSplitManagerView(_Obj);
	}

	internal static unsafe Controller66.Scope66.ControllerGroup16SlotB* RelaySplitHandleA(Controller66.Scope66.ControllerGroup16SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes the split B handle, ControllerGroup16SlotA.
	/// </summary>
	internal static unsafe Controller66.Scope66.ControllerGroup16SlotA* EchoSplitHandleB(Controller66.Scope66.ControllerGroup16SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller66.Scope66.ControllerGroup16SlotA* RelaySplitHandleB(Controller66.Scope66.ControllerGroup16SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the fill-holes A handle, Controller65.Scope65.ControllerGroup15SlotB.
	/// </summary>
	internal static unsafe Controller65.Scope65.ControllerGroup15SlotB* EchoFillHolesHandleA(Controller65.Scope65.ControllerGroup15SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateSurfaceFillHolesManagerView with the pointer unchanged.
	/// </summary>
	internal static unsafe SurfaceFillHolesManagerView GetFillHolesManager(Controller65.Scope65.ControllerGroup15SlotB* _Obj) {
		return CreateSurfaceFillHolesManagerView(_Obj);
	}

	internal static unsafe Controller65.Scope65.ControllerGroup15SlotB* RelayFillHolesHandleA(Controller65.Scope65.ControllerGroup15SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Returns the ControllerGroup15SlotA pointer as given.
	/// </summary>
	internal static unsafe Controller65.Scope65.ControllerGroup15SlotA* EchoFillHolesHandleB(Controller65.Scope65.ControllerGroup15SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller65.Scope65.ControllerGroup15SlotA* RelayFillHolesHandleB(Controller65.Scope65.ControllerGroup15SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the flat-boundary A handle, ControllerGroup14SlotB under Scope64.
	/// </summary>
	internal static unsafe Controller64.Scope64.ControllerGroup14SlotB* EchoFlatBoundaryHandleA(Controller64.Scope64.ControllerGroup14SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Creates a SurfaceFlatBoundaryManagerView from the SlotB pointer through
	/// CreateSurfaceFlatBoundaryManagerView.
	/// </summary>
	internal static unsafe SurfaceFlatBoundaryManagerView GetFlatBoundaryManager(Controller64.Scope64.ControllerGroup14SlotB* _Obj) {
		return CreateSurfaceFlatBoundaryManagerView(_Obj);
	}

	internal static unsafe Controller64.Scope64.ControllerGroup14SlotB* RelayFlatBoundaryHandleA(Controller64.Scope64.ControllerGroup14SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes the flat-boundary B handle, ControllerGroup14SlotA.
	/// </summary>
	internal static unsafe Controller64.Scope64.ControllerGroup14SlotA* EchoFlatBoundaryHandleB(Controller64.Scope64.ControllerGroup14SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller64.Scope64.ControllerGroup14SlotA* RelayFlatBoundaryHandleB(Controller64.Scope64.ControllerGroup14SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the from-solids A handle, Controller63.Scope63.ControllerGroup13SlotB.
	/// </summary>
	internal static unsafe Controller63.Scope63.ControllerGroup13SlotB* EchoFromSolidsHandleA(Controller63.Scope63.ControllerGroup13SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the pointer to CreateSurfaceFromSolidsManagerView and returns its view unchanged.
	/// </summary>
	internal static unsafe SurfaceFromSolidsManagerView GetFromSolidsManager(Controller63.Scope63.ControllerGroup13SlotB* _Obj) {
		return CreateSurfaceFromSolidsManagerView(_Obj);
	}

	internal static unsafe Controller63.Scope63.ControllerGroup13SlotB* RelayFromSolidsHandleA(Controller63.Scope63.ControllerGroup13SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Pass-through for ControllerGroup13SlotA.
	/// </summary>
	internal static unsafe Controller63.Scope63.ControllerGroup13SlotA* EchoFromSolidsHandleB(Controller63.Scope63.ControllerGroup13SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller63.Scope63.ControllerGroup13SlotA* RelayFromSolidsHandleB(Controller63.Scope63.ControllerGroup13SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the extend A handle, ControllerGroup12SlotB under Scope62.
	/// </summary>
	internal static unsafe Controller62.Scope62.ControllerGroup12SlotB* EchoExtendHandleA(Controller62.Scope62.ControllerGroup12SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the extend view through CreateSurfaceExtendManagerView. It is distinct from the
	/// trimmed-edge extend group that follows, which uses its own handle types.
	/// </summary>
	internal static unsafe SurfaceExtendManagerView GetExtendManager(Controller62.Scope62.ControllerGroup12SlotB* _Obj) {
		return CreateSurfaceExtendManagerView(_Obj);
	}

	internal static unsafe Controller62.Scope62.ControllerGroup12SlotB* RelayExtendHandleA(Controller62.Scope62.ControllerGroup12SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller62.Scope62.ControllerGroup12SlotA* EchoExtendHandleB(Controller62.Scope62.ControllerGroup12SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller62.Scope62.ControllerGroup12SlotA* RelayExtendHandleB(Controller62.Scope62.ControllerGroup12SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the trimmed-edge extend A handle, ControllerGroup11SlotB under Scope61.
	/// </summary>
	internal static unsafe Controller61.Scope61.ControllerGroup11SlotB* EchoTrimmedEdgeExtendHandleA(Controller61.Scope61.ControllerGroup11SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateSurfaceTrimmedEdgeExtendManagerView. A Scope62 extend handle is a
	/// different pointer type and cannot be passed here without a cast.
	/// </summary>
	internal static unsafe SurfaceTrimmedEdgeExtendManagerView GetTrimmedEdgeExtendManager(Controller61.Scope61.ControllerGroup11SlotB* _Obj) {
		return CreateSurfaceTrimmedEdgeExtendManagerView(_Obj);
	}

	internal static unsafe Controller61.Scope61.ControllerGroup11SlotB* RelayTrimmedEdgeExtendHandleA(Controller61.Scope61.ControllerGroup11SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller61.Scope61.ControllerGroup11SlotA* EchoTrimmedEdgeExtendHandleB(Controller61.Scope61.ControllerGroup11SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller61.Scope61.ControllerGroup11SlotA* RelayTrimmedEdgeExtendHandleB(Controller61.Scope61.ControllerGroup11SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the trim-to-plane A handle, ControllerGroup10SlotB.
	/// </summary>
	internal static unsafe Controller60.Scope60.ControllerGroup10SlotB* EchoTrimToPlaneHandleA(Controller60.Scope60.ControllerGroup10SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns the SurfaceTrimToPlaneManagerView made by CreateSurfaceTrimToPlaneManagerView from
	/// the unchanged pointer.
	/// </summary>
	internal static unsafe SurfaceTrimToPlaneManagerView GetTrimToPlaneManager(Controller60.Scope60.ControllerGroup10SlotB* _Obj) {
		return CreateSurfaceTrimToPlaneManagerView(_Obj);
	}

	internal static unsafe Controller60.Scope60.ControllerGroup10SlotB* RelayTrimToPlaneHandleA(Controller60.Scope60.ControllerGroup10SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller60.Scope60.ControllerGroup10SlotA* EchoTrimToPlaneHandleB(Controller60.Scope60.ControllerGroup10SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller60.Scope60.ControllerGroup10SlotA* RelayTrimToPlaneHandleB(Controller60.Scope60.ControllerGroup10SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the trim-to-curves A handle,
	/// Controller59.Scope59.ControllerGroup09SlotB.
	/// </summary>
	internal static unsafe Controller59.Scope59.ControllerGroup09SlotB* EchoTrimToCurvesHandleA(Controller59.Scope59.ControllerGroup09SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the pointer to CreateSurfaceTrimToCurvesManagerView.
	/// </summary>
	internal static unsafe SurfaceTrimToCurvesManagerView GetTrimToCurvesManager(Controller59.Scope59.ControllerGroup09SlotB* _Obj) {
		return CreateSurfaceTrimToCurvesManagerView(_Obj);
	}

	internal static unsafe Controller59.Scope59.ControllerGroup09SlotB* RelayTrimToCurvesHandleA(Controller59.Scope59.ControllerGroup09SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller59.Scope59.ControllerGroup09SlotA* EchoTrimToCurvesHandleB(Controller59.Scope59.ControllerGroup09SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller59.Scope59.ControllerGroup09SlotA* RelayTrimToCurvesHandleB(Controller59.Scope59.ControllerGroup09SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the trim-to-surfaces A handle, ControllerGroup08SlotB under Scope58.
	/// </summary>
	internal static unsafe Controller58.Scope58.ControllerGroup08SlotB* EchoTrimToSurfacesHandleA(Controller58.Scope58.ControllerGroup08SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the trim-to-surfaces view with CreateSurfaceTrimToSurfacesManagerView. As in every
	/// Get method here, the view is created anew by that method on each call rather than stored in
	/// a field of this class.
	/// </summary>
	internal static unsafe SurfaceTrimToSurfacesManagerView GetTrimToSurfacesManager(Controller58.Scope58.ControllerGroup08SlotB* _Obj) {
		return CreateSurfaceTrimToSurfacesManagerView(_Obj);
	}

	internal static unsafe Controller58.Scope58.ControllerGroup08SlotB* RelayTrimToSurfacesHandleA(Controller58.Scope58.ControllerGroup08SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller58.Scope58.ControllerGroup08SlotA* EchoTrimToSurfacesHandleB(Controller58.Scope58.ControllerGroup08SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller58.Scope58.ControllerGroup08SlotA* RelayTrimToSurfacesHandleB(Controller58.Scope58.ControllerGroup08SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the fence A handle, ControllerGroup07SlotB.
	/// </summary>
	internal static unsafe Controller57.Scope57.ControllerGroup07SlotB* EchoFenceHandleA(Controller57.Scope57.ControllerGroup07SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateSurfaceFenceManagerView with the SlotB pointer as received.
	/// </summary>
	internal static unsafe SurfaceFenceManagerView GetFenceManager(Controller57.Scope57.ControllerGroup07SlotB* _Obj) {
		return CreateSurfaceFenceManagerView(_Obj);
	}

	internal static unsafe Controller57.Scope57.ControllerGroup07SlotB* RelayFenceHandleA(Controller57.Scope57.ControllerGroup07SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller57.Scope57.ControllerGroup07SlotA* EchoFenceHandleB(Controller57.Scope57.ControllerGroup07SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller57.Scope57.ControllerGroup07SlotA* RelayFenceHandleB(Controller57.Scope57.ControllerGroup07SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the net A handle, Controller56.Scope56.ControllerGroup06SlotB.
	/// </summary>
	internal static unsafe Controller56.Scope56.ControllerGroup06SlotB* EchoNetHandleA(Controller56.Scope56.ControllerGroup06SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns the SurfaceNetManagerView created from the pointer by CreateSurfaceNetManagerView.
	/// </summary>
	internal static unsafe SurfaceNetManagerView GetNetManager(Controller56.Scope56.ControllerGroup06SlotB* _Obj) {
		return CreateSurfaceNetManagerView(_Obj);
	}

	internal static unsafe Controller56.Scope56.ControllerGroup06SlotB* RelayNetHandleA(Controller56.Scope56.ControllerGroup06SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller56.Scope56.ControllerGroup06SlotA* EchoNetHandleB(Controller56.Scope56.ControllerGroup06SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller56.Scope56.ControllerGroup06SlotA* RelayNetHandleB(Controller56.Scope56.ControllerGroup06SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the swept A handle, ControllerGroup05SlotB.
	/// </summary>
	internal static unsafe Controller55.Scope55.ControllerGroup05SlotB* EchoSweptHandleA(Controller55.Scope55.ControllerGroup05SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the swept A pointer to CreateSurfaceSweptManagerView.
	/// </summary>
	internal static unsafe SurfaceSweptManagerView GetSweptManager(Controller55.Scope55.ControllerGroup05SlotB* _Obj) {
		return CreateSurfaceSweptManagerView(_Obj);
	}

	internal static unsafe Controller55.Scope55.ControllerGroup05SlotB* RelaySweptHandleA(Controller55.Scope55.ControllerGroup05SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller55.Scope55.ControllerGroup05SlotA* EchoSweptHandleB(Controller55.Scope55.ControllerGroup05SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller55.Scope55.ControllerGroup05SlotA* RelaySweptHandleB(Controller55.Scope55.ControllerGroup05SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the offset A handle, ControllerGroup04SlotB under Scope54.
	/// </summary>
	internal static unsafe Controller54.Scope54.ControllerGroup04SlotB* EchoOffsetHandleA(Controller54.Scope54.ControllerGroup04SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the offset view through CreateSurfaceOffsetManagerView.
	/// </summary>
	internal static unsafe SurfaceOffsetManagerView GetOffsetManager(Controller54.Scope54.ControllerGroup04SlotB* _Obj) {
		return CreateSurfaceOffsetManagerView(_Obj);
	}

	internal static unsafe Controller54.Scope54.ControllerGroup04SlotB* RelayOffsetHandleA(Controller54.Scope54.ControllerGroup04SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller54.Scope54.ControllerGroup04SlotA* EchoOffsetHandleB(Controller54.Scope54.ControllerGroup04SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller54.Scope54.ControllerGroup04SlotA* RelayOffsetHandleB(Controller54.Scope54.ControllerGroup04SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the revolved A handle, ControllerGroup03SlotB.
	/// </summary>
	internal static unsafe Controller53.Scope53.ControllerGroup03SlotB* EchoRevolvedHandleA(Controller53.Scope53.ControllerGroup03SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateSurfaceRevolvedManagerView with the unchanged pointer.
	/// </summary>
	internal static unsafe SurfaceRevolvedManagerView GetRevolvedManager(Controller53.Scope53.ControllerGroup03SlotB* _Obj) {
		return CreateSurfaceRevolvedManagerView(_Obj);
	}

	internal static unsafe Controller53.Scope53.ControllerGroup03SlotB* RelayRevolvedHandleA(Controller53.Scope53.ControllerGroup03SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller53.Scope53.ControllerGroup03SlotA* EchoRevolvedHandleB(Controller53.Scope53.ControllerGroup03SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller53.Scope53.ControllerGroup03SlotA* RelayRevolvedHandleB(Controller53.Scope53.ControllerGroup03SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for the ruled/lofted A handle, ControllerGroup02SlotB. This is the last
	/// surface group before the wireframe curve groups.
	/// </summary>
	internal static unsafe Controller52.Scope52.ControllerGroup02SlotB* EchoRuledLoftedHandleA(Controller52.Scope52.ControllerGroup02SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns the SurfaceRuledLoftedManagerView made by CreateSurfaceRuledLoftedManagerView.
	/// </summary>
	internal static unsafe SurfaceRuledLoftedManagerView GetRuledLoftedManager(Controller52.Scope52.ControllerGroup02SlotB* _Obj) {
		return CreateSurfaceRuledLoftedManagerView(_Obj);
	}

	internal static unsafe Controller52.Scope52.ControllerGroup02SlotB* RelayRuledLoftedHandleA(Controller52.Scope52.ControllerGroup02SlotB* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller52.Scope52.ControllerGroup02SlotA* EchoRuledLoftedHandleB(Controller52.Scope52.ControllerGroup02SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller52.Scope52.ControllerGroup02SlotA* RelayRuledLoftedHandleB(Controller52.Scope52.ControllerGroup02SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// The first wireframe group. Its handle types sit under a named Layout type, here
	/// CurveSliceAlongCurveLayout, instead of a ScopeNN type, and the A methods still use the SlotB
	/// type.
	/// </summary>
	internal static unsafe Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* EchoCurveSliceAlongCurveHandleA(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* _Val) {
		return _Val;
	}

	/// <summary>
	/// Unlike the surface groups, the curve Get methods return Wireframe...ManagerView types and
	/// call factories named CreateCurve...ManagerView, without the Surface prefix.
	/// </summary>
	internal static unsafe WireframeCurveSliceAlongCurveManagerView GetCurveSliceAlongCurveManager(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* _Obj) {
		return CreateCurveSliceAlongCurveManagerView(_Obj);
	}

	internal static unsafe Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* RelayCurveSliceAlongCurveHandleA(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotB* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes ControllerGroup01SlotA, the B handle of the slice-along-curve group.
	/// </summary>
	internal static unsafe Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotA* EchoCurveSliceAlongCurveHandleB(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotA* _Val) {
		return _Val;
	}

	internal static unsafe Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotA* RelayCurveSliceAlongCurveHandleB(Controller51.CurveSliceAlongCurveLayout.ControllerGroup01SlotA* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// From here on the handle types are ControlPointer types, and the A methods use the first type
	/// of each pair: ControlPointerAgi here, with ControlPointerAgj for B.
	/// </summary>
	internal static unsafe Controller50.CurveIntersectionLayout.ControlPointerAgi* EchoCurveIntersectionHandleA(Controller50.CurveIntersectionLayout.ControlPointerAgi* _Val) {
		return _Val;
	}

	/// <summary>
	/// Passes the ControlPointerAgi pointer to CreateCurveIntersectionManagerView and returns the
	/// WireframeCurveIntersectionManagerView.
	/// </summary>
	internal static unsafe WireframeCurveIntersectionManagerView GetCurveIntersectionManager(Controller50.CurveIntersectionLayout.ControlPointerAgi* _Obj) {
		return CreateCurveIntersectionManagerView(_Obj);
	}

	internal static unsafe Controller50.CurveIntersectionLayout.ControlPointerAgi* RelayCurveIntersectionHandleA(Controller50.CurveIntersectionLayout.ControlPointerAgi* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Pass-through for ControlPointerAgj, the intersection B handle.
	/// </summary>
	internal static unsafe Controller50.CurveIntersectionLayout.ControlPointerAgj* EchoCurveIntersectionHandleB(Controller50.CurveIntersectionLayout.ControlPointerAgj* _Val) {
		return _Val;
	}

	internal static unsafe Controller50.CurveIntersectionLayout.ControlPointerAgj* RelayCurveIntersectionHandleB(Controller50.CurveIntersectionLayout.ControlPointerAgj* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAgg, the parting-line A handle. Its B handle is
	/// ControlPointerAgh.
	/// </summary>
	internal static unsafe Controller49.CurvePartingLineLayout.ControlPointerAgg* EchoCurvePartingLineHandleA(Controller49.CurvePartingLineLayout.ControlPointerAgg* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the parting-line view by forwarding the pointer to CreateCurvePartingLineManagerView.
	/// </summary>
	internal static unsafe WireframeCurvePartingLineManagerView GetCurvePartingLineManager(Controller49.CurvePartingLineLayout.ControlPointerAgg* _Obj) {
		return CreateCurvePartingLineManagerView(_Obj);
	}

	internal static unsafe Controller49.CurvePartingLineLayout.ControlPointerAgg* RelayCurvePartingLineHandleA(Controller49.CurvePartingLineLayout.ControlPointerAgg* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller49.CurvePartingLineLayout.ControlPointerAgh* EchoCurvePartingLineHandleB(Controller49.CurvePartingLineLayout.ControlPointerAgh* _Val) {
		return _Val;
	}

	internal static unsafe Controller49.CurvePartingLineLayout.ControlPointerAgh* RelayCurvePartingLineHandleB(Controller49.CurvePartingLineLayout.ControlPointerAgh* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAge, the A handle of the plain curve-slice group, distinct
	/// from the slice-along-curve group above.
	/// </summary>
	internal static unsafe Controller48.CurveSliceLayout.ControlPointerAge* EchoCurveSliceHandleA(Controller48.CurveSliceLayout.ControlPointerAge* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateCurveSliceManagerView. ControllerGroup01 slot pointers are different
	/// types and are not accepted here.
	/// </summary>
	internal static unsafe WireframeCurveSliceManagerView GetCurveSliceManager(Controller48.CurveSliceLayout.ControlPointerAge* _Obj) {
		return CreateCurveSliceManagerView(_Obj);
	}

	internal static unsafe Controller48.CurveSliceLayout.ControlPointerAge* RelayCurveSliceHandleA(Controller48.CurveSliceLayout.ControlPointerAge* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller48.CurveSliceLayout.ControlPointerAgf* EchoCurveSliceHandleB(Controller48.CurveSliceLayout.ControlPointerAgf* _Val) {
		return _Val;
	}

	internal static unsafe Controller48.CurveSliceLayout.ControlPointerAgf* RelayCurveSliceHandleB(Controller48.CurveSliceLayout.ControlPointerAgf* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAgc, the dynamic-curve A handle. Its pair is
	/// ControlPointerAgd.
	/// </summary>
	internal static unsafe Controller47.CurveDynamicLayout.ControlPointerAgc* EchoCurveDynamicHandleA(Controller47.CurveDynamicLayout.ControlPointerAgc* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns the WireframeCurveDynamicManagerView built by CreateCurveDynamicManagerView.
	/// </summary>
	internal static unsafe WireframeCurveDynamicManagerView GetCurveDynamicManager(Controller47.CurveDynamicLayout.ControlPointerAgc* _Obj) {
		return CreateCurveDynamicManagerView(_Obj);
	}

	internal static unsafe Controller47.CurveDynamicLayout.ControlPointerAgc* RelayCurveDynamicHandleA(Controller47.CurveDynamicLayout.ControlPointerAgc* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller47.CurveDynamicLayout.ControlPointerAgd* EchoCurveDynamicHandleB(Controller47.CurveDynamicLayout.ControlPointerAgd* _Val) {
		return _Val;
	}

	internal static unsafe Controller47.CurveDynamicLayout.ControlPointerAgd* RelayCurveDynamicHandleB(Controller47.CurveDynamicLayout.ControlPointerAgd* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAga, the flowline A handle. Its pair is ControlPointerAgb.
	/// </summary>
	internal static unsafe Controller46.CurveFlowlineLayout.ControlPointerAga* EchoCurveFlowlineHandleA(Controller46.CurveFlowlineLayout.ControlPointerAga* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the pointer to CreateCurveFlowlineManagerView.
	/// </summary>
	internal static unsafe WireframeCurveFlowlineManagerView GetCurveFlowlineManager(Controller46.CurveFlowlineLayout.ControlPointerAga* _Obj) {
		return CreateCurveFlowlineManagerView(_Obj);
	}

	internal static unsafe Controller46.CurveFlowlineLayout.ControlPointerAga* RelayCurveFlowlineHandleA(Controller46.CurveFlowlineLayout.ControlPointerAga* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller46.CurveFlowlineLayout.ControlPointerAgb* EchoCurveFlowlineHandleB(Controller46.CurveFlowlineLayout.ControlPointerAgb* _Val) {
		return _Val;
	}

	internal static unsafe Controller46.CurveFlowlineLayout.ControlPointerAgb* RelayCurveFlowlineHandleB(Controller46.CurveFlowlineLayout.ControlPointerAgb* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAfy, the constant-parameter A handle. Its pair is
	/// ControlPointerAfz.
	/// </summary>
	internal static unsafe Controller45.CurveConstantParameterLayout.ControlPointerAfy* EchoCurveConstantParameterHandleA(Controller45.CurveConstantParameterLayout.ControlPointerAfy* _Val) {
		return _Val;
	}

	/// <summary>
	/// Builds the constant-parameter view via CreateCurveConstantParameterManagerView.
	/// </summary>
	internal static unsafe WireframeCurveConstantParameterManagerView GetCurveConstantParameterManager(Controller45.CurveConstantParameterLayout.ControlPointerAfy* _Obj) {
		return CreateCurveConstantParameterManagerView(_Obj);
	}

	internal static unsafe Controller45.CurveConstantParameterLayout.ControlPointerAfy* RelayCurveConstantParameterHandleA(Controller45.CurveConstantParameterLayout.ControlPointerAfy* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller45.CurveConstantParameterLayout.ControlPointerAfz* EchoCurveConstantParameterHandleB(Controller45.CurveConstantParameterLayout.ControlPointerAfz* _Val) {
		return _Val;
	}

	internal static unsafe Controller45.CurveConstantParameterLayout.ControlPointerAfz* RelayCurveConstantParameterHandleB(Controller45.CurveConstantParameterLayout.ControlPointerAfz* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAfw, the all-edges A handle. Its pair is
	/// ControlPointerAfx.
	/// </summary>
	internal static unsafe Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* EchoCurveOnAllEdgesHandleA(Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* _Val) {
		return _Val;
	}

	/// <summary>
	/// Delegates to CreateCurveOnAllEdgesManagerView with the pointer unchanged.
	/// </summary>
	internal static unsafe WireframeCurveOnAllEdgesManagerView GetCurveOnAllEdgesManager(Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* _Obj) {
		return CreateCurveOnAllEdgesManagerView(_Obj);
	}

	internal static unsafe Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* RelayCurveOnAllEdgesHandleA(Controller44.CurveOnAllEdgesLayout.ControlPointerAfw* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller44.CurveOnAllEdgesLayout.ControlPointerAfx* EchoCurveOnAllEdgesHandleB(Controller44.CurveOnAllEdgesLayout.ControlPointerAfx* _Val) {
		return _Val;
	}

	internal static unsafe Controller44.CurveOnAllEdgesLayout.ControlPointerAfx* RelayCurveOnAllEdgesHandleB(Controller44.CurveOnAllEdgesLayout.ControlPointerAfx* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAfu, the one-edge A handle. Its pair is ControlPointerAfv.
	/// </summary>
	internal static unsafe Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* EchoCurveOnOneEdgeHandleA(Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* _Val) {
		return _Val;
	}

	/// <summary>
	/// Returns the WireframeCurveOnOneEdgeManagerView from CreateCurveOnOneEdgeManagerView. The
	/// all-edges handle type above is not interchangeable with this one.
	/// </summary>
	internal static unsafe WireframeCurveOnOneEdgeManagerView GetCurveOnOneEdgeManager(Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* _Obj) {
		return CreateCurveOnOneEdgeManagerView(_Obj);
	}

	internal static unsafe Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* RelayCurveOnOneEdgeHandleA(Controller43.CurveOnOneEdgeLayout.ControlPointerAfu* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller43.CurveOnOneEdgeLayout.ControlPointerAfv* EchoCurveOnOneEdgeHandleB(Controller43.CurveOnOneEdgeLayout.ControlPointerAfv* _Val) {
		return _Val;
	}

	internal static unsafe Controller43.CurveOnOneEdgeLayout.ControlPointerAfv* RelayCurveOnOneEdgeHandleB(Controller43.CurveOnOneEdgeLayout.ControlPointerAfv* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAfs, the curve-center A handle, the last wireframe group.
	/// Its pair is ControlPointerAft.
	/// </summary>
	internal static unsafe Controller42.CurveCenterLayout.ControlPointerAfs* EchoCurveCenterHandleA(Controller42.CurveCenterLayout.ControlPointerAfs* _Val) {
		return _Val;
	}

	/// <summary>
	/// Forwards the pointer to CreateCurveCenterManagerView.
	/// </summary>
	internal static unsafe WireframeCurveCenterManagerView GetCurveCenterManager(Controller42.CurveCenterLayout.ControlPointerAfs* _Obj) {
		return CreateCurveCenterManagerView(_Obj);
	}

	internal static unsafe Controller42.CurveCenterLayout.ControlPointerAfs* RelayCurveCenterHandleA(Controller42.CurveCenterLayout.ControlPointerAfs* _Arg) {
		return _Arg;
	}

	internal static unsafe Controller42.CurveCenterLayout.ControlPointerAft* EchoCurveCenterHandleB(Controller42.CurveCenterLayout.ControlPointerAft* _Val) {
		return _Val;
	}

	internal static unsafe Controller42.CurveCenterLayout.ControlPointerAft* RelayCurveCenterHandleB(Controller42.CurveCenterLayout.ControlPointerAft* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for ControlPointerAfq under HoleTableLayout, the A handle of the only
	/// drafting group in this file.
	/// </summary>
	internal static unsafe Controller41.HoleTableLayout.ControlPointerAfq* EchoDraftingHoleTableHandleA(Controller41.HoleTableLayout.ControlPointerAfq* _Val) {
		return _Val;
	}

	/// <summary>
	/// The method name carries a Drafting prefix but calls CreateHoleTableManagerView, which has
	/// none. It returns a DraftingHoleTableManagerView built from the unchanged ControlPointerAfq
	/// pointer.
	/// </summary>
	internal static unsafe DraftingHoleTableManagerView GetDraftingHoleTableManager(Controller41.HoleTableLayout.ControlPointerAfq* _Obj) {
		return CreateHoleTableManagerView(_Obj);
	}

	internal static unsafe Controller41.HoleTableLayout.ControlPointerAfq* RelayDraftingHoleTableHandleA(Controller41.HoleTableLayout.ControlPointerAfq* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Echoes ControlPointerAfr, the hole-table B handle.
	/// </summary>
	internal static unsafe Controller41.HoleTableLayout.ControlPointerAfr* EchoDraftingHoleTableHandleB(Controller41.HoleTableLayout.ControlPointerAfr* _Val) {
		return _Val;
	}

	internal static unsafe Controller41.HoleTableLayout.ControlPointerAfr* RelayDraftingHoleTableHandleB(Controller41.HoleTableLayout.ControlPointerAfr* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Identity method for Controller40.LeaderLayout.ControlPointerAfo. It is the only method here
	/// for that type, so no Relay or Get method accepts this pointer.
	/// </summary>
	internal static unsafe Controller40.LeaderLayout.ControlPointerAfo* EchoSingleControllerHandle(Controller40.LeaderLayout.ControlPointerAfo* _Val) {
		return _Val;
	}
}
