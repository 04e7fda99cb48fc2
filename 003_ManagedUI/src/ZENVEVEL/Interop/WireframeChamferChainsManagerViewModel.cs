/*
 * View model for the chamfer chains dialog, built over a native chains manager. The constructor
 * wraps the manager's distance, width and trim values in editable view models and observes the
 * manager's style model to raise Style changes. It also creates commands that set the style from a
 * name string and reselect all chains. Each private setter registers a teardown delegate, swaps
 * the value, notifies listeners and disposes the old value. Dispose deletes the style observer
 * before the base teardown runs those delegates.
 */
namespace ZENVEVEL.Interop
{
    using CNCSoftware.MVVM.Commands;
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public partial class WireframeChamferChainsManagerViewModel : DialogViewModel12
    {
        #region Private data members
        private bool m_IsDisposed;

        private ICommand m_EnumStyleCommand;
        private ICommand m_ReselectAllChainsCommand;

        private EditableDoubleViewModel m_Distance;
        private EditableDoubleViewModel m_Width;

        private EditableBoolViewModel m_TrimEntities;
        /// <summary>
        /// Raw observer pointer owned by this class, released in Dispose(true) and then set to
        /// null.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pStyleObserver;
        #endregion

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeChamferChainsManagerViewModel(IWireframeChamferChainsManager* manager)
            : base(manager)
        {
            // Assigning through the private setters stores each value and also registers its
            // teardown delegate.
            Distance = new EditableDoubleViewModel(manager->GetDistance());
            Width = new EditableDoubleViewModel(manager->GetWidth());
            TrimEntities = new EditableBoolViewModel(manager->GetTrimEntities());
            // The callback raises only Style. Style reads the manager each time, so nothing is
            // cached here.
            m_pStyleObserver = Module1.ObserveModel(&manager->GetStyle()->Model, () => RaisePropertyChanged("Style"));
            EnumStyleCommand = new DelegateCommand<string>(OnEnumStyleCommand);
            // The command ignores its parameter, and RawNativeModel is read each time the command
            // runs.
            ReselectAllChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAllChains());
        }

        #region Public interface
        [DisplayName("EnumStyle")]
        public ICommand EnumStyleCommand
        {
            get { return m_EnumStyleCommand; }
            private set
            {
                // A delegate is registered on every non-null assignment. At teardown that delegate
                // calls this setter with null, which disposes the current command.
                if (value != null)
                    RegisterCommandDestroyer(v => EnumStyleCommand = v);

                // Assigning the same instance again raises nothing and disposes nothing.
                if (!object.ReferenceEquals(m_EnumStyleCommand, value))
                {
                    var oldValue = m_EnumStyleCommand;
                    m_EnumStyleCommand = value;
                    RaisePropertyChanged("EnumStyleCommand");
                    // The old command is disposed only after listeners are told of the new one,
                    // and only if it implements IDisposable.
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAllChains")]
        public ICommand ReselectAllChainsCommand
        {
            get { return m_ReselectAllChainsCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => ReselectAllChainsCommand = v);

                if (!object.ReferenceEquals(m_ReselectAllChainsCommand, value))
                {
                    var oldValue = m_ReselectAllChainsCommand;
                    m_ReselectAllChainsCommand = value;
                    RaisePropertyChanged("ReselectAllChainsCommand");
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Distance
        {
            get { return m_Distance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Distance = v);

                // Same swap as the command setters, except that any non-null old value is
                // disposed, so a replaced editable view model must not be used again.
                if (!object.ReferenceEquals(m_Distance, value))
                {
                    var oldValue = m_Distance;
                    m_Distance = value;
                    RaisePropertyChanged("Distance");
                    if (oldValue != null)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Width
        {
            get { return m_Width; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Width = v);

                if (!object.ReferenceEquals(m_Width, value))
                {
                    var oldValue = m_Width;
                    m_Width = value;
                    RaisePropertyChanged("Width");
                    if (oldValue != null)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel TrimEntities
        {
            get { return m_TrimEntities; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => TrimEntities = v);

                if (!object.ReferenceEquals(m_TrimEntities, value))
                {
                    var oldValue = m_TrimEntities;
                    m_TrimEntities = value;
                    RaisePropertyChanged("TrimEntities");
                    if (oldValue != null)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Implementation
        private void OnEnumStyleCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts member names or numbers: "Width" and "1"
            // both give ChamferStyle.Width, which is stored on the manager as 1. An unknown name
            // throws ArgumentException before the manager is touched.
            Style = (ChamferStyle)Enum.Parse(typeof(ChamferStyle), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The observer is deleted before base.Dispose, so its Style callback is gone
                    // before the property teardown delegates run and the manager handle is reset.
                    Module1.DeleteObserver(m_pStyleObserver);
                    m_pStyleObserver = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalization path only the base runs, and the observer is not deleted.
                base.Dispose(false);
            }
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Members map by number to the manager's style value: Distance is 0 and Width is 1.
        /// Reordering them changes what is read and written.
        /// </summary>
        public enum ChamferStyle
        {
            Distance,
            Width,
        }
        #endregion

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe ChamferStyle Style
        {
            get
            {
                // The int from the manager is cast without a range check, so a value other than 0
                // or 1 yields an unnamed ChamferStyle.
                return (ChamferStyle)RawNativeModel->GetStyle()->GetValue();
            }
            set
            {
                RawNativeModel->GetStyle()->SetValue((int)value);
            }
        }
    }
}
