partial class NativeAngularDirectionHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void bshg()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void bshf()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

partial class ModelObserverHandle10
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bsgr()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bsgq()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class ArrowDirectionValuesObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bsgx()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bsgw()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class AngularDirectionObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bshi()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bshh()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class NativeArrowDirectionHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void bsgp()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void bsgo()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void bciq(global::NativeInterop.OpaqueBlock43* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void bcgm(global::NativeInterop.NativeRecord120* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void bcgr(global::NativeInterop.NativeRecord040* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void bcgw(global::NativeInterop.NativeRecord118* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void bcis(global::NativeInterop.OpaqueBlock45* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void bbzq(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bbzx(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
