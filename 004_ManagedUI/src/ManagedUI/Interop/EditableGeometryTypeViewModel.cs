/*
 * Binds a native extrude-dialog model to view models: editable value objects read and write a
 * native value through a pointer, dialog objects expose ICommand slots, and small sealed handles
 * wrap native pointers. Every disposable view model overrides Dispose(bool) to mark its own
 * private flag and then call the base in a finally block. Disposal therefore runs from the most
 * derived class down to ModelViewModelBase, which releases instance properties, then the model
 * observer, then the native model handle. Each Destroy...Property method follows one sequence:
 * flag the destroyer, clear the field, raise PropertyChanged, then dispose the old value. String
 * command parameters are parsed into the nested enums, whose explicit numbers are the integers
 * exchanged with the native value.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;
using CNCSoftware.MVVM.Commands;

#pragma warning disable 1591
#pragma warning disable 108

namespace ManagedUI.Interop
{
	/// <summary>
	/// The nq specifier shows the DebuggerDisplay text without surrounding quotes in the debugger.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModel3 : EditableGeometryViewModel, IDisposable
	{
		/// <summary>
		/// Private to this class, so each subclass keeps a separate flag of the same name; here it
		/// stops DisposeValueObservers from detaching twice.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// The standard and recent values start empty, their observers holding none.
		/// </summary>
		protected unsafe EditableValueViewModel3(ISurfaceExtrudeManager.IEditableGeometryType* value)
			: base(value)
		{
			// Both observer handles are readonly and are created only here, so
			// DisposeValueObservers and Dispose can call them without null checks.
			m_spStandardValuesObserver = new global::EntityHandle();
			m_spRecentValuesObserver = new global::EntityHandle();
			StandardValues = new ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType>();
			RecentValues = new ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType>();
		}

		#region Abstract methods

		/// <summary>
		/// Abstract hooks that receive a target collection and a native value pointer; each
		/// subclass decides how that value is added to or removed from the collection.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock117* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock117* spValue);

		#endregion

		#region EnterKeyCommand property

		private ICommand m_EnterKeyCommand;

		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		/// <summary>
		/// Clearing the field before raising PropertyChanged means a listener that reads
		/// EnterKeyCommand sees null. The old command is disposed only after listeners were told,
		/// so the notification never hands out a disposed command.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_EnterKeyCommand;

			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			// Keeps this object reachable until the method has finished.
			GC.KeepAlive(this);
		}

		#endregion

		#region DeleteCommand property

		private ICommand m_DeleteCommand;

		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		#endregion

		#region Value property
		/// <summary>
		/// Plain backing field; EditableEnumValueViewModel overrides Value and reads the native
		/// value instead, leaving this field untouched.
		/// </summary>
		private SurfaceExtrudeManagerViewModel.GeometryType m_Value;

		[Category("EditableValue")]
		public virtual SurfaceExtrudeManagerViewModel.GeometryType Value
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
		#endregion

		#region IsEnabled property

		[Category("EditableValue")]
		public bool IsEnabled
		{
			// U1 marshals the bool as a single byte whenever an accessor crosses an interop
			// boundary; the same applies to every flag property below.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region IsReadOnly property

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region IsHardLocked property

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region IsSoftLocked property

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region HasSyntaxError property

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region HasValue property

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region StandardValues property
		/// <summary>
		/// The setter swaps the collection without raising PropertyChanged and without touching
		/// m_spStandardValuesObserver.
		/// </summary>
		private ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> m_StandardValues;
		private readonly global::EntityHandle m_spStandardValuesObserver;

		[Category("EditableValue")]
		public ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}
		#endregion

		#region UseRecentValues property

		[Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region CanRemoveRecentValues property

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion

		#region RecentValues property
		private ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> m_RecentValues;
		private readonly global::EntityHandle m_spRecentValuesObserver;

		[Category("EditableValue")]
		public ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}
		#endregion

		#region DebuggerDisplay property

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Value.ToString() gives the enum name, so Mesh shows as {Mesh}; an unnamed number
				// such as 7 shows as {7}. In EditableEnumValueViewModel, Value reads the native
				// value.
				string result = "{" + Value.ToString() + "}";

				GC.KeepAlive(this);

				return result;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each observer is passed to Module1.DetachEditableValueViewModel3Observer and then reset. The order matters: the observer
		/// is still valid when DetachEditableValueViewModel3Observer receives it.
		/// </summary>
		private unsafe void DisposeValueObservers()
		{
			// A repeated call returns at once, so each observer is detached once even when
			// Dispose(true) runs again.
			if (m_IsDisposed)
			{
				return;
			}
			global::Module1.DetachEditableValueViewModel3Observer(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachEditableValueViewModel3Observer(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();

			// Reached only after both detach and reset calls return; if any of them throws, the
			// flag stays false.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Each step sits in a finally, so a throw from an earlier one still lets the later ones
		/// run. Observers are detached first, then the base is disposed, then the recent and
		/// standard observer handles are disposed, in that order. With disposing false only the
		/// base runs, and the handles are left alone.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeValueObservers();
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
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							m_spStandardValuesObserver.Dispose();
						}
					}
				}
			}
			else
			{
				// The empty try places the base call in a finally block, which a thread abort
				// cannot cut short on .NET Framework.
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion
	}

	public partial class EditableEnumValueViewModel : EditableValueViewModel3
	{
		private bool m_IsDisposed;

		protected unsafe EditableEnumValueViewModel(ISurfaceExtrudeManager.IEditableGeometryType* value)
			: base(value)
		{
			// The command passes its string parameter to OnAssignValueCommand. The lambda given to
			// RegisterCommandDestroyer ignores its argument and clears and disposes this command.
			m_AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
			RegisterCommandDestroyer(command => DestroyAssignValueCommandProperty());
		}

		#region AssignValueCommand property

		private ICommand m_AssignValueCommand;

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_AssignValueCommand;

			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region Value property

		/// <summary>
		/// Read and set on the host's value; its change comes back through the observer.
		/// </summary>
		public override unsafe SurfaceExtrudeManagerViewModel.GeometryType Value
		{
			get
			{
				// The native integer is cast straight to the enum: 0 gives Surface and 2 gives
				// Mesh. A number outside the enum still casts, producing an unnamed GeometryType.
				return (SurfaceExtrudeManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
			}
			set
			{
				// Writes straight through to the native value, so Sheet is stored as 1; the base
				// field m_Value is not updated.
				RawNativeModel->Value.SetValue((int)value);
			}
		}
		#endregion

		#region Methods

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse matches names case-sensitively: "Sheet" sets Sheet (1), and a numeric
			// string such as "2" sets Mesh. An unknown name throws ArgumentException, and null
			// throws ArgumentNullException.
			Value = (SurfaceExtrudeManagerViewModel.GeometryType) (Enum.Parse(SurfaceExtrudeManagerViewModel.GeometryType.Surface.GetType(), value));

			GC.KeepAlive(this);
		}

		#endregion

		#region Constructors & Destructor
		/// <summary>
		/// Marks only this class's flag, then leaves the observer detach and base cleanup to
		/// EditableValueViewModel3.Dispose.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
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
		#endregion
	}

	[TypeConverter(typeof (ExpandableObjectConverter))]
	public partial class ModelViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Owns the native model; RawNativeModel reads its pointer through this handle, and
		/// Dispose(true) disposes it last.
		/// </summary>
		protected readonly global::NativeModelHandle3 m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Each Destroy...Property method in these classes sets this to true before raising
		/// PropertyChanged.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private bool m_IsDisposed;
		private readonly global::NativeModelObserver m_spModelObserver;
		/// <summary>
		/// Multicast delegate holding every destroyer accepted by RegisterPropertyDestroyer.
		/// </summary>
		private Action m_PropertyDestroyer;

		#region Messages

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		#endregion

		#region Events

		private PropertyChangedEventHandler m_PropertyChanged;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the delegates are combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);

				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);

				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copying to a local first means a handler removed on another thread between the null
			// check and the call cannot lead to invoking null.
			PropertyChangedEventHandler val = m_PropertyChanged;

			if (val != null)
			{
				val(sender, args);
			}
		}
		/// <summary>
		/// Builds new event arguments on every call and always passes this as the sender.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Events

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged, value);

				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged, value);

				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> val = m_ErrorsChanged;

			if (val != null)
			{
				val(sender, args);
			}
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		#endregion

		#region Methods

		/// <summary>
		/// A destroyer equal to an entry already in the invocation list, meaning the same method on
		/// the same target, is not added again. For example, registering one method group twice
		/// leaves a single entry, so it runs once.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList
				(), destroyer) == -1))
			{
				m_PropertyDestroyer = (Action) Delegate.Combine(m_PropertyDestroyer, destroyer);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Nested finally blocks run the three releases in sequence even if one throws: instance
		/// properties, then the model observer, then the native model handle. With disposing false
		/// nothing is released at this level.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstanceModelProperties();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			// Calls the virtual overload, so the most derived override starts the disposal chain.
			Dispose(true);

			// Skip the finalizer...
			GC.SuppressFinalize(this);

			GC.KeepAlive(this);
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public unsafe global::ISurfaceFilletToCurvesManager* RawNativeModel
		{
			get
			{
				// Fetched from m_spNativeModel on every access rather than cached in a field.
				global::ISurfaceFilletToCurvesManager* result = m_spNativeModel.GetNativePointer();

				GC.KeepAlive(this);

				return result;
			}
		}

		#endregion
	}
}

namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Adds OK, Apply, Cancel and Help command slots to ModelViewModelBase, each cleared by its own
	/// destroyer. The constructor passes the manager pointer straight to the base.
	/// </summary>
	public class DialogViewModel5 : ModelViewModelBase, IDisposable
	{
		private bool m_IsDisposed;

		protected unsafe DialogViewModel5(ISurfaceFilletToCurvesManager* manager)
			: base(manager)
		{
		}

		#region OKCommand property

		private ICommand m_OKCommand;

		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_OKCommand;

			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region ApplyCommand property

		private ICommand m_ApplyCommand;

		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_ApplyCommand;

			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region CancelCommand property

		private ICommand m_CancelCommand;

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_CancelCommand;

			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region HelpCommand property

		private ICommand m_HelpCommand;

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_HelpCommand;

			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region Constructors & Destructor
		/// <summary>
		/// Marks only this class's flag, then lets ModelViewModelBase release the properties,
		/// observer and native model.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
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
		#endregion
	}

	public partial class SurfaceExtrudeManagerViewModel : CommandDialogViewModel
	{
		/// <summary>
		/// Separate from the flags of the same name in its base classes.
		/// </summary>
		private bool m_IsDisposed;

		#region GeometryTypeAs property

		/// <summary>
		/// Holds the geometry-type editor. Disposing it through its destroyer runs the
		/// EditableGeometryTypeViewModel chain down to the observer detach in
		/// EditableValueViewModel3.
		/// </summary>
		private SurfaceExtrudeManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;

		private void DestroyGeometryTypeAsProperty()
		{
			m_InPropertyDestroyer = true;

			SurfaceExtrudeManagerViewModel.EditableGeometryTypeViewModel val = m_GeometryTypeAs;

			m_GeometryTypeAs = null;
			RaisePropertyChanged("GeometryTypeAs");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region ReselectChainsCommand property

		private ICommand m_ReselectChainsCommand;

		[DisplayName("ReselectChainsCommand")]
		public ICommand ReselectChainsCommand
		{
			get
			{
				return m_ReselectChainsCommand;
			}
		}

		private void DestroyReselectChainsCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_ReselectChainsCommand;

			m_ReselectChainsCommand = null;
			RaisePropertyChanged("ReselectChainsCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region ReselectBasePointCommand property

		private ICommand m_ReselectBasePointCommand;

		[DisplayName("ReselectBasePointCommand")]
		public ICommand ReselectBasePointCommand
		{
			get
			{
				return m_ReselectBasePointCommand;
			}
		}

		private void DestroyReselectBasePointCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_ReselectBasePointCommand;

			m_ReselectBasePointCommand = null;
			RaisePropertyChanged("ReselectBasePointCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region SetExtrudeAxisDirectionCommand property

		private ICommand m_SetExtrudeAxisDirectionCommand;

		[DisplayName("SetExtrudeAxisDirectionCommand")]
		public ICommand SetExtrudeAxisDirectionCommand
		{
			get
			{
				return m_SetExtrudeAxisDirectionCommand;
			}
		}

		private void DestroySetExtrudeAxisDirectionCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_SetExtrudeAxisDirectionCommand;

			m_SetExtrudeAxisDirectionCommand = null;
			RaisePropertyChanged("SetExtrudeAxisDirectionCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region SelectVectorCommand property

		private ICommand m_SelectVectorCommand;

		[DisplayName("SelectVectorCommand")]
		public ICommand SelectVectorCommand
		{
			get
			{
				return m_SelectVectorCommand;
			}
		}

		private void DestroySelectVectorCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_SelectVectorCommand;

			m_SelectVectorCommand = null;
			RaisePropertyChanged("SelectVectorCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region SetDirectionCommand property

		private ICommand m_SetDirectionCommand;

		[DisplayName("SetDirectionCommand")]
		public ICommand SetDirectionCommand
		{
			get
			{
				return m_SetDirectionCommand;
			}
		}

		private void DestroySetDirectionCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand val = m_SetDirectionCommand;

			m_SetDirectionCommand = null;
			RaisePropertyChanged("SetDirectionCommand");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion
		#region Height property

		/// <summary>
		/// Height, Scale, RotationAngle, OffsetDistance and DraftAngle each hold an
		/// EditableDoubleViewModel and are torn down the same way, with the old object disposed
		/// after the change is raised.
		/// </summary>
		private global::ManagedUI.Interop.EditableDoubleViewModel m_Height;

		private void DestroyHeightProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableDoubleViewModel val = m_Height;

			m_Height = null;
			RaisePropertyChanged("Height");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region Scale property

		private global::ManagedUI.Interop.EditableDoubleViewModel m_Scale;

		private void DestroyScaleProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableDoubleViewModel val = m_Scale;

			m_Scale = null;
			RaisePropertyChanged("Scale");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region RotationAngle property

		private global::ManagedUI.Interop.EditableDoubleViewModel m_RotationAngle;

		private void DestroyRotationAngleProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableDoubleViewModel val = m_RotationAngle;

			m_RotationAngle = null;
			RaisePropertyChanged("RotationAngle");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region OffsetDistance property

		private global::ManagedUI.Interop.EditableDoubleViewModel m_OffsetDistance;

		private void DestroyOffsetDistanceProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableDoubleViewModel val = m_OffsetDistance;

			m_OffsetDistance = null;
			RaisePropertyChanged("OffsetDistance");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region DraftAngle property

		private global::ManagedUI.Interop.EditableDoubleViewModel m_DraftAngle;

		private void DestroyDraftAngleProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableDoubleViewModel val = m_DraftAngle;

			m_DraftAngle = null;
			RaisePropertyChanged("DraftAngle");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region UseAxisDirection property

		/// <summary>
		/// Same teardown sequence as the double-valued properties, applied to an
		/// EditableBoolViewModel.
		/// </summary>
		private global::ManagedUI.Interop.EditableBoolViewModel m_UseAxisDirection;

		private void DestroyUseAxisDirectionProperty()
		{
			m_InPropertyDestroyer = true;

			global::ManagedUI.Interop.EditableBoolViewModel val = m_UseAxisDirection;

			m_UseAxisDirection = null;
			RaisePropertyChanged("UseAxisDirection");

			if (val is IDisposable)
			{
				(val as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		#endregion

		#region Methods

		private void OnSetExtrudeAxisDirectionCommand(string value)
		{
			// "Z" sets AxisDirection.Z (2), and "Vector" sets 3. A name outside the enum throws
			// ArgumentException before ExtrudeAxisDirection is assigned.
			ExtrudeAxisDirection = (SurfaceExtrudeManagerViewModel.AxisDirection) (Enum.Parse(SurfaceExtrudeManagerViewModel.AxisDirection.X.GetType(), value));

			GC.KeepAlive(this);
		}

		private void OnSetDirectionCommand(string value)
		{
			// "BothSides" sets ExtrudeDirection 2. Matching is case-sensitive, so "bothsides"
			// throws, and Direction keeps its previous value.
			Direction = (SurfaceExtrudeManagerViewModel.ExtrudeDirection) (Enum.Parse(SurfaceExtrudeManagerViewModel.ExtrudeDirection.DefinedSide.GetType(), value));

			GC.KeepAlive(this);
		}

		#endregion

		#region Constructors & Destructor
		/// <summary>
		/// Marks only this class's flag, then hands the rest of disposal to CommandDialogViewModel.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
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
		#endregion

		#region Nested types

		/// <summary>
		/// Adds only its own disposal flag; Value, AssignValueCommand and the observers come from
		/// EditableEnumValueViewModel and EditableValueViewModel3.
		/// </summary>
		public class EditableGeometryTypeViewModel : EditableEnumValueViewModel
		{
			private bool m_IsDisposed;

			public unsafe EditableGeometryTypeViewModel(ISurfaceExtrudeManager.IEditableGeometryType* value)
				: base(value)
			{
			}

			#region Constructors & Destructor
			/// <summary>
			/// Marks this level's flag and then runs the EditableEnumValueViewModel chain, which
			/// reaches the observer detach.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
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
			#endregion
		}

		/// <summary>
		/// Parsed from command strings by OnSetExtrudeAxisDirectionCommand; a numeric string such
		/// as "3" also parses, giving Vector.
		/// </summary>
		public enum AxisDirection
		{
			X = 0,
			Y = 1,
			Z = 2,
			Vector = 3,
		}

		/// <summary>
		/// Parsed from command strings by OnSetDirectionCommand; "1" and "OppositeSide" give the
		/// same value.
		/// </summary>
		public enum ExtrudeDirection
		{
			DefinedSide = 0,
			OppositeSide = 1,
			BothSides = 2,
		}

		/// <summary>
		/// Value casts native integers directly to and from these numbers, so a native 1 becomes
		/// Sheet; renumbering would change what each integer means.
		/// </summary>
		public enum GeometryType
		{
			Surface = 0,
			Sheet = 1,
			Mesh = 2,
		}

		#endregion
	}
}

public sealed partial class NativeModelHandle3 : IDisposable
{
	#region Members

	/// <summary>
	/// Points to native storage whose first eight bytes hold the model address returned by
	/// GetNativePointer.
	/// </summary>
	private unsafe NativeInterop.NativeSpanAmber* pPtr;

	#endregion

	#region Methods

	public unsafe ISurfaceFilletToCurvesManager* GetNativePointer()
	{
		// Reads eight bytes at pPtr as a long and reinterprets them as the model pointer, so if
		// those bytes hold address A, the result is A typed as ISurfaceFilletToCurvesManager*.
		ISurfaceFilletToCurvesManager* result = (ISurfaceFilletToCurvesManager*)*(long*)pPtr;

		// Keeps this wrapper reachable until the pointer has been read.
		GC.KeepAlive(this);

		return result;
	}

	/// <summary>
	/// Returns the same pointer as GetNativePointer, read the same way.
	/// </summary>
	[SpecialName]
	public unsafe ISurfaceFilletToCurvesManager* op_MemberSelection()
	{
		ISurfaceFilletToCurvesManager* result = (ISurfaceFilletToCurvesManager*)*(long*)pPtr;

		GC.KeepAlive(this);

		return result;
	}

	/// <summary>
	/// Passes pPtr to Module1.ResetNativeModelHandle3; the wrapper object itself stays usable for disposal afterwards.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetNativeModelHandle3(pPtr);

		GC.KeepAlive(this);
	}

	#endregion

	#region Destructor

	/// <summary>
	/// With disposing true it calls ReleaseOnDispose and otherwise ReleaseOnFinalize; each call
	/// runs exactly one of the two.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);

		// Skip the finalizer...
		GC.SuppressFinalize(this);

		GC.KeepAlive(this);
	}

	#endregion
}

public sealed partial class NativeModelObserver : IDisposable
{
	#region Members

	/// <summary>
	/// Same wrapper shape as NativeModelHandle3, but these members offer only reset and disposal,
	/// with no pointer getter.
	/// </summary>
	private unsafe NativeInterop.NativeBlock035* pPtr;

	#endregion

	#region Methods

	/// <summary>
	/// Passes pPtr to Module1.ResetNativeModelObserver and keeps the wrapper alive until the call returns.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetNativeModelObserver(pPtr);

		GC.KeepAlive(this);
	}

	#endregion

	#region Destructor

	/// <summary>
	/// Chooses ReleaseOnDispose for explicit disposal and ReleaseOnFinalize otherwise.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);

		// Skip the finalizer...
		GC.SuppressFinalize(this);

		GC.KeepAlive(this);
	}

	#endregion
}

public sealed partial class NativeDirectionHandle : IDisposable
{
	#region Members

	private unsafe NativeInterop.NativeCellYarrow* pPtr;

	#endregion

	#region Methods

	public unsafe ISurfaceFilletToCurvesManager.IEditableDirectionMethod* GetNativePointer()
	{
		// Same eight-byte read as NativeModelHandle3.GetNativePointer, but the result is typed as
		// the editable direction method interface.
		ISurfaceFilletToCurvesManager.IEditableDirectionMethod* result = (ISurfaceFilletToCurvesManager.IEditableDirectionMethod*)*(long*)pPtr;

		GC.KeepAlive(this);

		return result;
	}

	[SpecialName]
	public unsafe ISurfaceFilletToCurvesManager.IEditableDirectionMethod* op_MemberSelection()
	{
		// Returns the same pointer as GetNativePointer.
		ISurfaceFilletToCurvesManager.IEditableDirectionMethod* result = (ISurfaceFilletToCurvesManager.IEditableDirectionMethod*)*(long*)pPtr;

		GC.KeepAlive(this);

		return result;
	}

	/// <summary>
	/// Passes pPtr to Module1.ResetNativeDirectionHandle.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetNativeDirectionHandle(pPtr);

		GC.KeepAlive(this);
	}

	#endregion

	#region Destructor

	/// <summary>
	/// Chooses ReleaseOnDispose for explicit disposal and ReleaseOnFinalize otherwise.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);

		// Skip the finalizer...
		GC.SuppressFinalize(this);

		GC.KeepAlive(this);
	}

	#endregion
}

public sealed partial class NativeDirectionObserver : IDisposable
{
	#region Members

	/// <summary>
	/// Raw native pointer handed to Module1.ResetNativeDirectionObserver by reset; these members
	/// never dereference it.
	/// </summary>
	private unsafe NativeInterop.NativeBlock033* pPtr;

	#endregion

	#region Methods

	/// <summary>
	/// Passes pPtr to Module1.ResetNativeDirectionObserver.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetNativeDirectionObserver(pPtr);

		GC.KeepAlive(this);
	}

	#endregion

	#region Destructor

	/// <summary>
	/// Chooses ReleaseOnDispose for explicit disposal and ReleaseOnFinalize otherwise.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);

		// Skip the finalizer...
		GC.SuppressFinalize(this);

		GC.KeepAlive(this);
	}

	#endregion
}
