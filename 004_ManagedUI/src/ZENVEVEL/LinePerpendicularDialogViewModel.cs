/// <summary>
/// Base of the perpendicular-line dialog's ViewModel; the notification and dispose pattern of
/// ObservableValueBase.
/// </summary>
public class LinePerpendicularDialogViewModel : ObservableValueBase
{
}
