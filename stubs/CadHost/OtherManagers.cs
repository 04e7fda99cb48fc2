// Stand-in for the host CAD program: its bounding box, mesh and safety zone managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values, laid out and used as IEditableEnum.

public unsafe struct IBoundingBoxManager
{
    public IObservableModel Model;

    public static IBoundingBoxManager* Create()
    {
        return (IBoundingBoxManager*)NativeMemory.AllocZeroed((nuint)sizeof(IBoundingBoxManager));
    }

    public static void Destroy(IBoundingBoxManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IMeshFromEntitiesManager
{
    public IObservableModel Model;

    public static IMeshFromEntitiesManager* Create()
    {
        return (IMeshFromEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IMeshFromEntitiesManager));
    }

    public static void Destroy(IMeshFromEntitiesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableOriginalEntityMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableSelectionType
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

public unsafe struct ISafetyZoneManager
{
    public IObservableModel Model;

    public static ISafetyZoneManager* Create()
    {
        return (ISafetyZoneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISafetyZoneManager));
    }

    public static void Destroy(ISafetyZoneManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}
