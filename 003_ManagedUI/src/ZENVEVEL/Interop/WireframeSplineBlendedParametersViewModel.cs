using System;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public partial class WireframeSplineBlendedParametersViewModel : WireframeBlendedParametersModelBase
    {
        private ICommand m_ReselectEntityCommand;
        private ICommand m_SetDirectionCommand;
        private EditableDoubleViewModel m_Magnitude;
        private bool m_IsDisposed;

        /// <summary>
        /// Unlike the other view models, these setters raise no change notification and register
        /// nothing for release.
        /// </summary>
        public ICommand ReselectEntityCommand
        {
            get
            {
                return m_ReselectEntityCommand;
            }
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
            set
            {
                m_Magnitude = value;
            }
        }

        /// <summary>
        /// Enum.Parse throws if the text is not a BlendDirection member name.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            BlendDirection direction = (BlendDirection)Enum.Parse(typeof(BlendDirection), value);
            this.Direction = direction;
        }

        #region IDisposable Implementation
        /// <summary>
        /// Magnitude is disposed here explicitly, because it is never registered for release with
        /// the base.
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
                    // The null check covers a Magnitude that was never assigned.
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
