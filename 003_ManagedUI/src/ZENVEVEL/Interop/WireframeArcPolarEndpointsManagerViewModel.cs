/*
 * Presents a native polar arc-endpoints manager to a dialog. Editable view models wrap the
 * manager's picking-start flag, selection count, radius, diameter and start and end angles.
 * CurrentlyEditing reads and writes the manager's currently-editing value as a PointToEdit, and a
 * second observer reports changes to it. A string command switches between StartEnd and None. A
 * change to NumberSelected also raises "EnablePoint". Setters register null-assigning destroyers
 * with the base, which runs them on disposal after this class's Dispose has deleted its own
 * observer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public partial class WireframeArcPolarEndpointsManagerViewModel : PolarDialogViewModelBase
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeArcPolarEndpointsManagerViewModel(IWireframeArcPolarEndpointsManager* manager)
            : base(manager)
        {
            // The base constructor has already run, so the manager handle and whole-model observer
            // exist. Each private setter below registers a destroyer and raises its property name.
            IsPickingStart = new EditableBoolViewModel(manager->GetIsPickingStart());
            // This assignment raises "NumberSelected", and the override then raises "EnablePoint"
            // too, already during construction.
            NumberSelected = new EditableIntViewModel(manager->GetNumberSelected());
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            Diameter = new EditableDoubleViewModel(manager->GetDiameter());
            StartAngle = new EditableDoubleViewModel(manager->GetStartAngle());
            EndAngle = new EditableDoubleViewModel(manager->GetEndAngle());
            // Observer on the currently-editing sub-model only, held as a raw pointer until
            // Dispose(true) deletes it.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            // Assigned last; its setter registers a command destroyer with the base.
            SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
        }

        /// <summary>
        /// StartEnd is 0 and None is 1. These are the numbers CurrentlyEditing stores natively and
        /// casts back on read.
        /// </summary>
        public enum PointToEdit
        {
            StartEnd,
            None
        }

        private void OnDisposing()
        {
            // Sets this class's own private flag, not the base's.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnIsDisposed()
        {
        }

        [DisplayName("SetCurrentlyEditing")]
        public ICommand SetCurrentlyEditingCommand
        {
            get => m_SetCurrentlyEditingCommand;

            private set
            {
                // A null value registers nothing, so the destroyer's null assignment during
                // disposal adds no further destroyer.
                if (value != null)
                    RegisterCommandDestroyer(command => SetCurrentlyEditingCommand = command);

                var previous = m_SetCurrentlyEditingCommand;
                // Reassigning the same instance is a no-op: no notification and no dispose.
                if (!ReferenceEquals(m_SetCurrentlyEditingCommand, value))
                {
                    m_SetCurrentlyEditingCommand = value;
                    // Listeners see the new command before the old one is disposed, and the old
                    // one is disposed only if it implements IDisposable.
                    RaisePropertyChanged("SetCurrentlyEditingCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Trace: NumberSelected triggers base notification of "NumberSelected", then a nested
            // call for "EnablePoint", which passes through this override without matching and
            // stops. An empty name from the model observer matches nothing here.
            if (propertyName == "NumberSelected")
            {
                RaisePropertyChanged("EnablePoint");
            }
        }
        #region EditableBoolViewModel properties
        public EditableBoolViewModel IsPickingStart
        {
            get => m_IsPickingStart;

            private set
            {
                // Each non-null assignment adds another destroyer; the duplicates are harmless
                // because only the first null assignment finds a value to clear.
                if (value != null)
                    RegisterBoolViewModelDestroyer(viewModel => IsPickingStart = viewModel);

                var previous = m_IsPickingStart;
                if (!ReferenceEquals(m_IsPickingStart, value))
                {
                    m_IsPickingStart = value;
                    RaisePropertyChanged("IsPickingStart");
                    // The replaced view model is disposed after the change notification has gone
                    // out.
                    previous?.Dispose();
                }
            }
        }
        #endregion
        #region EditableIntViewModel properties
        public EditableIntViewModel NumberSelected
        {
            get => m_NumberSelected;

            private set
            {
                // Uses the int overload, so this setter sits in the base's destroyer list beside
                // the bool and double ones.
                if (value != null)
                    RegisterIntViewModelDestroyer(viewModel => NumberSelected = viewModel);

                var previous = m_NumberSelected;
                if (!ReferenceEquals(m_NumberSelected, value))
                {
                    m_NumberSelected = value;
                    // Besides "NumberSelected", this also raises "EnablePoint" through the
                    // override.
                    RaisePropertyChanged("NumberSelected");
                    previous?.Dispose();
                }
            }
        }

        #endregion
        #region EditableDoubleViewModel properties
        public EditableDoubleViewModel Radius
        {
            get => m_Radius;

            private set
            {
                if (value != null)
                    RegisterDoubleViewModelDestroyer(viewModel => Radius = viewModel);

                var previous = m_Radius;
                if (!ReferenceEquals(m_Radius, value))
                {
                    m_Radius = value;
                    RaisePropertyChanged("Radius");
                    previous?.Dispose();
                }
            }
        }

        #endregion
        #region EditableDoubleViewModel properties
        public EditableDoubleViewModel Diameter
        {
            get => m_Diameter;

            private set
            {
                if (value != null)
                    RegisterDoubleViewModelDestroyer(viewModel => Diameter = viewModel);

                var previous = m_Diameter;
                if (!ReferenceEquals(m_Diameter, value))
                {
                    m_Diameter = value;
                    RaisePropertyChanged("Diameter");
                    previous?.Dispose();
                }
            }
        }

        #endregion
        #region EditableDoubleViewModel properties
        public EditableDoubleViewModel StartAngle
        {
            get => m_StartAngle;

            private set
            {
                if (value != null)
                    RegisterDoubleViewModelDestroyer(viewModel => StartAngle = viewModel);

                var previous = m_StartAngle;
                if (!ReferenceEquals(m_StartAngle, value))
                {
                    m_StartAngle = value;
                    RaisePropertyChanged("StartAngle");
                    previous?.Dispose();
                }
            }
        }

        #endregion
        #region EditableDoubleViewModel properties
        public EditableDoubleViewModel EndAngle
        {
            get => m_EndAngle;

            private set
            {
                // On disposal, the destroyer sets EndAngle to null; the setter then raises
                // "EndAngle" and disposes the old view model.
                if (value != null)
                    RegisterDoubleViewModelDestroyer(viewModel => EndAngle = viewModel);

                var previous = m_EndAngle;
                if (!ReferenceEquals(m_EndAngle, value))
                {
                    m_EndAngle = value;
                    RaisePropertyChanged("EndAngle");
                    previous?.Dispose();
                }
            }
        }

        #endregion
        #region UI Event Handlers
        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws for a null or unknown name. With
            // CurrentlyEditing at None, "StartEnd" gives StartEnd; sending "StartEnd" again gives
            // None; "None" always ends at None.
            var asEnum = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            CurrentlyEditing = (asEnum == CurrentlyEditing) ? PointToEdit.None : asEnum;
        }
        #endregion

        #region ICommand and EditableViewModel backing fields
        private bool m_IsDisposed;
        private ICommand m_SetCurrentlyEditingCommand;
        private EditableBoolViewModel m_IsPickingStart;
        private EditableIntViewModel m_NumberSelected;
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_Diameter;
        private EditableDoubleViewModel m_StartAngle;
        private EditableDoubleViewModel m_EndAngle;
        /// <summary>
        /// Owned here; it is set to null once deleted so the field does not keep a deleted
        /// observer.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;
        #endregion
        #region IDisposable Support
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Deleted before base cleanup, so its callback no longer fires while the base
                    // clears children and resets the manager.
                    Module1.DeleteObserver(m_pCurrentlyEditingObserver);
                    m_pCurrentlyEditingObserver = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally block, so the base still releases its handles if DeleteObserver
                    // throws.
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
                    // The base releases nothing for disposing false.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // Each access fetches the manager pointer anew; a native value other than 0 or 1
                // becomes an unnamed PointToEdit value.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                // Writes the enum's number: StartEnd as 0, None as 1.
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }
    }

}
