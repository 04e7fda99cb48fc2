/*
 * View model for a wireframe spline endpoint condition built on the interop endpoint-condition
 * base. It holds two editable booleans, one editable double and two commands. Each value has a
 * destroy method that sets m_InPropertyDestroyer, clears the field, raises PropertyChanged with
 * its name, then disposes the previous object, so listeners see the cleared value first. Disposal
 * records a local flag and always hands off to the base, which tears down properties, the observer
 * and the native model in that order.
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
    
    public class WireframeSplineEndpointConditionViewModel : EndpointConditionModelViewModel
    {
        #region Private/Protected Fields
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Editable boolean released by DestroyIsDirection1Property. It is null before creation and
        /// after that method runs.
        /// </summary>
        private EditableBoolViewModel m_IsDirection1;

        #endregion

        #region Creation and Destruction Methods

        #region Common Dependent Properties Destroyer

        private void DestroyIsDirection1Property()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_IsDirection1;
            m_IsDirection1 = default(EditableBoolViewModel);
            RaisePropertyChanged("IsDirection1");
            // Skips disposal when the field was already null, so running the destroyer twice is
            // harmless: the second pass only raises PropertyChanged again.
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private EditableBoolViewModel m_EnableIsDirection1;

        private void DestroyEnableIsDirection1Property()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_EnableIsDirection1;
            m_EnableIsDirection1 = default(EditableBoolViewModel);
            RaisePropertyChanged("EnableIsDirection1");
            // The same null guard applies here. A second call finds the field cleared and disposes
            // nothing.
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private EditableDoubleViewModel m_Angle;

        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Angle;
            m_Angle = default(EditableDoubleViewModel);
            // Notification comes before disposal, so a bound Angle editor rebinds to null before
            // the old EditableDoubleViewModel is disposed.
            RaisePropertyChanged("Angle");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #endregion

        #region Properties

        [DisplayName("FlipCommand")]
        public ICommand FlipCommand
        {
            get
            {
                return m_FlipCommand;
            }
        }
        
        private ICommand m_FlipCommand;

        private void DestroyFlipCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_FlipCommand;
            m_FlipCommand = default(ICommand);
            RaisePropertyChanged("FlipCommand");
            {
                // FlipCommand is disposed only when its object implements IDisposable; a null or
                // non-disposable command is simply dropped.
                IDisposable delegateToDispose1 = value as IDisposable;
                if (delegateToDispose1 != null)
                    delegateToDispose1.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("SelectCommand")]
        public ICommand SelectCommand
        {
            get
            {
                return m_SelectCommand;
            }
        }
        
        private ICommand m_SelectCommand;

        private void DestroySelectCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SelectCommand;
            m_SelectCommand = default(ICommand);
            RaisePropertyChanged("SelectCommand");
            {
                // The same conditional dispose as for FlipCommand; the field is already null, so
                // the getter returns null from here on.
                IDisposable delegateToDispose1 = value as IDisposable;
                if (delegateToDispose1 != null)
                    delegateToDispose1.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Disposal

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag is only set, and base.Dispose(true) still runs through the finally
                    // on every call.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    // The return leaves through the finally, so the disposing path never reaches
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
        /// Five endpoint conditions, numbered 0 to 4 in declaration order.
        /// </summary>
        public enum SplineEndpointCondition
        {
            Natural = 0,

            ThreePoint = 1,

            ToEntity = 2,

            ToEnd = 3,

            Angle = 4,

        }

        #endregion
    }
}
