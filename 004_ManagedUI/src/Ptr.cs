/*
 * Wraps two raw native pointers used by the view model layer. NativeModelHandle6 reaches an
 * ISurfaceReflowUVManager through a slot that pPtr points at, and NativeModelObserverHandle3 holds
 * an observer block. ViewModelBase5 owns one of each, and when disposed with true it disposes the
 * observer handle before the model handle. Each reset() passes the handle's own pointer to
 * Module1, and each Dispose(bool) picks DestroyObject for true and DestroyStruct for false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle6 : System.IDisposable
		{
			unsafe NativeInterop.NativeSpanUmber* pPtr;

			/// <summary>
			/// Gets a pointer to the referenced ISurfaceReflowUVManager native object.
			/// </summary>
			public unsafe ISurfaceReflowUVManager* GetNativeModel()
			{
				// pPtr points at a slot that holds the interface pointer, so this reads through
				// one level of indirection rather than returning pPtr itself.
				ISurfaceReflowUVManager* returnValue0 = *(ISurfaceReflowUVManager**)pPtr;
				// Keeps the handle reachable until the read has finished, so the GC cannot collect
				// it while this call is still using its pointer.
				System.GC.KeepAlive(this);
				return returnValue0;
			}

			/// <summary>
			/// Component selection operator used for accessing the native ISurfaceReflowUVManager
			/// object.
			/// </summary>
			/// <returns>
			/// Pointer to the ISurfaceReflowUVManager native object.
			/// </returns>
			[SpecialName]
			public unsafe ISurfaceReflowUVManager* op_MemberSelection()
			{
				// Gives the same pointer as GetNativeModel by the same read.
				ISurfaceReflowUVManager* returnValue0 = *(ISurfaceReflowUVManager**)pPtr;
				System.GC.KeepAlive(this);
				return returnValue0;
			}

			public unsafe void reset()
			{
				Module1.ResetModel(pPtr);
				System.GC.KeepAlive(this);
			}

			[HandleProcessCorruptedStateExceptions]
			protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
			{
				if (bDisposing)
				{
					DestroyObject();
				}
				else
				{
					DestroyStruct();
				}
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
		}
public sealed partial class NativeModelObserverHandle3 : System.IDisposable
		{
			unsafe NativeInterop.NativeBlock0552* pPtr;

			public unsafe void reset()
			{
				Module1.ResetObserver(pPtr);
				System.GC.KeepAlive(this);
			}

			[HandleProcessCorruptedStateExceptions]
			protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
			{
				if (bDisposing)
				{
					DestroyObject();
				}
				else
				{
					DestroyStruct();
				}
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
		}
