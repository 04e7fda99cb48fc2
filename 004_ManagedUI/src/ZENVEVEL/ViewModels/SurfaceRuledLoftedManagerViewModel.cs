/*
 * Provides the base layers under the dialog view models. The first is a dialog layer holding OK,
 * Apply, Cancel and Help command properties with their destroyers. Beneath it, a native-model view
 * model routes PropertyChanged and ErrorsChanged and keeps a de-duplicated chain of property
 * destroyers. It also releases the model observer and native model handles in a fixed order. Small
 * handle types hold native pointers and release them through Module1 calls. RawNativeModel reads
 * the manager pointer through NativeSurfaceSplitHandle, which dereferences its stored slot on
 * every read.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Adds the four dialog commands on top of NativeModelViewModel15. Each has a getter and a
    /// destroyer that nulls the field, raises PropertyChanged, and disposes the old command if it
    /// implements IDisposable.
    /// </summary>
    public class DialogViewModel24 : ManagedUI.Interop.NativeModelViewModel15, System.IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;
        [global::System.ComponentModel.DisplayName(@"OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        /// <summary>
        /// Uses the inherited m_InPropertyDestroyer, which every destroyer sets to true before
        /// clearing its field.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayName(@"ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayName(@"CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayName(@"HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        /// <summary>
        /// Help follows the same teardown as OK, Apply and Cancel; only the field and the
        /// PropertyChanged name differ.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The disposing path sets m_IsDisposed on the first call only, then always continues from
        /// finally into NativeModelViewModel15.Dispose(true), which releases the observer and
        /// native model handles. The false path passes straight through.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel15 : IViewModelBase, System.IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Browsable(false) hides the raw pointer from property grids. Each read goes through
        /// m_spNativeModel, so the value tracks the handle's current slot rather than a cached
        /// copy.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISurfaceSplitManager* RawNativeModel
        {
            get
            {
                global::ISurfaceSplitManager* localVar = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return localVar;
            }
        }
        /// <summary>
        /// Adds destroyer to the multicast m_PropertyDestroyer unless an equal delegate is already
        /// in its invocation list. Delegates bound to the same method and target compare equal, so
        /// registering DestroyOKCommandProperty twice leaves one entry. On the first call the field
        /// is null, and Delegate.Combine(null, destroyer) simply returns destroyer.
        /// </summary>
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            if ((global::System.Delegate)m_PropertyDestroyer == null || global::System.Array.LastIndexOf((global::System.Array)((global::System.MulticastDelegate)m_PropertyDestroyer).GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Only the disposing path does work here: own cleanup, then m_spModelObserver, then
        /// m_spNativeModel. Each step sits in a nested finally, so a throw in one step still lets
        /// the later handles be disposed. The observer is released before the model it watches;
        /// with false, nothing is released.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool localDisposableVar)
        {
            if (localDisposableVar)
            {
                try
                {
                    DisposeImpl();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Add and remove are synchronized on this instance and replace the stored delegate with a
        /// newly combined one, so concurrent subscribers cannot lose each other's handlers.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedImpl = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(PropertyChangedImpl, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedImpl = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(PropertyChangedImpl, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Copies the handler into a local first, so a remove between the null check and the call
        /// cannot leave a null delegate to invoke; with no subscribers, it does nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            global::System.ComponentModel.PropertyChangedEventHandler eventHandlerVar = PropertyChangedImpl;
            if (eventHandlerVar != null)
            {
                eventHandlerVar(sender, args);
            }
        }
        /// <summary>
        /// Always reports this instance as sender and passes propertyName through unchecked; the
        /// destroy methods rely on this to announce a cleared property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Same synchronized add and remove scheme as PropertyChanged, for
        /// DataErrorsChangedEventArgs notifications.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChangedImpl = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(ErrorsChangedImpl, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangedImpl = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(ErrorsChangedImpl, value);
                GC.KeepAlive(this);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eventHandlerVar = ErrorsChangedImpl;
            if (eventHandlerVar != null)
            {
                eventHandlerVar(sender, args);
            }
        }
        /// <summary>
        /// Raises ErrorsChanged for one property name; unlike RaisePropertyChanged, it is not
        /// virtual, so derived classes cannot reroute it.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Runs the disposing path, then calls SuppressFinalize so the runtime skips any finalizer
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private bool m_IsDisposed;
        /// <summary>
        /// Readonly handle to the native model; RawNativeModel reads through it, and only
        /// Dispose(true) releases it.
        /// </summary>
        protected readonly global::NativeSurfaceSplitHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by each destroy method before it clears its property; nothing here resets it
        /// to false.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        private readonly global::NativeModelObserverHandle8 m_spModelObserver;
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedImpl;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangedImpl;
        /// <summary>
        /// Multicast chain of destroy methods built by RegisterPropertyDestroyer; each distinct
        /// method appears in it at most once.
        /// </summary>
        private System.Action m_PropertyDestroyer;
    }
}
namespace NativeInterop
{
    /// <summary>
    /// Size pins the managed struct at 24 bytes even though only one 8-byte field is declared, so
    /// copies and pointer arithmetic treat it as 24 bytes.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct NativeBuffer
    {
        private long m_Data;
        /// <summary>
        /// Does nothing when destination is null; source is passed on unchecked, so callers must
        /// supply a valid one.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFromNative(NativeBuffer* destination, NativeBuffer* source)
        {
            if (destination != null)
            {
                Module1.CopyNativeBuffer(destination, source);
            }
        }
        /// <summary>
        /// Passes buffer straight to Module1.DestroyNativeBuffer with no null check of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe void DestroyNative(NativeBuffer* buffer)
        {
            Module1.DestroyNativeBuffer(buffer);
        }
    }
}
public sealed partial class NativeSurfaceSplitHandle : System.IDisposable
{
    /// <summary>
    /// Points to a slot that holds an ISurfaceSplitManager pointer; each read dereferences the slot
    /// once to get the current manager.
    /// </summary>
    private unsafe global::NativeInterop.NativeTokenAmber* pPtr;
    public unsafe global::ISurfaceSplitManager* GetNativeModel()
    {
        global::ISurfaceSplitManager* localVar = *(global::ISurfaceSplitManager**)pPtr;
        GC.KeepAlive(this);
        return localVar;
    }
    /// <summary>
    /// Backs the -&gt; operator on the handle and returns the same pointer as GetNativeModel.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe global::ISurfaceSplitManager* op_MemberSelection()
    {
        global::ISurfaceSplitManager* localVar = *(global::ISurfaceSplitManager**)pPtr;
        GC.KeepAlive(this);
        return localVar;
    }
    public unsafe void reset()
    {
        Module1.ResetSurfaceSplitManagerPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// The disposing path calls DisposeImpl and the other path calls FinalizeImpl; MarshalAs U1
    /// fixes the bool as one byte at the native boundary.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool localDisposableVar)
    {
        if (localDisposableVar)
        {
            DisposeImpl();
        }
        else
        {
            FinalizeImpl();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class NativeModelObserverHandle8 : System.IDisposable
{
    /// <summary>
    /// Native pointer for the model observer; it is handed to Module1.ResetModelObserverPointer by
    /// reset and is not read directly here.
    /// </summary>
    private unsafe global::NativeInterop.NativeBlock0613* pPtr;
    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Same dispatch as NativeSurfaceSplitHandle: DisposeImpl when disposing, FinalizeImpl
    /// otherwise.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool localDisposableVar)
    {
        if (localDisposableVar)
        {
            DisposeImpl();
        }
        else
        {
            FinalizeImpl();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
