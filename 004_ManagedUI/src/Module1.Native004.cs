using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native helpers only this part's handles use, beside the observer core in
/// ManagedUI/ManagedObserver.cs: blocks that own a wrapped object outright, and the named forms of
/// the observer release that the view models call.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Frees the wrapped object a block owns and clears the block's pointer.
    /// </summary>
    internal static unsafe void ResetOwnedCell(void* cell)
    {
        void* target = *(void**)cell;
        *(void**)cell = null;
        NativeMemory.Free(target);
    }

    /// <summary>
    /// Frees a block that owns a wrapped object, freeing the object first. A null block is ignored.
    /// </summary>
    internal static unsafe void FreeOwnedCell(void* cell)
    {
        if (cell == null)
        {
            return;
        }
        ResetOwnedCell(cell);
        NativeMemory.Free(cell);
    }

    /// <summary>
    /// Reads the value that a standard- or recent-values collection hands to AddCollectionValue
    /// and RemoveCollectionValue: spValue is the item's smart pointer, whose first eight bytes
    /// point at the item, an enumeration value stored as a 32-bit integer.
    /// </summary>
    internal static unsafe int ReadCollectionValue(void* spValue)
    {
        return **(int**)spValue;
    }

    // The view models' destructors hand each values observer to one of these before resetting its
    // handle: the Detach, Deregister and Remove forms detach it from the collection it observes,
    // the Release and Destroy forms also free its GCHandle; the handle's reset then deletes it.
    internal static unsafe void DeregisterObserverProxy(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DestroyCollectionObserver(void* observer)
    {
        DestroyObserver(observer);
    }

    internal static unsafe void DetachHorizontalValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachOriginalEntityValuesObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachSelectionTypeValuesObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachTangentCollectionObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachValueListObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachValuesObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachVerticalValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void ReleaseDirectionValuesObserver(void* observer)
    {
        DestroyObserver(observer);
    }

    internal static unsafe void ReleaseObserver(void* observer)
    {
        DestroyObserver(observer);
    }

    internal static unsafe void ReleaseOriginalSurfaceValuesObserver(void* observer)
    {
        DestroyObserver(observer);
    }

    internal static unsafe void RemoveObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void RemovePropertyObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueBase8Observer(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableMirrorAxisValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableDirectionValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachPushPullMethodViewModelObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachPointDefinitionMethodViewModelObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueViewModel3Observer(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableGeometryTypeValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachNormalTangencyEditorBaseObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachLeaderStyleEditableValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachArrowDirectionEditableValueObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableOffsetDirectionBaseObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachSelectionMethodEditorBaseObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueBase4Observer(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableEnumViewModelBase6Observer(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueBase7Observer(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueModelObserver(void* observer)
    {
        DetachObserver(observer);
    }

    internal static unsafe void DetachEditableValueViewModel10Observer(void* observer)
    {
        DetachObserver(observer);
    }
}
