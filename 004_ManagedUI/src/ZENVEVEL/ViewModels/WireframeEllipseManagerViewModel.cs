/*
 * Backs the ellipse dialog. It holds editable value models for two radii, the sweep start and end,
 * rotation and tolerance, two bool options, a geometry-type value model, and four commands. Each
 * Destroy…Property method clears one field, raises PropertyChanged for it, and only then disposes
 * the old object, so bound views see the property become null before the object is torn down.
 * OnEnumCreateEllipseWithCommand turns a command parameter string into a CurveType. The nested
 * EditableGeometryTypeViewModel and the outer class each keep their own disposed flag and always
 * forward to the base Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeEllipseManagerViewModel : DialogViewModel13
    {
        /// <summary>
        /// By declaration order Surface = 0, Sheet = 1 and Mesh = 2.
        /// </summary>
        public enum GeometryType
        { Surface, Sheet, Mesh }

        /// <summary>
        /// NURBS = 0, Arcs = 1 and Lines = 2. OnEnumCreateEllipseWithCommand accepts either these
        /// names or their numbers.
        /// </summary>
        public enum CurveType
        { NURBS, Arcs, Lines }

        /// <summary>
        /// Value model for a geometry-type choice. On top of the inherited value model it adds only
        /// its own disposed flag and a Dispose override.
        /// </summary>
        public class EditableGeometryTypeViewModel : ManagedUI.Interop.AssignableValueViewModel2
        {
            /// <summary>
            /// Separate from the outer class's flag of the same name. Only this nested type reads
            /// or sets it.
            /// </summary>
            private bool m_IsDisposed;

            private void OnDisposing()
            {
                if (!this.m_IsDisposed)
                {
                    this.m_IsDisposed = true;
                }
                return;
            }


            private void OnFinalizing()
            {
                return;
            }



            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // With true, the return inside try still runs the finally, so base.Dispose(true)
                // is called and the block after the if, which calls base.Dispose(false), is
                // skipped. With false, control skips the if and reaches that block. Either way the
                // base is called exactly once per call.
                if (disposing)
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Disposed flag for the outer view model, set once by OnDisposing or Dispose.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Typed as the concrete bool value model, so its destroyer calls Dispose directly instead
        /// of casting.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_CreateAdditionalGeometry;

        private EditableGeometryTypeViewModel m_CurrentGeometryType;
        /// <summary>
        /// The commands are typed as ICommand, so their destroyers dispose them only when the
        /// instance also implements IDisposable.
        /// </summary>
        private ICommand m_EnumCreateEllipseWithCommand;

        private ICommand m_ReselectBasePointCommand;

        private ICommand m_SelectRadiusACommand;

        private ICommand m_SelectRadiusBCommand;

        /// <summary>
        /// Each double value model below is cleared, announced and disposed by its own destroyer.
        /// </summary>
        private EditableDoubleViewModel m_RadiusA;

        private EditableDoubleViewModel m_RadiusB;

        private EditableDoubleViewModel m_SweepAngleStart;

        private EditableDoubleViewModel m_SweepAngleEnd;

        private EditableDoubleViewModel m_RotationAngle;

        private EditableDoubleViewModel m_Tolerance;

        private EditableBoolViewModel m_CreateCenterPoint;

        private void OnDisposing()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
            return;
        }


        private void OnFinalizing()
        {
            return;
        }

        private void DestroyCreateAdditionalGeometryProperty()
        {
            // Sets the inherited flag that marks a property destroyer as having run. It is not
            // reset afterwards.
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel createAdditionalGeometry = this.m_CreateAdditionalGeometry;
            this.m_CreateAdditionalGeometry = null;
            // Notifying after clearing means a binding that re-reads CreateAdditionalGeometry gets
            // null, and the old model is disposed only after listeners have been told.
            base.RaisePropertyChanged("CreateAdditionalGeometry");
            if (createAdditionalGeometry != null)
            {
                createAdditionalGeometry.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyCurrentGeometryTypeProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableGeometryTypeViewModel currentGeometryType = this.m_CurrentGeometryType;
            this.m_CurrentGeometryType = null;
            base.RaisePropertyChanged("CurrentGeometryType");
            // Null here when the field was never set or this destroyer already ran. In that case
            // the notification still goes out but nothing is disposed.
            if (currentGeometryType != null)
            {
                currentGeometryType.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("EnumCreateEllipseWithCommand")]
        public ICommand EnumCreateEllipseWithCommand
        {
            get { return this.m_EnumCreateEllipseWithCommand; }
        }
        private void DestroyEnumCreateEllipseWithCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand enumCreateEllipseWithCommand = this.m_EnumCreateEllipseWithCommand;
            this.m_EnumCreateEllipseWithCommand = null;
            base.RaisePropertyChanged("EnumCreateEllipseWithCommand");
            // The cast yields null for a command type that does not implement IDisposable, and
            // that command is simply dropped.
            IDisposable disposable = enumCreateEllipseWithCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("ReselectBasePointCommand")]
        public ICommand ReselectBasePointCommand
        {
            get { return this.m_ReselectBasePointCommand; }
        }
        private void DestroyReselectBasePointCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand reselectBasePointCommand = this.m_ReselectBasePointCommand;
            this.m_ReselectBasePointCommand = null;
            // Same clear, notify, conditional-dispose order as the other command destroyers.
            base.RaisePropertyChanged("ReselectBasePointCommand");
            IDisposable disposable = reselectBasePointCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("SelectRadiusACommand")]
        public ICommand SelectRadiusACommand
        {
            get { return this.m_SelectRadiusACommand; }
        }
        private void DestroySelectRadiusACommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand selectRadiusACommand = this.m_SelectRadiusACommand;
            this.m_SelectRadiusACommand = null;
            // The old command is disposed only after the SelectRadiusACommand notification has
            // gone out.
            base.RaisePropertyChanged("SelectRadiusACommand");
            IDisposable disposable = selectRadiusACommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("SelectRadiusBCommand")]
        public ICommand SelectRadiusBCommand
        {
            get { return this.m_SelectRadiusBCommand; }
        }
        private void DestroySelectRadiusBCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand selectRadiusBCommand = this.m_SelectRadiusBCommand;
            this.m_SelectRadiusBCommand = null;
            // Same order as the radius A command destroyer.
            base.RaisePropertyChanged("SelectRadiusBCommand");
            IDisposable disposable = selectRadiusBCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRadiusAProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel radiusA = this.m_RadiusA;
            this.m_RadiusA = null;
            // The field is null before listeners hear about RadiusA, so they never read the
            // instance that is disposed next.
            base.RaisePropertyChanged("RadiusA");
            if (radiusA != null)
            {
                radiusA.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRadiusBProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel radiusB = this.m_RadiusB;
            this.m_RadiusB = null;
            // Same clear-notify-dispose order as the radius A destroyer.
            base.RaisePropertyChanged("RadiusB");
            if (radiusB != null)
            {
                radiusB.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroySweepAngleStartProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel sweepAngleStart = this.m_SweepAngleStart;
            this.m_SweepAngleStart = null;
            // A second call finds the field already null, raises the notification again and
            // disposes nothing.
            base.RaisePropertyChanged("SweepAngleStart");
            if (sweepAngleStart != null)
            {
                sweepAngleStart.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroySweepAngleEndProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel sweepAngleEnd = this.m_SweepAngleEnd;
            this.m_SweepAngleEnd = null;
            // Same order as the sweep start destroyer.
            base.RaisePropertyChanged("SweepAngleEnd");
            if (sweepAngleEnd != null)
            {
                sweepAngleEnd.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRotationAngleProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel rotationAngle = this.m_RotationAngle;
            this.m_RotationAngle = null;
            // The old model is disposed only after listeners are told that RotationAngle changed.
            base.RaisePropertyChanged("RotationAngle");
            if (rotationAngle != null)
            {
                rotationAngle.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyToleranceProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel tolerance = this.m_Tolerance;
            this.m_Tolerance = null;
            // Same clear-notify-dispose order as the other value-model destroyers.
            base.RaisePropertyChanged("Tolerance");
            if (tolerance != null)
            {
                tolerance.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyCreateCenterPointProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel createCenterPoint = this.m_CreateCenterPoint;
            this.m_CreateCenterPoint = null;
            // Same order. A null field skips the Dispose call.
            base.RaisePropertyChanged("CreateCenterPoint");
            if (createCenterPoint != null)
            {
                createCenterPoint.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void OnEnumCreateEllipseWithCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Arcs" gives CurveType.Arcs, "arcs" throws
            // ArgumentException, and null throws ArgumentNullException. A numeric string such as
            // "1" also gives Arcs, while "7" yields the undeclared value 7 without an error and is
            // assigned as is.
            this.CreateEllipseWith = (CurveType) Enum.Parse(typeof(CurveType), value);
            GC.KeepAlive(this);
            return;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The flag update sits in try so base.Dispose(true) in finally runs even if
                // something here throws.
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path has no work at this level and only forwards false to the
                // base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            return;
        }
    }
}
