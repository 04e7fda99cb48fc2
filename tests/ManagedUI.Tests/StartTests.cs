/*
 * Tests Module1's startup and low-level plumbing: the assembly resolver and its registration
 * count, the mapping from each Invoke* method to its view factory, the controller lifecycle, and
 * the size, log and allocation helpers. The mapping test reads each controller's factory delegate
 * through a GCHandle and finds the method the factory calls by scanning the factory's body bytes,
 * because the WPF view itself cannot be built here. The registration test depends on the count
 * being 1 when it starts, and it leaves the count at 1 again when it ends.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using ManagedUI.Controllers;
using Xunit;

namespace ManagedUI.Tests
{
	/// <summary>
	/// The class is unsafe because controllers, managers and allocated blocks are handled as raw
	/// pointers.
	/// </summary>
	public unsafe class StartTests
	{
		// Module1.Controllers.cs: which Invoke* opens which view factory.
		private static readonly string[] InvokeMap =
		{
		"MarshalSlot01 CreateBoundingBoxManagerView",
		"MarshalSlot02 CreateSafetyZoneManagerView",
		"MarshalSlot03 CreateWireframeLineEndpointsManagerView",
		"MarshalSlot04 CreateWireframeLineParallelManagerView",
		"MarshalSlot05 CreateWireframeLinePerpendicularManagerView",
		"MarshalSlot06 CreateWireframeLineBisectManagerView",
		"MarshalSlot07 CreateWireframeLineTangentThroughPointManagerView",
		"MarshalSlot08 CreateWireframeLineNormalGridManagerView",
		"MarshalSlot09 CreateWireframeLineNormalChainManagerView",
		"MarshalSlot10 CreateWireframeLineNormalPointManagerView",
		"MarshalSlot11 CreateWireframeRectangleManagerView",
		"MarshalSlot12 CreateWireframeRectangularShapesManagerView",
		"MarshalSlot13 CreateWireframePointPositionManagerView",
		"MarshalSlot14 CreateWireframePointSegmentManagerView",
		"MarshalSlot15 CreateWireframePointSmallArcsManagerView",
		"MarshalSlot16 CreateWireframePointDynamicManagerView",
		"MarshalSlot17 CreateWireframeArcEndpointsManagerView",
		"MarshalSlot18 CreateWireframeArcPolarEndpointsManagerView",
		"MarshalSlot19 CreateWireframeArcPolarManagerView",
		"MarshalSlot20 CreateWireframeArcTangentManagerView",
		"MarshalSlot21 CreateWireframeArcThreePointsManagerView",
		"MarshalSlot22 CreateWireframeCircleCenterpointManagerView",
		"MarshalSlot23 CreateWireframeCircleEdgePointManagerView",
		"MarshalSlot24 CreateWireframeChamferChainsManagerView",
		"MarshalSlot25 CreateWireframeChamferEntitiesManagerView",
		"MarshalSlot26 CreateWireframeFilletChainsManagerView",
		"MarshalSlot27 CreateWireframeFilletEntitiesManagerView",
		"MarshalSlot28 CreateWireframeSplineManualManagerView",
		"MarshalSlot29 CreateWireframeSplineAutomaticManagerView",
		"MarshalSlot30 CreateWireframeSplineCurvesManagerView",
		"MarshalSlot31 CreateWireframeSplineBlendedManagerView",
		"MarshalSlot32 CreateWireframeSplineModifyManagerView",
		"MarshalSlot33 CreateSplineSimplifyManagerView",
		"MarshalSlot34 CreateSplineEditManagerView",
		"MarshalSlot35 CreateAlignNoteManagerView",
		"MarshalSlot36 CreateSmartDimensionsManagerView",
		"MarshalSlot37 CreateNoteManagerView",
		"NativeHandleJy CreateCrossHatchManagerView",
		"NativeHandleJz CreateCheckAssociativityManagerView",
		"NativeHandleKa CreateLeaderManagerView",
		"NativeHandleKb CreateHoleTableManagerView",
		"NativeHandleKc CreateCurveCenterManagerView",
		"NativeHandleKd CreateCurveOnOneEdgeManagerView",
		"NativeHandleKe CreateCurveOnAllEdgesManagerView",
		"NativeHandleKf CreateCurveConstantParameterManagerView",
		"NativeHandleKg CreateCurveFlowlineManagerView",
		"ViewHandle47 CreateCurveDynamicManagerView",
		"ViewHandle48 CreateCurveSliceManagerView",
		"ViewHandle49 CreateCurvePartingLineManagerView",
		"ViewHandle50 CreateCurveIntersectionManagerView",
		"ViewHandle51 CreateCurveSliceAlongCurveManagerView",
		"ViewHandle52 CreateSurfaceRuledLoftedManagerView",
		"ViewHandle53 CreateSurfaceRevolvedManagerView",
		"ViewHandle54 CreateSurfaceOffsetManagerView",
		"ViewHandle55 CreateSurfaceSweptManagerView",
		"ViewHandle56 CreateSurfaceNetManagerView",
		"ViewHandle57 CreateSurfaceFenceManagerView",
		"ViewHandle58 CreateSurfaceTrimToSurfacesManagerView",
		"ViewHandle59 CreateSurfaceTrimToCurvesManagerView",
		"ViewHandle60 CreateSurfaceTrimToPlaneManagerView",
		"ViewHandle61 CreateSurfaceTrimmedEdgeExtendManagerView",
		"ViewHandle62 CreateSurfaceExtendManagerView",
		"ViewHandle63 CreateSurfaceFromSolidsManagerView",
		"ViewHandle64 CreateSurfaceFlatBoundaryManagerView",
		"ViewHandle65 CreateSurfaceFillHolesManagerView",
		"ViewHandle66 CreateSurfaceSplitManagerView",
		"ViewHandle67 CreateSurfaceUntrimManagerView",
		"ViewHandle68 CreateSurfaceDraftManagerView",
		"ViewHandle69 CreateSurfaceExtrudeManagerView",
		"ViewHandle70 CreateSurfaceFilletToCurvesManagerView",
		"ViewHandle71 CreateSurfaceFilletToPlaneManagerView",
		"ViewHandle72 CreateSurfaceFilletToSurfacesManagerView",
		"ViewHandle73 CreateSurfaceBlendThreeFilletsManagerView",
		"ViewHandle74 CreateSurfaceBlendTwoSurfacesManagerView",
		"ViewHandle75 CreateSurfaceBlendThreeSurfacesManagerView",
		"ViewHandle76 CreateSurfaceEditManagerView",
		"ViewHandle77 CreateSurfaceOverflowUVManagerView",
		"ViewHandle78 CreateSurfaceReflowUVManagerView",
		"ViewHandle79 CreateSurfaceEditUVManagerView",
		"ViewHandle80 CreateSurfacePowerSurfaceManagerView",
		"ViewHandle81 CreateWireframeEllipseManagerView",
		"ViewHandle82 CreateWireframePolygonManagerView",
		"ViewHandle83 CreateWireframeSpiralManagerView",
		"ViewHandle84 CreateWireframeHelixManagerView",
		"ViewHandle85 CreateWireframeBoltCircleManagerView",
		"ViewHandle86 CreateWireframeTurnProfileManagerView",
		"ViewHandle87 CreateWireframeSilhouetteBoundaryManagerView",
		"ViewHandle88 CreateWireframeCreateLettersManagerView",
		"ViewHandle89 CreateMeshFromEntitiesManagerView",
		"ViewHandle90 CreatePrimitiveTorusManagerView",
		"ViewHandle91 CreatePrimitiveSphereManagerView",
		"ViewHandle92 CreatePrimitiveCylinderManagerView",
		"ViewHandle93 CreatePrimitiveBlockManagerView",
		"NativeHandleKh CreatePrimitiveConeManagerView",
		"ViewHandle95 CreateCADFacetSelectionView",
		};

		[Fact]
		public void ResolverFindsAssemblyBySimpleNameInManagedUIFolder()
		{
			// Only the simple name decides the match. The version, culture and token in the full
			// name do not stop CadHost from resolving.
			Assembly found = Module1.ResolveAssemblyFromAppDirectory(null, new ResolveEventArgs("CadHost, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null"));
			Assert.Equal("CadHost", found.GetName().Name);
			// An unknown name returns null rather than throwing, so the runtime can go on to other
			// resolvers.
			Assert.Null(Module1.ResolveAssemblyFromAppDirectory(null, new ResolveEventArgs("NoSuchAssembly")));
		}

		[Fact]
		public void RegistrationCountsUpAndDown()
		{
			// Loading ManagedUI registered the resolver once.
			Assert.Equal(1, Module1.ResolverRegistrationCount);
			// Each Initialize adds one registration and each Uninitialize removes one: 1 becomes
			// 2, then after two Uninitialize calls it is 0.
			Module1.Initialize();
			Assert.Equal(2, Module1.ResolverRegistrationCount);
			Module1.Uninitialize();
			Module1.Uninitialize();
			Assert.Equal(0, Module1.ResolverRegistrationCount);
			// This restores the count of 1 that loading set, so later code sees the resolver
			// registered again.
			Module1.Initialize();
			Assert.Equal(1, Module1.ResolverRegistrationCount);
		}

		[Fact]
		public void EachInvokeReachesAControllerWithItsViewFactory()
		{
			// The count pins the map length, so an entry added or dropped without updating the map
			// fails here. Each entry holds the suffix after "Invoke" and the expected factory
			// method name, separated by one space.
			Assert.Equal(95, InvokeMap.Length);
			foreach (string entry in InvokeMap)
			{
				string[] names = entry.Split(' ');
				// The Invoke methods are non-public statics, so they are reached by reflection
				// with these binding flags.
				MethodInfo invoke = typeof(Module1).GetMethod("Invoke" + names[0], BindingFlags.NonPublic | BindingFlags.Static);
				// Reflection returns the pointer boxed, and Pointer.Unbox turns it back into the
				// controller pointer.
				IManagedViewController* controller = (IManagedViewController*)Pointer.Unbox(invoke.Invoke(null, new object[] { null }));
				// Function.View holds a GCHandle as an IntPtr, and its Target is the ViewFactory
				// delegate the controller was opened with.
				ViewFactory factory = (ViewFactory)GCHandle.FromIntPtr(((ManagedViewController*)controller)->Function.View).Target;
				Assert.Equal(names[1], CalledMethod(factory.Method).Name);
				// Each controller is closed inside the loop, so no controller from the 95 entries
				// stays open.
				controller->Close();
			}
		}

		[Fact]
		public void ControllerBuildsViewModelOnManagerAndDisposesItAtClose()
		{
			int manager = 7;
			// The view factory returns null because this test needs no view. The view-model
			// factory receives the pointer given to SetManager.
			IManagedViewController* controller = Module1.OpenController(() => null, manager => new FakeViewModel { Manager = manager });
			controller->SetManager(&manager);
			FakeViewModel viewModel = (FakeViewModel)controller->GetViewModel();
			// The pointer is compared rather than the value 7, which proves the view model got the
			// same manager address.
			Assert.True(viewModel.Manager == &manager);
			controller->Close();
			Assert.True(viewModel.Disposed);
		}

		/// <summary>
		/// The test pins these results: 0 gives 64, while 1 and 2 both give 1. Above 2 the result
		/// is the exponent of the next power of two at or above the value, so 8 gives 3 and 9 gives
		/// 4. Likewise 2^63 gives 63 and 2^63+1 gives 64.
		/// </summary>
		[Theory]
		[InlineData(0UL, 64u)]
		[InlineData(1UL, 1u)]
		[InlineData(2UL, 1u)]
		[InlineData(3UL, 2u)]
		[InlineData(8UL, 3u)]
		[InlineData(9UL, 4u)]
		[InlineData(9223372036854775808UL, 63u)]
		[InlineData(9223372036854775809UL, 64u)]
		[InlineData(ulong.MaxValue, 64u)]
		public void CeilingLog2(ulong value, uint expected)
		{
			Assert.Equal(expected, Module1.CeilingLog2(value));
		}

		[Fact]
		public void ByteSizesStopAtTheLastCountThatFits()
		{
			// With 8 bytes per pointer, 2305843009213693951 pointers fill 2^64−8 bytes, which is
			// ulong.MaxValue−7. One more pointer would need 2^64 bytes and throws
			// OutOfMemoryException instead of wrapping.
			Assert.Equal(ulong.MaxValue - 7, Module1.GetPointerArrayByteSize(2305843009213693951UL));
			Assert.Throws<OutOfMemoryException>(() => Module1.GetPointerArrayByteSize(2305843009213693952UL));
			// These numbers mean 88 bytes per tree node: 209622091746699450 × 88 = 2^64−16. The
			// next count needs 2^64+72 bytes, so it throws.
			Assert.Equal(ulong.MaxValue - 15, Module1.GetTreeNodeByteSize(209622091746699450UL));
			Assert.Throws<OutOfMemoryException>(() => Module1.GetTreeNodeByteSize(209622091746699451UL));
		}

		[Fact]
		public void AllocateBytesAlignsFrom4096()
		{
			// A request for zero bytes returns null and allocates nothing.
			Assert.True(Module1.AllocateBytes(0) == null);
			foreach (ulong bytes in new ulong[] { 4095, 4096 })
			{
				byte* block = (byte*)Module1.AllocateBytes(bytes);
				// Writing the last byte shows that the block covers the whole requested size.
				block[bytes - 1] = 1;
				// Only the 4096-byte block is checked for 32-byte alignment. For 4095 bytes the
				// condition is always true.
				Assert.True(bytes < 4096 || (ulong)block % 32 == 0);
				// The block is freed with the same byte count it was allocated with.
				Module1.DeallocateBytes(block, bytes);
			}
		}

		// The view factory can't run here (WPF), so the method its body calls is read from its IL.
		private static MethodBase CalledMethod(MethodInfo method)
		{
			// This takes the first 0x28 byte in the body as the call and reads the four bytes
			// after it as a token resolved in the method's own module. It assumes no earlier byte
			// in the body equals 0x28.
			byte[] il = method.GetMethodBody().GetILAsByteArray();
			int call = Array.IndexOf(il, (byte)0x28);
			return method.Module.ResolveMethod(BitConverter.ToInt32(il, call + 1));
		}

		/// <summary>
		/// FakeViewModel records the manager pointer it was built with and whether Dispose ran, so
		/// the controller test can check both.
		/// </summary>
		private sealed class FakeViewModel : IDisposable
		{
			public void* Manager;

			public bool Disposed;

			public void Dispose()
			{
				Disposed = true;
			}
		}
	}
}
