// Stand-in for the host CAD program: its facet selection and the brush type it is made with.
using System.Runtime.InteropServices;

public unsafe struct ICADFacetSelection
{
    public IObservableModel Model;

    public static ICADFacetSelection* Create()
    {
        return (ICADFacetSelection*)NativeMemory.AllocZeroed((nuint)sizeof(ICADFacetSelection));
    }

    public static void Destroy(ICADFacetSelection* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    // An enum value, laid out and used as IEditableEnum.
    public unsafe struct IEditableBrushType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}
