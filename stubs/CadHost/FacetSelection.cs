// Stand-in for the host CAD program: its facet selection, with the brush and color masking values it is made with.
using System.Runtime.InteropServices;

public unsafe struct ICADFacetSelection
{
    public IObservableModel Model;
    private IEditableDouble brushRadius;
    private IEditableBool colorMasking;
    private IEditableBrushType brush;
    private IEditableBrushBoundaryMethod boundaryMethod;

    public static ICADFacetSelection* Create()
    {
        ICADFacetSelection* self = (ICADFacetSelection*)NativeMemory.AllocZeroed((nuint)sizeof(ICADFacetSelection));
        self->brushRadius.SetIsEnabled(true);
        self->colorMasking.SetIsEnabled(true);
        self->brush.Value.SetIsEnabled(true);
        self->boundaryMethod.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ICADFacetSelection* self)
    {
        self->brushRadius.Model.ReleaseObservers();
        self->colorMasking.Model.ReleaseObservers();
        self->brush.Value.Model.ReleaseObservers();
        self->boundaryMethod.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetBrushRadius()
    {
        fixed (IEditableDouble* value = &brushRadius)
        {
            return value;
        }
    }

    public IEditableBool* GetColorMasking()
    {
        fixed (IEditableBool* value = &colorMasking)
        {
            return value;
        }
    }

    public IEditableBrushType* GetBrush()
    {
        fixed (IEditableBrushType* value = &brush)
        {
            return value;
        }
    }

    public IEditableBrushBoundaryMethod* GetBoundaryMethod()
    {
        fixed (IEditableBrushBoundaryMethod* value = &boundaryMethod)
        {
            return value;
        }
    }

    // An enum value, laid out and used as IEditableEnum.
    public unsafe struct IEditableBrushType
    {
        public IEditableEnum Value;
    }

    // An enum value, laid out and used as IEditableEnum.
    public unsafe struct IEditableBrushBoundaryMethod
    {
        public IEditableEnum Value;
    }
}
