/*
 * A concrete hatch pattern reference view model. It marks its own disposed flag on the first
 * explicit disposal and then always passes on to the base teardown, which does the actual release.
 */
namespace ZENVEVEL.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Data;
    using global::System.Windows.Input;

    public class HatchPatternReferenceViewModel : ManagedUI.Interop.HatchPatternReferenceNativeViewModel, IDisposable
    {
        private bool m_IsDisposed;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            base.Dispose(disposing);
        }
    }
}
