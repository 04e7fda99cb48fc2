/*
 * Builds the extrude dialog's view model over a host manager pointer. The constructor wraps each
 * editable value the manager exposes in its own view model and creates commands that forward to
 * the native model. For each property or command it registers a destroyer, to be run at teardown.
 * Two enum properties are not cached: each get and set goes straight to the native model.
 */
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceExtrudeManagerViewModel
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or sets an enum value by name. Each
        /// registers the destroyer that releases it at Dispose.
        /// </summary>
        public unsafe SurfaceExtrudeManagerViewModel(ISurfaceExtrudeManager* manager)
            : base(manager)
        {
            // Each editable view model wraps the object the manager returns at construction. Its
            // field is assigned before its destroyer is registered.
            m_GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
            RegisterPropertyDestroyer(DestroyGeometryTypeAsProperty);
            // These lambdas ignore the command parameter. They read RawNativeModel each time they
            // run, rather than capturing the manager pointer passed to the constructor.
            m_ReselectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectChains());
            RegisterPropertyDestroyer(DestroyReselectChainsCommandProperty);
            m_ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
            RegisterPropertyDestroyer(DestroyReselectBasePointCommandProperty);
            // String commands go to named handlers, because their argument must become an enum
            // value.
            m_SetExtrudeAxisDirectionCommand = new DelegateCommand<string>(OnSetExtrudeAxisDirectionCommand);
            RegisterPropertyDestroyer(DestroySetExtrudeAxisDirectionCommandProperty);
            m_SelectVectorCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectVector());
            RegisterPropertyDestroyer(DestroySelectVectorCommandProperty);
            m_SetDirectionCommand = new DelegateCommand<string>(OnSetDirectionCommand);
            RegisterPropertyDestroyer(DestroySetDirectionCommandProperty);
            m_Height = new EditableDoubleViewModel(manager->GetHeight());
            RegisterPropertyDestroyer(DestroyHeightProperty);
            m_Scale = new EditableDoubleViewModel(manager->GetScale());
            RegisterPropertyDestroyer(DestroyScaleProperty);
            m_RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
            RegisterPropertyDestroyer(DestroyRotationAngleProperty);
            m_OffsetDistance = new EditableDoubleViewModel(manager->GetOffsetDistance());
            RegisterPropertyDestroyer(DestroyOffsetDistanceProperty);
            m_DraftAngle = new EditableDoubleViewModel(manager->GetDraftAngle());
            RegisterPropertyDestroyer(DestroyDraftAngleProperty);
            m_UseAxisDirection = new EditableBoolViewModel(manager->GetUseAxisDirection());
            RegisterPropertyDestroyer(DestroyUseAxisDirectionProperty);
        }

        /// <summary>
        /// The manager's extrude axis direction; SetExtrudeAxisDirectionCommand sets it by name.
        /// </summary>
        public unsafe AxisDirection ExtrudeAxisDirection
        {
            get
            {
                // Each get reads the native model afresh; no managed copy is kept. The integer is
                // cast without a check that it names a defined member, so a native 7 comes back as
                // (AxisDirection)7.
                return (AxisDirection)RawNativeModel->GetExtrudeAxisDirection()->GetValue();
            }
            set
            {
                // The native value is written first and the notification raised after, so
                // listeners re-reading the property see the new value. There is no equality check,
                // so setting the current value still notifies.
                RawNativeModel->GetExtrudeAxisDirection()->SetValue((int)value);
                RaisePropertyChanged("ExtrudeAxisDirection");
            }
        }

        /// <summary>
        /// The manager's extrude direction; SetDirectionCommand sets it by name.
        /// </summary>
        public unsafe ExtrudeDirection Direction
        {
            get
            {
                // Like ExtrudeAxisDirection, this reads the native value on every get and casts it
                // without a range check.
                return (ExtrudeDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                // The enum is stored as its underlying int, so the native side receives the
                // numeric value, not the name.
                RawNativeModel->GetDirection()->SetValue((int)value);
                RaisePropertyChanged("Direction");
            }
        }

        /// <summary>
        /// This and the getters below return the instances created in the constructor; a get never
        /// builds a new view model.
        /// </summary>
        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
        }

        public EditableDoubleViewModel Height
        {
            get
            {
                return m_Height;
            }
        }

        public EditableDoubleViewModel Scale
        {
            get
            {
                return m_Scale;
            }
        }

        public EditableDoubleViewModel RotationAngle
        {
            get
            {
                return m_RotationAngle;
            }
        }

        public EditableDoubleViewModel OffsetDistance
        {
            get
            {
                return m_OffsetDistance;
            }
        }

        public EditableDoubleViewModel DraftAngle
        {
            get
            {
                return m_DraftAngle;
            }
        }

        public EditableBoolViewModel UseAxisDirection
        {
            get
            {
                return m_UseAxisDirection;
            }
        }
    }
}
