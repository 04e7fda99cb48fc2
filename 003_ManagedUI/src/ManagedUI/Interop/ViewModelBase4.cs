using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using MCCoreBase.Interop.Planes;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Represents a CurveSliceNativeViewModel.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CurveSliceNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region Implementation

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// This event is raised whenever the property of the ViewModelBase is changed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event of the ViewModelBase.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs e) =>
            PropertyChanged?.Invoke(sender, e);

        /// <summary>
        /// Raises the PropertyChanged event of the ViewModelBase.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        public virtual void RaisePropertyChanged(String propertyName) => raise_PropertyChanged(this,
            new PropertyChangedEventArgs(propertyName));

        #endregion

        #region INotifyDataErrorInfo Implementation

        /// <summary>
        /// This event is raised whenever the ViewModelBase contains a data error.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Raises the ErrorsChanged event of the ViewModelBase.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void raise_ErrorsChanged(Object sender, DataErrorsChangedEventArgs e) =>
            ErrorsChanged?.Invoke(sender, e);

        /// <summary>
        /// Raises the ErrorsChanged event of the ViewModelBase.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        public void RaiseErrorsChanged(string propertyName) =>
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));

        #endregion

        #endregion


        #region Properties

        /// <summary>
        /// The pointer to the native object.
        /// </summary>
        protected readonly global::CurveSliceManagerHandle m_spNativeModel = null;
        /// <summary>
        /// Released in Dispose before the native model, so the observer never outlives the model it
        /// watches.
        /// </summary>
        private readonly global::ModelObserverHandle11 m_spModelObserverImpl = null;

        /// <summary>
        /// This flag is used to indicate whether or not the CurveSliceNativeViewModel is disposed.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Gets the raw native model for this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        public unsafe IWireframeCurveSliceManager* RawNativeModel
        {
            get
            {
                // Throws if the wrapper is absent, and after disposal the pointer refers to a
                // reset record.
                var result = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return result;
            }//get
        }//RawNativeModel

        /// <summary>
        /// The delegate used to dispose of all of the commands
        /// belonging to this CurveSliceNativeViewModel.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// The List used to store the destroyers for all of the View/Model{View}Models
        /// belonging to this CurveSliceNativeViewModel.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        #endregion


        #region Constructor(s)

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe CurveSliceNativeViewModel(IWireframeCurveSliceManager* manager)
        {
            m_spNativeModel = new global::CurveSliceManagerHandle(manager);
            m_spModelObserverImpl = new global::ModelObserverHandle11((OpaqueBlock121*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(String.Empty)));
        }//CurveSliceNativeViewModel

        #endregion


        #region Private Method(s)

        #region Destructor(s)

        /// <summary>
        /// Dispose (clean up) resources.
        /// </summary>
        private void OnDispose()
        {
            // Commands are cleared before properties, so the setters run while the native model is
            // still attached.
            var commandDestroyer = m_CommandDestroyer;
            // Invoking with null makes every chained setter drop and dispose its command.
            commandDestroyer?.Invoke(null);

            // Cleared so a second disposal does not run the command setters again.
            m_CommandDestroyer = null;

            foreach (var propertyDestroyer in m_PropertyDestroyers)
            {
                // Each stored setter is called with null through reflection, disposing the
                // property value it owns; destroyers registered more than once simply run again on
                // an already-null property.
                propertyDestroyer.DynamicInvoke(null as Object);
            }//foreach

            // The native model is reset only after all view models and commands have been
            // released.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }//if
        }//OnDispose

        #endregion

        #endregion


        #region Protected Method(s)

        /// <summary>
        /// Registers a <see cref="EditableBoolViewModel"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the property.</param>
        protected void RegisterBoolProperty(Action<EditableBoolViewModel> setter)
        {
            // Adds without checking for duplicates, so the same setter may be stored more than
            // once.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }//RegisterBoolProperty

        /// <summary>
        /// Registers a <see cref="EditableDoubleViewModel"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the property.</param>
        protected void RegisterDoubleProperty(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }//RegisterDoubleProperty

        /// <summary>
        /// Registers a <see cref="EditableStringViewModel"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the property.</param>
        protected void RegisterStringProperty(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }//RegisterStringProperty

        /// <summary>
        /// Registers a <see cref="EntityReferenceViewModelCollection"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the property.</param>
        protected void RegisterEntityReferencesProperty(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }//RegisterEntityReferencesProperty

        /// <summary>
        /// Registers a <see cref="PlaneSelectionViewModel"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the property.</param>
        protected void RegisterPlaneSelectionProperty(Action<PlaneSelectionViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }//RegisterPlaneSelectionProperty

        /// <summary>
        /// Registers a <see cref="ICommand"/> destroyer with this <see cref="CurveSliceNativeViewModel"/>.
        /// </summary>
        /// <param name="setter">The setter for the command.</param>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Uses delegate combination, so every registered setter runs on one invoke, in
            // registration order.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }//RegisterCommandDestroyer

        #endregion


        #region Destructor(s)

        /// <summary>
        /// Releases the resources used by the CurveSliceNativeViewModel instance.
        /// </summary>
        /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources, <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the disposing path releases anything; finalization does nothing at this level.
            if (disposing)
            {
                try
                {
                    // The nested finally blocks make sure the observer and then the native pointer
                    // are released even if cleanup of view models throws.
                    OnDispose();
                }
                finally
                {
                    try
                    {
                        // The observer goes first so it cannot react to the native model after
                        // that model is released.
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }//try-finally
                }//try-finally
            }//if
        }//Dispose

        /// <summary>
        /// Releases references to objects for garbage collection.
        /// </summary>
        ~CurveSliceNativeViewModel()
        {
            // Passes false, which here releases nothing, since the wrapped native objects handle
            // their own finalization.
            Dispose(false);
        }//Finalize

        #endregion


        #region Public Method(s)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal already did the work, so the finalizer is not needed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }//Dispose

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
    }//CurveSliceNativeViewModel
}//ManagedUI.Interop
