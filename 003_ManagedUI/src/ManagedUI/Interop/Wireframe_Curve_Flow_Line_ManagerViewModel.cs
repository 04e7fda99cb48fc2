/*
 * Exposes a native wireframe curve flowline manager to bindable UI and tears it down in a set
 * order. WireframeFlowlineHandle holds the manager pointer, and FlowlineObserverHandle holds the
 * observer on the manager's model. NativeModelViewModelBase owns both and keeps "destroyer"
 * delegates. WireframeCurveFlowlineManagerViewModel fills editable values, enum-choice commands
 * and two more observers from the manager. Each of its non-null setter assignments registers a
 * destroyer with the base. On Dispose the derived class deletes its own observers first. The base
 * then nulls commands and properties through the destroyers, resets the manager, and disposes both
 * handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ManagedUI.Interop;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

public sealed partial class WireframeFlowlineHandle : IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized slot holds the flowline manager pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob134* pPtr;

    public unsafe IWireframeCurveFlowlineManager* GetManager()
    {
        // Reinterprets the block's first slot as the manager pointer without a null check.
        return *(IWireframeCurveFlowlineManager**)pPtr;
    }

    /// <summary>
    /// Same result as GetManager.
    /// </summary>
    public unsafe IWireframeCurveFlowlineManager* op_MemberSelection()
    {
        return *(IWireframeCurveFlowlineManager**)pPtr;
    }

    public unsafe void reset()
    {
        // Reached from DestroyModel only after commands and properties have been set to null.
        Module1.ResetFlowlineManager(pPtr);
    }

    private void Dispose(bool disposing)
    {
        // The public Dispose passes true, so it takes the ReleaseManaged branch.
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class FlowlineObserverHandle : IDisposable
{
    /// <summary>
    /// Native block for the observer registered on the manager's model.
    /// </summary>
    private unsafe NativeLayouts.Block16Part41* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock113* ptr)
    {
        // Forwards this handle's block together with the caller's block.
        Module1.ResetFlowlineObserver(pPtr, ptr);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region Fields
        protected readonly global::WireframeFlowlineHandle m_spNativeModel;
        private readonly global::FlowlineObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of several delegate types; DestroyModel invokes each with null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        #endregion

        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy guards against the event being unsubscribed between the null check
            // and the call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        public unsafe global::IWireframeCurveFlowlineManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetManager();
            }
        }
        #endregion

        #region Destroyers
        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            // The same list holds every property destroyer type, so one loop in DestroyModel
            // clears them all.
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Multicast combine; when the field is null the result is just the new setter.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }
        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModelBase(global::IWireframeCurveFlowlineManager* manager)
        {
            // Created before derived constructors run their setters, which register into it.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::WireframeFlowlineHandle(manager);
            // The empty name tells INotifyPropertyChanged listeners that all properties may have
            // changed.
            m_spModelObserverImpl = new global::FlowlineObserverHandle((OpaqueBlock113*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void DestroyModel()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Runs all combined command setters with null at once; the field is then cleared
                // so they run a single time.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                // Invoking with null makes each setter take its null path, which registers
                // nothing. Adding to the list during this foreach would otherwise throw.
                destroyer.DynamicInvoke(new object[] { null });
            }

            // Reset comes after the destroyers, so editable view models are disposed before the
            // manager is reset.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If this throws, the finally blocks still dispose the observer handle and
                    // then the manager handle.
                    DestroyModel();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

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
    /// Its OK, Apply, Cancel and Help commands are auto-properties with no registered destroyer, so
    /// teardown leaves them as they are.
    /// </summary>
    public class DialogViewModelBase7 : NativeModelViewModelBase, IDisposable
    {
        #region Properties
        public ICommand OKCommand { get; set; }

        public ICommand ApplyCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand HelpCommand { get; set; }
        #endregion

        #region Ctor/Dtor
        protected unsafe DialogViewModelBase7(global::IWireframeCurveFlowlineManager* manager)
            : base(manager)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
    }

    public partial class WireframeCurveFlowlineManagerViewModel : DialogViewModelBase7
    {
        #region Nested Types
        /// <summary>
        /// Integer values run ChordHeight 0, Distance 1, Number 2, PatchBoundaries 3; Method
        /// converts to and from these ints.
        /// </summary>
        public enum SubDivisionMethod
        {
            ChordHeight = 0,
            Distance,
            Number,
            PatchBoundaries
        };

        /// <summary>
        /// U is 0, V is 1 and Both is 2, matching the ints CreateCurvesIn exchanges with the
        /// manager.
        /// </summary>
        public enum ParametricDirection
        {
            U = 0,
            V,
            Both
        };
        #endregion

        #region Fields
        /// <summary>
        /// Separate from the base's private flag of the same name.
        /// </summary>
        private bool m_IsDisposed = false;

        private ICommand m_EnumMethodCommand;
        private ICommand m_EnumCreateCurvesInCommand;
        private ICommand m_ReselectCommand;

        private EditableDoubleViewModel m_ChordHeightTolerance;
        private EditableDoubleViewModel m_ChordHeight;
        private EditableDoubleViewModel m_Distance;
        private EditableIntViewModel m_Number;
        private EditableStringViewModel m_SelectionName;
        /// <summary>
        /// Raw observer pointers; Dispose deletes both and sets them to null.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pMethodObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pCreateCurvesInObserver;
        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeCurveFlowlineManagerViewModel(IWireframeCurveFlowlineManager* manager)
            : base(manager)
        {
            // Each assignment goes through a private setter, so every non-null value here
            // registers one destroyer with the base.
            ChordHeightTolerance = new EditableDoubleViewModel(manager->GetChordHeightTolerance());
            ChordHeight = new EditableDoubleViewModel(manager->GetChordHeight());
            Distance = new EditableDoubleViewModel(manager->GetDistance());
            Number = new EditableIntViewModel(manager->GetNumber());
            SelectionName = new EditableStringViewModel(manager->GetSelectionName());
            // Unlike the base observer's empty name, these callbacks name a single property, so
            // only Method or CreateCurvesIn bindings refresh.
            m_pMethodObserver = Module1.ObserveModel(&manager->GetMethod()->Model, () => RaisePropertyChanged("Method"));
            m_pCreateCurvesInObserver = Module1.ObserveModel(&manager->GetCreateCurvesIn()->Model, () => RaisePropertyChanged("CreateCurvesIn"));
            EnumMethodCommand = new DelegateCommand<string>(OnEnumMethodCommand);
            EnumCreateCurvesInCommand = new DelegateCommand<string>(OnEnumCreateCurvesInCommand);
            // RawNativeModel is read when the command executes, not when it is created.
            ReselectCommand = new DelegateCommand<object>(parameter => RawNativeModel->Reselect());
        }

        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Deleted before base.Dispose resets the manager, so these observers go before
                    // the model they watch.
                    Module1.DeleteObserver(m_pMethodObserver);
                    m_pMethodObserver = null;
                    Module1.DeleteObserver(m_pCreateCurvesInObserver);
                    m_pCreateCurvesInObserver = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                // Runs even if deleting an observer throws. With disposing false, the base does
                // nothing.
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Properties
        [DisplayName("EnumMethod")]
        public ICommand EnumMethodCommand
        {
            get
            {
                return m_EnumMethodCommand;
            }

            #region Setters
            private set
            {
                // Only non-null values register; the later null call from DestroyModel therefore
                // leaves the destroyer lists unchanged.
                if (value != null)
                    this.RegisterCommandDestroyer(command => this.EnumMethodCommand = command);

                var oldValue = this.m_EnumMethodCommand;
                // Assigning the same instance again skips the notification and the disposal.
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_EnumMethodCommand = value;
                    this.RaisePropertyChanged("EnumMethodCommand");
                    // Commands are disposed only if they implement IDisposable.
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
            #endregion
        }

        [DisplayName("EnumCreateCurvesIn")]
        public ICommand EnumCreateCurvesInCommand
        {
            get
            {
                return m_EnumCreateCurvesInCommand;
            }

            #region Setters
            private set
            {
                // Each non-null assignment adds another setter to the combined command destroyer.
                if (value != null)
                    this.RegisterCommandDestroyer(command => this.EnumCreateCurvesInCommand = command);

                var oldValue = this.m_EnumCreateCurvesInCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_EnumCreateCurvesInCommand = value;
                    this.RaisePropertyChanged("EnumCreateCurvesInCommand");
                    // The replaced command is disposed after listeners have seen the new value.
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
            #endregion
        }

        [DisplayName("Reselect")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }

            #region Setters
            private set
            {
                // Registers even when the value is unchanged; a second null call at teardown finds
                // null and does nothing.
                if (value != null)
                    this.RegisterCommandDestroyer(command => this.ReselectCommand = command);

                var oldValue = this.m_ReselectCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ReselectCommand = value;
                    this.RaisePropertyChanged("ReselectCommand");
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
            #endregion
        }

        public EditableDoubleViewModel ChordHeightTolerance
        {
            get
            {
                return m_ChordHeightTolerance;
            }

            #region Setters
            private set
            {
                // Reassigning a new non-null value adds a second destroyer. At teardown the first
                // clears the field and the second finds null, a no-op.
                if (value != null)
                    this.RegisterDoubleDestroyer(model => this.ChordHeightTolerance = model);

                var oldValue = this.m_ChordHeightTolerance;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ChordHeightTolerance = value;
                    this.RaisePropertyChanged("ChordHeightTolerance");
                    // Example: DestroyModel's null call stores null, raises
                    // "ChordHeightTolerance", then disposes the old view model.
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
            #endregion
        }

        public EditableDoubleViewModel ChordHeight
        {
            get
            {
                return m_ChordHeight;
            }

            #region Setters
            private set
            {
                // Registers into the base list so DestroyModel can later set this property to
                // null.
                if (value != null)
                    this.RegisterDoubleDestroyer(model => this.ChordHeight = model);

                var oldValue = this.m_ChordHeight;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ChordHeight = value;
                    this.RaisePropertyChanged("ChordHeight");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
            #endregion
        }

        public EditableDoubleViewModel Distance
        {
            get
            {
                return m_Distance;
            }

            #region Setters
            private set
            {
                // The null call at teardown stores null, raises "Distance" and disposes the
                // previous view model.
                if (value != null)
                    this.RegisterDoubleDestroyer(model => this.Distance = model);

                var oldValue = this.m_Distance;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_Distance = value;
                    this.RaisePropertyChanged("Distance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
            #endregion
        }

        public EditableIntViewModel Number
        {
            get
            {
                return m_Number;
            }

            #region Setters
            private set
            {
                // Goes to the same list through the int-typed register method.
                if (value != null)
                    this.RegisterIntDestroyer(model => this.Number = model);

                var oldValue = this.m_Number;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_Number = value;
                    this.RaisePropertyChanged("Number");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
            #endregion
        }

        public EditableStringViewModel SelectionName
        {
            get
            {
                return m_SelectionName;
            }

            #region Setters
            private set
            {
                // Teardown nulls it and disposes the old string view model after notifying
                // listeners.
                if (value != null)
                    this.RegisterStringDestroyer(model => this.SelectionName = model);

                var oldValue = this.m_SelectionName;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    this.m_SelectionName = value;
                    this.RaisePropertyChanged("SelectionName");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
            #endregion
        }
        #endregion

        #region Commands
        /// <summary>
        /// Enum.Parse matches names case-sensitively and also accepts numeric text. "Distance" and
        /// "1" both yield Distance, which Method sends as 1. Unknown text throws ArgumentException
        /// and null throws ArgumentNullException.
        /// </summary>
        private void OnEnumMethodCommand(string value) => Method = (SubDivisionMethod)Enum.Parse(typeof(SubDivisionMethod), value);
        /// <summary>
        /// Example: "Both" parses to ParametricDirection.Both and reaches the manager as 2.
        /// </summary>
        private void OnEnumCreateCurvesInCommand(string value) => CreateCurvesIn = (ParametricDirection)Enum.Parse(typeof(ParametricDirection), value);
        #endregion

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe SubDivisionMethod Method
        {
            get
            {
                // The cast does not check range, so an int outside 0 to 3 gives an unnamed
                // SubDivisionMethod value.
                return (SubDivisionMethod)RawNativeModel->GetMethod()->GetValue();
            }
            set
            {
                // Raises no notification itself.
                RawNativeModel->GetMethod()->SetValue((int)value);
            }
        }

        public unsafe ParametricDirection CreateCurvesIn
        {
            get
            {
                // Unchecked cast; values other than 0, 1 or 2 give an unnamed ParametricDirection.
                return (ParametricDirection)RawNativeModel->GetCreateCurvesIn()->GetValue();
            }
            set
            {
                // As with Method, the binding refresh depends on the CreateCurvesIn observer
                // callback.
                RawNativeModel->GetCreateCurvesIn()->SetValue((int)value);
            }
        }
    }
}
