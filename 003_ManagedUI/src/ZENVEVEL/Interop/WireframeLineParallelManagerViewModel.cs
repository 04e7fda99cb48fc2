namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The parallel-line dialog as its editors name it: the types nested in it that they use.
	/// </summary>
	public partial class WireframeLineParallelManagerViewModel
	{
		/// <summary>
		/// Parsed by name from the command parameter; Point is the member the code names.
		/// </summary>
		public enum LinePlacementMethod
		{
			Point,
		}

		public class EditableLinePlacementMethodViewModel
		{
		}

		public class EditableDirectionMethodViewModel
		{
		}

		/// <summary>
		/// The value type of the direction method editor; the code names no member of it.
		/// </summary>
		public enum DirectionMethod
		{
		}
	}
}
