/*
 * Exposes a surface blend's spline parameters to the UI as two editable doubles, for the start and
 * end magnitudes, and a direction that a string-parameter command sets by enum name. Each property
 * setter registers itself with the base class, which later nulls out, and so disposes, the values
 * and the command. Direction is read from and written to the native direction value on every
 * access and is not cached here.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public partial class SurfaceBlendSplineParametersViewModel : SurfaceBlendParametersModelBase
    {        
        private bool m_IsDisposed;
        private ICommand m_SetDirectionCommand;
        private EditableDoubleViewModel m_MagnitudeStart;
        private EditableDoubleViewModel m_MagnitudeEnd;

        /// <summary>
        /// The surface's parameters are the manager's own: each editable view model reads and sets
        /// one, and the direction is set by name.
        /// </summary>
        public unsafe SurfaceBlendSplineParametersViewModel(ISurfaceBlendSplineParameters* parameters)
            : base(parameters)
        {
            // Each assignment here goes through a private setter, which registers it for release
            // and raises PropertyChanged.
            SetDirectionCommand = new DelegateCommand<string>(OnSetDirectionCommand);
            MagnitudeStart = new EditableDoubleViewModel(parameters->GetMagnitudeStart());
            MagnitudeEnd = new EditableDoubleViewModel(parameters->GetMagnitudeEnd());
        }

        /// <summary>
        /// The integers match those stored in the native direction value: 0 is DefinedDirection and
        /// 1 is OppositeDirection.
        /// </summary>
        public enum BlendDirection
        {
            DefinedDirection = 0,
            OppositeDirection,
        }

        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
            private set
            {
                // Registration comes before the identity check, so every non-null assignment adds
                // another entry even when the same command is set again.
                if(value != null)
                    RegisterCommandDestroyer(v => SetDirectionCommand = v);
                ICommand old = m_SetDirectionCommand;
                if(!ReferenceEquals(old, value))
                {
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged("SetDirectionCommand");
                    // Only a replaced command that implements IDisposable is disposed; a null old
                    // value fails the as-cast and is skipped.
                    IDisposable disposable = old as IDisposable;
                    if(disposable != null)
                        disposable.Dispose();
                }
            }
        }
        public EditableDoubleViewModel MagnitudeStart
        {
            get
            {
                return m_MagnitudeStart;
            }
            private set
            {
                if(value != null)
                    RegisterDoublePropertyDestroyer(v => MagnitudeStart = v);
                EditableDoubleViewModel old = m_MagnitudeStart;
                if(!ReferenceEquals(old, value))
                {
                    m_MagnitudeStart = value;
                    RaisePropertyChanged("MagnitudeStart");
                    // The old view model is disposed only after subscribers have been told about
                    // the new one.
                    if(old != null)
                        ((IDisposable)old).Dispose();
                }
            }
        }
        public EditableDoubleViewModel MagnitudeEnd
        {
            get
            {
                return m_MagnitudeEnd;
            }
            private set
            {
                if(value != null)
                    RegisterDoublePropertyDestroyer(v => MagnitudeEnd = v);
                EditableDoubleViewModel old = m_MagnitudeEnd;
                if(!ReferenceEquals(old, value))
                {
                    m_MagnitudeEnd = value;
                    RaisePropertyChanged("MagnitudeEnd");
                    if(old != null)
                        ((IDisposable)old).Dispose();
                }
            }
        }

        private void OnSetDirectionCommand(string value)
        {
            // Enum.Parse takes a member name or a numeric string: "OppositeDirection" or "1" both
            // give 1. An unknown name throws ArgumentException and null throws
            // ArgumentNullException. The value goes through the Direction setter, so the host is
            // written and bindings are notified.
            Direction = (BlendDirection)Enum.Parse(BlendDirection.DefinedDirection.GetType(), value);
        }
        #region IDisposable Implementation
        /// <summary>
        /// Sets only the local flag. The base, called in finally even if this cleanup throws, nulls
        /// the registered properties and command and frees the native handles.
        /// </summary>
        protected override void Dispose(bool disposingManagedResources)
        {
            if(disposingManagedResources)
            {
                try
                {
                    // Derived class cleanup
                    if(!this.m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    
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

        /// <summary>
        /// The surface's blend direction, on the manager; SetDirectionCommand sets it by name.
        /// </summary>
        public unsafe BlendDirection Direction
        {
            get
            {
                // A native integer with no matching member is cast without a check and yields an
                // unnamed BlendDirection value.
                return (BlendDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
                // Raised after the host has been written, so handlers that read Direction see the
                // new value.
                RaisePropertyChanged("Direction");
            }
        }
    }
}
