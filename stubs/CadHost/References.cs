// Stand-in for the host CAD program: its entity, font and hatch pattern references and their collections.

public unsafe struct IEntityReference
{
    public IObservableModel Model;
}

public unsafe struct IFontReference
{
    public IObservableModel Model;
}

public unsafe struct IFontReferenceCollection
{
    public IObservableModel Model;
}

public unsafe struct IHatchPatternReference
{
    public IObservableModel Model;
}

public unsafe struct IHatchPatternReferenceCollection
{
    public IObservableModel Model;
}
