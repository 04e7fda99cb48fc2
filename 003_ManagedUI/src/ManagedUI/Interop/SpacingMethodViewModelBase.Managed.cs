/*
 * Base view model for a native editable spacing method. The constructor wraps the native value in
 * a handle and subscribes an observer that raises PropertyChanged for Value whenever the native
 * model changes. Change and error events, command-setter registration, and the release order match
 * the other native view models. Command setters receive null, property setters run, the handle is
 * reset, and then the observer and the handle are disposed.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class SpacingMethodViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        /// <summary>
        /// Add and remove are serialized on this instance, and each stores a new combined delegate.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine((System.Delegate)this.m_PropertyChanged, (System.Delegate)value);
                System.GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove((System.Delegate)this.m_PropertyChanged, (System.Delegate)value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler snapshot keeps the invoke from racing an unsubscribe.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler.Invoke((object)sender, (System.ComponentModel.PropertyChangedEventArgs)args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The observer callback calls this with "Value", so a native change refreshes bindings
            // to Value only.
            this.raise_PropertyChanged((object)this, new System.ComponentModel.PropertyChangedEventArgs((string)propertyName));
        }

        /// <summary>
        /// Virtual and getter-only; only an override or construction can make it true.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine((System.Delegate)this.m_ErrorsChanged, (System.Delegate)value);
                System.GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove((System.Delegate)this.m_ErrorsChanged, (System.Delegate)value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if (handler != null)
            {
                handler.Invoke((object)sender, (System.ComponentModel.DataErrorsChangedEventArgs)args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            // Names one property; because GetErrors returns nothing, listeners find no errors for
            // it.
            this.raise_ErrorsChanged((object)this, new System.ComponentModel.DataErrorsChangedEventArgs((string)propertyName));
        }
        /// <summary>
        /// Owns the native spacing-method value passed to the constructor.
        /// </summary>
        protected readonly global::SpacingMethodHandle m_spNativeModel;
        /// <summary>
        /// Subscription to that value's model, held in this field until Dispose(true).
        /// </summary>
        private readonly global::SpacingMethodObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Null until the first command setter registers, and set back to null once the setters
        /// have run.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters that receive null at release, in the order they were added.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of the value
        /// that raises its change here.
        /// </summary>
        protected unsafe SpacingMethodViewModelBase(global::IWireframeLineNormalChainManager.IEditableSpacingMethod* value)
        {
            this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
            this.m_spNativeModel = new global::SpacingMethodHandle(value);
            // Observes the Model inside the native Value, not the editable wrapper itself. The
            // callback names "Value" rather than passing an empty string, so only bindings to
            // Value refresh.
            this.m_spModelObserverImpl = new global::SpacingMethodObserver((OpaqueBlock130*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        public unsafe global::IWireframeLineNormalChainManager.IEditableSpacingMethod* RawNativeModel
        {
            get
            {
                // Returns whatever the handle holds; KeepAlive keeps this instance reachable until
                // the read completes.
                global::IWireframeLineNormalChainManager.IEditableSpacingMethod* model = this.m_spNativeModel.GetPointer();
                System.GC.KeepAlive(this);
                return model;
            }
        }
        private void ReleaseResources()
        {
            // Commands come first: one call passes null to every combined setter, and the field is
            // cleared afterwards.
            System.Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer.Invoke(null);
                this.m_CommandDestroyer = null;
            }
            // The entries are untyped Delegates, so DynamicInvoke is required. A setter that
            // throws surfaces as TargetInvocationException and stops the rest.
            System.Collections.Generic.List<System.Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    System.Delegate destroyer = enumerator.Current;
                    destroyer.DynamicInvoke(new object[] { null });
                } while (enumerator.MoveNext() != false);
            }
            // Reset only after all the setters have run.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Each registration is combined into the one multicast delegate, duplicates included.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine((System.Delegate)this.m_CommandDestroyer, (System.Delegate)setter);
            System.GC.KeepAlive(this);
        }

        private void OnFinalizing()
        {
        }

        /// <summary>
        /// Disposing releases resources, then the observer, then the handle, each guarded by
        /// finally. The other path runs only the empty OnFinalizing.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
                        ((System.IDisposable)this.m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((System.IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
            else
            {
                this.OnFinalizing();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization only after the full release has run.
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
