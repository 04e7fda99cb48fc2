/*
 * Connects a native spline curves manager to property-change binding. NativeCurvesViewModelBase
 * follows the manual base's scheme: a NativeSplineCurvesHandle, an observer that raises
 * PropertyChanged with an empty name on model changes, and destroyer lists. Its teardown clears
 * managed state before disposing the observer and then the handle. DialogViewModelBase14 adds four
 * plain dialog command slots. WireframeSplineCurvesManagerViewModel wraps five manager values as
 * editable view models, adds three commands, and reads and writes the conversion action directly
 * on the manager, with a second observer that announces ConversionAction. Its Dispose frees those
 * values and that observer before the base teardown runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
namespace ManagedUI.Interop {

    [System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class NativeCurvesViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
        private PropertyChangedEventHandler _PropertyChanged;
        private System.EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;
        /// <summary>
        /// Holds the manager pointer that RawNativeModel reads. It is reset in ReleaseManagedState
        /// and disposed last in Dispose(true).
        /// </summary>
        protected readonly global::NativeSplineCurvesHandle m_spNativeModel;
        /// <summary>
        /// Keeps the model observer registered. It is disposed before the handle.
        /// </summary>
        private readonly global::NativeCurvesObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Holds command setters joined by Delegate.Combine, so one call with null runs them all.
        /// </summary>
        private System.Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters for editable-value properties, called with null during teardown through
        /// DynamicInvoke.
        /// </summary>
        private readonly List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// The one DialogViewModelBase14's parameterless constructor calls: no manager.
        /// </summary>
        protected NativeCurvesViewModelBase() {
        }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeCurvesViewModelBase(global::IWireframeSplineCurvesManager *manager) {
            m_PropertyDestroyers = new List<System.Delegate>();
            m_spNativeModel = new global::NativeSplineCurvesHandle(manager);
            // The callback carries no property name, so PropertyChanged goes out with an empty
            // string, which binding clients read as a change to every property.
            m_spModelObserverImpl = new global::NativeCurvesObserver((NativeCurvesObserverCallbacks *)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Runs the command setters, then the property setters, each with null, and only then
        /// resets the handle.
        /// </summary>
        private void ReleaseManagedState() {
            if (m_CommandDestroyer != null) {
                m_CommandDestroyer(null);
                // Nulled so that a repeated teardown skips the command setters.
                m_CommandDestroyer = null;
            }
            foreach(System.Delegate item in this.m_PropertyDestroyers) {
                // DynamicInvoke lets one loop call setters whose parameter types differ, and null
                // fits any of them.
                item.DynamicInvoke(new object[]{null});
            }
            m_spNativeModel.reset();
            if(!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Synchronized locks the instance, so a concurrent add and remove do not drop a
        /// subscriber.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged {[MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this._PropertyChanged, value);
                System.GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this._PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object @sender, PropertyChangedEventArgs propertyName) {
            // Reading the field once keeps a concurrent unsubscribe from nulling the handler
            // between the check and the call.
            PropertyChangedEventHandler handler = this._PropertyChanged;
            if(handler != null)
                handler(@sender, propertyName);
        }

        /// <summary>
        /// The model observer calls this with an empty name to announce a change to every property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {[MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._ErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this._ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._ErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this._ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object @sender, DataErrorsChangedEventArgs propertyName) {
            System.EventHandler<DataErrorsChangedEventArgs> handler = this._ErrorsChanged;
            if(handler != null)
                handler(@sender, propertyName);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IWireframeSplineCurvesManager *RawNativeModel {
            get {
                // KeepAlive holds this view model, and with it its handle, reachable until the
                // pointer has been read.
                global::IWireframeSplineCurvesManager *ret = m_spNativeModel.GetNativeCurves();
                System.GC.KeepAlive(this);
                return ret;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // When disposing is false, nothing is released at this level.
            if(disposing) {
                try {
                    ReleaseManagedState();
                }
                finally {
                    // The nested finally blocks run the observer and handle disposals even if an
                    // earlier step throws.
                    try {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            // No finalizer call is needed once Dispose(true) has run.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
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

namespace ZENVEVEL.Interop {

    /// <summary>
    /// Its four command properties use plain fields. Setting them raises no PropertyChanged and
    /// registers no destroyer, so teardown leaves them alone.
    /// </summary>
    public class DialogViewModelBase14 : ManagedUI.Interop.NativeCurvesViewModelBase, System.IDisposable {
        private ICommand _OKCommand;

        private ICommand _ApplyCommand;

        private ICommand _CancelCommand;

        private ICommand _HelpCommand;

        public DialogViewModelBase14() {
        }

        protected unsafe DialogViewModelBase14(global::IWireframeSplineCurvesManager *manager)
            : base(manager) {
        }

        public ICommand OKCommand {
            get {
                return _OKCommand;
            }
            set {
                _OKCommand = value;
            }
        }

        public ICommand ApplyCommand {
            get {
                return _ApplyCommand;
            }
            set {
                _ApplyCommand = value;
            }
        }

        public ICommand CancelCommand {
            get {
                return _CancelCommand;
            }
            set {
                _CancelCommand = value;
            }
        }

        public ICommand HelpCommand {
            get {
                return _HelpCommand;
            }
            set {
                _HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Passes the flag through, because this level owns nothing to release.
            if (disposing) {
                base.Dispose(true);
            }
            else {
                base.Dispose(false);
            }
        }
    }

    public partial class WireframeSplineCurvesManagerViewModel : DialogViewModelBase14 {
        /// <summary>
        /// Plain command fields: nothing registers them with the base, so teardown leaves them set.
        /// </summary>
        private ICommand _ReselectAllChainsCommand;

        private ICommand _SetConversionActionCommand;

        private ICommand _SelectLevelCommand;
        private ManagedUI.Interop.EditableDoubleViewModel _Tolerance;
        private ManagedUI.Interop.EditableIntViewModel _Level;

        private ManagedUI.Interop.EditableBoolViewModel _UseSharpCornerSmoothing;

        private ManagedUI.Interop.EditableDoubleViewModel _SharpCornerDetectionAngle;

        private ManagedUI.Interop.EditableDoubleViewModel _BlendDistance;

        private bool m_IsDisposed;
        /// <summary>
        /// Raw pointer to the conversion action's observer, created in the constructor. Only
        /// ReleaseEditableValues deletes it.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver *m_pConversionActionObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeSplineCurvesManagerViewModel(global::IWireframeSplineCurvesManager *manager)
            : base(manager) {
            // These setters register no destroyer, so the base teardown does not clear them.
            // ReleaseEditableValues disposes them instead.
            Tolerance = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetTolerance());
            Level = new ManagedUI.Interop.EditableIntViewModel(manager->GetLevel());
            UseSharpCornerSmoothing = new ManagedUI.Interop.EditableBoolViewModel(manager->GetUseSharpCornerSmoothing());
            SharpCornerDetectionAngle = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetSharpCornerDetectionAngle());
            BlendDistance = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetBlendDistance());
            // Announces ConversionAction by name whenever the action's model changes, including
            // after the ConversionAction setter writes it.
            m_pConversionActionObserver = Module1.ObserveModel(&manager->GetConversionAction()->Model, () => RaisePropertyChanged("ConversionAction"));
            // The parameter is ignored, and RawNativeModel is read each time the command runs.
            ReselectAllChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAllChains());
            // The string parameter names the action, and OnSetConversionActionCommand parses it.
            SetConversionActionCommand = new DelegateCommand<string>(OnSetConversionActionCommand);
            SelectLevelCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectLevel());
        }

        /// <summary>
        /// Disposes only the editable values this class holds, and the observer of the conversion
        /// action; the commands are left to the base.
        /// </summary>
        private unsafe void ReleaseEditableValues() {
            (_Tolerance as System.IDisposable)?.Dispose();
            (_Level as System.IDisposable)?.Dispose();
            (_UseSharpCornerSmoothing as System.IDisposable)?.Dispose();
            (_SharpCornerDetectionAngle as System.IDisposable)?.Dispose();
            (_BlendDistance as System.IDisposable)?.Dispose();
            // The handle still holds the manager here, because the base resets it only after this
            // method returns.
            Module1.DeleteObserver(m_pConversionActionObserver);
            // Cleared so that the field does not point at the deleted observer.
            m_pConversionActionObserver = null;
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Plain setter: assigning a new command raises no PropertyChanged, so a bound control
        /// keeps the command it already read.
        /// </summary>
        public ICommand ReselectAllChainsCommand {
            get {
                return _ReselectAllChainsCommand;
            }
            set {
                _ReselectAllChainsCommand = value;
            }
        }

        public ICommand SetConversionActionCommand {
            get {
                return _SetConversionActionCommand;
            }
            set {
                _SetConversionActionCommand = value;
            }
        }

        public ICommand SelectLevelCommand {
            get {
                return _SelectLevelCommand;
            }
            set {
                _SelectLevelCommand = value;
            }
        }

        /// <summary>
        /// Plain setter: a replaced value is neither announced nor disposed here.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Tolerance {
            get {
                return _Tolerance;
            }
            set {
                _Tolerance = value;
            }
        }

        public ManagedUI.Interop.EditableIntViewModel Level {
            get {
                return _Level;
            }
            set {
                _Level = value;
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel UseSharpCornerSmoothing {
            get {
                return _UseSharpCornerSmoothing;
            }
            set {
                _UseSharpCornerSmoothing = value;
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel SharpCornerDetectionAngle {
            get {
                return _SharpCornerDetectionAngle;
            }
            set {
                _SharpCornerDetectionAngle = value;
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel BlendDistance {
            get {
                return _BlendDistance;
            }
            set {
                _BlendDistance = value;
            }
        }

        private void OnSetConversionActionCommand(string action) {
            // Enum.Parse accepts a member name or a number string, so "Blank" and "1" both give
            // Blank (1). The match is case-sensitive, so "blank" throws, as do null and unknown
            // names, before the manager is touched.
            PostConversionAction eValue = (PostConversionAction)System.Enum.Parse(typeof(PostConversionAction), action);
            // Goes through the property setter, which writes to the manager. The notification
            // comes back through the conversion-action observer.
            ConversionAction = eValue;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class's own values and observer are released first, inside try, so the base
            // teardown in finally still runs if one of them throws.
            if (disposing) {
                try {
                    ReleaseEditableValues();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Values cross to the native side as their int. For example, Move is written as 3, and a
        /// native 2 reads back as Delete.
        /// </summary>
        public enum PostConversionAction : int {
            Keep = 0,
            Blank = 1,
            Delete = 2,
            Move = 3,
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PostConversionAction ConversionAction
        {
            get
            {
                return (PostConversionAction)RawNativeModel->GetConversionAction()->GetValue();
            }
            set
            {
                RawNativeModel->GetConversionAction()->SetValue((int)value);
            }
        }
    }
}
