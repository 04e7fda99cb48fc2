/*
 * Builds the fillet-entities dialog's view model over NativeEntityViewModel. The constructor wraps
 * three of the manager's values in editable view models and watches the manager's style so that
 * changes raise PropertyChanged for Style. It also creates the EnumStyleCommand. Style reads and
 * writes the native style value every time instead of caching it. Dispose(true) deletes the style
 * observer before the base releases the registered properties, the manager handle and the model
 * observer.
 */
namespace ZENVEVEL.Interop
{
    using CNCSoftware.MVVM;
    using CNCSoftware.MVVM.Commands;
    using ManagedUI.Interop;
    using MCCoreBase.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class DialogEntityViewModel : NativeEntityViewModel, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Only passes the manager on; the base constructor builds the handle and the model
        /// observer.
        /// </summary>
        protected unsafe DialogEntityViewModel(global::IWireframeFilletEntitiesManager* manager)
            : base(manager)
        {
        }

        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            set
            {
                this.m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
            set
            {
                this.m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            set
            {
                this.m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            set
            {
                this.m_HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class has no state of its own, so the flag passes through and only a true call
            // reaches the base release path.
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

    public partial class WireframeFilletEntitiesManagerViewModel : DialogEntityViewModel
    {
        private bool m_IsDisposed;
        private ICommand m_EnumStyleCommand;
        private EditableBoolViewModel m_TrimEntities;
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_ClearanceDistance;
        /// <summary>
        /// A raw observer pointer owned by this view model and freed with Module1.DeleteObserver in
        /// Dispose(true).
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pStyleObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeFilletEntitiesManagerViewModel(IWireframeFilletEntitiesManager* manager)
            : base(manager)
        {
            // The base constructor has already run, so the destroyer list exists. Each setter
            // registers a destroyer, and since the fields start out null, nothing is disposed.
            TrimEntities = new EditableBoolViewModel(manager->GetTrimEntities());
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            ClearanceDistance = new EditableDoubleViewModel(manager->GetClearanceDistance());
            // Observes the Model inside the manager's style; because Style is read from the
            // manager each time, raising its name makes bindings re-read the new value.
            m_pStyleObserver = Module1.ObserveModel(&manager->GetStyle()->Model, () => RaisePropertyChanged("Style"));
            // Set through the private setter, so the command is registered and ReleaseModel later
            // nulls it and disposes it if it is IDisposable.
            EnumStyleCommand = new DelegateCommand<string>(OnEnumStyleCommand);
        }

        [DisplayName("EnumStyle")]
        public ICommand EnumStyleCommand
        {
            get
            {
                return this.m_EnumStyleCommand;
            }
            private set
            {
                // Only non-null values register, so the destroyer's own null assignment does not
                // register again.
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnumStyleCommand = command));
                }
                if (!ReferenceEquals(this.m_EnumStyleCommand, value))
                {
                    ICommand m_EnumStyleCommand = this.m_EnumStyleCommand;
                    this.m_EnumStyleCommand = value;
                    this.RaisePropertyChanged("EnumStyleCommand");
                    // The replaced command is disposed after listeners are told of the new one; a
                    // command without IDisposable is simply dropped.
                    IDisposable disposable = m_EnumStyleCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel TrimEntities
        {
            get
            {
                return this.m_TrimEntities;
            }
            private set
            {
                // Each non-null value appends a destroyer to the base list, duplicates included;
                // after the first null call the rest find nothing to change.
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(trim => this.TrimEntities = trim));
                }
                if (!ReferenceEquals(this.m_TrimEntities, value))
                {
                    IDisposable disposable;
                    EditableBoolViewModel m_TrimEntities = this.m_TrimEntities;
                    this.m_TrimEntities = value;
                    this.RaisePropertyChanged("TrimEntities");
                    // The first assignment, in the constructor, replaces null, so there is nothing
                    // to dispose at that point.
                    if (m_TrimEntities != null)
                    {
                        disposable = m_TrimEntities;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Radius
        {
            get
            {
                return this.m_Radius;
            }
            private set
            {
                if (value != null)
                {
                    // This goes to the same list as the bool destroyer; ReleaseModel calls it with
                    // null through DynamicInvoke.
                    this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(radius => this.Radius = radius));
                }
                if (!ReferenceEquals(this.m_Radius, value))
                {
                    IDisposable disposable;
                    EditableDoubleViewModel m_Radius = this.m_Radius;
                    this.m_Radius = value;
                    this.RaisePropertyChanged("Radius");
                    if (m_Radius != null)
                    {
                        disposable = m_Radius;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ClearanceDistance
        {
            get
            {
                return this.m_ClearanceDistance;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(distance => this.ClearanceDistance = distance));
                }
                // Compared by reference, so setting the current instance again neither notifies
                // nor disposes.
                if (!ReferenceEquals(this.m_ClearanceDistance, value))
                {
                    IDisposable disposable;
                    EditableDoubleViewModel m_ClearanceDistance = this.m_ClearanceDistance;
                    this.m_ClearanceDistance = value;
                    this.RaisePropertyChanged("ClearanceDistance");
                    if (m_ClearanceDistance != null)
                    {
                        disposable = m_ClearanceDistance;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private void OnEnumStyleCommand(string value)
        {
            // The parsing rules match the chains dialog, but this FilletStyle also has Relief:
            // "Relief" parses to 4, and Style passes 4 to SetValue.
            this.Style = (FilletStyle) Enum.Parse(typeof(FilletStyle), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Freed before base.Dispose, so the style observer is gone before the base
                    // resets the manager handle; the field is then cleared so it no longer holds
                    // the deleted pointer.
                    Module1.DeleteObserver(m_pStyleObserver);
                    m_pStyleObserver = null;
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
                // On false, this class frees nothing, the observer included, and the base does
                // nothing either.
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
        /// Numbered 0 to 4 in declaration order; Style converts to and from these ints.
        /// </summary>
        public enum FilletStyle
        {
            Normal,
            Inverse,
            Circle,
            Clearance,
            Relief
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe FilletStyle Style
        {
            get
            {
                // The cast does not check the range: a native value of 7 gives (FilletStyle)7,
                // which matches none of the names.
                return (FilletStyle)RawNativeModel->GetStyle()->GetValue();
            }
            set
            {
                // Sends 0 to 4 by declaration order; this setter raises no event itself.
                RawNativeModel->GetStyle()->SetValue((int)value);
            }
        }
    }
}
