// Stand-in for the host CAD program: its primitive (solid) function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values, laid out and used as IEditableEnum.

public unsafe struct IPrimitiveBlockManager
{
    public IObservableModel Model;

    public static IPrimitiveBlockManager* Create()
    {
        return (IPrimitiveBlockManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveBlockManager));
    }

    public static void Destroy(IPrimitiveBlockManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditablePushPullMethod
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


public unsafe struct IPrimitiveConeManager
{
    public IObservableModel Model;

    public static IPrimitiveConeManager* Create()
    {
        return (IPrimitiveConeManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveConeManager));
    }

    public static void Destroy(IPrimitiveConeManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}


public unsafe struct IPrimitiveCylinderManager
{
    public IObservableModel Model;

    public static IPrimitiveCylinderManager* Create()
    {
        return (IPrimitiveCylinderManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveCylinderManager));
    }

    public static void Destroy(IPrimitiveCylinderManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditablePointDefinitionMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditablePushPullMethod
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


public unsafe struct IPrimitiveSphereManager
{
    public IObservableModel Model;

    public static IPrimitiveSphereManager* Create()
    {
        return (IPrimitiveSphereManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveSphereManager));
    }

    public static void Destroy(IPrimitiveSphereManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IPrimitiveTorusManager
{
    public IObservableModel Model;

    public static IPrimitiveTorusManager* Create()
    {
        return (IPrimitiveTorusManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveTorusManager));
    }

    public static void Destroy(IPrimitiveTorusManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}
