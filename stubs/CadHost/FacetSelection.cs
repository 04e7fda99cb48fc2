// Stand-in for the host CAD program: its facet selection and the brush type it is made with.

public unsafe struct ICADFacetSelection
{
    public IObservableModel Model;

    // An enum value, laid out and used as IEditableEnum.
    public unsafe struct IEditableBrushType
    {
        public IEditableEnum Value;
    }
}
