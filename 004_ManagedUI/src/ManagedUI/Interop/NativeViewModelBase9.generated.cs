/*
 * Plays the same role for the create-letters manager. The constructor wraps the manager in a
 * WireframeLettersHandle and registers a NativeResetHandle2 observer on its Model that raises
 * PropertyChanged with an empty name. RawNativeModel reads the manager back through
 * GetNativeModel, and AssignFontReferences builds a font reference collection over a native
 * collection. Dispose tears down resources, then the observer, then the handle.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using ZENVEVEL.ViewModels;
using FontReferenceViewModelCollection = ZENVEVEL.Interop.FontReferenceViewModelCollection;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class LettersNativeViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Because of the local copy, an unsubscribe racing with this call cannot turn the
            // checked delegate into null before it is invoked.
            PropertyChangedEventHandler eventInstance = PropertyChanged;
            if (eventInstance != null)
            {
                eventInstance(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eventInstance = ErrorsChanged;
            if (eventInstance != null)
            {
                eventInstance(sender, args);
            }
        }

        /// <summary>
        /// Raises ErrorsChanged for a single property name, so consumers of
        /// DataErrorsChangedEventArgs re-query the errors for that name only.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe LettersNativeViewModelBase(IWireframeCreateLettersManager* manager)
        {
            m_spNativeModel = new WireframeLettersHandle(manager);
            // One native change on the Model refreshes every binding, since WPF reads an empty
            // property name as all properties.
            m_spModelObserver = new NativeResetHandle2(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public unsafe IWireframeCreateLettersManager* RawNativeModel
        {
            get
            {
                // The pointer comes from the handle on each read, and the KeepAlive below keeps
                // this view model, and so its handle, alive until the read is done.
                var returnValue = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        protected readonly WireframeLettersHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeResetHandle2 m_spModelObserver;
        private bool m_IsDisposed;

        private System.Action m_PropertyDestroyer;

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Adds the destroyer only when the list is empty or does not already contain it.
            // Because delegates compare by target and method, registering the same method of this
            // instance twice leaves one entry.
            if (m_PropertyDestroyer == null
                || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        protected unsafe void AssignFontReferences(ref FontReferenceViewModelCollection field, IFontReferenceCollection* collection)
        {
            // Replaces whatever the field held with a new collection that wraps the native one;
            // this method does not dispose the previous value.
            field = new FontReferenceViewModelCollection(collection);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks fix an order that holds even when a step throws:
                // ReleaseResources, then the Model observer, then the handle holding the manager.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        { }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
