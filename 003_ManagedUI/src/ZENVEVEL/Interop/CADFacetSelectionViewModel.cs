namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The facet-selection dialog as its base names it: the types nested in it that it uses.
	/// </summary>
	public partial class CADFacetSelectionViewModel
	{
		public class EditableBrushTypeViewModel
		{
		}

		public class EditableBrushBoundaryMethodViewModel
		{
		}
	}
}
