/*
 * Holds the bounding-box dialog's commands, editable values and expander flags, and tears them
 * down. Each Destroy…Property method detaches one member by nulling its field, announcing the
 * change and then disposing the old object. RaisePropertyChanged forwards every notification to
 * the base and, for a "Shape" or "Wrap" notification, sets each of the four expander flags to
 * whether Shape equals its own shape. The OnEnum…Command handlers turn a member name or number
 * into an enum value and assign it, and Dispose marks the object disposed and then hands on to the
 * base on both paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace ZENVEVEL.ViewModels
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using ManagedUI.Interop;


    public partial class BoundingBoxManagerViewModel
    {
        /// <summary>
        /// Set true by DestroyResources or Dispose(true) and never cleared, so later calls skip the
        /// marking step.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Command backing fields stay null until assigned; each is cleared by its Destroy…Property
        /// method, after which its getter returns null.
        /// </summary>
        private ICommand m_SelectEntitiesCommand;
        private ICommand m_EnumShapeCommand;
        private ICommand m_EnumAxisCommand;
        private ICommand m_EnumRectangularOriginCommand;
        private ICommand m_EnumCylindricalOriginCommand;
        private ICommand m_EnumDefineWrapUsingCommand;
        private ICommand m_EnumOrientationCommand;
        private ICommand m_SelectOrientationFaceCommand;
        private ICommand m_SelectOrientationManualCommand;
        /// <summary>
        /// Editable value view models; each Destroy…Property method nulls one of these and then
        /// disposes the old instance, skipping null.
        /// </summary>
        private EditableBoolViewModel m_AllEntities;
        private EditableBoolViewModel m_CenterOnAxis;
        private EditableDoubleViewModel m_AdditionalOffset;
        private EditableDoubleViewModel m_OffsetTolerance;
        private EditableDoubleViewModel m_SizeX;
        private EditableDoubleViewModel m_SizeY;
        private EditableDoubleViewModel m_SizeZ;
        private EditableDoubleViewModel m_CylindricalRadius;
        private EditableDoubleViewModel m_Height;
        private EditableDoubleViewModel m_SphericalRadius;
        private EditableBoolViewModel m_Incremental;
        private EditableBoolViewModel m_BothDirections;
        private EditableBoolViewModel m_CreateLinesAndArcs;
        private EditableBoolViewModel m_CreatePoints;
        private EditableBoolViewModel m_CreateCenterPoint;
        private EditableBoolViewModel m_CreateFaceCenterPoints;
        private EditableBoolViewModel m_CreateSolids;
        private EditableBoolViewModel m_CreateMesh;
        private EditableBoolViewModel m_CreateToolPlane;
        private EditableStringViewModel m_ToolPlaneName;
        private EditableBoolViewModel m_SetAsCurrentToolPlane;
        private EditableBoolViewModel m_SetWCSFromNewToolPlane;
        private EditableDoubleViewModel m_Volume;
        /// <summary>
        /// Backing flags for the four advanced expanders; RaisePropertyChanged rewrites all four
        /// whenever Shape or Wrap is announced.
        /// </summary>
        private bool m_RectangularSettingsAdvancedExpanderIsExpanded;
        private bool m_CylindricalSettingsAdvancedExpanderIsExpanded;
        private bool m_SphericalSettingsAdvancedExpanderIsExpanded;
        private bool m_WrapSettingsAdvancedExpanderIsExpanded;

        /// <summary>
        /// Idempotent: the flag only moves from false to true, so repeated calls change nothing.
        /// </summary>
        private void DestroyResources()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Empty, so the fields keep their default null and false values until assigned.
        /// </summary>
        private void InitResources()
        {

        }

        /// <summary>
        /// Every notification reaches the base first, then the Shape and Wrap names trigger an
        /// expander recompute. Each expander setter raises its own notification, which re-enters
        /// this method with a name in neither list, so the recursion stops after one level.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            #region 7
#pragma warning disable
            if (true)
            {
                // Matching is by exact, case-sensitive name: "shape" does not trigger the
                // recompute.
                var toCheck = new List<string>() { "Shape" };
                if (toCheck.Contains(propertyName))
                {
                    // Example: Shape moving from Rectangular to Spherical sets the Rectangular
                    // flag from true to false and the Spherical flag from false to true, raising
                    // two notifications; Cylindrical and Wrap stay false and raise none. A Shape
                    // value outside the four members closes all four.
                    RectangularSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Rectangular);
                    CylindricalSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Cylindrical);
                    SphericalSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Spherical);
                    WrapSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Wrap);
                }
            }
#pragma warning restore
            #endregion
            #region 7
#pragma warning disable
            if (true)
            {
                // A "Wrap" notification runs the same recompute from the current Shape, so the
                // flags follow Shape even when only Wrap was announced.
                var toCheck = new List<string>() { "Wrap" };
                if (toCheck.Contains(propertyName))
                {
                    RectangularSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Rectangular);
                    CylindricalSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Cylindrical);
                    SphericalSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Spherical);
                    WrapSettingsAdvancedExpanderIsExpanded = Shape.Equals(BoundingBoxShape.Wrap);
                }
            }
#pragma warning restore
            #endregion
        }

        /// <summary>
        /// DisplayName carries the property name as component-model metadata; bindings still
        /// resolve by the property's own name.
        /// </summary>
        [DisplayName("SelectEntitiesCommand")]
        public ICommand SelectEntitiesCommand
        {
            get
            {
                // Returns null before the command is assigned and after
                // DestroySelectEntitiesCommandProperty runs, so a binding can receive null.
                return m_SelectEntitiesCommand;
            }
        }

        /// <summary>
        /// The field is nulled before the notification so a listener re-reading the property gets
        /// null, and disposal comes last so the old command is still usable while listeners react.
        /// </summary>
        private void DestroySelectEntitiesCommandProperty()
        {
            // The flag is set before the notification, so it is already true while handlers of
            // that change run; it is not cleared here.
            m_InPropertyDestroyer = true;
            // ICommand does not require IDisposable, so the old command is disposed only if it
            // implements it; a null field skips disposal.
            ICommand value = m_SelectEntitiesCommand;
            m_SelectEntitiesCommand = null;
            RaisePropertyChanged("SelectEntitiesCommand");
            (value as IDisposable)?.Dispose();
            // KeepAlive keeps this view model reachable until teardown finishes, so it cannot be
            // finalized mid-method.
            GC.KeepAlive(this);
        }

        [DisplayName("EnumShapeCommand")]
        public ICommand EnumShapeCommand
        {
            get
            {
                return m_EnumShapeCommand;
            }
        }

        /// <summary>
        /// Listeners of "EnumShapeCommand" see null before the old command is disposed.
        /// </summary>
        private void DestroyEnumShapeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumShapeCommand;
            m_EnumShapeCommand = null;
            RaisePropertyChanged("EnumShapeCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumAxisCommand")]
        public ICommand EnumAxisCommand
        {
            get
            {
                return m_EnumAxisCommand;
            }
        }

        private void DestroyEnumAxisCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumAxisCommand;
            m_EnumAxisCommand = null;
            RaisePropertyChanged("EnumAxisCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumRectangularOriginCommand")]
        public ICommand EnumRectangularOriginCommand
        {
            get
            {
                return m_EnumRectangularOriginCommand;
            }
        }

        private void DestroyEnumRectangularOriginCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumRectangularOriginCommand;
            m_EnumRectangularOriginCommand = null;
            RaisePropertyChanged("EnumRectangularOriginCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumCylindricalOriginCommand")]
        public ICommand EnumCylindricalOriginCommand
        {
            get
            {
                return m_EnumCylindricalOriginCommand;
            }
        }

        private void DestroyEnumCylindricalOriginCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumCylindricalOriginCommand;
            m_EnumCylindricalOriginCommand = null;
            RaisePropertyChanged("EnumCylindricalOriginCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumDefineWrapUsingCommand")]
        public ICommand EnumDefineWrapUsingCommand
        {
            get
            {
                return m_EnumDefineWrapUsingCommand;
            }
        }

        private void DestroyEnumDefineWrapUsingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumDefineWrapUsingCommand;
            m_EnumDefineWrapUsingCommand = null;
            RaisePropertyChanged("EnumDefineWrapUsingCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumOrientationCommand")]
        public ICommand EnumOrientationCommand
        {
            get
            {
                return m_EnumOrientationCommand;
            }
        }

        private void DestroyEnumOrientationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_EnumOrientationCommand;
            m_EnumOrientationCommand = null;
            RaisePropertyChanged("EnumOrientationCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectOrientationFaceCommand")]
        public ICommand SelectOrientationFaceCommand
        {
            get
            {
                return m_SelectOrientationFaceCommand;
            }
        }

        private void DestroySelectOrientationFaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SelectOrientationFaceCommand;
            m_SelectOrientationFaceCommand = null;
            RaisePropertyChanged("SelectOrientationFaceCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectOrientationManualCommand")]
        public ICommand SelectOrientationManualCommand
        {
            get
            {
                return m_SelectOrientationManualCommand;
            }
        }

        /// <summary>
        /// Each command destroyer announces its exact property name, which must match the getter's
        /// name for bindings to refresh.
        /// </summary>
        private void DestroySelectOrientationManualCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SelectOrientationManualCommand;
            m_SelectOrientationManualCommand = null;
            RaisePropertyChanged("SelectOrientationManualCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Editable value destroyers follow the same order but call Dispose on the typed value; ?.
        /// skips a field already null, so a second call only re-raises the notification.
        /// </summary>
        private void DestroyAllEntitiesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_AllEntities;
            m_AllEntities = null;
            RaisePropertyChanged("AllEntities");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the editor is torn down; the Axis value set by OnEnumAxisCommand is not touched
        /// here.
        /// </summary>
        private void DestroyCenterOnAxisProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CenterOnAxis;
            m_CenterOnAxis = null;
            RaisePropertyChanged("CenterOnAxis");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyAdditionalOffsetProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_AdditionalOffset;
            m_AdditionalOffset = null;
            RaisePropertyChanged("AdditionalOffset");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyOffsetToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_OffsetTolerance;
            m_OffsetTolerance = null;
            RaisePropertyChanged("OffsetTolerance");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// SizeX, SizeY and SizeZ are torn down independently; calling only one leaves the other
        /// two editors bound and alive.
        /// </summary>
        private void DestroySizeXProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_SizeX;
            m_SizeX = null;
            RaisePropertyChanged("SizeX");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySizeYProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_SizeY;
            m_SizeY = null;
            RaisePropertyChanged("SizeY");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySizeZProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_SizeZ;
            m_SizeZ = null;
            RaisePropertyChanged("SizeZ");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// CylindricalRadius and SphericalRadius are separate editors with separate notification
        /// names, so destroying one leaves the other in place.
        /// </summary>
        private void DestroyCylindricalRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_CylindricalRadius;
            m_CylindricalRadius = null;
            RaisePropertyChanged("CylindricalRadius");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Height;
            m_Height = null;
            RaisePropertyChanged("Height");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySphericalRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_SphericalRadius;
            m_SphericalRadius = null;
            RaisePropertyChanged("SphericalRadius");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyIncrementalProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_Incremental;
            m_Incremental = null;
            RaisePropertyChanged("Incremental");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyBothDirectionsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_BothDirections;
            m_BothDirections = null;
            RaisePropertyChanged("BothDirections");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateLinesAndArcsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateLinesAndArcs;
            m_CreateLinesAndArcs = null;
            RaisePropertyChanged("CreateLinesAndArcs");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// CreatePoints, CreateCenterPoint and CreateFaceCenterPoints each have their own
        /// destroyer, so all three must run to release every point option.
        /// </summary>
        private void DestroyCreatePointsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreatePoints;
            m_CreatePoints = null;
            RaisePropertyChanged("CreatePoints");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateCenterPointProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateCenterPoint;
            m_CreateCenterPoint = null;
            RaisePropertyChanged("CreateCenterPoint");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateFaceCenterPointsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateFaceCenterPoints;
            m_CreateFaceCenterPoints = null;
            RaisePropertyChanged("CreateFaceCenterPoints");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateSolidsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateSolids;
            m_CreateSolids = null;
            RaisePropertyChanged("CreateSolids");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateMeshProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateMesh;
            m_CreateMesh = null;
            RaisePropertyChanged("CreateMesh");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateToolPlaneProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_CreateToolPlane;
            m_CreateToolPlane = null;
            RaisePropertyChanged("CreateToolPlane");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// ToolPlaneName is the only string editor here; its teardown matches the bool and double
        /// ones.
        /// </summary>
        private void DestroyToolPlaneNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel value = m_ToolPlaneName;
            m_ToolPlaneName = null;
            RaisePropertyChanged("ToolPlaneName");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySetAsCurrentToolPlaneProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_SetAsCurrentToolPlane;
            m_SetAsCurrentToolPlane = null;
            RaisePropertyChanged("SetAsCurrentToolPlane");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySetWCSFromNewToolPlaneProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_SetWCSFromNewToolPlane;
            m_SetWCSFromNewToolPlane = null;
            RaisePropertyChanged("SetWCSFromNewToolPlane");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyVolumeProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Volume;
            m_Volume = null;
            RaisePropertyChanged("Volume");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Computed from Shape in RaisePropertyChanged but still settable, so a value set directly
        /// stays until the next Shape or Wrap notification overwrites it.
        /// </summary>
        public bool RectangularSettingsAdvancedExpanderIsExpanded
        {
            // U1 marshals the bool as one byte for native interop rather than the four-byte
            // default.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_RectangularSettingsAdvancedExpanderIsExpanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The equality check suppresses redundant notifications and is what ends the
                // re-entry from RaisePropertyChanged.
                if (value != m_RectangularSettingsAdvancedExpanderIsExpanded)
                {
                    m_RectangularSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("RectangularSettingsAdvancedExpanderIsExpanded");
                }
            }
        }

        public bool CylindricalSettingsAdvancedExpanderIsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_CylindricalSettingsAdvancedExpanderIsExpanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Only a real change notifies, so a recompute that leaves this flag unchanged
                // raises nothing.
                if (value != m_CylindricalSettingsAdvancedExpanderIsExpanded)
                {
                    m_CylindricalSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("CylindricalSettingsAdvancedExpanderIsExpanded");
                }
            }
        }

        public bool SphericalSettingsAdvancedExpanderIsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_SphericalSettingsAdvancedExpanderIsExpanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value != m_SphericalSettingsAdvancedExpanderIsExpanded)
                {
                    m_SphericalSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("SphericalSettingsAdvancedExpanderIsExpanded");
                }
            }
        }

        public bool WrapSettingsAdvancedExpanderIsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_WrapSettingsAdvancedExpanderIsExpanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // This flag is distinct from the "Wrap" notification name that triggers a
                // recompute.
                if (value != m_WrapSettingsAdvancedExpanderIsExpanded)
                {
                    m_WrapSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("WrapSettingsAdvancedExpanderIsExpanded");
                }
            }
        }

        /// <summary>
        /// Enum.Parse here is case-sensitive, trims surrounding whitespace and accepts numbers:
        /// "Spherical" and "2" both give Spherical, "spherical" or an unknown name throws
        /// ArgumentException, null throws ArgumentNullException, and a throw skips the assignment.
        /// </summary>
        private void OnEnumShapeCommand(string value)
        {
            // GetType on a constant member is just typeof(BoundingBoxShape); any member would do.
            Shape = (BoundingBoxShape)Enum.Parse(BoundingBoxShape.Rectangular.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumAxisCommand(string value)
        {
            // Comma-separated names are combined by bitwise OR even without Flags: "X, Y" gives
            // 0|1 = Y, and "Y, Z" gives 1|2 = 3, an undefined axis.
            Axis = (CylinderAxis)Enum.Parse(CylinderAxis.X.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumRectangularOriginCommand(string value)
        {
            // Values follow declaration order from 0, so "4" parses to TopCenter and "10" to
            // TrueCenter; numbers past 10 still parse, to undefined values.
            RectangularOrigin = (RectangularOriginType)Enum.Parse(RectangularOriginType.TopBackLeft.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumCylindricalOriginCommand(string value)
        {
            // Top, Bottom and Center are 0, 1 and 2; the command parameter must spell one of them
            // or give its number.
            CylindricalOrigin = (CylindricalOriginType)Enum.Parse(CylindricalOriginType.Top.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumOrientationCommand(string value)
        {
            // Member names double as command parameters, so "Face" selects Face (2) and "Manual"
            // selects Manual (3).
            Orientation = (OrientationType)Enum.Parse(OrientationType.Cplane.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumDefineWrapUsingCommand(string value)
        {
            // "MinVolume" or "1" selects MinVolume; a parse failure throws before the assignment,
            // leaving DefineWrapUsing unchanged.
            DefineWrapUsing = (WrapType)Enum.Parse(WrapType.SilhouetteBoundary.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the explicit path the flag is set once; a second call skips it but still reaches
            // base.Dispose(true) through finally, so the base sees every call.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // finally ensures the base cleanup runs even if the step above throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path touches no managed fields, since objects they reference may
                // already have been finalized; it only forwards to the base.
                try
                {
                }
                finally
                {
                    // Passing false keeps the base on its finalizer path too.
                    base.Dispose(false);
                }
            }
        }
    }
}
