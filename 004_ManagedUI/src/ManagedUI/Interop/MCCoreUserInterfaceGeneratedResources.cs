/*
 * Base view models that pair a native spline manager handle with an observer handle and expose
 * change-notification events to bindings. PropertyChanged and ErrorsChanged handlers live in
 * private delegate fields, are added and removed under the instance lock, and are fired through
 * raise_ helpers that the public Raise methods call. RawNativeModel passes out the manager pointer
 * read from the handle. Dispose(true) runs __Dispose, then disposes the observer handle, then the
 * native model handle, and each step still runs if an earlier one throws. The two classes differ
 * only in the handle types they hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class CurvesManagerModelBase : IViewModelBase, IDisposable
{
   /// <summary>
   /// This field and the three severity strings below are static, so one value serves every
   /// instance; none is assigned in this class, so each stays null until something sets it.
   /// </summary>
   public static string IsInvalidPropertyName;

   public static string ErrorSeverity;

   public static string WarningSeverity;

   public static string InformationSeverity;

   private System.ComponentModel.PropertyChangedEventHandler m_sbePropertyChanged;
   private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_sbeErrorsChanged;
   /// <summary>
   /// Readonly, so Dispose always releases the same native manager handle this object was built
   /// with.
   /// </summary>
   protected readonly global::NativeCurvesManagerHandle m_spNativeModel;
   protected unsafe global::IObservableModelProxy* m_pModelProxy;
      protected bool m_InPropertyDestroyer;
   /// <summary>
   /// Disposed before m_spNativeModel in Dispose(bool).
   /// </summary>
   private readonly global::NativeCurvesObserverHandle m_spModelObserver;
   private bool m_IsDisposed;
   /// <summary>
   /// Multicast list built by RegisterPropertyDestroyer, where each destroyer appears at most once.
   /// </summary>
   private System.Action m_PropertyDestroyer;

   public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
   {
      // Synchronized locks this instance for the read, combine and write of the field, so
      // concurrent subscribers cannot lose each other's handlers; when the field is null, Combine
      // returns value itself.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
         this.m_sbePropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Combine((System.Delegate)this.m_sbePropertyChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
         // Delegate.Remove drops the last matching occurrence. Removing a handler that was never
         // added leaves the list unchanged, and removing the only handler leaves the field null.
         this.m_sbePropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Remove((System.Delegate)this.m_sbePropertyChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
   }

   [System.Runtime.CompilerServices.SpecialNameAttribute()]
   protected virtual void raise_PropertyChanged(System.Object sender,global::System.ComponentModel.PropertyChangedEventArgs args)
   {
      // Copying to a local means a handler removed on another thread between the null check and
      // Invoke cannot cause a null reference.
      var eh = this.m_sbePropertyChanged;
      if(eh != null) {
         // Handlers run synchronously on the caller's thread in the order they were added, and an
         // exception from one handler stops the rest.
         eh.Invoke(sender,args);
      }
   }

   public virtual void RaisePropertyChanged(System.String propertyName)
   {
      // The sender is always this model, and a null or empty name is passed through unchanged;
      // binding code commonly reads that as "all properties changed".
      raise_PropertyChanged((object)this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
   }

   public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
   {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
         // Uses the same locking and null handling as the PropertyChanged accessors.
         this.m_sbeErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(object)System.Delegate.Combine((System.Delegate)this.m_sbeErrorsChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
         this.m_sbeErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(object)System.Delegate.Remove((System.Delegate)this.m_sbeErrorsChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
   }

   [System.Runtime.CompilerServices.SpecialNameAttribute()]
   protected virtual void raise_ErrorsChanged(System.Object sender,global::System.ComponentModel.DataErrorsChangedEventArgs args)
   {
      // Copies to a local for the same reason as in raise_PropertyChanged.
      var eh = this.m_sbeErrorsChanged;
      if(eh != null) {
         eh.Invoke(sender,args);
      }
   }

   public void RaiseErrorsChanged(System.String propertyName)
   {
      // Unlike RaisePropertyChanged this method is not virtual, so derived classes can change it
      // only by overriding raise_ErrorsChanged.
      raise_ErrorsChanged((object)this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
   }

   [System.ComponentModel.BrowsableAttribute(false)]
   public unsafe global::IWireframeSplineCurvesManager* RawNativeModel
   {
      get
      {
          // Asks the handle, which reads the manager pointer from the first slot of its native
          // block.
          global::IWireframeSplineCurvesManager* val = this.m_spNativeModel.GetNativeHandle();
          // Keeps this object, and with it m_spNativeModel, reachable until the pointer has been
          // read.
          GC.KeepAlive(this);
          return val;
      }
   }

   protected void RegisterPropertyDestroyer(Action destroyer)
   {
      // Adds the destroyer only when the list is empty or does not already hold it. LastIndexOf
      // uses delegate equality, so the same method on the same target counts as a duplicate;
      // registering one destroyer twice leaves a single entry.
      if(((MulticastDelegate)this.m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
         this.m_PropertyDestroyer = (System.Action)(object)System.Delegate.Combine((System.Delegate)this.m_PropertyDestroyer, (System.Delegate)destroyer);
      }
      GC.KeepAlive(this);
   }

      // Dispose(bool disposing) executes in two distinct scenarios.
      // If disposing equals true, the method has been called directly
      // or indirectly by a user's code. Managed and unmanaged resources
      // can be disposed.
      // If disposing equals false, the method has been called by the
      // runtime from inside the finalizer and you should not reference
      // other objects. Only unmanaged resources can be disposed.
      [HandleProcessCorruptedStateExceptions]
   protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // Only the disposing path releases anything here; a call with false does nothing in this
      // class.
      if(disposing) {
         try
         {
            // Runs first. The nested finally blocks still dispose both handles if it throws, the
            // observer handle before the native model handle.
            __Dispose();
         }
         finally
         {
            try
            {
               m_spModelObserver.Dispose();
            }
            finally
            {
               m_spNativeModel.Dispose();
            }
         }
      }
   }

   // Implement IDisposable.
   // Call Dispose(bool disposing) for cleanup.
   public void Dispose()
   {
      // If Dispose(true) throws, SuppressFinalize is never reached, so the object stays eligible
      // for finalization.
      Dispose(true);
      // Suppress finalization.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ManualManagerModelBase : IViewModelBase, IDisposable
{
   /// <summary>
   /// These statics match the ones in CurvesManagerModelBase and are likewise left unassigned in
   /// this class.
   /// </summary>
   public static string IsInvalidPropertyName;

   public static string ErrorSeverity;

   public static string WarningSeverity;

   public static string InformationSeverity;

   private System.ComponentModel.PropertyChangedEventHandler m_sbePropertyChanged;
   private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_sbeErrorsChanged;
   /// <summary>
   /// Readonly, so Dispose always releases the native manual manager handle this object was built
   /// with.
   /// </summary>
   protected readonly global::NativeManualManagerHandle m_spNativeModel;
   protected unsafe global::IObservableModelProxy* m_pModelProxy;
   protected bool m_InPropertyDestroyer;
   /// <summary>
   /// Disposed before m_spNativeModel in Dispose(bool).
   /// </summary>
   private readonly global::NativeManualObserverHandle m_spModelObserver;
   private bool m_IsDisposed;
   private System.Action m_PropertyDestroyer;

   public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
   {
      // Add and remove lock this instance, just as they do in CurvesManagerModelBase.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
         this.m_sbePropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Combine((System.Delegate)this.m_sbePropertyChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
         this.m_sbePropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Remove((System.Delegate)this.m_sbePropertyChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
   }

   [System.Runtime.CompilerServices.SpecialNameAttribute()]
   protected virtual void raise_PropertyChanged(System.Object sender,global::System.ComponentModel.PropertyChangedEventArgs args)
   {
      // A local copy stops a concurrent removal from leaving a null delegate between the check and
      // the call.
      var eh = this.m_sbePropertyChanged;
      if(eh != null) {
         eh.Invoke(sender,args);
      }
   }

   public virtual void RaisePropertyChanged(System.String propertyName)
   {
      raise_PropertyChanged((object)this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
   }

   public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
   {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
         this.m_sbeErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(object)System.Delegate.Combine((System.Delegate)this.m_sbeErrorsChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
         this.m_sbeErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(object)System.Delegate.Remove((System.Delegate)this.m_sbeErrorsChanged, (System.Delegate)value);
         GC.KeepAlive(this);
      }
   }

   [System.Runtime.CompilerServices.SpecialNameAttribute()]
   protected virtual void raise_ErrorsChanged(System.Object sender,global::System.ComponentModel.DataErrorsChangedEventArgs args)
   {
      var eh = this.m_sbeErrorsChanged;
      if(eh != null) {
         eh.Invoke(sender,args);
      }
   }

   public void RaiseErrorsChanged(System.String propertyName)
   {
      raise_ErrorsChanged((object)this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
   }

   [System.ComponentModel.BrowsableAttribute(false)]
   public unsafe global::IWireframeSplineManualManager* RawNativeModel
   {
      get
      {
          // Reads the manual manager pointer from the first slot of the handle's native block.
          global::IWireframeSplineManualManager* val = this.m_spNativeModel.GetNativeHandle();
          GC.KeepAlive(this);
          return val;
      }
   }

   protected void RegisterPropertyDestroyer(Action destroyer)
   {
      // Skips a destroyer that is already in the invocation list, so each one is held once.
      if(((MulticastDelegate)this.m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
         this.m_PropertyDestroyer = (System.Action)(object)System.Delegate.Combine((System.Delegate)this.m_PropertyDestroyer, (System.Delegate)destroyer);
      }
      GC.KeepAlive(this);
   }

   // Dispose(bool disposing) executes in two distinct scenarios.
   // If disposing equals true, the method has been called directly
   // or indirectly by a user's code. Managed and unmanaged resources
   // can be disposed.
   // If disposing equals false, the method has been called by the
   // runtime from inside the finalizer and you should not reference
   // other objects. Only unmanaged resources can be disposed.
   [HandleProcessCorruptedStateExceptions]
   protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // A call with false releases nothing in this class.
      if(disposing) {
         try
         {
            __Dispose();
         }
         finally
         {
            try
            {
               // Still runs if __Dispose throws, and the native model handle is disposed after it
               // even if this call throws.
               m_spModelObserver.Dispose();
            }
            finally
            {
               m_spNativeModel.Dispose();
            }
         }
      }
   }

   // Implement IDisposable.
   // Call Dispose(bool disposing) for cleanup.
   public void Dispose()
   {
      Dispose(true);
      // Suppress finalization.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}
}
