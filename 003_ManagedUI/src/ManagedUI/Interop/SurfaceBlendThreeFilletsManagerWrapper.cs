/*
 * Wraps a native three-fillets surface-blend manager as a bindable view model. The base class
 * keeps a handle to the manager and an observer on its model. The observer's callback raises
 * PropertyChanged with an empty name. The dialog layer adds four button commands. The concrete
 * view model exposes its own commands, built-in child editors taken from the manager's getters,
 * and a managed Shape. Each notifying property setter registers a destroyer that sets the property
 * back to a given value. Disposal calls every destroyer with null, which disposes the old values,
 * then resets the manager handle and disposes the observer and the handle. Most native accesses
 * end with GC.KeepAlive so the wrapper outlives the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

public sealed partial class ModelObserverHandle2 : IDisposable
{
    /// <summary>
    /// Native record that reset passes to Module1.ResetModelObserverHandle2 together with the
    /// replacement block.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord102* pPtr;

    /// <summary>
    /// GC.KeepAlive after the native call keeps this wrapper reachable until Module1.ResetModelObserverHandle2 returns,
    /// so it cannot be collected and finalized while the call still uses pPtr.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock040* ptr)
    {
        Module1.ResetModelObserverHandle2(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// With disposing true only ReleaseManaged runs; on the finalizer path (false) only
    /// ReleaseUnmanaged runs, so one call never takes both branches.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Run after the managed release, so the finalizer does not run later for an object already
        // disposed.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InteropViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Handle to the host's manager: RawNativeModel reads the pointer through it, and DoDispose
        /// resets it before Dispose disposes it.
        /// </summary>
        protected readonly SurfaceBlendManagerHandle m_spNativeModel;

        /// <summary>
        /// Disposed in Dispose's finally chain after DoDispose, so it is released even if a
        /// destroyer throws.
        /// </summary>
        private readonly ModelObserverHandle2 m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate of command setters. Each non-null assignment of a command property
        /// adds one more, so setting a property twice adds it twice. In that case the second call
        /// with null finds the field already null and does nothing.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Setters of different parameter types, kept as Delegate and called through DynamicInvoke
        /// with a single null argument.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe InteropViewModelBase(ISurfaceBlendThreeFilletsManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new SurfaceBlendManagerHandle(manager);
            // An empty property name tells bindings that every property may have changed, so any
            // change in the native model refreshes the whole view.
            m_spModelObserverImpl = new ModelObserverHandle2((OpaqueBlock040*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Order matters: commands are nulled first, then child view models. Each goes through its
        /// own setter, so the old value is disposed and a change is raised. Only after that is the
        /// manager handle reset.
        /// </summary>
        private void DoDispose()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Calls every registered command setter with null. For example, SetShapeCommand =
                // null stores null, raises SetShapeCommand and disposes the old command if it
                // implements IDisposable.
                commandDestroyer(null);
                // Cleared so a later Dispose does not invoke the command setters again.
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers)
            {
                // Null fits any reference parameter type. Because the setters skip registration
                // for null, the list is not changed while foreach enumerates it; a change would
                // make foreach throw.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copies the event to a local before the null check, so a handler removed between
            // check and call cannot cause a null invocation.
            var value = PropertyChanged;
            if (value != null)
            {
                value(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var value = ErrorsChanged;
            if (value != null)
            {
                value(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe ISurfaceBlendThreeFilletsManager* RawNativeModel
        {
            get
            {
                // Reads the manager pointer held by m_spNativeModel; KeepAlive keeps this view
                // model, and so the handle, reachable until the read is done.
                var result = this.m_spNativeModel.GetHandle();
                System.GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterGeometryTypeDestroyer(Action<ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Delegate.Combine with a null first argument returns setter, so the first
            // registration needs no special case.
            this.m_CommandDestroyer = (Action<ICommand>)System.Delegate.Combine(this.m_CommandDestroyer, setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the disposing path does work; with false nothing is released here. The nested
        /// finally blocks dispose the observer and then the handle even if DoDispose or the
        /// observer's Dispose throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DoDispose();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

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

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Adds the four dialog button commands as plain properties: they raise no PropertyChanged and
    /// register no destroyer, so disposal leaves them as they were set.
    /// </summary>
    public class DialogViewModelBase : InteropViewModelBase, IDisposable
    {
        protected unsafe DialogViewModelBase(ISurfaceBlendThreeFilletsManager* manager)
            : base(manager)
        {
        }

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            set
            {
                m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            set
            {
                m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            set
            {
                m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            set
            {
                m_HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public partial class SurfaceBlendThreeFilletsManagerViewModel : DialogViewModelBase
    {
        /// <summary>
        /// ThreeSides is 0 and SixSides is 1; OnSetShapeCommand parses command parameters into
        /// these names.
        /// </summary>
        public enum BlendShape
        {
            ThreeSides,
            SixSides
        }
        /// <summary>
        /// Geometry type editor built on the manager's editable geometry type. Its Dispose marks
        /// this level disposed, then lets the base chain release the observer and handle.
        /// </summary>
        public class EditableGeometryTypeViewModel : AssignableValueViewModel
        {
            private bool m_IsDisposed;

            public unsafe EditableGeometryTypeViewModel(ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
                : base(value)
            {
            }
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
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

        /// <summary>
        /// Surface, Sheet and Mesh are 0, 1 and 2; AssignableValueViewModel casts the native
        /// integer to and from this enum.
        /// </summary>
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh
        }

        private bool m_IsDisposed;

        private ICommand m_SetShapeCommand;

        private ICommand m_ReselectCommand;

        private EditableBoolViewModel m_TrimSurfaces;

        private EditableBoolViewModel m_KeepCurves;

        private EditableGeometryTypeViewModel m_GeometryTypeAs;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one;
        /// the shape is set by name and reselecting asks the manager.
        /// </summary>
        public unsafe SurfaceBlendThreeFilletsManagerViewModel(ISurfaceBlendThreeFilletsManager* manager)
            : base(manager)
        {
            // Each of the five assignments goes through a private setter that registers a
            // destroyer, so DoDispose later nulls and disposes all of them.
            SetShapeCommand = new DelegateCommand<string>(OnSetShapeCommand);
            // The manager pointer is read through RawNativeModel each time the command runs, not
            // captured here; the command parameter is ignored.
            ReselectCommand = new DelegateCommand<object>(parameter => RawNativeModel->Reselect());
            TrimSurfaces = new EditableBoolViewModel(manager->GetTrimSurfaces());
            KeepCurves = new EditableBoolViewModel(manager->GetKeepCurves());
            GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
        }

        [DisplayName("SetShape")]
        public ICommand SetShapeCommand
        {
            get
            {
                return m_SetShapeCommand;
            }
            private set
            {
                // Only non-null values register a destroyer, so the destroyer's own null
                // assignment adds nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetShapeCommand = command);
                }
                var s = m_SetShapeCommand;
                // Reference comparison: reassigning the same instance neither raises a change nor
                // disposes it. A different instance is stored first, then SetShapeCommand is
                // raised, then the old one is disposed.
                if ((object)s != (object)value)
                {
                    m_SetShapeCommand = value;
                    RaisePropertyChanged("SetShapeCommand");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Reselect")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectCommand = command);
                }
                var s = m_ReselectCommand;
                if ((object)s != (object)value)
                {
                    m_ReselectCommand = value;
                    RaisePropertyChanged("ReselectCommand");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel TrimSurfaces
        {
            get
            {
                return m_TrimSurfaces;
            }
            private set
            {
                if (value != null)
                {
                    // Child view models register through RegisterPropertyDestroyer, so DoDispose
                    // nulls them in its second pass, after the commands.
                    RegisterPropertyDestroyer(property => TrimSurfaces = property);
                }
                var s = m_TrimSurfaces;
                if ((object)s != (object)value)
                {
                    m_TrimSurfaces = value;
                    RaisePropertyChanged("TrimSurfaces");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel KeepCurves
        {
            get
            {
                return m_KeepCurves;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer(property => KeepCurves = property);
                }
                var s = m_KeepCurves;
                if ((object)s != (object)value)
                {
                    m_KeepCurves = value;
                    RaisePropertyChanged("KeepCurves");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
            private set
            {
                if (value != null)
                {
                    // Uses the geometry-type overload; the lambda is stored as a Delegate and
                    // later called with null through DynamicInvoke.
                    RegisterGeometryTypeDestroyer(property => GeometryTypeAs = property);
                }
                var s = m_GeometryTypeAs;
                if ((object)s != (object)value)
                {
                    m_GeometryTypeAs = value;
                    RaisePropertyChanged("GeometryTypeAs");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private void OnSetShapeCommand(string value)
        {
            // Enum.Parse is case-sensitive: "SixSides" gives SixSides, while "sixsides" or an
            // unknown name throws ArgumentException and null throws ArgumentNullException. A
            // numeric string such as "1" also parses, to SixSides.
            Shape = (BlendShape)Enum.Parse(BlendShape.ThreeSides.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Marks this level disposed, then always passes on to the base in finally, so the
            // handles are released even if this part throws.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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

        private BlendShape m_Shape;

        public BlendShape Shape
        {
            get
            {
                return m_Shape;
            }
            set
            {
                // The shape is kept only in this field. A change is raised only when the value
                // differs, so setting SixSides twice raises once.
                if (m_Shape != value)
                {
                    m_Shape = value;
                    RaisePropertyChanged("Shape");
                }
            }
        }
    }
}
