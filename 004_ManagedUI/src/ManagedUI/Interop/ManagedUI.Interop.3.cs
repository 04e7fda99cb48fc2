/*
 * Wraps native model interfaces as view models for data binding. Each view-model base reads its
 * native interface through a handle object, raises PropertyChanged and ErrorsChanged itself, and
 * exposes commands as read-only ICommand properties. Each command or child view model has a
 * Destroy method that clears the field, notifies listeners, and then disposes the old object.
 * EditableEnumValue reads and writes a GeometryType enum as an int on the native model and parses
 * command strings into enum members. Disposal runs down the class chain: each subclass sets its
 * own flag and then calls base.Dispose, and the base classes release observers and handles inside
 * nested finally blocks.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Input;

namespace ManagedUI.Interop
{
/// <summary>
/// The nq format specifier makes the debugger show the DebuggerDisplay string without surrounding
/// quotes.
/// </summary>
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableValueBase : BlendTwoSurfacesGeometryTypeViewModelBase, IDisposable
{
    
    /// <summary>
    /// The standard and recent values start empty, their observers holding none.
    /// </summary>
    protected unsafe EditableValueBase(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* value)
        : base(value)
    {
        // Both observer handles are created before anything can attach to them. ReleaseManaged
        // later detaches and resets them, and Dispose(true) disposes them.
        this.m_spStandardValuesObserver = new InteropModelHandle();
        this.m_spRecentValuesObserver = new InteropModelHandle();
        // The collections start empty but never null, so bindings have an object to attach to
        // before any value arrives. The setters can still replace them later.
        this.StandardValues = new ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType>();
        this.RecentValues = new ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType>();
    }
    
    #region Internal Dispose mechanism
	/// <summary>
	/// This flag is private, so every class in the hierarchy keeps its own separate disposed flag,
	/// and none of them can see another's.
	/// </summary>
	private bool m_IsDisposed;
	/// <summary>
	/// Dispose(true) calls this first, before base.Dispose and before the observer handles are
	/// disposed, so observers are detached while the rest of the object is still intact.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
	    // After a completed release, a second Dispose returns here and does not detach the
	    // observers a second time.
	    if (this.m_IsDisposed)
	        return;
	    // Each observer is detached using the pointer read through its handle, and only then is
	    // that handle reset. The recent-values observer follows the same two steps.
	    Module1.DetachObserver(this.m_spStandardValuesObserver.op_MemberSelection());
	    ( this.m_spStandardValuesObserver  ).reset();
	    Module1.DetachObserver(this.m_spRecentValuesObserver.op_MemberSelection());
	    ( this.m_spRecentValuesObserver  ).reset();
	    // The flag is set only after both detaches return. If DetachObserver throws, the flag
	    // stays false and a later call tries the release again.
	    if (!this.m_IsDisposed)
	    {
	        this.m_IsDisposed = true;
	    }
	}
	
	#endregion
	
    #region EnterKeyCommand Property
    private System.Windows.Input.ICommand m_EnterKeyCommand;
    
    [DisplayName("EnterKeyCommand")]
    [Category("EditableValue")]
    public System.Windows.Input.ICommand EnterKeyCommand
    {
        get
        {
            return ( this.m_EnterKeyCommand  );
        }
    }
    
    /// <summary>
    /// Order matters here: the field is cleared, listeners are told, and only then is the old
    /// command disposed. A handler that reads EnterKeyCommand during the notification therefore
    /// gets null, not a disposed object.
    /// </summary>
    private void DestroyEnterKeyCommandProperty()
    {
        // Marks that a property teardown is in progress. The flag lives in the base class, so code
        // anywhere in the hierarchy can test it.
        this.m_InPropertyDestroyer = true;
        {
            // The old reference is kept in a local so it can still be disposed after the field is
            // nulled.
            System.Windows.Input.ICommand tmp_m_EnterKeyCommand = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            // A command that does not implement IDisposable is simply dropped. A null field fails
            // the is test, so nothing is disposed.
            if (tmp_m_EnterKeyCommand is IDisposable) ((IDisposable) tmp_m_EnterKeyCommand).Dispose();
        }
        // Keeps this instance reachable until after the notification and the disposal, so the
        // garbage collector cannot reclaim it part-way through.
        GC.KeepAlive(this);
    }    
    
    #endregion
    
    #region DeleteCommand Property
    private System.Windows.Input.ICommand m_DeleteCommand;
    
    [Category("EditableValue")]
    [DisplayName("DeleteCommand")]
    public System.Windows.Input.ICommand DeleteCommand
    {
        get
        {
            return ( this.m_DeleteCommand  );
        }
    }
    
    #endregion
    
    #region Value Property
    /// <summary>
    /// Backing store for the base Value only. EditableEnumValue overrides Value and does not use
    /// this field.
    /// </summary>
    private ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType m_Value;
    
    [Category("EditableValue")]
    public virtual ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType Value
    {
        get
        {
            return ( this.m_Value  );
        }
        set
        {
            // The setter raises no PropertyChanged and does no range check, so any GeometryType
            // value, named or not, is stored as given.
            this.m_Value = value;
        }
    }
    
    #endregion
    
    #region IsEnabled Property
    [Category("EditableValue")]
    public bool IsEnabled { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region IsReadOnly Property
    [Category("EditableValue")]
    public bool IsReadOnly { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region IsHardLocked Property
    [Category("EditableValue")]
    public bool IsHardLocked { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region IsSoftLocked Property
    [Category("EditableValue")]
    public bool IsSoftLocked { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region HasSyntaxError Property
    [Category("EditableValue")]
    public bool HasSyntaxError { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region HasValue Property
    [Category("EditableValue")]
    public bool HasValue { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region StandardValues Property
    private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> m_StandardValues;
    
    [Category("EditableValue")]
    public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> StandardValues
    {
        get
        {
            return ( this.m_StandardValues  );
        }
        set
        {
            // Replacing the collection raises no notification, so bindings keep the instance they
            // were handed earlier.
            this.m_StandardValues = value;
        }
    }
    
    #endregion
    
    #region UseRecentValues Property
    [Category("EditableValue")]
    public bool UseRecentValues { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region CanRemoveRecentValues Property
    [Category("EditableValue")]
    public bool CanRemoveRecentValues { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
    #endregion
    
    #region RecentValues Property
    private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> m_RecentValues;
    
    [Category("EditableValue")]
    public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> RecentValues
    {
        get
        {
            return ( this.m_RecentValues  );
        }
        set
        {
            this.m_RecentValues = value;
        }
    }
    
    #endregion
    
    #region Observers
    /// <summary>
    /// Both handles are readonly and assigned once in the constructor. Dispose(true) disposes the
    /// recent handle before the standard handle, after base.Dispose has run.
    /// </summary>
    private readonly InteropModelHandle m_spStandardValuesObserver;
    private readonly InteropModelHandle m_spRecentValuesObserver;
    #endregion
    
    #region Methods
    /// <summary>
    /// These are abstract hooks that take a target collection and a native value pointer. A
    /// concrete subclass must implement both before it can be instantiated.
    /// </summary>
    protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock113* spValue);
    protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock113* spValue);
    #endregion
	    
    #region DebuggerDisplay
    /// <summary>
    /// The debugger shows this in place of the object, for example {Sheet} when Value is Sheet.
    /// </summary>
    protected virtual string DebuggerDisplay
    {
        get
        {
            // Value is virtual, so in EditableEnumValue this reads the native model. Enum ToString
            // prints the number for an undefined value, so a native value of 7 shows as {7}.
            string displayString = "{" + ((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType)this.Value).ToString() + "}";
            // Keeps the object alive while the native read and string build finish, because the
            // getter may run from the debugger at any point.
            GC.KeepAlive(this);
            return displayString;
        }
    }
    #endregion
        
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing true, each later step sits in a finally, so a throw from ReleaseManaged
        // or base.Dispose still lets both observer handles be disposed.
        if (disposing)
            try
            {
                // The release runs before base.Dispose, so the observers are detached while the
                // base class's native handles are still valid.
                ReleaseManaged();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        this.m_spRecentValuesObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spStandardValuesObserver.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        else
            try
            {
            }
            finally
            {
                // On the finalizer path only the base class runs. The observer handles are left to
                // their own disposal.
                base.Dispose(false);
            }
    }

}

public partial class EditableEnumValue : EditableValueBase
{
    
    #region Internal Dispose mechanism
	/// <summary>
	/// This flag is separate from EditableValueBase's private flag of the same name. It only
	/// records that this level's Dispose(true) ran.
	/// </summary>
	private bool m_IsDisposed;
	
	#endregion
	
    #region AssignValueCommand Property
    private System.Windows.Input.ICommand m_AssignValueCommand;
    
    [Browsable(false)]
    [DisplayName("AssignValueCommand")]
    public System.Windows.Input.ICommand AssignValueCommand
    {
        get
        {
            return ( this.m_AssignValueCommand  );
        }
    }
    
    /// <summary>
    /// Same teardown order as the other Destroy methods: clear the field, raise the notification,
    /// then dispose the old command if it is IDisposable.
    /// </summary>
    private void DestroyAssignValueCommandProperty()
    {
        this.m_InPropertyDestroyer = true;
        {
            System.Windows.Input.ICommand tmp_m_AssignValueCommand = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            if (tmp_m_AssignValueCommand is IDisposable) ((IDisposable) tmp_m_AssignValueCommand).Dispose();
        }
        GC.KeepAlive(this);
    }    
    
    #endregion
    
    #region Value Property
    /// <summary>
    /// Read and set on the host's value, so this class and its subclasses never read or write
    /// m_Value; its change comes back through the observer.
    /// </summary>
    public override unsafe ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType Value
    {
        get
        {
            // The native int is cast without a range check, so a value outside 0 to 2 becomes an
            // unnamed GeometryType rather than an error.
            return (ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType)this.RawNativeModel->Value.GetValue();
        }
        set
        {
            // Writes the enum's underlying int to the native model. Sheet is sent as 1. Any new
            // value reaches listeners through the native side, not through a PropertyChanged
            // raised here.
            this.RawNativeModel->Value.SetValue((int)value);
        }
    }
    #endregion

    #region AssignValueCommand Methods
    /// <summary>
    /// Parses the command parameter as a GeometryType name and writes the result through the Value
    /// setter to the native model.
    /// </summary>
    private void OnAssignValueCommand(string value)
    {
        // GetType on the Surface constant is just typeof(GeometryType). Enum.Parse is
        // case-sensitive here: "Mesh" gives 2 and the numeric string "1" gives Sheet. An unknown
        // name throws ArgumentException and a null string throws ArgumentNullException, and in
        // both cases Value is left unchanged.
        Value = (ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType) Enum.Parse(((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType) ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType.Surface).GetType(), value);
        // Keeps this instance alive until the native write has finished.
        GC.KeepAlive(this);
    }
    #endregion
        
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Sets only this level's flag and then hands off to EditableValueBase in a finally, so the
        // base release runs even if the flag step throws.
        if (disposing)
            try
            {
                if (!this.m_IsDisposed)
                {
                    this.m_IsDisposed = true;
                }
            }
            finally
            {
                base.Dispose(true);
            }
        else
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

namespace ZENVEVEL.ViewModels
{
    
    public partial class SurfaceBlendTwoSurfacesManagerViewModel : SurfaceBlendTwoSurfacesManagerViewModel2
    {
        /// <summary>
        /// The explicit values are the ints exchanged with the native model through
        /// EditableEnumValue.Value.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet = 1,
            Mesh = 2
        }

        /// <summary>
        /// Both is 3, which numerically equals First | Second. The declared order does not follow
        /// the numeric order, but Enum.Parse matches by name, so the order does not affect parsing.
        /// </summary>
        public enum SurfaceSet
        {
            Both = 3,
            First = 1,
            Second = 2
        }

        #region Internal Dispose mechanism
	/// <summary>
	/// Private to this level, like the matching flags in its subclasses and base classes.
	/// </summary>
	private bool m_IsDisposed;
	
	#endregion
	
    #region SetTrimOptionCommand Property
    private System.Windows.Input.ICommand m_SetTrimOptionCommand;
    
    [DisplayName("SetTrimOptionCommand")]
    public System.Windows.Input.ICommand SetTrimOptionCommand
    {
        get
        {
            return ( this.m_SetTrimOptionCommand  );
        }
    }
    
    /// <summary>
    /// Clears the trim command, notifies listeners, and only then disposes the old command if it is
    /// IDisposable.
    /// </summary>
    private void DestroySetTrimOptionCommandProperty()
    {
        this.m_InPropertyDestroyer = true;
        {
            System.Windows.Input.ICommand tmp_m_SetTrimOptionCommand = this.m_SetTrimOptionCommand;
            this.m_SetTrimOptionCommand = null;
            RaisePropertyChanged("SetTrimOptionCommand");
            if (tmp_m_SetTrimOptionCommand is IDisposable) ((IDisposable) tmp_m_SetTrimOptionCommand).Dispose();
        }
        GC.KeepAlive(this);
    }    
    
    #endregion
    
    #region SetKeepOptionCommand Property
    private System.Windows.Input.ICommand m_SetKeepOptionCommand;
    
    [DisplayName("SetKeepOptionCommand")]
    public System.Windows.Input.ICommand SetKeepOptionCommand
    {
        get
        {
            return ( this.m_SetKeepOptionCommand  );
        }
    }
    
    /// <summary>
    /// Same clear, notify, then dispose order, applied to the keep-option command.
    /// </summary>
    private void DestroySetKeepOptionCommandProperty()
    {
        this.m_InPropertyDestroyer = true;
        {
            System.Windows.Input.ICommand tmp_m_SetKeepOptionCommand = this.m_SetKeepOptionCommand;
            this.m_SetKeepOptionCommand = null;
            RaisePropertyChanged("SetKeepOptionCommand");
            if (tmp_m_SetKeepOptionCommand is IDisposable) ((IDisposable) tmp_m_SetKeepOptionCommand).Dispose();
        }
        GC.KeepAlive(this);
    }    
    
    #endregion
    
    #region GeometryTypeAs Property
    /// <summary>
    /// Holds the nested editable view model for the geometry type. Its teardown disposes it as a
    /// whole object, not just a command.
    /// </summary>
    private SurfaceBlendTwoSurfacesManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;
    
    private void DestroyGeometryTypeAsProperty()
    {
        this.m_InPropertyDestroyer = true;
        {
            ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.EditableGeometryTypeViewModel tmp_m_GeometryTypeAs = this.m_GeometryTypeAs;
            this.m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            // A null test is enough here because EditableGeometryTypeViewModel derives from
            // EditableValueBase, which implements IDisposable, so the cast cannot fail.
            if (tmp_m_GeometryTypeAs != null) ((IDisposable)tmp_m_GeometryTypeAs).Dispose();
        }
        GC.KeepAlive(this);
    }    
    
    #endregion
    
    #region SetTrimOptionCommand Methods
    /// <summary>
    /// Parses the command string as a SurfaceSet name or number and assigns it to TrimOption. For
    /// example, "Both" and "3" both give Both.
    /// </summary>
    private void OnSetTrimOptionCommand(string value)
    {
        // As with the other parsers, an unmatched name throws ArgumentException and TrimOption
        // keeps its previous value.
        TrimOption = (ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet) Enum.Parse(((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet) SurfaceSet.Both).GetType(), value);
        GC.KeepAlive(this);
    }
    #endregion

    #region SetKeepOptionCommand Methods
    private void OnSetKeepOptionCommand(string value)
    {
        // Same parsing as the trim command but assigns KeepOption. "Second" gives 2.
        KeepOption = (ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet) Enum.Parse(((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet) SurfaceSet.Both).GetType(), value);
        GC.KeepAlive(this);
    }
    #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Records this level's disposal and then always runs the base class's Dispose(true) in
            // the finally.
            if (disposing)
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
        }

        /// <summary>
        /// Adds no members of its own. It passes the native geometry-type pointer down to
        /// EditableEnumValue, which then reads and writes the value through RawNativeModel.
        /// </summary>
        public class EditableGeometryTypeViewModel : ManagedUI.Interop.EditableEnumValue
        {
            public unsafe EditableGeometryTypeViewModel(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* value)
                : base(value)
            {
            }

    
            #region Internal Dispose mechanism
	private bool m_IsDisposed;
	
	#endregion
	

            /// <summary>
            /// The last level in its chain: it sets its own flag and then passes disposal up
            /// through EditableEnumValue and EditableValueBase.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                else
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

}
namespace ManagedUI.Interop
{

public sealed partial class DraftManagerModelHandle : IDisposable
{
    /// <summary>
    /// Points to a native cell whose first field holds the ISurfaceDraftManager pointer. Both get
    /// and op_MemberSelection read through it.
    /// </summary>
    private unsafe NativeInterop.NativeCellOnyx* pPtr;

    public unsafe ISurfaceDraftManager* get()
    {
        // A double dereference: pPtr is read as a pointer to an interface pointer, so pPtr must be
        // non-null and still point to a live cell.
        ISurfaceDraftManager* pRetVal = *(ISurfaceDraftManager**) ( this.pPtr );
        // Keeps the handle reachable until the pointer has been read, so a finalizer cannot
        // release the cell during the read.
        GC.KeepAlive(this);
        return pRetVal;
    }
    
    /// <summary>
    /// op_MemberSelection is the CLI special name for the member-selection operator. It returns the
    /// same pointer as get.
    /// </summary>
    [SpecialName]
    public unsafe ISurfaceDraftManager* op_MemberSelection()
    {
        ISurfaceDraftManager* pRetVal = *(ISurfaceDraftManager**) ( this.pPtr );
        GC.KeepAlive(this);
        return pRetVal;
    }
    
    /// <summary>
    /// Hands the cell to Module1.ResetNativeModel. After this, get reads whatever that call leaves
    /// in the cell.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetNativeModel(this.pPtr );
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
    {
        // Dispose(true) takes the managed release and the finalizer path takes the native release,
        // so each call runs exactly one of them.
        if (disposing)            
            this.ReleaseManaged();
        else
            this.ReleaseNative();
    }
    
    /// <summary>
    /// The public Dispose runs the managed path and then suppresses finalization, so the
    /// native-release path does not run again later from the finalizer.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class DraftManagerModelObserver : IDisposable
{
    /// <summary>
    /// Native block for the model observer. This class only resets it or disposes it and never
    /// dereferences it.
    /// </summary>
    private unsafe NativeInterop.NativeBlock023* pPtr;

    /// <summary>
    /// Passes the observer block to Module1.ResetModelObserver and keeps the wrapper alive for the
    /// duration of the call.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetModelObserver(this.pPtr );
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
    {
        if (disposing)            
            this.ReleaseManaged();
        else
            this.ReleaseNative();
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase3 : IViewModelBase, IDisposable
    {

        #region Constants
        /// <summary>
        /// These public static fields are shared by every instance and are writable from anywhere.
        /// This class never assigns them.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion
        

        #region CLI INotifyPropertChanged Implementation
		private PropertyChangedEventHandler m_PropertyChanged;
		public virtual event PropertyChangedEventHandler PropertyChanged 
		{ 
		    // Synchronized makes add and remove lock on this instance, so two threads subscribing
		    // at once cannot both read the old list and lose one handler.
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add 
		    {
				// Delegate.Combine with a null current list just returns the new handler, so the
				// first subscription needs no special case.
				m_PropertyChanged = ( PropertyChangedEventHandler ) System.Delegate.Combine( m_PropertyChanged, value );
				GC.KeepAlive( this );
		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove 
		    {
				// Removing a handler that was never added leaves the list unchanged. If a handler
				// was added twice, one call removes only its last occurrence.
				m_PropertyChanged = ( PropertyChangedEventHandler ) System.Delegate.Remove( m_PropertyChanged, value );
				GC.KeepAlive( this );
		    }
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs args ) 
		{
		    // The list is copied to a local first, so a concurrent unsubscribe cannot null the
		    // field between the check and the invoke.
		    PropertyChangedEventHandler pChangedEvent = m_PropertyChanged;
		    if ( pChangedEvent != null )
		        pChangedEvent.Invoke( sender, args ); 
		}

		/// <summary>
		/// Passes this instance as the sender. A subclass can override this or
		/// raise_PropertyChanged to change how notifications are sent.
		/// </summary>
		public virtual void RaisePropertyChanged( System.String propertyName ) 
		{
		    this.raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}
		#region CLI INotifyDataErrorInfo Implementation
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged 
		{ 
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add 
		    {
				m_ErrorsChanged = ( EventHandler<DataErrorsChangedEventArgs> ) Delegate.Combine( m_ErrorsChanged, value );
				GC.KeepAlive( this );
		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove 
		    {
				m_ErrorsChanged = ( EventHandler<DataErrorsChangedEventArgs> ) System.Delegate.Remove( m_ErrorsChanged, value );
				GC.KeepAlive( this );
		    }
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged( object sender, DataErrorsChangedEventArgs args ) 
		{
		    // Same snapshot-then-invoke step as raise_PropertyChanged, here for error-change
		    // listeners.
		    EventHandler<DataErrorsChangedEventArgs> pError = m_ErrorsChanged;
		    if ( pError != null )
		        pError.Invoke( sender, args );
		}

		/// <summary>
		/// Sends a DataErrorsChangedEventArgs for the named property. A null name is passed through
		/// unchanged.
		/// </summary>
		public void RaiseErrorsChanged( System.String propertyName ) 
		{
		    this.raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
		}
		#endregion
		#endregion

        #region Standard Properties
        /// <summary>
        /// The handle that owns the native cell. RawNativeModel reads through it on every access
        /// instead of caching the pointer.
        /// </summary>
        protected readonly DraftManagerModelHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set by each Destroy method before it clears a property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        [Browsable(false)]
        public unsafe ISurfaceDraftManager* RawNativeModel {  get { ISurfaceDraftManager* pRetVal = this.m_spNativeModel.get(); GC.KeepAlive( this ); return pRetVal; } }
        #endregion

        #region Internal Dispose mechanism
        private readonly DraftManagerModelObserver m_spModelObserver;
		private bool m_IsDisposed;
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
		    // A destroyer is added only if it is not already in the invocation list. Delegates
		    // compare equal when their target and method match, so registering the same instance's
		    // DestroyOKCommandProperty twice leaves one entry.
		    if( this.m_PropertyDestroyer == null || Array.LastIndexOf( this.m_PropertyDestroyer.GetInvocationList(), ( Delegate ) destroyer ) == -1)
		    {
		        // Combine builds a new delegate rather than changing the old one. The first
		        // registration, when the field is null, just stores the destroyer.
		        this.m_PropertyDestroyer = ( Action ) System.Delegate.Combine( this.m_PropertyDestroyer, destroyer );
		    }
		    GC.KeepAlive(this);
		}
		private Action m_PropertyDestroyer;
		
		#endregion
		
        /// <summary>
        /// With disposing true, ReleaseManaged runs first, then the model observer is disposed,
        /// then the native model handle. The nested finally blocks make each later step run even if
        /// an earlier one throws. With disposing false, this method does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
            if (disposing)
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
        }
        
        /// <summary>
        /// Runs the managed path and then suppresses finalization, so a finalizer does not repeat
        /// the work.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
       }
    
    }

}
namespace ZENVEVEL.ViewModels
{

    /// <summary>
    /// Adds OK, Apply, Cancel and Help command properties on top of the draft-manager base. Each
    /// command has its own teardown method that follows the same order.
    /// </summary>
    public class DialogViewModel3 : ManagedUI.Interop.ViewModelBase3, IDisposable
    {
    
        #region Internal Dispose mechanism
	private bool m_IsDisposed;
	
	#endregion
	
        #region OKCommand Property
        private System.Windows.Input.ICommand m_OKCommand;
        
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return ( this.m_OKCommand  );
            }
        }
        
        private void DestroyOKCommandProperty()
        {
            // Flags the teardown for the base class before the OK command is cleared.
            this.m_InPropertyDestroyer = true;
            {
                System.Windows.Input.ICommand tmp_m_OKCommand = this.m_OKCommand;
                this.m_OKCommand = null;
                // Listeners are notified while the old command is still undisposed in the local,
                // and the property already reads null.
                RaisePropertyChanged("OKCommand");
                if (tmp_m_OKCommand is IDisposable) ((IDisposable) tmp_m_OKCommand).Dispose();
            }
            GC.KeepAlive(this);
        }    
        
        #endregion
        
        #region ApplyCommand Property
        private System.Windows.Input.ICommand m_ApplyCommand;
        
        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return ( this.m_ApplyCommand  );
            }
        }
        
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            {
                System.Windows.Input.ICommand tmp_m_ApplyCommand = this.m_ApplyCommand;
                this.m_ApplyCommand = null;
                RaisePropertyChanged("ApplyCommand");
                // Only commands that implement IDisposable are disposed; any other command is just
                // released.
                if (tmp_m_ApplyCommand is IDisposable) ((IDisposable) tmp_m_ApplyCommand).Dispose();
            }
            GC.KeepAlive(this);
        }    
        
        #endregion
        
        #region CancelCommand Property
        private System.Windows.Input.ICommand m_CancelCommand;
        
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return ( this.m_CancelCommand  );
            }
        }
        
        /// <summary>
        /// Same clear, notify, then dispose order, applied to the cancel command.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            {
                System.Windows.Input.ICommand tmp_m_CancelCommand = this.m_CancelCommand;
                this.m_CancelCommand = null;
                RaisePropertyChanged("CancelCommand");
                if (tmp_m_CancelCommand is IDisposable) ((IDisposable) tmp_m_CancelCommand).Dispose();
            }
            GC.KeepAlive(this);
        }    
        
        #endregion
        
        #region HelpCommand Property
        private System.Windows.Input.ICommand m_HelpCommand;
        
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return ( this.m_HelpCommand  );
            }
        }
        
        /// <summary>
        /// Same order again for the help command.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            {
                System.Windows.Input.ICommand tmp_m_HelpCommand = this.m_HelpCommand;
                this.m_HelpCommand = null;
                RaisePropertyChanged("HelpCommand");
                if (tmp_m_HelpCommand is IDisposable) ((IDisposable) tmp_m_HelpCommand).Dispose();
            }
            GC.KeepAlive(this);
        }    
        
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
            // Sets this level's flag and then always continues to ViewModelBase3's Dispose, which
            // releases the observer and the native handle.
            if (disposing)
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            else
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
namespace ManagedUI.Interop
{

public sealed partial class EditableDraftMethodHandle : IDisposable
{
    /// <summary>
    /// Native cell whose first field holds the IEditableDraftMethod pointer. Both get and
    /// op_MemberSelection dereference it.
    /// </summary>
    private unsafe NativeInterop.NativeCellMaple* pPtr;

    /// <summary>
    /// Same dereference rule as DraftManagerModelHandle: pPtr must point to a live cell holding the
    /// method interface pointer.
    /// </summary>
    public unsafe ISurfaceDraftManager.IEditableDraftMethod* get()
    {
        ISurfaceDraftManager.IEditableDraftMethod* pRetVal = *(ISurfaceDraftManager.IEditableDraftMethod**) ( this.pPtr );
        GC.KeepAlive(this);
        return pRetVal;
    }
    
    [SpecialName]
    public unsafe ISurfaceDraftManager.IEditableDraftMethod* op_MemberSelection()
    {
        ISurfaceDraftManager.IEditableDraftMethod* pRetVal = *(ISurfaceDraftManager.IEditableDraftMethod**) ( this.pPtr );
        GC.KeepAlive(this);
        return pRetVal;
    }
    
    /// <summary>
    /// Passes the cell to Module1.ResetEditableDraftMethod. Reads through get afterwards return
    /// whatever the reset left in the cell.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetEditableDraftMethod(this.pPtr );
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
    {
        // As in the other handles, disposing selects the managed release and the finalizer path
        // selects the native release.
        if (disposing)            
            this.ReleaseManaged();
        else
            this.ReleaseNative();
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class EditableDraftMethodObserver : IDisposable
{
    /// <summary>
    /// Observer block for the editable draft method. This class only resets and disposes it.
    /// </summary>
    private unsafe NativeInterop.NativeBlock021* pPtr;

    public unsafe void reset()
    {
        Module1.ResetEditableDraftMethodObserver(this.pPtr );
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
    {
        if (disposing)            
            this.ReleaseManaged();
        else
            this.ReleaseNative();
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ValidatingViewModelBase2 : IViewModelBase, IDisposable
    {

        #region Constants
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion
        

        #region CLI INotifyPropertChanged Implementation
		private PropertyChangedEventHandler m_PropertyChanged;
		public virtual event PropertyChangedEventHandler PropertyChanged 
		{ 
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add 
		    {
				m_PropertyChanged = ( PropertyChangedEventHandler ) System.Delegate.Combine( m_PropertyChanged, value );
				GC.KeepAlive( this );
		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove 
		    {
				m_PropertyChanged = ( PropertyChangedEventHandler ) System.Delegate.Remove( m_PropertyChanged, value );
				GC.KeepAlive( this );
		    }
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs args ) 
		{
		    PropertyChangedEventHandler pChangedEvent = m_PropertyChanged;
		    if ( pChangedEvent != null )
		        pChangedEvent.Invoke( sender, args ); 
		}

		public virtual void RaisePropertyChanged( System.String propertyName ) 
		{
		    this.raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}
		#region CLI INotifyDataErrorInfo Implementation
		/// <summary>
		/// HasErrors is a getter-only auto-property, so it can be assigned only during construction
		/// and stays false unless a constructor sets it.
		/// </summary>
		public virtual bool HasErrors 
		{
			[return : MarshalAs( UnmanagedType.U1 )]
			get;
		}

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged 
		{ 
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add 
		    {
				m_ErrorsChanged = ( EventHandler<DataErrorsChangedEventArgs> ) Delegate.Combine( m_ErrorsChanged, value );
				GC.KeepAlive( this );
		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove 
		    {
				m_ErrorsChanged = ( EventHandler<DataErrorsChangedEventArgs> ) System.Delegate.Remove( m_ErrorsChanged, value );
				GC.KeepAlive( this );
		    }
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged( object sender, DataErrorsChangedEventArgs args ) 
		{
		    EventHandler<DataErrorsChangedEventArgs> pError = m_ErrorsChanged;
		    if ( pError != null )
		        pError.Invoke( sender, args );
		}

		public void RaiseErrorsChanged( System.String propertyName ) 
		{
		    this.raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
		}
		#endregion
		#endregion

        #region Standard Properties
        /// <summary>
        /// Owns the draft-method cell. RawNativeModel reads the interface pointer through it on
        /// every access.
        /// </summary>
        protected readonly EditableDraftMethodHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        [Browsable(false)]
        public unsafe ISurfaceDraftManager.IEditableDraftMethod* RawNativeModel {  get { ISurfaceDraftManager.IEditableDraftMethod* pRetVal = this.m_spNativeModel.get(); GC.KeepAlive( this ); return pRetVal; } }
        #endregion
    
        #region Methods
        /// <summary>
        /// Also getter-only, so its value is fixed once construction finishes.
        /// </summary>
        public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }
        #endregion

        #region Internal Dispose mechanism
        private readonly EditableDraftMethodObserver m_spModelObserver;
		private bool m_IsDisposed;
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
		    // Duplicate registrations are ignored here too. A destroyer already in the list is not
		    // added again.
		    if( this.m_PropertyDestroyer == null || Array.LastIndexOf( this.m_PropertyDestroyer.GetInvocationList(), ( Delegate ) destroyer ) == -1)
		    {
		        this.m_PropertyDestroyer = ( Action ) System.Delegate.Combine( this.m_PropertyDestroyer, destroyer );
		    }
		    GC.KeepAlive(this);
		}
		private Action m_PropertyDestroyer;
		
		#endregion
		
        /// <summary>
        /// Releases in the same order as ViewModelBase3: managed state, then the observer, then the
        /// native handle, each inside a finally. With disposing false, nothing runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
            if (disposing)
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
       }
    
    }

}
