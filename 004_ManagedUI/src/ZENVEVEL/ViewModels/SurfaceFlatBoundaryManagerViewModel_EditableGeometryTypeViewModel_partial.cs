/*
 * Nested geometry-type editor whose Dispose only sets its own flag and then always hands off to
 * EditableEnumValue2, which in turn reaches the native observer teardown of EditableValueBase5.
 */
namespace ZENVEVEL.ViewModels
{
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using ManagedUI.Interop;
  
  
  public partial class SurfaceFlatBoundaryManagerViewModel
  {
    public partial class EditableGeometryTypeViewModel : EditableEnumValue2
    {
      private bool m_IsDisposed;
      
      [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
      protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
      {
        try
        {
          if (disposing)
          {
            if (!this.m_IsDisposed)
            {
              this.m_IsDisposed = true;
            }
          }
        }
        finally
        {
          // Called for both disposing values, so the base chain runs even in the finalize case.
          base.Dispose(disposing);
        }
      }
    }
  }
}
