/*
 * Wraps a native wireframe curve-intersection manager for a WPF-style view model and releases it
 * in a fixed order. The two handle classes each hold a native block: one yields the manager
 * pointer, the other keeps the observer registered on the manager's model.
 * NativeIntersectionViewModelBase takes ownership of both in its constructor. Derived setters
 * record "destroyer" delegates in it. On Dispose the base clears commands, clears properties,
 * resets the manager, and only then disposes the observer and manager handles. Change
 * notifications from the native model reach bindings through RaisePropertyChanged.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

public sealed partial class WireframeCurveIntersectionHandle : IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized slot holds the manager pointer that both accessors
    /// read.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob135* pPtr;

    public unsafe IWireframeCurveIntersectionManager* GetManager()
    {
        // Reads the first slot of the block as an IWireframeCurveIntersectionManager pointer; it
        // does not check for null.
        return *(IWireframeCurveIntersectionManager**)pPtr;
    }

    /// <summary>
    /// Returns the same pointer as GetManager.
    /// </summary>
    public unsafe IWireframeCurveIntersectionManager* op_MemberSelection()
    {
        return *(IWireframeCurveIntersectionManager**)pPtr;
    }

    public unsafe void reset()
    {
        // Called from the view model's DestroyModel after every destroyer has run, so managed
        // values are released before the manager is reset.
        Module1.ResetIntersectionManager(pPtr);
    }

    private void Dispose(bool disposing)
    {
        // true goes to ReleaseManaged and false to ReleaseNative; the public Dispose below always
        // passes true.
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class IntersectionObserverHandle : IDisposable
{
    /// <summary>
    /// Native block for the observer registered on the manager's model.
    /// </summary>
    private unsafe NativeLayouts.Block16Part42* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock114* ptr)
    {
        // Passes both this handle's block and the caller's block to the native reset.
        Module1.ResetIntersectionObserver(pPtr, ptr);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeIntersectionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region Fields
        protected readonly global::WireframeCurveIntersectionHandle m_spNativeModel;
        private readonly global::IntersectionObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters of differing delegate types share one list so DestroyModel can walk them in a
        /// single pass.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        #endregion

        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying to a local keeps a concurrent unsubscribe from nulling the handler between
            // the check and the call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        public unsafe global::IWireframeCurveIntersectionManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetManager();
            }
        }
        #endregion

        #region Destroyers
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            // Each registered setter is later called with null by DestroyModel, which clears that
            // property and disposes its old value.
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterReferenceCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Builds a multicast delegate; combining with a null field yields the setter alone.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }
        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeIntersectionViewModelBase(global::IWireframeCurveIntersectionManager* manager)
        {
            // The list must exist before any derived setter calls a Register method.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::WireframeCurveIntersectionHandle(manager);
            // An empty property name tells INotifyPropertyChanged listeners that every property
            // may have changed, so any change in the native model refreshes all bindings.
            m_spModelObserverImpl = new global::IntersectionObserverHandle((OpaqueBlock114*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void DestroyModel()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // One call with null runs every combined command setter; clearing the field
                // afterwards keeps a second DestroyModel from running them again.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke is needed because the list is typed as Delegate; the one-element
                // array supplies the null argument.
                destroyer.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks still dispose the observer and then the manager
                    // handle if DestroyModel or the observer's disposal throws.
                    DestroyModel();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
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
}

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Its four commands are plain auto-properties with no destroyer registered, so DestroyModel
    /// does not clear them.
    /// </summary>
    public class IntersectionDialogViewModel : NativeIntersectionViewModelBase, IDisposable
    {
        #region Properties
        public ICommand OKCommand { get; set; }

        public ICommand ApplyCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand HelpCommand { get; set; }
        #endregion

        #region Ctor/Dtor
        protected unsafe IntersectionDialogViewModel(global::IWireframeCurveIntersectionManager* manager)
            : base(manager)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
    }
}
