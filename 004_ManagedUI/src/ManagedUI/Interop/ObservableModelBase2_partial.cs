/*
 * Base view model over the native surface-from-solids manager: it owns a surface model handle and
 * an observer, exposes the raw manager pointer, and raises PropertyChanged and ErrorsChanged for
 * bindings. RegisterPropertyDestroyer gathers teardown callbacks into one multicast delegate
 * without duplicates. Dispose(true) runs property teardown, then releases the observer, then the
 * model handle, and each later step sits in a finally.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
  public unsafe partial class ObservableModelBase2 : IViewModelBase, global::System.IDisposable
  {
    /// <summary>
    /// Static strings shared across instances; they hold null until assigned.
    /// </summary>
    public static global::System.String IsInvalidPropertyName;
    public static global::System.String ErrorSeverity;
    public static global::System.String WarningSeverity;
    public static global::System.String InformationSeverity;
    private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// The model handle and observer are readonly and owned by this object; Dispose(true) disposes
    /// the observer before the model handle.
    /// </summary>
    protected readonly global::SurfaceModelHandle m_spNativeModel;
    protected global::IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Set by the Destroy…Property methods of derived classes before their change notification;
    /// this class only declares it.
    /// </summary>
    protected global::System.Boolean m_InPropertyDestroyer;
    private readonly global::SurfaceModelObserver m_spModelObserver;
    private bool m_IsDisposed;
    private global::System.Action m_PropertyDestroyer;
    
    public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      // MethodImplOptions.Synchronized takes a lock on the instance around add and remove, so
      // concurrent subscribers cannot overwrite each other's Combine result.
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(this.m_PropertyChanged, value)));
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(this.m_PropertyChanged, value)));
      }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
      // Reading the field once into a local avoids a race where the last handler is removed after
      // the null check.
      var localReference = this.m_PropertyChanged;
      if (localReference != null)
      {
        localReference.Invoke(sender, args);
      }
      return;
    }
    
    public virtual void RaisePropertyChanged(global::System.String propertyName)
    {
      // Always sends this as the sender; a null or empty name means, by the INotifyPropertyChanged
      // convention, that all properties changed.
      this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      return;
    }
    
    public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.m_ErrorsChanged, value)));
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.m_ErrorsChanged, value)));
      }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
    {
      var localReference = this.m_ErrorsChanged;
      if (localReference != null)
      {
        localReference.Invoke(sender, args);
      }
      return;
    }
    
    public void RaiseErrorsChanged(global::System.String propertyName)
    {
      // The property name is passed as given; under INotifyDataErrorInfo a null or empty name
      // refers to errors of the whole object.
      this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
      return;
    }
    
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::ISurfaceFromSolidsManager* RawNativeModel
    {
      get
      {
        // Reads the first slot of the surface model handle each time the property is read.
        var retVal = this.m_spNativeModel.GetNativeModel();
        return retVal;
      }
    }
    
    protected void RegisterPropertyDestroyer(global::System.Action destroyer)
    {
      // LastIndexOf compares by delegate equality, meaning the same target and method, so a
      // callback already in the chain is not added twice; the first registration always succeeds
      // because the chain is null.
      if ((this.m_PropertyDestroyer == null)
            || (global::System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
      {
        this.m_PropertyDestroyer = ((global::System.Action)(global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
      }
      return;
    }
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Nothing is released when called with false; the handles are left to their own dispose
      // paths.
      if (disposing)
      {
        try
        {
          this.DestroyProperties();
        }
        finally
        {
          try
          {
            this.m_spModelObserver.Dispose();
          }
          finally
          {
            this.m_spNativeModel.Dispose();
          }
        }
      }
    }
    
    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
  }
}
