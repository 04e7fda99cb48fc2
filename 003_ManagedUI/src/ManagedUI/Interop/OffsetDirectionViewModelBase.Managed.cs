/*
 * Base view model for an editable offset-direction value held by native code. It raises
 * PropertyChanged and ErrorsChanged for bindings, keeps the native value in a handle, and watches
 * it through an observer. Derived editors register their command setters here. ReleaseResources
 * calls those setters with null, runs any property setters, and then resets the handle.
 * Dispose(true) then disposes the observer and the handle. GetErrors returns an empty sequence for
 * every name.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class OffsetDirectionViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Each add and remove runs under this instance's lock, so subscribers arriving
            // together are all kept.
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
            // The local copy prevents a handler removed between the check and the call from
            // causing a null invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler.Invoke((object)sender, (System.ComponentModel.PropertyChangedEventArgs)args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender passed is this instance.
            this.raise_PropertyChanged((object)this, new System.ComponentModel.PropertyChangedEventArgs((string)propertyName));
        }

        /// <summary>
        /// Getter-only, so it can get a value only during construction; a derived class may
        /// override it.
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
            // Listeners that react by calling GetErrors get an empty sequence back here.
            this.raise_ErrorsChanged((object)this, new System.ComponentModel.DataErrorsChangedEventArgs((string)propertyName));
        }
        /// <summary>
        /// Holds the native editable offset direction; it is reset by ReleaseResources and disposed
        /// last.
        /// </summary>
        protected readonly global::OffsetDirectionHandle m_spNativeModel;
        /// <summary>
        /// The observer is disposed after ReleaseResources and before the handle.
        /// </summary>
        private readonly global::OffsetDirectionObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Combined setters of the derived editors' command properties, such as EnterKeyCommand and
        /// AssignValueCommand.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        public unsafe global::IWireframeLineNormalChainManager.IEditableOffsetDirection* RawNativeModel
        {
            get
            {
                // Reads the pointer through the handle, then keeps this object reachable past the
                // read.
                global::IWireframeLineNormalChainManager.IEditableOffsetDirection* model = this.m_spNativeModel.GetPointer();
                System.GC.KeepAlive(this);
                return model;
            }
        }
        private void ReleaseResources()
        {
            // Worked case: with EnterKeyCommand and AssignValueCommand both set, this one call
            // passes null to both setters. Each raises PropertyChanged for its own name and
            // disposes its old command, and then the field is cleared.
            System.Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer.Invoke(null);
                this.m_CommandDestroyer = null;
            }
            // If the list is empty, MoveNext is false at once and the loop body never runs.
            System.Collections.Generic.List<System.Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    System.Delegate destroyer = enumerator.Current;
                    destroyer.DynamicInvoke(new object[] { null });
                } while (enumerator.MoveNext() != false);
            }
            // The reset comes after the setters, so they run while the native value is still held.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Combine appends, and a null field simply becomes the new setter.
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
        /// Under disposing the order is ReleaseResources, then the observer, then the handle. The
        /// nested finally blocks run the last two even if an earlier step throws.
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
            // Calls the virtual Dispose(true), so derived overrides run first and hand down to
            // this one.
            this.Dispose(true);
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
