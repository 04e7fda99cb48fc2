using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    public unsafe partial class HatchPatternReferenceCollection : ReadOnlyObservableCollection<global::ZENVEVEL.Interop.HatchPatternReferenceViewModel>, IDisposable
    {
        private bool m_IsDisposed;
        private ProxyWrapping m_ProxyWrapping;
        private readonly global::HatchPatternWrappingHandle m_spWrapping;
        private readonly global::CollectionObserverHandle3 m_spCollectionObserver;

        private void CleanupMembers()
        {
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;
            global::Module1.accc(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);
            foreach (var item in this)
            {
                if (item != null)
                {
                    ((IDisposable)item).Dispose();
                }
            }
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupMembers();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spCollectionObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spWrapping).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public delegate global::ZENVEVEL.Interop.HatchPatternReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
    }
}
