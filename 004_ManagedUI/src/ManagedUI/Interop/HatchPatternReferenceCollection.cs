namespace ManagedUI.Interop
{
    using ZENVEVEL.ViewModels;
    using System;
    using System.Collections.Specialized;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Runtime.ExceptionServices;

    /// <remarks>Wraps the native hatch pattern reference collection making 
    ///          it accessible as a .Net collection type</remarks>
    [DefaultMember("Item")]
    public partial class HatchPatternReferenceCollection : ReadOnlyObservableCollection<HatchPatternReferenceViewModel>, IDisposable
    {

        #region Delegate Definitions

        /// <remarks>Function type responsible for interpreting the object pointer, performing type translation, and returning the next object for a collection access.</remarks>
        public unsafe delegate HatchPatternReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);

        #endregion

        #region Fields

        private Boolean m_IsDisposed = false;

        /// <summary>Type responsible for translation of linear collection native object pointer entries into .Net objects.</summary>
        private ProxyWrapping m_ProxyWrapping;

        /// <summary>Wraps the ProxyWrapping function for transfer into native code.</summary>
        private readonly WrappingHandle2 m_spWrapping;

        /// <summary>Stores the lifetime manager for this collection.</summary>
        private readonly CollectionObserverHandle5 m_spCollectionObserver;

        #endregion

        #region Methods

        /// <summary>
        /// The wrapping callback is dropped first, so native code cannot call back into managed
        /// wrapping while items are torn down.
        /// </summary>
        private unsafe void DisposeCore()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // Dispose managed resources.
            m_spWrapping.reset();
            m_ProxyWrapping = null;

            // The native observer is destroyed before the handle is reset, and both happen before
            // the items are disposed.
            Module1.DestroyCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();

            // Null entries are skipped; every item is disposed, but the collection itself is never
            // cleared.
            foreach(HatchPatternReferenceViewModel model in this.ObservableItems)
            {
                if(model != null)
                {
                    ((IDisposable)model).Dispose();
                }
            }

            // FinalizeCore runs once at most, and a second DisposeCore returns before the steps
            // above.
            if(m_IsDisposed == false)
            {
                FinalizeCore();

                m_IsDisposed = true;
            }
        }

        private void FinalizeCore()
        {
        }

        /// <summary>Tears down this instance and its resources.</summary>
        /// <remarks>
        /// <para>This Dispose pattern is from the following web page.</para>
        /// <para>http://msdn.microsoft.com/en-us/library/fs2xkftw(v=vs.110).aspx</para>
        /// </remarks>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            // After DisposeCore the observer handle is disposed, then the wrapping handle, each
            // protected by a finally.
            if(disposing)
            {
                try
                {
                    DisposeCore();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spCollectionObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spWrapping).Dispose();
                    }
                }
            }
            else
            {
                // Only dispose of unmanaged resources.
                FinalizeCore();
            }
        }


        /// <remarks>Override the OnCollectionChanged event to allow complete destruction
        /// of all of the items in the collection
        /// when the collection is cleared.</remarks>
        protected unsafe override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // The collection manager may not be present during destruction.
            if(m_spCollectionObserver.GetObserver() != null)
            {
                // Change events are suppressed once the observer is gone, for example after
                // DisposeCore has reset it, so no listener sees a collection that is half torn
                // down.
                base.OnCollectionChanged(args);
            }
        }

        /// <remarks>Accessor to the base object type, allows us to modify this collection as we see fit.</remarks>
        protected ObservableCollection<HatchPatternReferenceViewModel> ObservableItems
        {
            // The cast assumes the wrapped list is an ObservableCollection; any other backing list
            // would throw InvalidCastException here.
            get { return (ObservableCollection<HatchPatternReferenceViewModel>)this.Items; }
        }

        /// <summary>
        /// <para>Disposes resources used by this type.</para>
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

    }
}
