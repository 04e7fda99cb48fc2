/*
 * Backs the helix dialog. It adds three commands and editable double value models for height,
 * revolutions, radius, pitch, taper angle and rotation angle to the dialog commands inherited from
 * DialogViewModelBase7. Each destroyer clears its field, raises PropertyChanged with the property
 * name, and then disposes what the field held. OnEnumDirectionCommand converts a command parameter
 * string into a HelixDirection and assigns it to Direction. Dispose sets this class's flag and
 * then chains to DialogViewModelBase7, which in turn reaches the base that releases the native
 * handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using MCCoreBase.ViewModels;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeHelixManagerViewModel : DialogViewModelBase7
    {
        /// <summary>
        /// By declaration order Counterclockwise = 0 and Clockwise = 1, so a parameter of "1"
        /// parses to Clockwise.
        /// </summary>
        public enum HelixDirection
        {
            Counterclockwise,
            Clockwise
        }

        /// <summary>
        /// Separate from the disposed flags of the base classes. Only this class's OnDisposing and
        /// Dispose set it.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_ReselectBasePointCommand;

        private ICommand m_SelectHeightCommand;

        private ICommand m_EnumDirectionCommand;

        /// <summary>
        /// Each value model below is disposed directly by its destroyer, because its field type
        /// exposes Dispose without a cast.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Height;

        private ManagedUI.Interop.EditableDoubleViewModel m_Revolutions;

        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;

        private ManagedUI.Interop.EditableDoubleViewModel m_Pitch;

        private ManagedUI.Interop.EditableDoubleViewModel m_TaperAngle;

        private ManagedUI.Interop.EditableDoubleViewModel m_RotationAngle;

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

        [DisplayName("ReselectBasePointCommand")]
        public ICommand ReselectBasePointCommand
        {
            get { return this.m_ReselectBasePointCommand; }
        }
        private void DestroyReselectBasePointCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Captured before clearing, so listeners that re-read the property during the
            // notification get null, not the command about to be disposed.
            ICommand reselectBasePointCommand = this.m_ReselectBasePointCommand;
            this.m_ReselectBasePointCommand = null;
            base.RaisePropertyChanged("ReselectBasePointCommand");
            // ICommand does not imply IDisposable, so commands that do not implement it are simply
            // dropped.
            IDisposable disposable = reselectBasePointCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("SelectHeightCommand")]
        public ICommand SelectHeightCommand
        {
            get { return this.m_SelectHeightCommand; }
        }
        private void DestroySelectHeightCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Same clear, notify, conditional-dispose order as the base-point command.
            ICommand selectHeightCommand = this.m_SelectHeightCommand;
            this.m_SelectHeightCommand = null;
            base.RaisePropertyChanged("SelectHeightCommand");
            IDisposable disposable = selectHeightCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("EnumDirectionCommand")]
        public ICommand EnumDirectionCommand
        {
            get { return this.m_EnumDirectionCommand; }
        }
        private void DestroyEnumDirectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Same order. A second call finds null, notifies again and disposes nothing.
            ICommand enumDirectionCommand = this.m_EnumDirectionCommand;
            this.m_EnumDirectionCommand = null;
            base.RaisePropertyChanged("EnumDirectionCommand");
            IDisposable disposable = enumDirectionCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyHeightProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel height = this.m_Height;
            this.m_Height = null;
            // Listeners hear about Height only after the field is null, and the old model is
            // disposed after that.
            base.RaisePropertyChanged("Height");
            if (height != null)
            {
                height.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRevolutionsProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel revolutions = this.m_Revolutions;
            this.m_Revolutions = null;
            // Same clear-notify-dispose order as the height destroyer.
            base.RaisePropertyChanged("Revolutions");
            if (revolutions != null)
            {
                revolutions.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRadiusProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel radius = this.m_Radius;
            this.m_Radius = null;
            // Same order. A null field skips disposal but still raises the notification.
            base.RaisePropertyChanged("Radius");
            if (radius != null)
            {
                radius.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyPitchProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel pitch = this.m_Pitch;
            this.m_Pitch = null;
            // Same clear-notify-dispose order as the other value-model destroyers.
            base.RaisePropertyChanged("Pitch");
            if (pitch != null)
            {
                pitch.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyTaperAngleProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel taperAngle = this.m_TaperAngle;
            this.m_TaperAngle = null;
            // The old taper-angle model is disposed only after the notification has gone out.
            base.RaisePropertyChanged("TaperAngle");
            if (taperAngle != null)
            {
                taperAngle.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void DestroyRotationAngleProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel rotationAngle = this.m_RotationAngle;
            this.m_RotationAngle = null;
            // Same order as the height destroyer.
            base.RaisePropertyChanged("RotationAngle");
            if (rotationAngle != null)
            {
                rotationAngle.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        private void OnEnumDirectionCommand(string value)
        {
            // Case-sensitive parse. "Clockwise" gives Clockwise, "clockwise" throws
            // ArgumentException, and null throws ArgumentNullException. "5" yields the undeclared
            // value 5 without an error, and that value is assigned to Direction.
            this.Direction = (HelixDirection) Enum.Parse(typeof(HelixDirection), value);
            GC.KeepAlive(this);
            return;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The base call sits in finally, so it runs even if something in this block
                // throws.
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
                // Nothing to release at this level on the finalizer path, so only false is
                // forwarded to DialogViewModelBase7.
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
