/*
 * Bridges a native slice-along-curve manager to WPF-style data binding. Small sealed handle
 * classes each wrap a pointer to a native block. The manager handles read the manager or
 * spacing-method pointer stored at the start of their block, and the observer handles forward
 * reset calls to Module1. CurveSliceAlongCurveNativeViewModel keeps the manager pointer in a
 * handle and subscribes an observer to the manager's Model, whose callback raises PropertyChanged
 * for every property. Derived view models register destroyer callbacks as they set properties and
 * commands. Disposal runs those callbacks with null, resets the manager handle, then disposes the
 * observer handle and the manager handle in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
public sealed partial class NativeSliceAlongCurveManagerHandle : IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized field holds the manager pointer; both accessors below
    /// dereference it directly, so pPtr must be non-null before either is called.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord6* pPtr;
    unsafe public IWireframeCurveSliceAlongCurveManager * GetSliceAlongCurveManager() { return *(IWireframeCurveSliceAlongCurveManager**)pPtr; }
    /// <summary>
    /// Returns exactly what GetSliceAlongCurveManager returns, so callers may use either.
    /// </summary>
    unsafe public IWireframeCurveSliceAlongCurveManager * op_MemberSelection() { return *(IWireframeCurveSliceAlongCurveManager**)pPtr; }
    /// <summary>
    /// Delegates resetting the held manager to Module1; ReleaseNativeModel calls this after all
    /// destroyers have run and before the handle itself is disposed.
    /// </summary>
    public unsafe void reset() { 
      unsafe
      {
Module1.ResetSliceAlongCurveManager(pPtr);
}return; }

     /// <summary>
     /// The disposing path (reached from Dispose()) destroys the native block; the non-disposing
     /// path takes the finalizer route instead.
     /// </summary>
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     /// <summary>
     /// Finalization is suppressed because the disposing path has already destroyed the native
     /// block.
     /// </summary>
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
public sealed partial class SliceAlongCurveObserverHandle : IDisposable
{
    /// <summary>
    /// Native storage for the model observer; the view model constructor builds this handle from
    /// the pointer returned by Module1.ObserveModel.
    /// </summary>
    private unsafe NativeLayouts.Block16Part48* pPtr;
    /// <summary>
    /// Passes this handle's block and the new observer pointer to Module1.ResetModelObserver.
    /// </summary>
    public  unsafe void reset(ManagedUI.Interop.OpaqueBlock120 * ptr) { Module1.ResetModelObserver(this.pPtr, ptr); return; }
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CurveSliceAlongCurveNativeViewModel: System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, IDisposable 
    {
        /// <summary>
        /// Hook to notify any listeners that our value has changed.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the event to a local first means a handler removed on another thread between the
        /// null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }
        /// <summary>
        /// An empty name, as the model observer passes, tells WPF bindings that every property on
        /// this object changed.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        /// <summary>
        /// Hook to notify any listeners that error has changed.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }
        public void  RaiseErrorsChanged(string propertyName) { raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName)); }
 
        /// <summary>
        /// Returns the native object as a pointer
        /// </summary>
        public unsafe IWireframeCurveSliceAlongCurveManager* RawNativeModel { get { return m_spNativeModel.GetSliceAlongCurveManager(); } }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe CurveSliceAlongCurveNativeViewModel(IWireframeCurveSliceAlongCurveManager* manager)
        {
            // The list must exist before any derived property setter runs, since each non-null
            // assignment appends its destroyer here.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeSliceAlongCurveManagerHandle(manager);
            // The observer watches manager->Model and, on each change, raises PropertyChanged with
            // an empty name so bindings refresh every property; the returned pointer is cast to
            // the block type the observer handle stores.
            m_spModelObserverImpl = new global::SliceAlongCurveObserverHandle((OpaqueBlock120*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Validation is not tracked here; ErrorsChanged fires only when something calls
        /// RaiseErrorsChanged.
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
namespace ManagedUI.Interop
{
    public partial class CurveSliceAlongCurveNativeViewModel
    {
        /// <summary>
        /// Protected so derived view models can reach the native manager; Dispose disposes it last.
        /// </summary>
        protected readonly global::NativeSliceAlongCurveManagerHandle m_spNativeModel;
        private readonly global::SliceAlongCurveObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call appends, and one invocation with
        /// null runs every command setter in registration order.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds destroyers whose parameter types differ, hence stored as Delegate and later run
        /// through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Each call adds the setter again, even for a property already registered; replaying is
        /// harmless because a second null assignment finds the field already null and changes
        /// nothing.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterEntityCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterSpacingMethodDestroyer(Action<ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.EditableSpacingMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }
    }
}
namespace ManagedUI.Interop
{
    public partial class CurveSliceAlongCurveNativeViewModel
    {
        /// <summary>
        /// Runs the registered destroyers and releases the native model.
        /// </summary>
        private void ReleaseNativeModel()
        {
            // Running every command setter with null clears each command; the field is then
            // cleared so a second release does not run them again.
            if (null != m_CommandDestroyer)
            {   m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // A destroyer must not register anything while this loop runs, because adding to
            // m_PropertyDestroyers during the foreach throws InvalidOperationException.
            foreach (var del in m_PropertyDestroyers)
            {
                // Each destroyer receives null; DynamicInvoke is required because the list mixes
                // Action types with different parameter types.
                del.DynamicInvoke(new object[] { null });
            }
            // Comes after every destroyer, so property and command wrappers are already cleared
            // when the manager handle is reset.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Used to remove our ourselves as a listener from our native model.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) 
        {
            // Nested finally blocks make each step run even if an earlier one throws: release
            // first, then observer disposal, then the manager handle.
            if (disposing)
            {
                try 
                {
                    ReleaseNativeModel();
                }
                finally 
                {
                    try { m_spModelObserverImpl.Dispose(); }
                    finally 
                    {
                        try { m_spNativeModel.Dispose(); }
                        finally { }
                    }
                }
            }
            else
            {
                
            }
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
namespace ZENVEVEL.Interop
{
/// <summary>
/// Adds four dialog command slots as plain auto-properties; they register no destroyers, so
/// releasing the view model does not clear them.
/// </summary>
public class DialogViewModelBase8 : ManagedUI.Interop.CurveSliceAlongCurveNativeViewModel, IDisposable
{
	public System.Windows.Input.ICommand OKCommand { get; set; }
	public System.Windows.Input.ICommand ApplyCommand { get; set; }
	public System.Windows.Input.ICommand CancelCommand { get; set; }
	public System.Windows.Input.ICommand HelpCommand { get; set; }

	protected unsafe DialogViewModelBase8(IWireframeCurveSliceAlongCurveManager* manager)
		: base(manager)
	{
	}

    /// <summary>
    /// Does no cleanup of its own; both paths pass the same flag to the base, so true runs the full
    /// release and false does nothing there.
    /// </summary>
    protected override void Dispose ( [MarshalAs(UnmanagedType.I1)]bool disposing ) 
        {
            if (disposing)
            {
                try 
                {
    
        {}
                }
                finally 
                {
                    base.Dispose(true);
                }
            }
            else
            {
                
            try { }
            finally { base.Dispose(false); }
            }
        }
}
}
public sealed partial class NativeSpacingMethodHandle : IDisposable
{
    /// <summary>
    /// Same layout rule as the manager handle: the block's first pointer-sized field holds the
    /// spacing-method pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord5* pPtr;
    unsafe public IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod * GetSpacingMethod() { return *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)pPtr; }
    unsafe public IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod * op_MemberSelection() { return *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)pPtr; }
    /// <summary>
    /// Delegates resetting the held spacing method to Module1.
    /// </summary>
    public unsafe void reset() { 
      unsafe
      {
Module1.ResetSpacingMethod(pPtr);
}return; }

     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
public sealed partial class NativeSpacingObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part47* pPtr;
    /// <summary>
    /// Passes this handle's block and the new observer pointer to Module1.ResetSpacingObserver.
    /// </summary>
    public  unsafe void reset(ManagedUI.Interop.OpaqueBlock119 * ptr) { Module1.ResetSpacingObserver(this.pPtr, ptr); return; }
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
