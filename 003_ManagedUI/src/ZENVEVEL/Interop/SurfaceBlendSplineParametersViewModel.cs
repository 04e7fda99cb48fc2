using System;
using System.ComponentModel;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public partial class SurfaceBlendSplineParametersViewModel : SurfaceBlendParametersModelBase
    {        
        private bool m_IsDisposed;
        private ICommand m_SetDirectionCommand;
        private EditableDoubleViewModel m_MagnitudeStart;
        private EditableDoubleViewModel m_MagnitudeEnd;

        public enum BlendDirection
        {
            DefinedDirection = 0,
            OppositeDirection,
        }

        /// <summary>
        /// DisplayName sets the label the property grid shows for this command.
        /// </summary>
        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
            private set
            {
                // Registering the setter lets ReleaseModel set this command to null, which
                // disposes it if it is IDisposable.
                if(value != null)
                    RegisterCommandDestroyer(v => SetDirectionCommand = v);
                ICommand old = m_SetDirectionCommand;
                if(!ReferenceEquals(old, value))
                {
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged("SetDirectionCommand");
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
                // Repeated non-null assignments each register the setter again; on release, every
                // copy is called with null.
                if(value != null)
                    RegisterDoublePropertyDestroyer(v => MagnitudeStart = v);
                EditableDoubleViewModel old = m_MagnitudeStart;
                // Same instance means no notification and no disposal.
                if(!ReferenceEquals(old, value))
                {
                    m_MagnitudeStart = value;
                    RaisePropertyChanged("MagnitudeStart");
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

        /// <summary>
        /// The string must exactly match a BlendDirection member name, such as "OppositeDirection";
        /// any other text makes Enum.Parse throw ArgumentException.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            Direction = (BlendDirection)Enum.Parse(BlendDirection.DefinedDirection.GetType(), value);
        }
        #region IDisposable Implementation
        /// <summary>
        /// All native cleanup happens in the base class, which is always reached through finally.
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

        private BlendDirection m_Direction;

        public BlendDirection Direction
        {
            get
            {
                return m_Direction;
            }
            set
            {
                if (m_Direction != value)
                {
                    m_Direction = value;
                    RaisePropertyChanged("Direction");
                }
            }
        }
    }
}
