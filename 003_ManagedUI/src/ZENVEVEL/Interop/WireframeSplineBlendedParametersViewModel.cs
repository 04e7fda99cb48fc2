/*
 * Presents wireframe spline blended parameters to the UI with an editable magnitude, a direction
 * set by enum name, and a command that asks the host to reselect the entity. A separate native
 * observer on the direction value raises PropertyChanged for Direction whenever that value
 * changes, and this is how a write through the setter reaches bindings. The property setters here
 * only store the field, so Dispose disposes the magnitude and deletes the direction observer
 * itself before handing the rest of the release to the base.
 */
using System;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public partial class WireframeSplineBlendedParametersViewModel : WireframeBlendedParametersModelBase
    {
        private ICommand m_ReselectEntityCommand;
        private ICommand m_SetDirectionCommand;
        private EditableDoubleViewModel m_Magnitude;
        private bool m_IsDisposed;
        /// <summary>
        /// Created in the constructor, deleted in Dispose and then set to null.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

        /// <summary>
        /// The parameters' values are the host's own: the magnitude view model reads and sets one.
        /// </summary>
        public unsafe WireframeSplineBlendedParametersViewModel(IWireframeSplineBlendedParameters* parameters)
            : base(parameters)
        {
            Magnitude = new EditableDoubleViewModel(parameters->GetMagnitude());
            // Watches only the direction value's model and names Direction, unlike the base
            // observer, which raises an empty name.
            m_pDirectionObserver = Module1.ObserveModel(&parameters->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
            // The command parameter is ignored; RawNativeModel is read each time the command runs.
            ReselectEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectEntity());
            SetDirectionCommand = new DelegateCommand<string>(OnSetDirectionCommand);
        }

        public ICommand ReselectEntityCommand
        {
            get
            {
                return m_ReselectEntityCommand;
            }
            // Plain assignment: no notification, no release registration, and the replaced command
            // is left as it is.
            set
            {
                m_ReselectEntityCommand = value;
            }
        }
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
            set
            {
                m_SetDirectionCommand = value;
            }
        }
        public EditableDoubleViewModel Magnitude
        {
            get
            {
                return m_Magnitude;
            }
            // Also a plain assignment, with no registration with the base, so Dispose disposes
            // m_Magnitude directly.
            set
            {
                m_Magnitude = value;
            }
        }

        private void OnSetDirectionCommand(string value)
        {
            // For example, "DefinedDirection" parses to 0. An unknown name makes Enum.Parse throw
            // ArgumentException before the host is touched.
            BlendDirection direction = (BlendDirection)Enum.Parse(typeof(BlendDirection), value);
            this.Direction = direction;
        }

        #region IDisposable Implementation
        protected override unsafe void Dispose(bool disposingManagedResources)
        {
            if(disposingManagedResources)
            {
                try
                {
                    // Deleted before base.Dispose, so the direction callback cannot raise
                    // PropertyChanged while the base resets the native parameters.
                    Module1.DeleteObserver(m_pDirectionObserver);
                    m_pDirectionObserver = null;
                    // Derived class cleanup
                    if(!this.m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    if(m_Magnitude != null)
                        ((IDisposable)m_Magnitude).Dispose();
                }
                finally
                {
                    // Call base class cleanup after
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
                    // Call base class cleanup after
                    base.Dispose(false);
                }
            }
        }
        #endregion

        public enum BlendDirection
        {
            DefinedDirection = 0,
            OppositeDirection,
        }

        /// <summary>
        /// Read and set on the host; its change comes back through the observer.
        /// </summary>
        public unsafe BlendDirection Direction
        {
            get
            {
                // An integer outside 0 and 1 is cast unchecked to an unnamed BlendDirection.
                return (BlendDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }
}
