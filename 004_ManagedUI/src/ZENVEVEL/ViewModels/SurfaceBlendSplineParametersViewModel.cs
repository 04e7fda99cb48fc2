/*
 * Adds a direction command and two editable magnitude values on top of the interop base for
 * surface blend spline parameters. Each Destroy...Property method clears one backing field, raises
 * PropertyChanged for it, then disposes the old object. OnSetDirectionCommand turns a command
 * argument string into a BlendDirection. The Dispose override records that it ran and always hands
 * off to the base teardown.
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
    
    
    public partial class SurfaceBlendSplineParametersViewModel : SurfaceBlendSplineParametersModelViewModel
    {
        #region Private/Protected Fields
        
        private bool m_IsDisposed;

        private ICommand m_SetDirectionCommand;
        
        private EditableDoubleViewModel m_MagnitudeStart;

        private EditableDoubleViewModel m_MagnitudeEnd;

        #endregion

        #region Properties

        [DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
        }

        private void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SetDirectionCommand;
            m_SetDirectionCommand = default(ICommand);
            // Raising before disposing means bound listeners re-read the property and get null
            // rather than a disposed command.
            RaisePropertyChanged("SetDirectionCommand");
            {
                // The command is disposed only if it implements IDisposable. A null field gives
                // null here and is skipped.
                IDisposable delegateToDispose1 = value as IDisposable;
                if (delegateToDispose1 != null)
                    delegateToDispose1.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private void DestroyMagnitudeStartProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_MagnitudeStart;
            m_MagnitudeStart = default(EditableDoubleViewModel);
            RaisePropertyChanged("MagnitudeStart");
            // Guards the case where the value was never created or was already destroyed, since
            // the field is null then.
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }


        private void DestroyMagnitudeEndProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_MagnitudeEnd;
            m_MagnitudeEnd = default(EditableDoubleViewModel);
            RaisePropertyChanged("MagnitudeEnd");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion


        #region Methods

        private void OnSetDirectionCommand(string value)
        {
            // Enum.Parse is case-sensitive here and accepts names or numbers: "OppositeDirection"
            // and "1" both give OppositeDirection, and "5" gives an undefined value 5 without
            // error. Null or an unknown name throws before Direction is assigned.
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
                    // The flag only records the first call. The return inside try still runs the
                    // finally, so base.Dispose(true) runs on every call with true.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    // Returning here keeps the disposing path from falling through to
                    // base.Dispose(false) below.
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
                base.Dispose(false);
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// OnSetDirectionCommand matches members by name, so renaming one changes which command
        /// arguments parse.
        /// </summary>
        public enum BlendDirection
        {
            DefinedDirection = 0,

            OppositeDirection = 1,

        }

        #endregion
    }
}
