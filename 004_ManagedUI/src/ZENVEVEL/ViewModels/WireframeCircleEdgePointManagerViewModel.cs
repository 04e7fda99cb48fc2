/*
 * View model holding editable child view models (booleans, two doubles and a geometry type), three
 * reselect commands, and a mode command that parses strings into SelectionMode. Each child and
 * command has a destroyer that follows one order: flag the destroy phase, null the field, raise
 * the change, then dispose the old object. Its RaisePropertyChanged override makes any Mode change
 * also refresh the three EnableEdgePoint properties. Disposal forwards to DialogCommandsViewModel.
 * Nested types add an editable geometry-type view model and the two enums.
 */
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCircleEdgePointManagerViewModel : DialogCommandsViewModel
    {
        #region IDisposable
        /// <summary>
        /// Set on the first Dispose(true), but it does not stop later calls from reaching the base.
        /// </summary>
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }

                base.Dispose(true);
            }
            else
            {
                // The non-disposing path only forwards to the base class.
                base.Dispose(false);
            }
        }

        #endregion

        #region CreateAdditionalGeometry
        /// <summary>
        /// The child view models below belong to this instance; each is disposed by its destroyer
        /// after being cleared.
        /// </summary>
        private EditableBoolViewModel m_CreateAdditionalGeometry;

        /// <summary>
        /// Every child property here uses this pattern: flag the destroy phase, null the field,
        /// announce the change so bindings release the child, then dispose the old child. The
        /// null-conditional call covers a child that was never created or has already been
        /// destroyed.
        /// </summary>
        private void DestroyCreateAdditionalGeometryProperty()
        {
            m_InPropertyDestroyer = true;

            var CreateAdditionalGeometry = m_CreateAdditionalGeometry;
            m_CreateAdditionalGeometry = null;
            RaisePropertyChanged("CreateAdditionalGeometry");
            CreateAdditionalGeometry?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region CurrentGeometryType
        /// <summary>
        /// Geometry-type child whose disposal goes through EditableGeometryTypeViewModel down to
        /// EditableValueViewModelBase3.
        /// </summary>
        private EditableGeometryTypeViewModel m_CurrentGeometryType;

        private void DestroyCurrentGeometryTypeProperty()
        {
            m_InPropertyDestroyer = true;

            var CurrentGeometryType = m_CurrentGeometryType;
            m_CurrentGeometryType = null;
            // This notification goes through the override below, which adds extra notifications
            // only for the name Mode.
            RaisePropertyChanged("CurrentGeometryType");
            CurrentGeometryType?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// After the named property, a change to Mode also raises EnableEdgePoint1,
        /// EnableEdgePoint2 and EnableEdgePoint3, so bindings that depend on the mode refresh.
        /// string.Compare here is case-sensitive, so "mode" raises only itself.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            // The named property is raised first, before any dependents.
            base.RaisePropertyChanged(propertyName);

            if (string.Compare(propertyName, "Mode") == 0)
            {
                base.RaisePropertyChanged("EnableEdgePoint1");
                base.RaisePropertyChanged("EnableEdgePoint2");
                base.RaisePropertyChanged("EnableEdgePoint3");
            }
        }

        #region EnumModeCommand
        private ICommand m_EnumModeCommand;

        [DisplayName("EnumModeCommand")]
        public ICommand EnumModeCommand
        {
            get
            {
                return m_EnumModeCommand;
            }
        }

        /// <summary>
        /// Same clear, announce, dispose order as the child destroyers; a command that does not
        /// implement IDisposable is only cleared.
        /// </summary>
        private void DestroyEnumModeCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var enumModeCommand = m_EnumModeCommand;
            m_EnumModeCommand = null;
            RaisePropertyChanged("EnumModeCommand");

            var disposable = enumModeCommand as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Maps a command parameter string to SelectionMode through Enum.Parse and assigns Mode.
        /// For example, "ThreePoints" yields ThreePoints (2), and because Enum.Parse also accepts
        /// digits, "3" yields ThreePointsTangent. An unknown name throws ArgumentException and a
        /// null string throws ArgumentNullException, both before Mode is assigned.
        /// </summary>
        private void OnEnumModeCommand(string value)
        {
            this.Mode = (ZENVEVEL.ViewModels.WireframeCircleEdgePointManagerViewModel.SelectionMode)System.Enum.Parse(ZENVEVEL.ViewModels.WireframeCircleEdgePointManagerViewModel.SelectionMode.TwoPoints.GetType(), value);
            System.GC.KeepAlive(this);
        }
        #endregion

        #region ReselectEdgePoint1Command
        /// <summary>
        /// Three reselect commands follow, one per edge point, each exposed read-only and cleared
        /// by its own destroyer.
        /// </summary>
        private ICommand m_ReselectEdgePoint1Command;

        [DisplayName("ReselectEdgePoint1Command")]
        public ICommand ReselectEdgePoint1Command
        {
            get
            {
                return m_ReselectEdgePoint1Command;
            }
        }

        private void DestroyReselectEdgePoint1CommandProperty()
        {
            m_InPropertyDestroyer = true;

            var reselectEdgePoint1Command = m_ReselectEdgePoint1Command;
            m_ReselectEdgePoint1Command = null;
            RaisePropertyChanged("ReselectEdgePoint1Command");

            // The as-cast yields null for a command without IDisposable, which is then only
            // cleared.
            var disposable = reselectEdgePoint1Command as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        #endregion

        #region ReselectEdgePoint2Command
        private ICommand m_ReselectEdgePoint2Command;

        [DisplayName("ReselectEdgePoint2Command")]
        public ICommand ReselectEdgePoint2Command
        {
            get
            {
                return m_ReselectEdgePoint2Command;
            }
        }

        private void DestroyReselectEdgePoint2CommandProperty()
        {
            m_InPropertyDestroyer = true;

            var reselectEdgePoint2Command = m_ReselectEdgePoint2Command;
            m_ReselectEdgePoint2Command = null;
            RaisePropertyChanged("ReselectEdgePoint2Command");

            var disposable = reselectEdgePoint2Command as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        #endregion

        #region ReselectEdgePoint3Command
        private ICommand m_ReselectEdgePoint3Command;

        [DisplayName("ReselectEdgePoint3Command")]
        public ICommand ReselectEdgePoint3Command
        {
            get
            {
                return m_ReselectEdgePoint3Command;
            }
        }

        private void DestroyReselectEdgePoint3CommandProperty()
        {
            m_InPropertyDestroyer = true;

            var reselectEdgePoint3Command = m_ReselectEdgePoint3Command;
            m_ReselectEdgePoint3Command = null;
            RaisePropertyChanged("ReselectEdgePoint3Command");

            var disposable = reselectEdgePoint3Command as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        #endregion

        #region EnableTangent
        /// <summary>
        /// Boolean child torn down like the others, but not re-raised on Mode changes.
        /// </summary>
        private EditableBoolViewModel m_EnableTangent;

        private void DestroyEnableTangentProperty()
        {
            m_InPropertyDestroyer = true;

            var EnableTangent = m_EnableTangent;
            m_EnableTangent = null;
            RaisePropertyChanged("EnableTangent");
            EnableTangent?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region EnableEdgePoint1
        /// <summary>
        /// Besides its own destroyer notification, this property is re-announced from
        /// RaisePropertyChanged whenever Mode changes.
        /// </summary>
        private EditableBoolViewModel m_EnableEdgePoint1;

        private void DestroyEnableEdgePoint1Property()
        {
            m_InPropertyDestroyer = true;

            var EnableEdgePoint1 = m_EnableEdgePoint1;
            m_EnableEdgePoint1 = null;
            RaisePropertyChanged("EnableEdgePoint1");
            EnableEdgePoint1?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region IsSelectingEdgePoint1
        /// <summary>
        /// The IsSelectingEdgePoint children are separate from the EnableEdgePoint ones and are not
        /// re-raised on Mode changes.
        /// </summary>
        private EditableBoolViewModel m_IsSelectingEdgePoint1;

        private void DestroyIsSelectingEdgePoint1Property()
        {
            m_InPropertyDestroyer = true;

            var IsSelectingEdgePoint1 = m_IsSelectingEdgePoint1;
            m_IsSelectingEdgePoint1 = null;
            RaisePropertyChanged("IsSelectingEdgePoint1");
            IsSelectingEdgePoint1?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region EnableEdgePoint2
        /// <summary>
        /// Second of the three properties re-announced on each Mode change.
        /// </summary>
        private EditableBoolViewModel m_EnableEdgePoint2;

        private void DestroyEnableEdgePoint2Property()
        {
            m_InPropertyDestroyer = true;

            var EnableEdgePoint2 = m_EnableEdgePoint2;
            m_EnableEdgePoint2 = null;
            RaisePropertyChanged("EnableEdgePoint2");
            EnableEdgePoint2?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region IsSelectingEdgePoint2
        private EditableBoolViewModel m_IsSelectingEdgePoint2;

        private void DestroyIsSelectingEdgePoint2Property()
        {
            m_InPropertyDestroyer = true;

            var IsSelectingEdgePoint2 = m_IsSelectingEdgePoint2;
            m_IsSelectingEdgePoint2 = null;
            RaisePropertyChanged("IsSelectingEdgePoint2");
            IsSelectingEdgePoint2?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region EnableEdgePoint3
        /// <summary>
        /// Third of the three properties re-announced on each Mode change.
        /// </summary>
        private EditableBoolViewModel m_EnableEdgePoint3;

        private void DestroyEnableEdgePoint3Property()
        {
            m_InPropertyDestroyer = true;

            var EnableEdgePoint3 = m_EnableEdgePoint3;
            m_EnableEdgePoint3 = null;
            RaisePropertyChanged("EnableEdgePoint3");
            EnableEdgePoint3?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region IsSelectingEdgePoint3
        private EditableBoolViewModel m_IsSelectingEdgePoint3;

        private void DestroyIsSelectingEdgePoint3Property()
        {
            m_InPropertyDestroyer = true;

            var IsSelectingEdgePoint3 = m_IsSelectingEdgePoint3;
            m_IsSelectingEdgePoint3 = null;
            RaisePropertyChanged("IsSelectingEdgePoint3");
            IsSelectingEdgePoint3?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region Radius
        /// <summary>
        /// Radius and Diameter are separate EditableDoubleViewModel children, each torn down by its
        /// own destroyer.
        /// </summary>
        private EditableDoubleViewModel m_Radius;

        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;

            var Radius = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            Radius?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region Diameter
        private EditableDoubleViewModel m_Diameter;

        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;

            var Diameter = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            Diameter?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        public partial class EditableGeometryTypeViewModel : EditableEnumValueViewModel2
        {
            #region IDisposable
            /// <summary>
            /// Flag private to the nested class, distinct from the outer class's m_IsDisposed and
            /// from those in its base classes.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// The disposal chain runs through EditableEnumValueViewModel2 and
            /// EditableValueViewModelBase3 down to NativeViewModelBase8, each level passing on the
            /// same disposing flag.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }

                    base.Dispose(true);
                }
                else
                {
                    base.Dispose(false);
                }
            }
            #endregion
        }

        #region Nested : GeometryType
        /// <summary>
        /// Enum.Parse accepts the member names or the numbers 0 to 2 for this enum; for example,
        /// "Sheet" or "1" gives Sheet.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet = 1,
            Mesh = 2,
        }
        #endregion

        #region Nested : SelectionMode
        /// <summary>
        /// Modes parsed by OnEnumModeCommand. TwoPoints there only supplies the enum Type for
        /// parsing, so any member would serve the same purpose.
        /// </summary>
        public enum SelectionMode
        {
            TwoPoints = 0,
            TwoPointsTangent = 1,
            ThreePoints = 2,
            ThreePointsTangent = 3,
        }
        #endregion
    }
}
