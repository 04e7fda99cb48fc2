/*
 * Dialog view model split over two partial declarations. It owns two commands, two boolean child
 * view models and a geometry-type child view model, plus the BlendShape and GeometryType enums.
 * The first Dispose(true) tears these down in order through their destroyers, then hands off to
 * DialogViewModelBase, which destroys the OK, Apply, Cancel and Help commands. String command
 * arguments are parsed into BlendShape by name.
 */
using CNCSoftware.MVVM.Base;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public partial class SurfaceBlendThreeFilletsManagerViewModel : DialogViewModelBase
    {
        #region Private Members

        /// <summary>
        /// Set before the destroyers run, so a second Dispose(true) or a reentrant call from a
        /// PropertyChanged handler skips them.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the dialog's child view models and commands; the rest of teardown is done by DialogViewModelBase.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                        // Commands go first, then the child view models; each is cleared and
                        // announced before it is disposed.
                        DestroySetShapeCommandProperty();
                        DestroyReselectCommandProperty();
                        DestroyTrimSurfacesProperty();
                        DestroyKeepCurvesProperty();
                        DestroyGeometryTypeAsProperty();
                    }
                }
                finally
                {
                    // Always reached, so DialogViewModelBase destroys its own commands even if a
                    // destroyer here throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path the child view models and commands are left alone; only
                // the base runs.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}

namespace ZENVEVEL.ViewModels
{
    using ManagedUI.Interop;

    public partial class SurfaceBlendThreeFilletsManagerViewModel
    {

        #region EntryCommands

        private ICommand m_SetShapeCommand = null;

        /// <summary>
        /// SetShapeCommand
        /// </summary>
        [System.ComponentModel.DisplayName("SetShapeCommand")]
        public ICommand SetShapeCommand
        {
            get
            {
                return m_SetShapeCommand;
            }
        }


        /// <summary>
        /// Destroy the SetShapeCommand property
        /// </summary>
        private void DestroySetShapeCommandProperty()
        {
            // The flag is left set. The field is cleared and announced before the old command is
            // disposed.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SetShapeCommand;
            m_SetShapeCommand = null;
            RaisePropertyChanged("SetShapeCommand");
            // Only commands that implement IDisposable are disposed; the others are just dropped.
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region ButtonCommands

        private ICommand m_ReselectCommand = null;

        /// <summary>
        /// ReselectCommand
        /// </summary>
        [DisplayName("ReselectCommand")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }
        }


        /// <summary>
        /// Destroy the ReselectCommand property
        /// </summary>
        private void DestroyReselectCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ReselectCommand;
            m_ReselectCommand = null;
            // Uses the same clear, notify, dispose order as the SetShape destroyer.
            this.RaisePropertyChanged("ReselectCommand");
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Variables

        /// <summary>
        /// Child view model owned by this dialog; DestroyTrimSurfacesProperty disposes it on
        /// teardown.
        /// </summary>
        private EditableBoolViewModel m_TrimSurfaces;

        /// <summary>
        /// Destroy the TrimSurfaces property
        /// </summary>
        private void DestroyTrimSurfacesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_TrimSurfaces;
            m_TrimSurfaces = null;
            RaisePropertyChanged("TrimSurfaces");
            // Child view models are IDisposable by type, so no cast is needed, only a null check
            // for a child that was never set.
            if (null != oldValue)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private EditableBoolViewModel m_KeepCurves;

        /// <summary>
        /// Destroy the KeepCurves property
        /// </summary>
        private void DestroyKeepCurvesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_KeepCurves;
            m_KeepCurves = null;
            RaisePropertyChanged("KeepCurves");
            if (null != oldValue)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The geometry-type child is the last of this dialog's own members to be disposed.
        /// </summary>
        private EditableGeometryTypeViewModel m_GeometryTypeAs;

        /// <summary>
        /// Destroy the GeometryTypeAs property
        /// </summary>
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableGeometryTypeViewModel oldValue = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            if (null != oldValue)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region CustomCode

        /// <summary>
        /// ThreeSides is 0 and SixSides is 1, as default enum values.
        /// </summary>
        public enum BlendShape
        {
            /// <summary>
            /// ThreeSides
            /// </summary>
            ThreeSides,
            /// <summary>
            /// SixSides
            /// </summary>
            SixSides,
        }

        private void OnSetShapeCommand(string value)
        {
            unsafe
            {
                // Example: "SixSides" sets Shape to BlendShape.SixSides, and "1" also parses to
                // SixSides. An unknown or differently cased name throws ArgumentException. The
                // ThreeSides literal only provides the enum type.
                Shape = (BlendShape)Enum.Parse(((BlendShape)BlendShape.ThreeSides).GetType(), value);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The values are Surface 0, Sheet 1 and Mesh 2. EditableValueViewModel uses this enum for
        /// Value and for its standard and recent value collections.
        /// </summary>
        public enum GeometryType
        {
            /// <summary>
            /// Surface
            /// </summary>
            Surface,
            /// <summary>
            /// Sheet
            /// </summary>
            Sheet,
            /// <summary>
            /// Mesh
            /// </summary>
            Mesh,
        }
        #endregion
    }
}
