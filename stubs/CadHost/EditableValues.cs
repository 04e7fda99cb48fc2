// Stand-in for the host CAD program: its editable values, each an observable model holding one value.
using System.Runtime.InteropServices;

public unsafe struct IEditableDouble
{
    public IObservableModel Model;
    private double value;
    private bool isEnabled;

    public double GetValue() { return value; }
    public void SetValue(double value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
}

public unsafe struct IEditableBool
{
    public IObservableModel Model;
    private bool value;
    private bool isEnabled;

    public bool GetValue() { return value; }
    public void SetValue(bool value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
}

public unsafe struct IEditableInt
{
    public IObservableModel Model;
    private int value;
    private bool isEnabled;

    public int GetValue() { return value; }
    public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
}

public unsafe struct IEditableEnum
{
    public IObservableModel Model;
    private int value;
    private bool isEnabled;

    public int GetValue() { return value; }
    public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
}

// A color as the host keeps it: one packed value.
public unsafe struct IEditableColor
{
    public IObservableModel Model;
    private int value;
    private bool isEnabled;

    public int GetValue() { return value; }
    public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
}

// The text is kept as UTF-16 in NativeMemory; no text and the empty text are the same value.
public unsafe struct IEditableString
{
    public IObservableModel Model;
    private char* chars;
    private int length;
    private bool isEnabled;

    public string GetValue()
    {
        return chars == null ? string.Empty : new string(chars, 0, length);
    }

    public void SetValue(string value)
    {
        if (value == null)
        {
            value = string.Empty;
        }
        if (value == GetValue())
        {
            return;
        }
        Release();
        if (value.Length > 0)
        {
            chars = (char*)NativeMemory.Alloc((nuint)value.Length, sizeof(char));
            fixed (char* source = value)
            {
                NativeMemory.Copy(source, chars, (nuint)(value.Length * sizeof(char)));
            }
            length = value.Length;
        }
        Model.NotifyChanged();
    }

    public bool GetIsEnabled() { return isEnabled; }
    public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }

    public void Release()
    {
        NativeMemory.Free(chars);
        chars = null;
        length = 0;
    }
}
