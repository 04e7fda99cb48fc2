/*
 * View model for a rectangle dialog. It holds a command that chooses which of two points is being
 * edited, editable bool values for extra geometry and anchor-to-center, editable double values for
 * width and height, and a geometry-type wrapper over a native pointer. Each held value has a
 * private destroyer that clears it, raises PropertyChanged and then disposes it.
 * RaisePropertyChanged is overridden so a change to NumberSelected or AnchorToCenter also
 * refreshes EnablePoint1 and EnablePoint2. Disposal forwards to DialogViewModel16.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeRectangleManagerViewModel : DialogViewModel16
    {
        /// <summary>
        /// Private to this class, so it does not share state with any base class's flag of the same
        /// name.
        /// </summary>
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_SetCurrentlyEditingCommand;

        /// <summary>
        /// Read-only to callers; only DestroySetCurrentlyEditingCommandProperty changes the field
        /// in this class.
        /// </summary>
        [System.ComponentModel.DisplayName("SetCurrentlyEditingCommand")]
        public System.Windows.Input.ICommand SetCurrentlyEditingCommand
        {
            get
            {
                return m_SetCurrentlyEditingCommand;
            }
        }

        /// <summary>
        /// Nulls the field before notifying, so listeners read null, and disposes the old command
        /// afterwards only if it also implements IDisposable.
        /// </summary>
        private void DestroySetCurrentlyEditingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_SetCurrentlyEditingCommand;
            m_SetCurrentlyEditingCommand = null;
            RaisePropertyChanged("SetCurrentlyEditingCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The editable wrappers are assigned straight to IDisposable in their destroyers, so their
        /// types must implement it; no runtime cast is needed, unlike for the command field.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_CreateAdditionalGeometry;

        /// <summary>
        /// Clear, notify, then dispose: a binding that re-reads CreateAdditionalGeometry during the
        /// event gets null, not a disposed wrapper.
        /// </summary>
        private void DestroyCreateAdditionalGeometryProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel valueBeingDestroyed = m_CreateAdditionalGeometry;
            m_CreateAdditionalGeometry = null;
            RaisePropertyChanged("CreateAdditionalGeometry");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Typed by the nested wrapper declared at the end of this class.
        /// </summary>
        private WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel m_CurrentGeometryType;

        /// <summary>
        /// Same sequence for the geometry-type wrapper; disposing it runs the nested class's
        /// Dispose(true) and then EditableGeometryTypeViewModel2's.
        /// </summary>
        private void DestroyCurrentGeometryTypeProperty()
        {
            m_InPropertyDestroyer = true;
            WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel valueBeingDestroyed = m_CurrentGeometryType;
            m_CurrentGeometryType = null;
            RaisePropertyChanged("CurrentGeometryType");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private ManagedUI.Interop.EditableDoubleViewModel m_Width;

        /// <summary>
        /// Clears Width before the change is raised, then disposes the old double view model.
        /// </summary>
        private void DestroyWidthProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel valueBeingDestroyed = m_Width;
            m_Width = null;
            RaisePropertyChanged("Width");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private ManagedUI.Interop.EditableDoubleViewModel m_Height;

        /// <summary>
        /// Same clear, notify, dispose order for Height.
        /// </summary>
        private void DestroyHeightProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel valueBeingDestroyed = m_Height;
            m_Height = null;
            RaisePropertyChanged("Height");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private ManagedUI.Interop.EditableBoolViewModel m_AnchorToCenter;

        /// <summary>
        /// AnchorToCenter is in the list RaisePropertyChanged checks, so this destroyer also causes
        /// EnablePoint1 and EnablePoint2 notifications.
        /// </summary>
        private void DestroyAnchorToCenterProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel valueBeingDestroyed = m_AnchorToCenter;
            m_AnchorToCenter = null;
            RaisePropertyChanged("AnchorToCenter");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Toggles the point being edited from the command's string parameter. Choosing the point
        /// already being edited switches to None, and any other choice selects that point. For
        /// example, with CurrentlyEditing at One, "Two" gives Two, and a second "Two" gives None.
        /// </summary>
        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse here is case-sensitive, accepts a member name or a number ("1" gives Two)
            // and throws for null or an unknown name.
            PointToEdit parsed = (PointToEdit)System.Enum.Parse(typeof(PointToEdit), value);
            PointToEdit target = (parsed != CurrentlyEditing) ? parsed : PointToEdit.None;
            CurrentlyEditing = target;
        }

        /// <summary>
        /// Raises the named property first, then both EnablePoint properties when the name is
        /// NumberSelected or AnchorToCenter. The inner calls re-enter this override, but neither
        /// EnablePoint name is in the list, so recursion stops after one level: raising
        /// AnchorToCenter gives three notifications, AnchorToCenter, EnablePoint1, EnablePoint2.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // The list is rebuilt on each call, and List.Contains matches names exactly, case
            // included.
            var checkPoints = new System.Collections.Generic.List<string>();
            checkPoints.Add("NumberSelected");
            checkPoints.Add("AnchorToCenter");
            if (checkPoints.Contains(propertyName))
            {
                RaisePropertyChanged("EnablePoint1");
                RaisePropertyChanged("EnablePoint2");
            }
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The flag is set inside try, and base.Dispose(true) runs from finally, so the base is
            // reached even if the flag step throws, and on every repeated call.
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
                    base.Dispose(true);
                }
                
            }
            else
            {
                // Nothing local happens when not disposing; the call passes straight to the base
                // with false.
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
        /// None is where OnSetCurrentlyEditingCommand falls back to when the current point is
        /// picked again.
        /// </summary>
        public enum PointToEdit
        {
            One = 0,
            Two = 1,
            None = 2,
        }

        public enum GeometryType
        {
            Surface = 0,
            Sheet = 1,
            Mesh = 2,
        }

        /// <summary>
        /// Wraps a native editable geometry-type pointer; the constructor only hands it to
        /// EditableGeometryTypeViewModel2.
        /// </summary>
        public class EditableGeometryTypeViewModel : EditableGeometryTypeViewModel2
        {
            public unsafe EditableGeometryTypeViewModel(IWireframeRectangleManager.IEditableGeometryType* value)
                : base(value)
            {
            }

            private bool m_IsDisposed;

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // Like the outer class, it sets its own flag and always calls base.Dispose with
                // the same disposing value, the call sitting in finally.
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
                        base.Dispose(true);
                    }

                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
        }
    }

}
