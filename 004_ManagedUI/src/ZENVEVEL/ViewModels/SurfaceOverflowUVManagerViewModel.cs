/*
 * Declares the enums and the geometry type value class nested in
 * SurfaceOverflowUVManagerViewModel. OnEnumProjectionByCommand parses strings into ProjectionMode,
 * and EditableGeometryTypeViewModel is the type of m_GeometryTypeAs.
 */
using ManagedUI.Interop;
using System.Runtime.ExceptionServices;
using MCCoreBase.ViewModels;
using MCCoreBase.Utils;
using CNCSoftware.MVVM;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.ViewModels
{
    public partial class SurfaceOverflowUVManagerViewModel
    {
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh
        }

        /// <summary>
        /// The underlying values default to Cplane = 0 and Normal = 1, so Enum.Parse also accepts
        /// "0" and "1".
        /// </summary>
        public enum ProjectionMode
        {
            Cplane,
            Normal
        }

        /// <summary>
        /// Adds only a disposal override, and its m_IsDisposed is separate from any flag in its
        /// base class.
        /// </summary>
        public class EditableGeometryTypeViewModel : AssignableGeometryTypeValue
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool bDisposing)
            {
                if (bDisposing)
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
