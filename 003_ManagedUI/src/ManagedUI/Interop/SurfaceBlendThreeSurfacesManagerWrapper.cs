/*
 * Builds the editable geometry type view models on top of the geometry type base. An abstract
 * layer adds an Enter-key command, a local Value and plain state flags. An assignable layer
 * redirects Value to the native value. It also creates a command that parses a name into a
 * GeometryType and assigns it. Commands use the same private-setter pattern as the other wrappers,
 * registering a destroyer that disposal calls with null. Two further handle wrappers, for the
 * three-surfaces manager and its observer, read a pointer from or forward reset and disposal to
 * native code, ending each call with GC.KeepAlive.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public abstract class EditableValueViewModelBase : BlendThreeFilletsGeometryTypeViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Backing field for the base Value; AssignableValueViewModel overrides Value and does not
        /// use it.
        /// </summary>
        private SurfaceBlendThreeFilletsManagerViewModel.GeometryType m_Value;

        protected unsafe EditableValueViewModelBase(ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Only non-null values register a destroyer, so a null assignment from
                    // DoDispose adds nothing. A different instance is stored, raised and then the
                    // old one disposed.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                var s = m_EnterKeyCommand;
                if ((object)s != (object)value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Plain getter and setter with no change notification; overrides decide where the value
        /// lives.
        /// </summary>
        public virtual SurfaceBlendThreeFilletsManagerViewModel.GeometryType Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so setting them does not by itself
        /// update bindings.
        /// </summary>
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is held at this level, so both branches only pass on to the base.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class AssignableValueViewModel : EditableValueViewModelBase
    {
        private ICommand m_AssignValueCommand;

        protected unsafe AssignableValueViewModel(ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
            : base(value)
        {
            // Assigned through the private setter, so DoDispose later sets it to null and disposes
            // it.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                var s = m_AssignValueCommand;
                if ((object)s != (object)value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (s as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and set on the host's value, so the base m_Value is never read or written through
        /// this type; its change comes back through the observer.
        /// </summary>
        public override unsafe SurfaceBlendThreeFilletsManagerViewModel.GeometryType Value
        {
            get
            {
                // Reads the native integer through RawNativeModel on every get; for example, 2
                // comes back as Mesh. An integer outside 0 to 2 is returned as an undefined enum
                // value, not rejected.
                return (SurfaceBlendThreeFilletsManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
            }
            set
            {
                // Writes the enum's integer straight to the native value; for example, Sheet sends
                // 1.
                RawNativeModel->Value.SetValue((int)value);
            }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive: "Mesh" sets Value to Mesh and so writes 2 to the
            // native value. An unknown name throws ArgumentException, and null throws
            // ArgumentNullException.
            Value = (SurfaceBlendThreeFilletsManagerViewModel.GeometryType)Enum.Parse(SurfaceBlendThreeFilletsManagerViewModel.GeometryType.Surface.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

public sealed partial class NativeSurfacesManagerHandle : IDisposable
{
    /// <summary>
    /// Native block whose first field holds the ISurfaceBlendThreeSurfacesManager pointer;
    /// GetSurfacesManager and op_MemberSelection both read it from there.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob063* pPtr;
    public unsafe ISurfaceBlendThreeSurfacesManager* GetSurfacesManager()
    {
        var result = *(ISurfaceBlendThreeSurfacesManager**)this.pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe ISurfaceBlendThreeSurfacesManager* op_MemberSelection()
    {
        var result = *(ISurfaceBlendThreeSurfacesManager**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        Module1.ResetNativeSurfacesManagerHandle(pPtr);
        // This keeps the wrapper reachable until Module1.ResetNativeSurfacesManagerHandle returns.
        System.GC.KeepAlive(this);
    }
    /// <summary>
    /// Disposing selects ReleaseManaged; the finalizer path selects ReleaseUnmanaged.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
public sealed partial class SurfacesObserverHandle : IDisposable
{
    /// <summary>
    /// Native record passed to Module1.ResetSurfacesObserverHandle with the replacement block on
    /// reset.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord104* pPtr;
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock042* ptr)
    {
        Module1.ResetSurfacesObserverHandle(pPtr, ptr);
        // This keeps the wrapper reachable until Module1.ResetSurfacesObserverHandle returns.
        System.GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        // Follows the managed release, so the finalizer does not run afterwards for this object.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
