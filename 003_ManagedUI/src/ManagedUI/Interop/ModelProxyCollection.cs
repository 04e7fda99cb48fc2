/*
 * Wraps a list of integer value view models as a read-only observable collection that owns them,
 * beside a wrapping handle, a wrapping delegate and a collection observer handle. Disposal with
 * true clears the wrapping, deletes the collection observer, disposes every non-null item and then
 * disposes both handles, while the finalizer path calls only ReleaseNative.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
  [DefaultMember("Item")]
  public class ModelProxyCollection : 
    ReadOnlyObservableCollection<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel>,
    IDisposable
  {
    private bool m_IsDisposed;
    private global::ManagedUI.Interop.ModelProxyCollection.ProxyWrapping m_ProxyWrapping;
    private readonly global::NativeHandle m_spWrapping;
    private readonly global::CollectionObserverHandle m_spCollectionObserver;

    /// <summary>
    /// Items added to list later show through this read-only view, and they are disposed along with
    /// it.
    /// </summary>
    public unsafe ModelProxyCollection(ObservableCollection<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel> list)
      : base(list)
    {
      this.m_spWrapping = new global::NativeHandle(null);
      this.m_spCollectionObserver = new global::CollectionObserverHandle();
      this.m_spCollectionObserver.op_Assign(null);
    }

    /// <summary>
    /// Starts the collection of the view models made for a native entity collection's proxies:
    /// empty, with empty wrapping and observer handles (the teardown reads both), to be assigned
    /// once it is joined to its host collection.
    /// </summary>
    public unsafe ModelProxyCollection(global::EntityCollectionNativeBase* collection)
      : this(new ObservableCollection<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel>())
    {
    }

    private unsafe void ReleaseManaged()
    {
      if (this.m_IsDisposed)
        return;
      this.m_spWrapping.op_Assign(null);
      this.m_ProxyWrapping = (global::ManagedUI.Interop.ModelProxyCollection.ProxyWrapping) null;
      // The observer is deleted through the handle's pointer before the handle is cleared, so the
      // handle no longer refers to it by the time it is disposed in Dispose.
      global::Module1.DeleteCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
      this.m_spCollectionObserver.op_Assign(null);
      IEnumerator<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel> enumerator = this.GetEnumerator();
      try
      {
        // A repeated call returns before this, at the guard on top. Null entries are skipped.
        while (enumerator.MoveNext())
        {
          ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel current = enumerator.Current;
          // Each item is cast to IDisposable, so an item that did not implement it would throw
          // InvalidCastException here.
          if (current != null)
            ((IDisposable) current).Dispose();
        }
      }
      finally
      {
        enumerator?.Dispose();
      }
      if (this.m_IsDisposed)
        return;
      this.ReleaseNative();
      // Set only after every item is disposed: an item whose Dispose throws leaves the flag false.
      this.m_IsDisposed = true;
    }

    private void ReleaseNative()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (!disposing)
      {
        this.ReleaseNative();
        return;
      }
      // The nested finally blocks dispose the observer handle and then the wrapping handle even
      // when ReleaseManaged or the first of those disposals throws.
      try
      {
        this.ReleaseManaged();
      }
      finally
      {
        try
        {
          this.m_spCollectionObserver.Dispose();
        }
        finally
        {
          this.m_spWrapping.Dispose();
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Signature for turning a native model proxy into the view model that stands for it in this
    /// collection.
    /// </summary>
    public unsafe delegate global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
  }
}
