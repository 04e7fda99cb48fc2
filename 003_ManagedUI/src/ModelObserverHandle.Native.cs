using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle(ManagedUI.Interop.OpaqueBlock035* ptr)
	{
		pPtr = (NativeRecord97*)Module1.@new((ulong)sizeof(NativeRecord97));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	/// <summary>
	/// Makes one of ManagedUI's own observers (released by DeleteObserver): attached to model, it
	/// holds a GCHandle to owner, the view model that modelChanged reports to.
	/// </summary>
	internal static unsafe ManagedObserver* NewObserver(IObservableModel* model, object owner, delegate*<IModelObserver*, IObservableModel*, void> modelChanged)
	{
		ManagedObserver* observer = (ManagedObserver*)@new((ulong)sizeof(ManagedObserver));
		observer->Observer.ModelChanged = modelChanged;
		observer->Model = model;
		observer->Owner = (long)GCHandle.ToIntPtr(GCHandle.Alloc(owner));
		model->AttachObserver(&observer->Observer);
		return observer;
	}

	/// <summary>
	/// Makes one of ManagedUI's own observers (released by DeleteObserver) attached to model, that
	/// runs changed at each change: how the view models raise a change of the host's values as
	/// PropertyChanged.
	/// </summary>
	internal static unsafe ManagedObserver* ObserveModel(IObservableModel* model, Action changed)
	{
		return NewObserver(model, changed, &RunObserverAction);
	}

	private static unsafe void RunObserverAction(IModelObserver* observer, IObservableModel* model)
	{
		((Action)ReadObserverOwner(observer))();
	}

	/// <summary>
	/// The view model an observer made by NewObserver reports to, as the host hands the observer
	/// back.
	/// </summary>
	internal static unsafe object ReadObserverOwner(IModelObserver* observer)
	{
		return GCHandle.FromIntPtr((IntPtr)((ManagedObserver*)observer)->Owner).Target;
	}

	internal static unsafe void ResetModelObserverHandle(NativeLayouts.NativeRecord97* slot, ManagedUI.Interop.OpaqueBlock035* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
