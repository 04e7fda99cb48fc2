using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// View-model for the constant-parameter curve panel: the one value its view shows, the chord
    /// height tolerance, read and set on the manager.
    /// </summary>
    public class WireframeCurveConstantParameterManagerViewModel : DisposableViewModelBase
    {
        public unsafe WireframeCurveConstantParameterManagerViewModel(IWireframeCurveConstantParameterManager* manager)
        {
            ChordHeightTolerance = new EditableDoubleViewModel(manager->GetChordHeightTolerance());
        }

        public EditableDoubleViewModel ChordHeightTolerance { get; private set; }

        /// <summary>
        /// Releases the tolerance's observer of the manager's value.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ChordHeightTolerance.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
