/*
 * View model for the chamfer entities dialog, built over a native entities manager. The
 * constructor wraps the two distances, the angle, the width and the trim flag in editable view
 * models. It observes the manager's style model to raise Style and adds a command that sets the
 * style from a name string. Raising Style also raises EnableDistance1, which follows the current
 * style. Setters register teardown delegates, notify listeners, then dispose old values; Dispose
 * deletes the style observer and then runs the base teardown.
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

    public partial class WireframeChamferEntitiesManagerViewModel : DialogViewModelBase5
    {
        #region Private data members
        private bool m_IsDisposed;

        private ICommand m_EnumStyleCommand;

        private EditableDoubleViewModel m_Distance1;
        private EditableDoubleViewModel m_Distance2;
        private EditableDoubleViewModel m_Angle;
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
        public unsafe WireframeChamferEntitiesManagerViewModel(IWireframeChamferEntitiesManager* manager)
            : base(manager)
        {
            // This runs after the base constructor, so the destroyer list already exists and the
            // entities observer is in place when these setters register their delegates.
            Distance1 = new EditableDoubleViewModel(manager->GetDistance1());
            Distance2 = new EditableDoubleViewModel(manager->GetDistance2());
            Angle = new EditableDoubleViewModel(manager->GetAngle());
            Width = new EditableDoubleViewModel(manager->GetWidth());
            TrimEntities = new EditableBoolViewModel(manager->GetTrimEntities());
            // Through the override below, each Style notification from this callback also raises
            // EnableDistance1.
            m_pStyleObserver = Module1.ObserveModel(&manager->GetStyle()->Model, () => RaisePropertyChanged("Style"));
            EnumStyleCommand = new DelegateCommand<string>(OnEnumStyleCommand);
        }

        #region Public interface
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Every notification passes through this override, including those from setters and
            // the base observer's empty name. Only "Style" adds a second event. The nested call
            // carries "EnableDistance1", which does not match, so the chain stops after one step.
            if (propertyName == "Style")
            {
                RaisePropertyChanged("EnableDistance1");
            }
        }

        [DisplayName("EnumStyle")]
        public ICommand EnumStyleCommand
        {
            get { return m_EnumStyleCommand; }
            private set
            {
                // Each non-null assignment adds another destroyer. At teardown the destroyer calls
                // this setter with null, which disposes the command if it is IDisposable.
                if (value != null)
                    RegisterCommandDestroyer(v => EnumStyleCommand = v);

                if (!object.ReferenceEquals(m_EnumStyleCommand, value))
                {
                    var oldValue = m_EnumStyleCommand;
                    m_EnumStyleCommand = value;
                    RaisePropertyChanged("EnumStyleCommand");
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Distance1
        {
            get { return m_Distance1; }
            private set
            {
                // At teardown the registered delegate calls this setter with null. A non-null old
                // value is disposed after Distance1 listeners are notified, so the replaced
                // instance must not be kept.
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Distance1 = v);

                if (!object.ReferenceEquals(m_Distance1, value))
                {
                    var oldValue = m_Distance1;
                    m_Distance1 = value;
                    RaisePropertyChanged("Distance1");
                    if (oldValue != null)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Distance2
        {
            get { return m_Distance2; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Distance2 = v);

                if (!object.ReferenceEquals(m_Distance2, value))
                {
                    var oldValue = m_Distance2;
                    m_Distance2 = value;
                    RaisePropertyChanged("Distance2");
                    if (oldValue != null)
                        ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Angle = v);

                // Reassigning the same instance raises no event and disposes nothing.
                if (!object.ReferenceEquals(m_Angle, value))
                {
                    var oldValue = m_Angle;
                    m_Angle = value;
                    RaisePropertyChanged("Angle");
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

        public bool EnableDistance1
        {
            // True for OneDistance, TwoDistance and DistanceAndAngle, and false only when Style is
            // Width (3). The value is not cached, so binding clients re-read it when the Style
            // event raises EnableDistance1.
            get { return Style != ChamferStyle.Width; }
        }
        #endregion

        #region Implementation
        private void OnEnumStyleCommand(string value)
        {
            // "DistanceAndAngle" and "2" both parse to DistanceAndAngle and are sent to the
            // manager as 2. An unknown name throws ArgumentException and leaves the style
            // unchanged.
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
                    // The observer is deleted before base.Dispose, so the Style callback, and the
                    // EnableDistance1 event it triggers, stop before the property and command
                    // teardown runs.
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
                // The finalization path skips the observer and only forwards to the base.
                base.Dispose(false);
            }
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Values 0 to 3, in this order, are the manager's integers, and both EnableDistance1 and
        /// the Style cast depend on that order.
        /// </summary>
        public enum ChamferStyle
        {
            OneDistance,
            TwoDistance,
            DistanceAndAngle,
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
                // The cast has no range check, so a manager value outside 0 to 3 becomes an
                // unnamed ChamferStyle, for which EnableDistance1 reports true.
                return (ChamferStyle)RawNativeModel->GetStyle()->GetValue();
            }
            set
            {
                RawNativeModel->GetStyle()->SetValue((int)value);
            }
        }
    }
}
