// Stand-in for the host CAD program: its entity, font and hatch pattern references and their collections.
using System.Runtime.InteropServices;

public unsafe struct IEntityReference
{
    public IObservableModel Model;

    public static IEntityReference* Create()
    {
        return (IEntityReference*)NativeMemory.AllocZeroed((nuint)sizeof(IEntityReference));
    }

    public static void Destroy(IEntityReference* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IFontReference
{
    public IObservableModel Model;

    public static IFontReference* Create()
    {
        return (IFontReference*)NativeMemory.AllocZeroed((nuint)sizeof(IFontReference));
    }

    public static void Destroy(IFontReference* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IFontReferenceCollection
{
    public IObservableModel Model;

    public static IFontReferenceCollection* Create()
    {
        return (IFontReferenceCollection*)NativeMemory.AllocZeroed((nuint)sizeof(IFontReferenceCollection));
    }

    public static void Destroy(IFontReferenceCollection* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IHatchPatternReference
{
    public IObservableModel Model;

    public static IHatchPatternReference* Create()
    {
        return (IHatchPatternReference*)NativeMemory.AllocZeroed((nuint)sizeof(IHatchPatternReference));
    }

    public static void Destroy(IHatchPatternReference* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IHatchPatternReferenceCollection
{
    public IObservableModel Model;

    public static IHatchPatternReferenceCollection* Create()
    {
        return (IHatchPatternReferenceCollection*)NativeMemory.AllocZeroed((nuint)sizeof(IHatchPatternReferenceCollection));
    }

    public static void Destroy(IHatchPatternReferenceCollection* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}
