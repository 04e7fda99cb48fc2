/*
 * Wraps a native line-normal-chain manager for WPF binding. The constructor holds the manager
 * through a handle and subscribes an observer to its model. That observer's callback raises
 * PropertyChanged with an empty name, so any model change refreshes every binding. Derived classes
 * register setters for their editor and command properties, and Dispose(true) calls each of them
 * with null through ReleaseResources. It then resets the handle and disposes the observer and the
 * handle, in that order. In this class HasErrors is false, GetErrors yields nothing, and
 * ErrorsChanged is raised only on request through RaiseErrorsChanged.
 */
using MCCoreBase.ViewModels.Entity;
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class LineNormalChainNativeViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove each store a new combined delegate
        /// rather than changing the old one in place.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes this instance's lock for each add and remove, so two subscribers
            // arriving together cannot both combine from the same old delegate and lose one.
            // KeepAlive keeps the view model reachable until the store is done, and the same call
            // ends many members below for that reason.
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
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler.Invoke((object)sender, (System.ComponentModel.PropertyChangedEventArgs)args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is this view model. An empty or null name tells WPF bindings that every
            // property changed, which is how the model observer callback uses it.
            this.raise_PropertyChanged((object)this, new System.ComponentModel.PropertyChangedEventArgs((string)propertyName));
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
            // Passes this view model as sender; by the INotifyDataErrorInfo convention a null or
            // empty name refers to errors of the whole object.
            this.raise_ErrorsChanged((object)this, new System.ComponentModel.DataErrorsChangedEventArgs((string)propertyName));
        }
        /// <summary>
        /// Owns the native manager pointer: RawNativeModel reads it, ReleaseResources resets it,
        /// and Dispose disposes it last.
        /// </summary>
        protected readonly global::NativeLineChainManagerHandle m_spNativeModel;
        /// <summary>
        /// Holds the model subscription made in the constructor; it is disposed after
        /// ReleaseResources and before the handle.
        /// </summary>
        private readonly global::ModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer; at release it is invoked once with
        /// null and then dropped.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters for editor properties, kept in registration order and each called with null at
        /// release. They are held as plain Delegate so that one list can take setters of different
        /// editor types.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe LineNormalChainNativeViewModel(global::IWireframeLineNormalChainManager* manager)
        {
            this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
            this.m_spNativeModel = new global::NativeLineChainManagerHandle(manager);
            // The callback passes an empty name, so a change anywhere in the manager's model
            // refreshes every bound property rather than a single one.
            this.m_spModelObserverImpl = new global::ModelObserver((OpaqueBlock131*)global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public unsafe global::IWireframeLineNormalChainManager* RawNativeModel
        {
            get
            {
                global::IWireframeLineNormalChainManager* model = this.m_spNativeModel.GetPointer();
                // KeepAlive after the read keeps this view model, and with it the handle, from
                // being collected before the pointer has been fetched.
                System.GC.KeepAlive(this);
                return model;
            }
        }
        private void ReleaseResources()
        {
            // Each registered command setter receives null in one multicast call. The field is
            // then cleared, so a later release does not run the same setters again.
            System.Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer.Invoke(null);
                this.m_CommandDestroyer = null;
            }
            // DynamicInvoke is needed because the list holds delegates with different parameter
            // types. An exception from a setter arrives wrapped in TargetInvocationException and
            // stops the loop, leaving the remaining setters and the handle reset undone. Dispose
            // still disposes the observer and the handle in its finally blocks.
            System.Collections.Generic.List<System.Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    System.Delegate destroyer = enumerator.Current;
                    destroyer.DynamicInvoke(new object[] { null });
                } while (enumerator.MoveNext() != false);
            }
            // The handle is reset only after every setter has run, so the setters run while the
            // native model is still held.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// This method, like the typed and generic Register methods below, appends to the same
        /// list. Registering one setter twice makes it run twice at release.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterEntityReferenceDestroyer(System.Action<EntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterSpacingMethodDestroyer(System.Action<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.EditableSpacingMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(System.Action<EditableIntViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterOffsetDirectionDestroyer(System.Action<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.EditableOffsetDirectionViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterChainReferenceDestroyer(System.Action<MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The form the line-normal-chain dialog registers its editors in: the same as the typed
        /// registrations above, for any of their editor types.
        /// </summary>
        protected void RegisterViewModelDestroyer<T>(System.Action<T> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Combine appends rather than replaces, so a null field simply becomes the new setter
            // and duplicates are kept.
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine((System.Delegate)this.m_CommandDestroyer, (System.Delegate)setter);
            System.GC.KeepAlive(this);
        }

        private void OnFinalizing()
        {
        }

        /// <summary>
        /// Only the disposing path releases anything: first ReleaseResources, then the observer,
        /// then the handle. The nested finally blocks make the last two run even if an earlier step
        /// throws. The false path calls only the empty OnFinalizing.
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
            // Finalization is suppressed only after the full release has run.
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Fixed at false here; a derived class may override it.
        /// </summary>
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
}
