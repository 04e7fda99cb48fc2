/*
 * Overrides disposal for the surface-edit view model: it sets its own flag on the disposing path,
 * then passes the same flag to the base.
 */
using System.Runtime.ExceptionServices;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

namespace ZENVEVEL.Interop
{
  public partial class SurfaceEditManagerViewModel
  {
    #region Methods

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
          {
            // Stays true once set, so a repeated Dispose leaves it unchanged.
            m_IsDisposed = true;
          }
        }
        finally
        {
          // In a finally block, so the base teardown runs on the disposing path whatever happens
          // in the try.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
