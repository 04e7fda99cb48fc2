// Stand-in for the host CAD program: its observable model, the observers attached to it, and the model proxy.
using System.Runtime.InteropServices;

public unsafe struct IModelObserver
{
    // The host calls it after an observed model changed; ManagedUI's observers set it.
    public delegate*<IModelObserver*, IObservableModel*, void> ModelChanged;
}

public unsafe struct IObservableModel
{
    private IModelObserver** observers;
    private int count;
    private int capacity;

    public int ObserverCount
    {
        get { return count; }
    }

    // The observers attached on this thread and not yet detached, over all models: what a test
    // reads to see that a dialog's Close detached all that opening it attached.
    [System.ThreadStatic]
    public static int AttachedOnThread;

    public void AttachObserver(IModelObserver* observer)
    {
        if (count == capacity)
        {
            capacity = capacity == 0 ? 4 : capacity * 2;
            observers = (IModelObserver**)NativeMemory.Realloc(observers, (nuint)(capacity * sizeof(IModelObserver*)));
        }
        observers[count++] = observer;
        AttachedOnThread++;
    }

    public void DetachObserver(IModelObserver* observer)
    {
        for (int i = 0; i < count; i++)
        {
            if (observers[i] == observer)
            {
                for (int j = i + 1; j < count; j++)
                {
                    observers[j - 1] = observers[j];
                }
                count--;
                AttachedOnThread--;
                return;
            }
        }
    }

    public void NotifyChanged()
    {
        fixed (IObservableModel* self = &this)
        {
            int i = 0;
            while (i < count)
            {
                IModelObserver* observer = observers[i];
                if (observer->ModelChanged != null)
                {
                    observer->ModelChanged(observer, self);
                }
                // An observer that detached itself in its call has moved the next one to its place.
                if (i < count && observers[i] == observer)
                {
                    i++;
                }
            }
        }
    }

    public void ReleaseObservers()
    {
        AttachedOnThread -= count;
        NativeMemory.Free(observers);
        observers = null;
        count = 0;
        capacity = 0;
    }
}

