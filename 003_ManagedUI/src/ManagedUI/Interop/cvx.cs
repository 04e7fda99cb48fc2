/*
 * View models expose the wireframe silhouette boundary manager's native settings to WPF bindings.
 * SilhouetteModelViewModelBase owns a handle to the native manager and an observer on its model
 * that raises PropertyChanged with an empty name on any change. DialogViewModelBase10 adds OK,
 * Apply, Cancel and Help command slots, and WireframeSilhouetteBoundaryManagerViewModel builds one
 * child view model per tolerance or fit setting plus a ReselectEntities command. Dispose(true)
 * runs in the most derived class first, disposing the children. The base then clears registered
 * commands, resets the manager handle and releases the observer handle before the manager handle.
 */
using ManagedUI.Interop;
using MCCoreBase.Interop;
#pragma warning disable CS0169, CS0414

namespace ManagedUI.Interop
{

    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class SilhouetteModelViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// Null until a handler subscribes. Delegate.Remove returns null after the last one leaves,
        /// which the raise method checks for.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance around each add and remove, so concurrent
            // subscriptions do not lose a Combine result.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Combine(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Remove(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            {
                // The local copy keeps a concurrent remove from nulling the handler between the
                // check and the call.
                var threadSafeHandler = m_PropertyChanged;
                if (null != threadSafeHandler)
                {
                    threadSafeHandler(sender, args);
                }
            };
        }

        /// <summary>
        /// Virtual so derived view models can react to names; the observer callback raises through
        /// it with an empty name.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            {
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            };
        }

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Combine(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Remove(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            {
                var threadSafeHandler = m_ErrorsChanged;
                if (null != threadSafeHandler)
                {
                    threadSafeHandler(sender, args);
                }
            };
        }

        /// <summary>
        /// No errors are recorded here, so a subscriber that calls GetErrors after this gets an
        /// empty sequence.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            {
                raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
            };
        }

        /// <summary>
        /// Kept for DialogViewModelBase10's constructor without a manager.
        /// </summary>
        protected SilhouetteModelViewModelBase()
        {
        }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe SilhouetteModelViewModelBase(global::IWireframeSilhouetteBoundaryManager* manager)
        {
            // The destroyer list is made first because Destroy enumerates it without a null check.
            // The parameterless constructor leaves the list and both handles unset, so
            // RawNativeModel and Dispose(true) rely on this overload.
            m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
            m_spNativeModel = new NativeSilhouetteHandle(manager);
            // An empty property name is the INotifyPropertyChanged convention for all properties
            // changed, so WPF re-reads every binding on this view model when the manager's Model
            // reports a change.
            m_spModelObserverImpl = new NativeObserverHandle((NativeObserverPointer*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public unsafe global::IWireframeSilhouetteBoundaryManager* RawNativeModel
        {
            get
            {
                // Reads the manager pointer out of the handle's slot on each access, so later
                // callers see the reset done in Destroy.
                var result = m_spNativeModel.get();
                global::System.GC.KeepAlive(this);
                return result;
            }
        }

        private void Destroy()
        {
            {
                {
                    var threadSafeHandler = m_CommandDestroyer;
                    if (null != threadSafeHandler)
                    {
                        // Calls every registered command setter with null once, then drops the
                        // delegate so a second Destroy does not repeat it.
                        threadSafeHandler(null);
                        m_CommandDestroyer = null;
                    }
                };
                foreach (var destroyer in m_PropertyDestroyers)
                {
                    // Each property destroyer gets null as its single argument through
                    // DynamicInvoke. A delegate with another parameter count throws
                    // TargetParameterCountException.
                    destroyer.DynamicInvoke(new object[] { null });
                }
                // The manager handle is reset only after commands and properties are cleared, so
                // handlers raised by that clearing can still reach the manager.
                m_spNativeModel.reset();
                if(false == m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            };
        }

        protected readonly NativeSilhouetteHandle m_spNativeModel;
        private readonly NativeObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) releases nothing at this level.
            if (disposing)
            {
                try
                {
                    // Each release sits in a finally, so the observer handle and the manager
                    // handle are still disposed if Destroy throws, and the observer goes before
                    // the manager it watches.
                    Destroy();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because Dispose(true) above has already released the
            // native handles.
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// A fixed false at this level, so binding validation finds no errors on this view model
        /// unless a derived class overrides it.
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

namespace ZENVEVEL.Interop
{

    /// <summary>
    /// Adds the dialog's OK, Apply, Cancel and Help command slots on top of the manager base. Its
    /// public parameterless constructor reaches the base constructor that sets no manager.
    /// </summary>
    public class DialogViewModelBase10 : global::ManagedUI.Interop.SilhouetteModelViewModelBase, global::System.IDisposable
    {
        /// <summary>
        /// Nothing is set up here, and the base's fields stay at their defaults.
        /// </summary>
        public DialogViewModelBase10()
        {
        }

        protected unsafe DialogViewModelBase10(global::IWireframeSilhouetteBoundaryManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Public setters with no notification: a command assigned after binding is seen by an
        /// existing binding after a refresh, such as the empty-name event the manager observer
        /// raises.
        /// </summary>
        public global::System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
            set { m_OKCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_OKCommand;
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            set { m_ApplyCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_ApplyCommand;
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            set { m_CancelCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_CancelCommand;
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            set { m_HelpCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_HelpCommand;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches only forward to the base, with the call kept in a finally after an
            // empty try.
            if (disposing)
            {
                try
                {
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

    public class WireframeSilhouetteBoundaryManagerViewModel : global::ZENVEVEL.Interop.DialogViewModelBase10
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeSilhouetteBoundaryManagerViewModel(global::IWireframeSilhouetteBoundaryManager* manager)
            : base(manager)
        {
            // Each child wraps the result of one manager accessor. All six are disposed by this
            // class's Destroy, and replacing one through its public setter disposes nothing.
            TesselationTolerance = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetTesselationTolerance());
            FilterTolerance = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetFilterTolerance());
            LookAhead = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetLookAhead());
            AllowArcFit = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetAllowArcFit());
            AllowSplineFit = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetAllowSplineFit());
            SmoothAngle = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetSmoothAngle());
            // The parameter is ignored. RawNativeModel is read when the command executes, so it
            // calls ReselectEntities on the manager pointer current at that time.
            ReselectEntitiesCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReselectEntities());
        }

        /// <summary>
        /// Like the child properties below, a plain field behind a public setter that raises no
        /// PropertyChanged.
        /// </summary>
        public global::System.Windows.Input.ICommand ReselectEntitiesCommand
        {
            get { return m_ReselectEntitiesCommand; }
            set { m_ReselectEntitiesCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_ReselectEntitiesCommand;
        public global::ManagedUI.Interop.EditableDoubleViewModel TesselationTolerance
        {
            get { return m_TesselationTolerance; }
            set { m_TesselationTolerance = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_TesselationTolerance;
        public global::ManagedUI.Interop.EditableDoubleViewModel FilterTolerance
        {
            get { return m_FilterTolerance; }
            set { m_FilterTolerance = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_FilterTolerance;
        public global::ManagedUI.Interop.EditableDoubleViewModel LookAhead
        {
            get { return m_LookAhead; }
            set { m_LookAhead = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_LookAhead;
        public global::ManagedUI.Interop.EditableBoolViewModel AllowArcFit
        {
            get { return m_AllowArcFit; }
            set { m_AllowArcFit = value; }
        }
        private global::ManagedUI.Interop.EditableBoolViewModel m_AllowArcFit;
        public global::ManagedUI.Interop.EditableBoolViewModel AllowSplineFit
        {
            get { return m_AllowSplineFit; }
            set { m_AllowSplineFit = value; }
        }
        private global::ManagedUI.Interop.EditableBoolViewModel m_AllowSplineFit;
        public global::ManagedUI.Interop.EditableDoubleViewModel SmoothAngle
        {
            get { return m_SmoothAngle; }
            set { m_SmoothAngle = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_SmoothAngle;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Children are disposed before base.Dispose(true) clears commands and releases
                    // the manager handle, and the finally still runs the base if a child's Dispose
                    // throws.
                    Destroy();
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

        private void Destroy()
        {
            // Only this line touches m_IsDisposed, a field separate from the base's own, and a
            // repeat call leaves it true.
            if(false == m_IsDisposed)
            {
                m_IsDisposed = true;
            }
            // Disposes the six children in declaration order, each after a null check, skipping
            // any property left null.
            var tesselationTolerance = TesselationTolerance;
            if(null != tesselationTolerance)
            { tesselationTolerance.Dispose(); }
            var filterTolerance = FilterTolerance;
            if(null != filterTolerance)
            { filterTolerance.Dispose(); }
            var lookAhead = LookAhead;
            if(null != lookAhead)
            { lookAhead.Dispose(); }
            var allowArcFit = AllowArcFit;
            if(null != allowArcFit)
            { allowArcFit.Dispose(); }
            var allowSplineFit = AllowSplineFit;
            if(null != allowSplineFit)
            { allowSplineFit.Dispose(); }
            var smoothAngle = SmoothAngle;
            if(null != smoothAngle)
            { smoothAngle.Dispose(); }
            // Keeps this view model reachable until the last child has been disposed.
            global::System.GC.KeepAlive(this);
        }

        private bool m_IsDisposed;
    }
}
