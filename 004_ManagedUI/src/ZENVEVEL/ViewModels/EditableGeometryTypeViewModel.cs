/*
 * Nested view model for the dialog's geometry-type field that takes all its value and command
 * behaviour from EnumEditableValueViewModel. Its Dispose only sets a once-only flag and then
 * defers to the base on both the dispose and finalizer paths.
 */
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public partial class SurfaceBlendThreeFilletsManagerViewModel
    {
        public class EditableGeometryTypeViewModel : EnumEditableValueViewModel
        {
            #region Private Members

            private bool m_IsDisposed = false;

            #endregion

            #region Dispose

            protected override void Dispose(bool disposing)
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
                        // Runs in finally, so base teardown happens even if the guarded block
                        // throws.
                        base.Dispose(disposing);
                    }
                }
                else
                {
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
}
