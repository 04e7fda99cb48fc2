namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The point-segment dialog as its editors name it: the types nested in it that they use.
	/// </summary>
	public partial class WireframePointSegmentManagerViewModel
	{
		/// <summary>
		/// Parsed by name from the command parameter; Entity is the member the code names.
		/// </summary>
		public enum SelectionMethod
		{
			Entity,
		}

		public class EditableSelectionMethodViewModel
		{
		}
	}
}
