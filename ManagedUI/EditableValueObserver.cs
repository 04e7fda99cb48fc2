using System;
using System.Runtime.InteropServices;

/// <summary>
/// ManagedUI's native observer of one host editable value: the host's IModelObserver, followed by
/// a GCHandle to the view model it reports to. It lives in NativeMemory from Attach to Detach.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct EditableValueObserver
{
    public IModelObserver Base;

    public IntPtr ViewModel;

    /// <summary>
    /// Allocates an observer that holds a strong handle to viewModel and calls modelChanged, and
    /// attaches it to model. Each Attach needs exactly one Detach.
    /// </summary>
    internal static EditableValueObserver* Attach(IObservableModel* model, object viewModel, delegate*<IModelObserver*, IObservableModel*, void> modelChanged)
    {
        EditableValueObserver* observer = (EditableValueObserver*)NativeMemory.AllocZeroed((nuint)sizeof(EditableValueObserver));
        observer->Base.ModelChanged = modelChanged;
        observer->ViewModel = GCHandle.ToIntPtr(GCHandle.Alloc(viewModel));
        model->AttachObserver(&observer->Base);
        return observer;
    }

    /// <summary>
    /// Returns the view model behind an observer made by Attach, as the host hands it back.
    /// </summary>
    internal static object ReadTarget(IModelObserver* observer)
    {
        return GCHandle.FromIntPtr(((EditableValueObserver*)observer)->ViewModel).Target;
    }

    /// <summary>
    /// Detaches the observer from model, then frees the handle and the observer itself.
    /// </summary>
    internal static void Detach(IObservableModel* model, EditableValueObserver* observer)
    {
        model->DetachObserver(&observer->Base);
        GCHandle.FromIntPtr(observer->ViewModel).Free();
        NativeMemory.Free(observer);
    }
}
