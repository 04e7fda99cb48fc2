// Stand-in for the host CAD program: its drafting function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values, laid out and used as IEditableEnum.

public unsafe struct IDraftingAlignNoteManager
{
    public IObservableModel Model;

    public static IDraftingAlignNoteManager* Create()
    {
        return (IDraftingAlignNoteManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingAlignNoteManager));
    }

    public static void Destroy(IDraftingAlignNoteManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IDraftingCheckAssociativityManager
{
    public IObservableModel Model;

    public static IDraftingCheckAssociativityManager* Create()
    {
        return (IDraftingCheckAssociativityManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingCheckAssociativityManager));
    }

    public static void Destroy(IDraftingCheckAssociativityManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IDraftingCrossHatchManager
{
    public IObservableModel Model;

    public static IDraftingCrossHatchManager* Create()
    {
        return (IDraftingCrossHatchManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingCrossHatchManager));
    }

    public static void Destroy(IDraftingCrossHatchManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IDraftingHoleTableManager
{
    public IObservableModel Model;

    public static IDraftingHoleTableManager* Create()
    {
        return (IDraftingHoleTableManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingHoleTableManager));
    }

    public static void Destroy(IDraftingHoleTableManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IDraftingLeaderManager
{
    public IObservableModel Model;

    public static IDraftingLeaderManager* Create()
    {
        return (IDraftingLeaderManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingLeaderManager));
    }

    public static void Destroy(IDraftingLeaderManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IDraftingNoteManager
{
    public IObservableModel Model;

    public static IDraftingNoteManager* Create()
    {
        return (IDraftingNoteManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingNoteManager));
    }

    public static void Destroy(IDraftingNoteManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableArrowheadStyle
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableDrawDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableHorizontalOrigin
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableLeaderType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableMirrorAxis
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableNoteType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableTextJustification
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableVerticalOrigin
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

public unsafe struct IDraftingSmartDimensionsManager
{
    public IObservableModel Model;

    public static IDraftingSmartDimensionsManager* Create()
    {
        return (IDraftingSmartDimensionsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingSmartDimensionsManager));
    }

    public static void Destroy(IDraftingSmartDimensionsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableAngularDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableArcSymbolMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableArrowDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableHvpMode
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableLeaderStyle
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableLeadersVisible
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableLegacySpacing
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableTangentDimension
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableTextDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableTextOrientation
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableToleranceHeightMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableWitnessVisible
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
