/*
 * Extends the wireframe blended spline parameters interop base with reselect and direction
 * commands and one editable magnitude value. Each Destroy...Property method sets
 * m_InPropertyDestroyer, clears its field, raises PropertyChanged with the property's name, then
 * disposes the previous value. OnEnumDirectionCommand parses a string argument into a
 * BlendDirection and assigns it to Direction. Dispose(true) marks the instance disposed and always
 * runs the base disposal in a finally block.
 */
using System;
using System.ComponentModel; 
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    using global::ManagedUI.Interop;
    
    
    public partial class WireframeSplineBlendedParametersViewModel : WireframeSplineBlendedParametersModelViewModel
    {
        #region Private/Protected Fields
        
        private bool m_IsDisposed;
        
        private ICommand m_ReselectEntityCommand;

        private ICommand m_EnumDirectionCommand;
        
        private EditableDoubleViewModel m_Magnitude;

        #endregion

        #region Common Dependent Properties Destroyer

        [DisplayName("ReselectEntityCommand")]
        public ICommand ReselectEntityCommand
        {
            get
            {
                return m_ReselectEntityCommand;
            }
        }

        // For Dependent Properties Destructors
        private void DestroyReselectEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ReselectEntityCommand;
            m_ReselectEntityCommand = default(ICommand);
            // The property is announced while it already reads null, before the old command is
            // disposed, so listeners never see a disposed command through it.
            RaisePropertyChanged("ReselectEntityCommand");
            {
                // Only commands that also implement IDisposable are disposed; other command
                // objects are just dropped.
                IDisposable delegateToDispose1 = value as IDisposable;
                if (delegateToDispose1 != null)
                    delegateToDispose1.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("EnumDirectionCommand")]
        public ICommand EnumDirectionCommand
        {
            get
            {
                return m_EnumDirectionCommand;
            }
        }

        // For Dependent Properties Destructors
        private void DestroyEnumDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumDirectionCommand;
            m_EnumDirectionCommand = default(ICommand);
            RaisePropertyChanged("EnumDirectionCommand");
            {
                IDisposable delegateToDispose1 = value as IDisposable;
                if (delegateToDispose1 != null)
                    delegateToDispose1.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        // For Dependent Properties Destructors
        private void DestroyMagnitudeProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Magnitude;
            m_Magnitude = default(EditableDoubleViewModel);
            // Clearing and notifying before the Dispose call below means a binding that re-reads
            // Magnitude gets null, not the disposed EditableDoubleViewModel.
            RaisePropertyChanged("Magnitude");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Methods

        private void OnEnumDirectionCommand(string value)
        {
            // Parsing takes member names or numeric strings: "DefinedDirection" or "0" gives
            // DefinedDirection, while an out-of-range number such as "7" is accepted as
            // (BlendDirection)7. A null, empty or unknown name throws and leaves Direction
            // unchanged.
            Direction = (BlendDirection)Enum.Parse(typeof(BlendDirection), value);
            GC.KeepAlive(this);
        }

        #endregion

        #region Creation and Destruction Methods
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting the flag does not stop the base teardown: the return below still
                    // leaves through the finally that calls base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                // Note that Managed resources are NOT supposed to be
                //  disposed here, because of non-deterministic order of
                //  execution in GC scenario.
            }
            finally
            {
                // With false, the base Dispose does nothing, so this path releases nothing itself.
                base.Dispose(false);
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Member names are the strings OnEnumDirectionCommand accepts. The numeric values 0 and 1
        /// parse as well.
        /// </summary>
        public enum BlendDirection
        {
            DefinedDirection = 0,

            OppositeDirection = 1,

        }

        #endregion
    }
}
