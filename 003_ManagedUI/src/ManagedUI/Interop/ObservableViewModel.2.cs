/*
 * Provides the teardown half of the view model. Derived classes register callbacks that assign
 * their command and editable properties, and Dispose(true) calls each of them with null before it
 * releases the native handles. Command callbacks are merged into one multicast delegate. Property
 * callbacks are kept in a list and run through DynamicInvoke, because their parameter types
 * differ. The native model is reset before the observer and model handles are disposed. Error
 * reporting always reports none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    #region <<-    InteropViewModel Class    ->>
    public partial class ObservableViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region <<-    Protected Methods    ->>

        /// <summary>
        /// The callback is stored as a plain Delegate so that bool and double setters can share one
        /// list, and Dispose invokes it with a single null argument.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Callbacks are added to one multicast delegate, so the single null call in Dispose clears
        /// every registered command. Registering the same callback twice makes it run twice.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }
        #endregion

        #region <<-    Protected Attributes    ->>

        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        #endregion

        #region <<-    Destructor (NonDeterministic Cleanup)    ->>
        

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When the flag is false, nothing here runs, so no other managed object is touched
            // from the finalizer thread.
            if (disposing)
            {
                try
                {
                    if (m_CommandDestroyer != null)
                    {
                        m_CommandDestroyer(null);
                        m_CommandDestroyer = null;
                    }
                    foreach (var setter in m_PropertyDestroyers)
                    {
                        setter.DynamicInvoke(new object[] { null });
                    }
                    m_spNativeModel.reset();

                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The nested finally blocks make sure the model handle's Dispose still runs if
                    // disposing the observer throws.
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        #endregion

        #region <<-    Public Methods    ->>

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
    #endregion
}
