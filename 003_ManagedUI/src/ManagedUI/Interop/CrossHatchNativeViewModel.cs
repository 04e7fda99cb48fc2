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
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class CrossHatchNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::DraftingCrossHatchManagerHandle m_spNativeModel;
        private readonly global::ModelObserverHandle17 m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void CleanupMembers()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var destroyer in m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            var handler = ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public global::IDraftingCrossHatchManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeCollectionManager();
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterHatchPatternDestroyer(Action<HatchPatternReferenceCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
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
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void ApplyHatchPatternCollection(Action<HatchPatternReferenceCollection> setter, global::IHatchPatternReferenceCollection* collection)
        {
            setter(new HatchPatternReferenceCollection((global::je*)collection));
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
