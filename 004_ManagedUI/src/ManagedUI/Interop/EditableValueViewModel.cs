/*
 * Abstract view-model base for an editable value whose type is the dialog's GeometryType enum,
 * built on NativeModelViewModel2. It exposes enter and delete commands, the current value, state
 * flags, and two observable collections of standard and recent values. Derived classes decide,
 * through AddCollectionValue and RemoveCollectionValue, how a native value pointer enters or
 * leaves a collection. Two native value observers are held for the object's lifetime. Disposing
 * unhooks and resets them, lets the base tear down the native model, and only then frees the
 * observer handles.
 */
namespace ManagedUI.Interop
{

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Input;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The debugger shows the DebuggerDisplay string, such as {Sheet}, without quotes because of
    /// nq.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel : global::ManagedUI.Interop.NativeModelViewModel2, global::System.IDisposable
    {

        #region EnterKeyCommand

        private System.Windows.Input.ICommand m_EnterKeyCommand = null;



        /// <summary>
        /// EnterKeyCommand
        /// </summary>
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }


        /// <summary>
        /// Destroy the EnterKeyCommand property
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Marks the view model as inside a property destroyer; this method sets the flag and
            // never clears it.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // The field is already null when PropertyChanged is raised, so bound controls let go
            // of the command before it is disposed.
            this.RaisePropertyChanged("EnterKeyCommand");
            // A command that is not IDisposable gives null here and is simply dropped.
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region DeleteCommand

        private System.Windows.Input.ICommand m_DeleteCommand = null;



        /// <summary>
        /// DeleteCommand
        /// </summary>
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        #endregion

        #region Value

        /// <summary>
        /// Backing field for Value. Setting Value raises no PropertyChanged, so bindings see a
        /// change only if a caller raises it.
        /// </summary>
        private global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType _Value;
        [Category("EditableValue")]
        public virtual global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        #endregion
        #region IsEnabled
        /// <summary>
        /// This flag and the other auto-properties like it raise no change notification of their
        /// own.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            get;
            set;
        }


        #endregion
        #region IsReadOnly
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            get;
            set;
        }


        #endregion
        #region IsHardLocked
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            get;
            set;
        }


        #endregion
        #region IsSoftLocked
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            get;
            set;
        }


        #endregion
        #region HasSyntaxError
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            get;
            set;
        }


        #endregion
        #region HasValue
        [Category("EditableValue")]
        public bool HasValue
        {
            get;
            set;
        }


        #endregion
        #region StandardValues

        /// <summary>
        /// Replacing the collection raises no PropertyChanged, so a binding keeps showing the old
        /// collection until it is notified.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> _StandardValues;
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> StandardValues
        {
            get
            {
                return _StandardValues;
            }
            set
            {
                _StandardValues = value;
            }
        }
        #endregion
        #region UseRecentValues
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            get;
            set;
        }


        #endregion
        #region CanRemoveRecentValues
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            get;
            set;
        }


        #endregion
        #region RecentValues

        private System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> _RecentValues;
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> RecentValues
        {
            get
            {
                return _RecentValues;
            }
            set
            {
                _RecentValues = value;
            }
        }
        #endregion

        #region Observers

        /// <summary>
        /// StandardValuesObserver
        /// </summary>
        private readonly global::ValueObserverHandle m_spStandardValuesObserver;

        /// <summary>
        /// RecentValuesObserver
        /// </summary>
        private readonly global::ValueObserverHandle m_spRecentValuesObserver;

        #endregion

        #region Constructor

        /// <summary>
        /// Guards only the unhook-and-reset step in Dispose. Base and handle disposal still run on
        /// every Dispose(true) call.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Derived classes define how the native value at spValue becomes a GeometryType and is
        /// added to the given collection. RemoveCollectionValue is the matching removal.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock111* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock111* spValue);

        #endregion
        #region Dispose

        /// <summary>
        /// Order on the disposing path: unhook and reset both observers, mark the object disposed,
        /// run base.Dispose (which disposes the native model), then dispose the recent and standard
        /// observer handles. Each finally nests the next step, so a throw in one step does not skip
        /// the later ones.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    unsafe
                    {
                        // Observers
                        m_spStandardValuesObserver.op_MemberSelection()->unhook();
                        // reset comes after unhook, so the observer is detached before its native
                        // cell is cleared. The handle object itself stays usable for Dispose in
                        // the finally block.
                        this.m_spStandardValuesObserver.reset();
                        m_spRecentValuesObserver.op_MemberSelection()->unhook();
                        this.m_spRecentValuesObserver.reset();
                    }

                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        try
                        {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path the observers are not touched; their handles have their
                // own finalizers, and only the base runs here.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #region DebuggerDisplay

        protected virtual string DebuggerDisplay
        {
            get
            {
                unsafe
                {
                    // Example: a Value of GeometryType.Sheet yields {Sheet}. The casts leave the
                    // enum value unchanged.
                    string result = "{" + (string)((global::ZENVEVEL.ViewModels.SurfaceBlendThreeFilletsManagerViewModel.GeometryType)Value).ToString() + "}";
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        #endregion
    }
}
