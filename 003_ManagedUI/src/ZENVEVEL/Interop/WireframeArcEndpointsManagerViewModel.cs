/*
 * Presents a native arc-endpoints manager to a dialog. Four editable view models wrap the
 * manager's tangent, radius, diameter and auto-Z-depth values. CurrentlyEditing reads and writes
 * the manager's currently-editing value as a PointToEdit. A second observer on that value raises a
 * "CurrentlyEditing" notification, and a string command toggles which point is being edited. Each
 * property setter registers a null-assigning destroyer with the base, which runs them on disposal;
 * this class's Dispose first deletes its extra observer and then hands over to the base.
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
    public partial class WireframeArcEndpointsManagerViewModel : DialogViewModelBase4
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeArcEndpointsManagerViewModel(IWireframeArcEndpointsManager* manager)
            : base(manager)
        {
            // The base constructor has already created the manager handle and the whole-model
            // observer. Each assignment here goes through a private setter, which registers a
            // destroyer and raises the property's name.
            Tangent = new EditableBoolViewModel(manager->GetTangent());
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            Diameter = new EditableDoubleViewModel(manager->GetDiameter());
            AutoZDepth = new EditableBoolViewModel(manager->GetAutoZDepth());
            // Separate observer on the currently-editing sub-model, held as a raw pointer and
            // deleted in Dispose(true).
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            // Assigned last; its setter registers a command destroyer with the base.
            SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
        }

        /// <summary>
        /// One, Two and None are 0, 1 and 2; CurrentlyEditing writes and reads these numbers, so a
        /// native 1 reads back as Two.
        /// </summary>
        public enum PointToEdit
        {
            One,
            Two,
            None
        }

        private void OnDisposing()
        {
            // This field is private to this class and separate from the base class's m_IsDisposed.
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
                // Null values do not register, so a destroyer's own null assignment adds nothing
                // while the base is running the destroyers.
                if (value != null)
                    RegisterCommandDestroyer(command => SetCurrentlyEditingCommand = command);

                var previous = m_SetCurrentlyEditingCommand;
                // Assigning the same instance again raises nothing and disposes nothing.
                if (!ReferenceEquals(m_SetCurrentlyEditingCommand, value))
                {
                    m_SetCurrentlyEditingCommand = value;
                    // The old command is disposed only after listeners have seen the new one, and
                    // only if it implements IDisposable.
                    RaisePropertyChanged("SetCurrentlyEditingCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Adds two dependent notifications. The nested calls come back through this override
            // but do not match, so there is no loop; the empty name from the model observer does
            // not match either.
            if (propertyName == "NumberSelected")
            {
                RaisePropertyChanged("EnableEndpoint1");
                RaisePropertyChanged("EnableEndpoint2");
            }
        }
        #region EditableBoolViewModel properties
        public EditableBoolViewModel Tangent
        {
            get => m_Tangent;

            private set
            {
                // Each non-null assignment adds a destroyer, so assigning twice leaves two. On
                // disposal the first sets Tangent to null and disposes it; the second finds the
                // field already null and does nothing.
                if (value != null)
                    RegisterBoolViewModelDestroyer(viewModel => Tangent = viewModel);

                var previous = m_Tangent;
                if (!ReferenceEquals(m_Tangent, value))
                {
                    m_Tangent = value;
                    RaisePropertyChanged("Tangent");
                    // The replaced view model is disposed after the change notification.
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
        #region EditableBoolViewModel properties
        public EditableBoolViewModel AutoZDepth
        {
            get => m_AutoZDepth;

            private set
            {
                if (value != null)
                    RegisterBoolViewModelDestroyer(viewModel => AutoZDepth = viewModel);

                var previous = m_AutoZDepth;
                if (!ReferenceEquals(m_AutoZDepth, value))
                {
                    m_AutoZDepth = value;
                    RaisePropertyChanged("AutoZDepth");
                    previous?.Dispose();
                }
            }
        }
        #endregion

        #region UI Event Handlers
        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws for a null or unknown name. The result
            // toggles: with CurrentlyEditing at One, "One" gives None and "Two" gives Two; with it
            // at None, "None" leaves None.
            var asEnum = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            CurrentlyEditing = (asEnum == CurrentlyEditing) ? PointToEdit.None : asEnum;
        }
        #endregion

        #region ICommand and EditableViewModel backing fields
        private bool m_IsDisposed;
        private ICommand m_SetCurrentlyEditingCommand;
        private EditableBoolViewModel m_Tangent;
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_Diameter;
        private EditableBoolViewModel m_AutoZDepth;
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
                    // Deleted before base.Dispose runs, so this callback is gone before the base
                    // clears the children and resets the manager.
                    Module1.DeleteObserver(m_pCurrentlyEditingObserver);
                    m_pCurrentlyEditingObserver = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally block, so base cleanup still runs if DeleteObserver throws.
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
                    // The base does nothing when disposing is false.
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
                // Each access fetches the manager pointer anew from the handle. A native value
                // outside 0 to 2 becomes an unnamed PointToEdit value.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                // Writes the enum's number, for example Two as 1.
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }
    }

}
