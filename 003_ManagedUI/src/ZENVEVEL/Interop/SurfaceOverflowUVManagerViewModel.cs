/*
 * Exposes a native surface-overflow UV manager to a bound dialog. The constructor builds twelve
 * commands that reach the manager through RawNativeModel when they execute. It also wraps manager
 * values in editable view models and creates two empty surface collections, assigning each through
 * a private setter. Every setter follows one pattern: a non-null value registers a delegate that
 * assigns back through the same setter; a changed reference is stored, announced through
 * PropertyChanged by the property's name, and the replaced instance is disposed. Calling such a
 * delegate with null therefore clears the property and disposes what it held.
 */
namespace ZENVEVEL.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows.Input;
    using CNCSoftware.MVVM.Commands;
    using MCCoreBase.ViewModels.Entity;

    public partial class SurfaceOverflowUVManagerViewModel : ZENVEVEL.ViewModels.CommandDialogViewModel2
    {
        /// <summary>
        /// Set to true by the first __dtor call; a later call finds it already true and changes
        /// nothing.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields for the twelve commands. They are written only by their private setters,
        /// which dispose a replaced command when it implements IDisposable.
        /// </summary>
        private ICommand m_AddFlowSurfaceCommand;
        private ICommand m_RemoveFlowSurfaceCommand;
        private ICommand m_ReselectAllFlowSurfacesCommand;
        private ICommand m_FlowSurfacesListGotFocusCommand;
        private ICommand m_FlowSurfacesListLostFocusCommand;
        private ICommand m_AddTargetSurfaceCommand;
        private ICommand m_RemoveTargetSurfaceCommand;
        private ICommand m_ReselectAllTargetSurfacesCommand;
        private ICommand m_TargetSurfacesListGotFocusCommand;
        private ICommand m_TargetSurfacesListLostFocusCommand;
        private ICommand m_EnumProjectionByCommand;
        private ICommand m_PreviewCommand;
        /// <summary>
        /// Backing fields for the editable values, the two surface collections and the geometry
        /// type. Their setters call Dispose on any non-null value they replace.
        /// </summary>
        private EditableBoolViewModel m_TrimTargetSurfaces;
        private EditableBoolViewModel m_DisplayUFlowlines;
        private EditableBoolViewModel m_DisplayVFlowlines;
        private EditableIntViewModel m_UFlowlines;
        private EditableIntViewModel m_VFlowlines;
        private EditableDoubleViewModel m_MaximumDeviationTolerance;
        private EditableDoubleViewModel m_LargestDeviationFound;
        private EditableDoubleViewModel m_AverageDeviationFound;
        private EntityReferenceViewModelCollection m_FlowSurfaces;
        private EntityReferenceViewModelCollection m_TargetSurfaces;
        private EditableGeometryTypeViewModel m_GeometryTypeAs;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or an action, or sets the projection
        /// by name; the surface lists start empty.
        /// </summary>
        public unsafe SurfaceOverflowUVManagerViewModel(ISurfaceOverflowUVManager* manager)
            : base(manager)
        {
            // Every field is still null here, so each assignment in this constructor takes the
            // replace branch of its setter: it registers a destroyer, raises PropertyChanged and
            // disposes nothing.
            this.AddFlowSurfaceCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AddFlowSurface());
            // These lambdas ignore their parameter and read RawNativeModel each time they run, not
            // the manager pointer given to the constructor.
            this.RemoveFlowSurfaceCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->RemoveFlowSurface());
            this.ReselectAllFlowSurfacesCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectAllFlowSurfaces());
            this.FlowSurfacesListGotFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->FlowSurfacesListGotFocus());
            this.FlowSurfacesListLostFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->FlowSurfacesListLostFocus());
            this.AddTargetSurfaceCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AddTargetSurface());
            this.RemoveTargetSurfaceCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->RemoveTargetSurface());
            this.ReselectAllTargetSurfacesCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectAllTargetSurfaces());
            this.TargetSurfacesListGotFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->TargetSurfacesListGotFocus());
            this.TargetSurfacesListLostFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->TargetSurfacesListLostFocus());
            // The only command that takes an argument: a string naming a ProjectionMode member,
            // handled by OnEnumProjectionByCommand.
            this.EnumProjectionByCommand = new DelegateCommand<string>(this.OnEnumProjectionByCommand);
            this.PreviewCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Preview());
            // Each editable view model is built from an accessor returned by the manager. The four
            // flowline values come from its Flowlines member rather than from the manager itself.
            this.TrimTargetSurfaces = new EditableBoolViewModel(manager->GetTrimTargetSurfaces());
            this.DisplayUFlowlines = new EditableBoolViewModel(manager->Flowlines.GetDisplayUFlowlines());
            this.DisplayVFlowlines = new EditableBoolViewModel(manager->Flowlines.GetDisplayVFlowlines());
            this.UFlowlines = new EditableIntViewModel(manager->Flowlines.GetUFlowlines());
            this.VFlowlines = new EditableIntViewModel(manager->Flowlines.GetVFlowlines());
            this.MaximumDeviationTolerance = new EditableDoubleViewModel(manager->GetMaximumDeviationTolerance());
            this.LargestDeviationFound = new EditableDoubleViewModel(manager->GetLargestDeviationFound());
            this.AverageDeviationFound = new EditableDoubleViewModel(manager->GetAverageDeviationFound());
            // Both surface lists start as new empty collections and are not filled from the
            // manager in this constructor.
            this.FlowSurfaces = new EntityReferenceViewModelCollection();
            this.TargetSurfaces = new EntityReferenceViewModelCollection();
            this.GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
        }

        /// <summary>
        /// Only marks the view model disposed and releases nothing itself; Dispose calls the base
        /// after it.
        /// </summary>
        private unsafe void __dtor()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        private void __finalize()
        {
        }

        /// <summary>
        /// DisplayName gives component-model consumers the name without the Command suffix.
        /// Bindings and the PropertyChanged name still use AddFlowSurfaceCommand.
        /// </summary>
        [DisplayName("AddFlowSurface")]
        public ICommand AddFlowSurfaceCommand
        {
            get => 
                this.m_AddFlowSurfaceCommand;
            // Rules shared by every command setter below: a non-null value registers a destroyer;
            // a different reference is stored and announced; and the replaced command is disposed
            // only if it implements IDisposable.
            private set
            {
                if (value != null)
                {
                    // The registered delegate sends a later call through this same setter, so
                    // clearing the command with null also announces the change and disposes the
                    // old instance.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.AddFlowSurfaceCommand = command));
                }
                ICommand m_AddFlowSurfaceCommand = this.m_AddFlowSurfaceCommand;
                // Reference test: assigning the same instance again raises no event and disposes
                // nothing, yet the registration above still runs once more.
                if (!ReferenceEquals(m_AddFlowSurfaceCommand, value))
                {
                    ICommand oldValue = m_AddFlowSurfaceCommand;
                    this.m_AddFlowSurfaceCommand = value;
                    this.RaisePropertyChanged("AddFlowSurfaceCommand");
                    // A replaced command that does not implement IDisposable is simply dropped.
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveFlowSurface")]
        public ICommand RemoveFlowSurfaceCommand
        {
            get => 
                this.m_RemoveFlowSurfaceCommand;
            private set
            {
                if (value != null)
                {
                    // Trace with null. Registration is skipped. The stored command C differs from
                    // null, so the field becomes null, PropertyChanged("RemoveFlowSurfaceCommand")
                    // is raised and C is disposed if it can be. A second null finds null equal to
                    // null and does nothing.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveFlowSurfaceCommand = command));
                }
                ICommand m_RemoveFlowSurfaceCommand = this.m_RemoveFlowSurfaceCommand;
                if (!ReferenceEquals(m_RemoveFlowSurfaceCommand, value))
                {
                    ICommand oldValue = m_RemoveFlowSurfaceCommand;
                    this.m_RemoveFlowSurfaceCommand = value;
                    // PropertyChanged is raised before the old command is disposed, so handlers
                    // that read the property already see the new value.
                    this.RaisePropertyChanged("RemoveFlowSurfaceCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAllFlowSurfaces")]
        public ICommand ReselectAllFlowSurfacesCommand
        {
            get => 
                this.m_ReselectAllFlowSurfacesCommand;
            private set
            {
                if (value != null)
                {
                    // Trace with two different commands, A then B. A is stored with nothing to
                    // dispose. B is then stored, PropertyChanged is raised and A is disposed if it
                    // implements IDisposable, leaving two registered delegates for this property.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectAllFlowSurfacesCommand = command));
                }
                ICommand m_ReselectAllFlowSurfacesCommand = this.m_ReselectAllFlowSurfacesCommand;
                if (!ReferenceEquals(m_ReselectAllFlowSurfacesCommand, value))
                {
                    ICommand oldValue = m_ReselectAllFlowSurfacesCommand;
                    this.m_ReselectAllFlowSurfacesCommand = value;
                    this.RaisePropertyChanged("ReselectAllFlowSurfacesCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Each list's got-focus and lost-focus commands are separate properties with separate
        /// registrations, so clearing one leaves the other in place.
        /// </summary>
        [DisplayName("FlowSurfacesListGotFocus")]
        public ICommand FlowSurfacesListGotFocusCommand
        {
            get => 
                this.m_FlowSurfacesListGotFocusCommand;
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.FlowSurfacesListGotFocusCommand = command));
                }
                ICommand m_FlowSurfacesListGotFocusCommand = this.m_FlowSurfacesListGotFocusCommand;
                if (!ReferenceEquals(m_FlowSurfacesListGotFocusCommand, value))
                {
                    ICommand oldValue = m_FlowSurfacesListGotFocusCommand;
                    this.m_FlowSurfacesListGotFocusCommand = value;
                    this.RaisePropertyChanged("FlowSurfacesListGotFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("FlowSurfacesListLostFocus")]
        public ICommand FlowSurfacesListLostFocusCommand
        {
            get => 
                this.m_FlowSurfacesListLostFocusCommand;
            private set
            {
                if (value != null)
                {
                    // Pairs with FlowSurfacesListGotFocusCommand; its lambda calls
                    // FlowSurfacesListLostFocus on the manager.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.FlowSurfacesListLostFocusCommand = command));
                }
                ICommand m_FlowSurfacesListLostFocusCommand = this.m_FlowSurfacesListLostFocusCommand;
                if (!ReferenceEquals(m_FlowSurfacesListLostFocusCommand, value))
                {
                    ICommand oldValue = m_FlowSurfacesListLostFocusCommand;
                    this.m_FlowSurfacesListLostFocusCommand = value;
                    this.RaisePropertyChanged("FlowSurfacesListLostFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddTargetSurface")]
        public ICommand AddTargetSurfaceCommand
        {
            get => 
                this.m_AddTargetSurfaceCommand;
            private set
            {
                if (value != null)
                {
                    // Same pattern as AddFlowSurfaceCommand, applied to the target surface list.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.AddTargetSurfaceCommand = command));
                }
                ICommand m_AddTargetSurfaceCommand = this.m_AddTargetSurfaceCommand;
                if (!ReferenceEquals(m_AddTargetSurfaceCommand, value))
                {
                    ICommand oldValue = m_AddTargetSurfaceCommand;
                    this.m_AddTargetSurfaceCommand = value;
                    this.RaisePropertyChanged("AddTargetSurfaceCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveTargetSurface")]
        public ICommand RemoveTargetSurfaceCommand
        {
            get => 
                this.m_RemoveTargetSurfaceCommand;
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveTargetSurfaceCommand = command));
                }
                ICommand m_RemoveTargetSurfaceCommand = this.m_RemoveTargetSurfaceCommand;
                // The raised string must match the property name exactly; any other string would
                // leave bindings to RemoveTargetSurfaceCommand without a refresh.
                if (!ReferenceEquals(m_RemoveTargetSurfaceCommand, value))
                {
                    ICommand oldValue = m_RemoveTargetSurfaceCommand;
                    this.m_RemoveTargetSurfaceCommand = value;
                    this.RaisePropertyChanged("RemoveTargetSurfaceCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAllTargetSurfaces")]
        public ICommand ReselectAllTargetSurfacesCommand
        {
            get => 
                this.m_ReselectAllTargetSurfacesCommand;
            private set
            {
                if (value != null)
                {
                    // Executing and clearing are independent: a null set replaces only the stored
                    // ICommand and never calls ReselectAllTargetSurfaces on the manager.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectAllTargetSurfacesCommand = command));
                }
                ICommand m_ReselectAllTargetSurfacesCommand = this.m_ReselectAllTargetSurfacesCommand;
                if (!ReferenceEquals(m_ReselectAllTargetSurfacesCommand, value))
                {
                    ICommand oldValue = m_ReselectAllTargetSurfacesCommand;
                    this.m_ReselectAllTargetSurfacesCommand = value;
                    this.RaisePropertyChanged("ReselectAllTargetSurfacesCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetSurfacesListGotFocus")]
        public ICommand TargetSurfacesListGotFocusCommand
        {
            get => 
                this.m_TargetSurfacesListGotFocusCommand;
            private set
            {
                if (value != null)
                {
                    // The target list's focus commands mirror the flow list's. The manager
                    // receives TargetSurfacesListGotFocus only when the command executes.
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.TargetSurfacesListGotFocusCommand = command));
                }
                ICommand m_TargetSurfacesListGotFocusCommand = this.m_TargetSurfacesListGotFocusCommand;
                if (!ReferenceEquals(m_TargetSurfacesListGotFocusCommand, value))
                {
                    ICommand oldValue = m_TargetSurfacesListGotFocusCommand;
                    this.m_TargetSurfacesListGotFocusCommand = value;
                    this.RaisePropertyChanged("TargetSurfacesListGotFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetSurfacesListLostFocus")]
        public ICommand TargetSurfacesListLostFocusCommand
        {
            get => 
                this.m_TargetSurfacesListLostFocusCommand;
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.TargetSurfacesListLostFocusCommand = command));
                }
                ICommand m_TargetSurfacesListLostFocusCommand = this.m_TargetSurfacesListLostFocusCommand;
                if (!ReferenceEquals(m_TargetSurfacesListLostFocusCommand, value))
                {
                    ICommand oldValue = m_TargetSurfacesListLostFocusCommand;
                    this.m_TargetSurfacesListLostFocusCommand = value;
                    this.RaisePropertyChanged("TargetSurfacesListLostFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("EnumProjectionBy")]
        public ICommand EnumProjectionByCommand
        {
            get => 
                this.m_EnumProjectionByCommand;
            private set
            {
                // The stored value is a DelegateCommand<string>, but this setter handles it as
                // ICommand, so its generic argument plays no part in registration or disposal.
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.EnumProjectionByCommand = command));
                }
                ICommand m_EnumProjectionByCommand = this.m_EnumProjectionByCommand;
                if (!ReferenceEquals(m_EnumProjectionByCommand, value))
                {
                    ICommand oldValue = m_EnumProjectionByCommand;
                    this.m_EnumProjectionByCommand = value;
                    this.RaisePropertyChanged("EnumProjectionByCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get => 
                this.m_PreviewCommand;
            private set
            {
                // Once cleared, PreviewCommand reads null, so a binding refreshed by the
                // PropertyChanged raised here no longer holds a command to execute.
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => this.PreviewCommand = command));
                }
                ICommand m_PreviewCommand = this.m_PreviewCommand;
                if (!ReferenceEquals(m_PreviewCommand, value))
                {
                    ICommand oldValue = m_PreviewCommand;
                    this.m_PreviewCommand = value;
                    this.RaisePropertyChanged("PreviewCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel TrimTargetSurfaces
        {
            get => 
                this.m_TrimTargetSurfaces;
            // Setters for the editable values differ from the command setters: the old value's
            // Dispose is called directly whenever it is non-null, with no IDisposable test.
            private set
            {
                if (value != null)
                {
                    // The delegate is typed to EditableBoolViewModel and assigns the given model
                    // back through this setter; called with null, it clears the property and
                    // disposes the current model.
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(model => this.TrimTargetSurfaces = model));
                }
                EditableBoolViewModel m_TrimTargetSurfaces = this.m_TrimTargetSurfaces;
                if (!ReferenceEquals(m_TrimTargetSurfaces, value))
                {
                    EditableBoolViewModel oldValue = m_TrimTargetSurfaces;
                    this.m_TrimTargetSurfaces = value;
                    this.RaisePropertyChanged("TrimTargetSurfaces");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DisplayUFlowlines
        {
            get => 
                this.m_DisplayUFlowlines;
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(model => this.DisplayUFlowlines = model));
                }
                EditableBoolViewModel m_DisplayUFlowlines = this.m_DisplayUFlowlines;
                // Replacing one flowline toggle leaves the other in place, because the U and V
                // values sit in separate fields with separate registrations.
                if (!ReferenceEquals(m_DisplayUFlowlines, value))
                {
                    EditableBoolViewModel oldValue = m_DisplayUFlowlines;
                    this.m_DisplayUFlowlines = value;
                    this.RaisePropertyChanged("DisplayUFlowlines");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DisplayVFlowlines
        {
            get => 
                this.m_DisplayVFlowlines;
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(model => this.DisplayVFlowlines = model));
                }
                EditableBoolViewModel m_DisplayVFlowlines = this.m_DisplayVFlowlines;
                if (!ReferenceEquals(m_DisplayVFlowlines, value))
                {
                    EditableBoolViewModel oldValue = m_DisplayVFlowlines;
                    this.m_DisplayVFlowlines = value;
                    this.RaisePropertyChanged("DisplayVFlowlines");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel UFlowlines
        {
            get => 
                this.m_UFlowlines;
            private set
            {
                if (value != null)
                {
                    // Integer flowline counts register through their own method with a delegate
                    // typed to EditableIntViewModel; the setter otherwise matches the boolean
                    // ones.
                    RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(model => this.UFlowlines = model));
                }
                EditableIntViewModel m_UFlowlines = this.m_UFlowlines;
                if (!ReferenceEquals(m_UFlowlines, value))
                {
                    EditableIntViewModel oldValue = m_UFlowlines;
                    this.m_UFlowlines = value;
                    this.RaisePropertyChanged("UFlowlines");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel VFlowlines
        {
            get => 
                this.m_VFlowlines;
            private set
            {
                if (value != null)
                {
                    // Trace with a new model N over an existing M: N is registered, stored and
                    // announced as VFlowlines, then M.Dispose() runs. Assigning N again raises
                    // nothing and disposes nothing.
                    RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(model => this.VFlowlines = model));
                }
                EditableIntViewModel m_VFlowlines = this.m_VFlowlines;
                if (!ReferenceEquals(m_VFlowlines, value))
                {
                    EditableIntViewModel oldValue = m_VFlowlines;
                    this.m_VFlowlines = value;
                    this.RaisePropertyChanged("VFlowlines");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel MaximumDeviationTolerance
        {
            get => 
                this.m_MaximumDeviationTolerance;
            private set
            {
                if (value != null)
                {
                    // Double-valued models register through RegisterDoublePropertyDestroyer; the
                    // rest of the setter is the same.
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(model => this.MaximumDeviationTolerance = model));
                }
                EditableDoubleViewModel m_MaximumDeviationTolerance = this.m_MaximumDeviationTolerance;
                if (!ReferenceEquals(m_MaximumDeviationTolerance, value))
                {
                    EditableDoubleViewModel oldValue = m_MaximumDeviationTolerance;
                    this.m_MaximumDeviationTolerance = value;
                    this.RaisePropertyChanged("MaximumDeviationTolerance");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel LargestDeviationFound
        {
            get => 
                this.m_LargestDeviationFound;
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(model => this.LargestDeviationFound = model));
                }
                EditableDoubleViewModel m_LargestDeviationFound = this.m_LargestDeviationFound;
                if (!ReferenceEquals(m_LargestDeviationFound, value))
                {
                    EditableDoubleViewModel oldValue = m_LargestDeviationFound;
                    this.m_LargestDeviationFound = value;
                    this.RaisePropertyChanged("LargestDeviationFound");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel AverageDeviationFound
        {
            get => 
                this.m_AverageDeviationFound;
            private set
            {
                if (value != null)
                {
                    // Registration comes before the reference test, so each non-null assignment,
                    // even of the current instance, adds one more delegate.
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(model => this.AverageDeviationFound = model));
                }
                EditableDoubleViewModel m_AverageDeviationFound = this.m_AverageDeviationFound;
                if (!ReferenceEquals(m_AverageDeviationFound, value))
                {
                    EditableDoubleViewModel oldValue = m_AverageDeviationFound;
                    this.m_AverageDeviationFound = value;
                    this.RaisePropertyChanged("AverageDeviationFound");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EntityReferenceViewModelCollection FlowSurfaces
        {
            get => 
                this.m_FlowSurfaces;
            private set
            {
                if (value != null)
                {
                    // Code holding the old flow list must not use it after this property is
                    // replaced, because the replaced collection is disposed right after
                    // PropertyChanged.
                    RegisterEntityReferencesDestroyer(new Action<EntityReferenceViewModelCollection>(references => this.FlowSurfaces = references));
                }
                EntityReferenceViewModelCollection m_FlowSurfaces = this.m_FlowSurfaces;
                if (!ReferenceEquals(m_FlowSurfaces, value))
                {
                    EntityReferenceViewModelCollection oldValue = m_FlowSurfaces;
                    this.m_FlowSurfaces = value;
                    this.RaisePropertyChanged("FlowSurfaces");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EntityReferenceViewModelCollection TargetSurfaces
        {
            get => 
                this.m_TargetSurfaces;
            private set
            {
                if (value != null)
                {
                    // The target list is owned the same way as FlowSurfaces: a null call through
                    // the registered delegate disposes it.
                    RegisterEntityReferencesDestroyer(new Action<EntityReferenceViewModelCollection>(references => this.TargetSurfaces = references));
                }
                EntityReferenceViewModelCollection m_TargetSurfaces = this.m_TargetSurfaces;
                if (!ReferenceEquals(m_TargetSurfaces, value))
                {
                    EntityReferenceViewModelCollection oldValue = m_TargetSurfaces;
                    this.m_TargetSurfaces = value;
                    this.RaisePropertyChanged("TargetSurfaces");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get => 
                this.m_GeometryTypeAs;
            private set
            {
                if (value != null)
                {
                    // Registered through RegisterGeometryTypePropertyDestroyer with a delegate
                    // typed to the nested EditableGeometryTypeViewModel.
                    RegisterGeometryTypePropertyDestroyer(new Action<EditableGeometryTypeViewModel>(model => this.GeometryTypeAs = model));
                }
                EditableGeometryTypeViewModel m_GeometryTypeAs = this.m_GeometryTypeAs;
                if (!ReferenceEquals(m_GeometryTypeAs, value))
                {
                    EditableGeometryTypeViewModel oldValue = m_GeometryTypeAs;
                    this.m_GeometryTypeAs = value;
                    // Announces GeometryTypeAs, the property name, not the nested type's name.
                    this.RaisePropertyChanged("GeometryTypeAs");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The manager's projection; EnumProjectionByCommand sets it by name.
        /// </summary>
        public unsafe ProjectionMode ProjectionBy
        {
            get
            {
                // The manager stores the projection as an int. The cast maps 0 to Cplane and 1 to
                // Normal, and any other integer becomes an unnamed ProjectionMode value without an
                // error.
                return (ProjectionMode)this.RawNativeModel->GetProjectionBy()->GetValue();
            }
            set
            {
                // The value is written to the manager first and PropertyChanged follows, even when
                // the new value equals the old one.
                this.RawNativeModel->GetProjectionBy()->SetValue((int)value);
                this.RaisePropertyChanged("ProjectionBy");
            }
        }

        private void OnEnumProjectionByCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Normal" gives Normal, "normal" throws
            // ArgumentException, a numeric string such as "1" also gives Normal, and null throws
            // ArgumentNullException. ProjectionMode.Cplane.GetType() is simply the ProjectionMode
            // type.
            this.ProjectionBy = (ProjectionMode) Enum.Parse(ProjectionMode.Cplane.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // With disposing true, __dtor runs first and the base Dispose runs in finally, so the
            // base is disposed even if __dtor throws; with false, only the base is called.
            if (disposing)
            {
                try
                {
                    this.__dtor();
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

        /// <summary>
        /// Editable view model over the manager's geometry-type accessor; it adds no value members
        /// of its own, only a dispose flag.
        /// </summary>
        public class EditableGeometryTypeViewModel : EditableViewModelBase4
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Hands the native accessor straight to EditableViewModelBase4.
            /// </summary>
            public unsafe EditableGeometryTypeViewModel(ISurfaceOverflowUVManager.IEditableGeometryType* value)
                : base(value)
            {
            }

            private unsafe void __dtor()
            {
                if (!this.m_IsDisposed)
                {
                    this.m_IsDisposed = true;
                }
            }

            private void __finalize()
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Same order as the outer Dispose: the local flag first, then the base in finally.
                if (disposing)
                {
                    try
                    {
                        this.__dtor();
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
        /// Members take the implicit values 0, 1 and 2 in the order listed, so reordering them
        /// changes those numbers.
        /// </summary>
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh
        }

        /// <summary>
        /// ProjectionBy casts the manager's int straight to this type, so reordering these members
        /// changes which name each stored integer reads as.
        /// </summary>
        public enum ProjectionMode
        {
            Cplane,
            Normal
        }
    }
}
