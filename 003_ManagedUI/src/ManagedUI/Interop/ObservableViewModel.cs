/*
 * Wraps a native manager pointer in a managed view model for WPF binding. The constructor stores
 * the pointer in a native-model handle. It also registers an observer on the manager's Model,
 * whose callback raises PropertyChanged with an empty name, which binding clients treat as "all
 * properties changed". RaisePropertyChanged and RaiseErrorsChanged build the event arguments and
 * pass them to the raise_ methods, which call the current subscribers. RawNativeModel reads the
 * pointer back from the handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    #region <<-    InteropViewModel Class    ->>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ObservableViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region <<-    Constructor / Destructor    ->>

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ObservableViewModel(global::IWireframeChamferChainsManager* manager)
        {
            // This list must exist before derived constructors run, because their property setters
            // register callbacks into it.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeModelHandle6(manager);
            m_spModelObserverImpl = new global::ModelObserverHandle9(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Finalization passes false, so the base teardown skips its work and touches no other
        /// managed objects.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        ~ObservableViewModel()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }

        #endregion

        #region <<-    Signals    ->>

        public virtual event PropertyChangedEventHandler PropertyChanged;
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the handler to a local means that a subscriber removed on another thread,
            // between the null check and the call, cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(System.String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        public void RaiseErrorsChanged(System.String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region <<-    Protected Attributes    ->>
        private readonly ModelObserverHandle9 m_spModelObserverImpl;
        protected readonly NativeModelHandle6 m_spNativeModel;
        #endregion

        #region <<-    Public Native Interop    ->>

        public unsafe IWireframeChamferChainsManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetPointer();
            }
        }

        #endregion
    }
    #endregion
}
