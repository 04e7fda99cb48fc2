/*
 * View model for the surface-revolved manager. On top of the four commands it adds a geometry-type
 * editor, rechain and select-axis commands, and start and end angle editors. Each of these has a
 * destroyer that nulls its field, raises PropertyChanged and then disposes the old object. The
 * GeometryType enum and EditableGeometryTypeViewModel are nested here, and Dispose forwards every
 * call to CommandViewModelBase.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using CNCSoftware.MVVM;
    using ManagedUI.Interop;
    using System.Runtime.ExceptionServices;
    using System.Security;

    public class SurfaceRevolvedManagerViewModel : CommandViewModelBase
    {
        bool m_IsDisposed;
        /// <summary>
        /// The child editors are disposed outright by their destroyers. The commands, by contrast,
        /// are disposed only when they implement IDisposable.
        /// </summary>
        EditableGeometryTypeViewModel m_GeometryTypeAs;
        ICommand m_RechainAllCommand;
        ICommand m_SelectAxisCommand;
        EditableDoubleViewModel m_StartAngle;
        EditableDoubleViewModel m_EndAngle;

        void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            // The explicit null check does the same job as the ?. operator in the other
            // destroyers, so an editor that was never assigned is skipped.
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }

        [DisplayName("RechainAllCommand")]
        public ICommand RechainAllCommand
        {
            get
            {
                return m_RechainAllCommand;
            }
        }

        void DestroyRechainAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_RechainAllCommand as IDisposable;
            m_RechainAllCommand = null;
            RaisePropertyChanged("RechainAllCommand");
            resource?.Dispose();
        }

        [DisplayName("SelectAxisCommand")]
        public ICommand SelectAxisCommand
        {
            get
            {
                return m_SelectAxisCommand;
            }
        }

        void DestroySelectAxisCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_SelectAxisCommand as IDisposable;
            m_SelectAxisCommand = null;
            RaisePropertyChanged("SelectAxisCommand");
            resource?.Dispose();
        }

        /// <summary>
        /// Uses the same order as the command destroyers, so StartAngle listeners see null before
        /// the old EditableDoubleViewModel is disposed.
        /// </summary>
        void DestroyStartAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_StartAngle;
            m_StartAngle = null;
            RaisePropertyChanged("StartAngle");
            resource?.Dispose();
        }

        void DestroyEndAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_EndAngle;
            m_EndAngle = null;
            RaisePropertyChanged("EndAngle");
            resource?.Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only the first call sets the flag, but base.Dispose(true) runs in the
                    // finally on every call.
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

        /// <summary>
        /// The members take the default values Surface = 0, Sheet = 1 and Mesh = 2. Enum.Parse of
        /// "1" therefore gives Sheet, and of "Mesh" gives Mesh.
        /// </summary>
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh
        }

        /// <summary>
        /// Adds only its own dispose flag. Value, parsing and AssignValueCommand come from
        /// EditableEnumViewModel8, whose Value is typed as the ZENVEVEL.Interop GeometryType, not
        /// the enum declared above.
        /// </summary>
        public class EditableGeometryTypeViewModel : EditableEnumViewModel8
        {
            bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            override protected void Dispose(bool disposing)
            {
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
                    // The finalizer path does no work of its own and forwards false to
                    // EditableEnumViewModel8.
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
