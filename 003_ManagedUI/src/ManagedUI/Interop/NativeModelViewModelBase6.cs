/*
 * Root view model over a native direction-method object: it holds a native model handle and an
 * observer handle, implements change and error notification, and tears everything down on Dispose.
 * Derived property setters add themselves to a command destroyer chain through
 * RegisterCommandDestroyer. Dispose(true) runs ReleaseResources, which calls that chain and every
 * property destroyer with null and then resets the native model. After that, the observer handle
 * and then the model handle are disposed. Error reporting is fixed at no errors.
 */
using ZENVEVEL.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Security;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase6 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// RawNativeModel reads through this handle. ReleaseResources resets it, and only
        /// afterwards is it disposed.
        /// </summary>
        protected readonly NativeDirectionHandle m_spNativeModel;
        private readonly NativeSurfaceMethodHandle m_spModelObserverImpl;

        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of command setters; calling it with null clears every registered
        /// command.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry must take exactly one argument that accepts null, because it is called
        /// through DynamicInvoke with a single null. Wrong arity throws
        /// TargetParameterCountException. ReleaseResources does not empty the list.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseResources()
        {
            // The field is nulled after the call, so a second ReleaseResources skips the command
            // chain entirely.
            var propertyDestroyer1 = m_CommandDestroyer;

            if (propertyDestroyer1 != null)
            {
                // Each setter receives null, so it disposes its old command and raises
                // PropertyChanged without registering again, since registration happens only for
                // non-null values.
                propertyDestroyer1(null);
                m_CommandDestroyer = null;
            }

            foreach (var propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }

            // The native model is reset only after all command and property destroyers have run.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Add and remove lock on the instance, so concurrent subscribers do not overwrite each
        /// other while Delegate.Combine or Remove builds a new delegate.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value); GC.KeepAlive(this); } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value); GC.KeepAlive(this); } }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field once into a local keeps a handler that another thread removes from
            // becoming null between the check and the call.
            PropertyChangedEventHandler eventHandler = this.m_PropertyChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value); GC.KeepAlive(this); } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value); GC.KeepAlive(this); } }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// GC.KeepAlive keeps this object, and so its handle, from being collected before the
        /// native pointer has been read.
        /// </summary>
        public unsafe global::ISurfaceFilletToCurvesManager.IEditableDirectionMethod* RawNativeModel
        {
            get
            {
                global::ISurfaceFilletToCurvesManager.IEditableDirectionMethod* rawNativeModel = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return rawNativeModel;
            }
        }

        /// <summary>
        /// Delegate.Combine appends, so the same setter can appear more than once. A null setter
        /// leaves the chain unchanged.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the managed and native parts, then SuppressFinalize tells the runtime not to
        /// run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
