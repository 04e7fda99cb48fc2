/*
 * A base view model over a host drafting note manager, exposed to WPF bindings through
 * INotifyPropertyChanged and INotifyDataErrorInfo. The constructor wraps the manager pointer in a
 * NativeDraftingNoteManagerHandle. It also subscribes to the manager's model, so a change there
 * raises PropertyChanged for all properties. Derived classes register setter delegates for their
 * commands and child view models. Dispose calls each of them with null and resets the handle, then
 * disposes the observer and finally the handle. Error reporting returns nothing, though
 * ErrorsChanged can still be raised on request.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Windows.Input;
    using global::ZENVEVEL.Interop;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class DraftingNoteViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Owns the manager pointer; RawNativeModel reads through it and teardown resets and
        /// disposes it.
        /// </summary>
        protected readonly global::NativeDraftingNoteManagerHandle m_spNativeModel;
        private readonly global::NativeDraftingNoteManagerObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast: each RegisterCommandDestroyer call appends one more setter, and all of them
        /// are invoked together with null at teardown.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Typed as Delegate so setters of different Action&lt;T&gt; types share one list; each
        /// takes a single argument that must accept null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected DraftingNoteViewModelBase(global::IDraftingNoteManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeDraftingNoteManagerHandle(manager);
            // The callback raises PropertyChanged with an empty name, which WPF bindings treat as
            // all properties changed. The observer is kept so Dispose can end the subscription.
            m_spModelObserverImpl = new global::NativeDraftingNoteManagerObserver((OpaqueBlock009*)global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void DestroyProperties()
        {
            // Copied, invoked, then cleared, so a second teardown does not call the command
            // setters again.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke passes null as the single argument whatever T is. An exception
                // from a setter arrives wrapped in TargetInvocationException and stops the loop,
                // but the finally blocks in Dispose still dispose the observer and the handle.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // Reached only after the command and property setters have all been called with null.
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Virtual, so a derived class can intercept every notification, including the empty-name
        /// one from the model observer.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public global::IDraftingNoteManager* RawNativeModel
        {
            get
            {
                // Reads the handle's current pointer on each call; nothing is cached here.
                return m_spNativeModel.GetDraftingNoteManager();
            }
        }

        /// <summary>
        /// Like each Register…Setter below, this only records the setter; nothing calls it until
        /// teardown passes null.
        /// </summary>
        protected void RegisterBoolSetter(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoubleSetter(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringSetter(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterNoteTypeSetter(Action<DraftingNoteManagerViewModel.EditableNoteTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterTextJustificationSetter(Action<DraftingNoteManagerViewModel.EditableTextJustificationViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDrawDirectionSetter(Action<DraftingNoteManagerViewModel.EditableDrawDirectionViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCollectionSetter(Action<ProxyCollectionBase> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterHorizontalOriginSetter(Action<DraftingNoteManagerViewModel.EditableHorizontalOriginViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterVerticalOriginSetter(Action<DraftingNoteManagerViewModel.EditableVerticalOriginViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterMirrorAxisSetter(Action<DraftingNoteManagerViewModel.EditableMirrorAxisViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterLeaderTypeSetter(Action<DraftingNoteManagerViewModel.EditableLeaderTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterArrowheadStyleSetter(Action<DraftingNoteManagerViewModel.EditableArrowheadStyleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// The nested finally blocks keep the observer and then the handle being disposed, even if
        /// clearing properties or disposing the observer throws. When disposing is false nothing is
        /// done here; the handle and observer classes run their own finalizers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raises ErrorsChanged on request; a listener that then queries GetErrors finds nothing.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Calls the setter at once with a new ProxyCollectionBase over the collection pointer,
        /// cast to NativeCollection*. Unlike the Register…Setter methods, it stores nothing for
        /// teardown.
        /// </summary>
        protected void RegisterFontReferenceCollection(Action<ProxyCollectionBase> setter, global::IFontReferenceCollection* collection)
        {
            setter(new ProxyCollectionBase((global::NativeCollection*)collection));
        }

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
