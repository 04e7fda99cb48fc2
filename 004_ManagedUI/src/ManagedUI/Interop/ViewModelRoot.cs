/// <summary>
/// Base of the geometry-type editor built on it; the notification and dispose pattern of
/// ObservableValueBase.
/// </summary>
public abstract class ViewModelRoot : ObservableValueBase
{
    /// <summary>
    /// The geometry type the derived editor shows and edits.
    /// </summary>
    public abstract ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType Value { get; set; }
}
