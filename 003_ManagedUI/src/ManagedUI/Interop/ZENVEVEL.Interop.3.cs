/*
 * Wraps native wireframe-spline manager objects so WPF dialogs can bind to them. Each handle class
 * holds a native record whose first pointer-sized field is the manager pointer, and releases that
 * record on Dispose or in its finalizer. A base view model per manager kind owns two handles: one
 * for the manager and one for an observer whose callback raises PropertyChanged. Derived dialog
 * view models build child view models and commands from the manager's sub-objects. Disposal runs
 * from the most derived class down: child state is released first, then registered setters null
 * out properties, then the observer handle and the model handle are disposed.
 */
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using CNCSoftware.MVVM.Commands;

public unsafe sealed partial class NativeAutomaticManagerHandle : IDisposable
{
	/// <summary>
	/// Native record for this handle. GetModel and op_MemberSelection read the manager pointer from
	/// its first pointer-sized field.
	/// </summary>
	private NativeLayouts.NativeRecord40* pPtr;

	/// <summary>
	/// Finalizer path: passing false routes the release through ReleaseOnFinalize instead of
	/// ReleaseOnDispose.
	/// </summary>
	~NativeAutomaticManagerHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Reads the manager pointer by treating pPtr as a pointer to a pointer. GC.KeepAlive keeps the
	/// handle reachable until the read is done, so its finalizer cannot release the record in the
	/// middle of the read.
	/// </summary>
	public IWireframeSplineAutomaticManager* GetModel()
	{
		IWireframeSplineAutomaticManager* result = default(IWireframeSplineAutomaticManager*);
		result = *(IWireframeSplineAutomaticManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Performs the same read as GetModel and returns the identical pointer.
	/// </summary>
	public IWireframeSplineAutomaticManager* op_MemberSelection()
	{
		IWireframeSplineAutomaticManager* result = default(IWireframeSplineAutomaticManager*);
		result = *(IWireframeSplineAutomaticManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Passes the record to Module1.ResetNativeAutomaticManagerHandle. The view model calls this
	/// from DestroyManagedState only after its command and child properties have been cleared.
	/// </summary>
	public void reset()
	{
		Module1.ResetNativeAutomaticManagerHandle(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// true (explicit Dispose) goes to ReleaseOnDispose; false (finalizer) goes to
	/// ReleaseOnFinalize.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// SuppressFinalize follows the explicit release so the finalizer does not run a second,
	/// ReleaseOnFinalize release of the same record.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public unsafe sealed partial class NativeAutomaticManagerObserverHandle : IDisposable
{
	/// <summary>
	/// Observer record. The view model constructs this handle from the callbacks pointer returned
	/// by Module1.ObserveModel.
	/// </summary>
	private NativeLayouts.Block16Part82* pPtr;

	~NativeAutomaticManagerObserverHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Hands the record and the given callbacks pointer to
	/// Module1.ResetNativeAutomaticManagerObserverHandle; KeepAlive holds the handle until that
	/// call returns.
	/// </summary>
	public void reset(ManagedUI.Interop.NativeObserverCallbacks2* ptr)
	{
		Module1.ResetNativeAutomaticManagerObserverHandle(pPtr, ptr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Same routing as the manager handle: ReleaseOnDispose on explicit disposal, ReleaseOnFinalize
	/// from the finalizer.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// SuppressFinalize stops the finalizer from repeating the release after an explicit Dispose.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel8 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Multicast backing delegate for PropertyChanged; it stays null until the first subscriber
		/// is added.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly global::NativeAutomaticManagerHandle m_spNativeModel;
		/// <summary>
		/// Observer handle; Dispose releases it before m_spNativeModel, so the observer goes away
		/// while the manager handle is still held.
		/// </summary>
		private readonly global::NativeAutomaticManagerObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// All registered command setters combined into one delegate, so a single call with null
		/// clears every command property.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Setters of child view-model properties. They are stored as Delegate because their
		/// parameter types differ, and they are called through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeModelViewModel8(global::IWireframeSplineAutomaticManager* manager)
		{
			// Created before anything else because derived constructors assign properties right
			// after this constructor returns, and each such setter registers into this list.
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeAutomaticManagerHandle(manager);
			// The callback raises PropertyChanged with an empty name, which WPF binding treats as
			// a change to every property. The returned pointer is cast to the callbacks type and
			// wrapped in the observer handle that Dispose releases.
			m_spModelObserverImpl = new global::NativeAutomaticManagerObserverHandle((NativeObserverCallbacks2*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Teardown order: command setters, then property setters, then the model handle's reset,
		/// then the flag.
		/// </summary>
		private void DestroyManagedState()
		{
			Action<ICommand> action = m_CommandDestroyer;
			object[] args;
			if (action != null)
			{
				// Calling the combined delegate with null sets each registered command property to
				// null. Each setter raises PropertyChanged and disposes its old command if that
				// command is IDisposable. The field is then cleared so a second teardown does not
				// call the setters again.
				action(null);
				m_CommandDestroyer = null;
			}
			// Passing null matters here. The setters register a destroyer only for non-null
			// values, so this loop does not add to the list it is enumerating, which List's
			// enumerator would reject with InvalidOperationException.
			List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Delegate current = enumerator.Current;
				args = new object[1];
				args[0] = null;
				// DynamicInvoke handles the differing Action<T> types; null is valid for every
				// reference type T.
				current.DynamicInvoke(args);
			}
			// Reset runs after the child view models that were built from this manager have been
			// disposed by their setters.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
			// subscriber in the read–combine–write of the handler field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copying to a local means a subscriber removed on another thread between the null
			// check and the call cannot cause a null invocation.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChangedHandler;
			if (propertyChangedEventHandler != null)
				propertyChangedEventHandler(sender, args);
		}

		/// <summary>
		/// Called by the observer callback with an empty name and by each derived setter with its
		/// own property name.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			// Same instance lock as PropertyChanged, for the same reason.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandler;
			if (eventHandler != null)
				eventHandler(sender, args);
		}

		/// <summary>
		/// Wraps the name in DataErrorsChangedEventArgs and raises ErrorsChanged through
		/// raise_ErrorsChanged.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Reads through the handle on every access, so the commands built in derived constructors
		/// use the handle's current pointer at the moment they execute.
		/// </summary>
		public unsafe global::IWireframeSplineAutomaticManager* RawNativeModel
		{
			get
			{
				global::IWireframeSplineAutomaticManager* result = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Every non-null assignment adds one entry. For example, a property assigned two different
		/// non-null values has two entries; at teardown the first call sets it to null and the
		/// second finds null already and does nothing.
		/// </summary>
		protected void RegisterEditableBoolDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterEntityReferenceDestroyer(Action<EntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterEndpointConditionDestroyer(Action<ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Command setters all share Action&lt;ICommand&gt;, so they are chained with
		/// Delegate.Combine, and one invocation runs them in registration order.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The nested finally blocks ensure both handles are disposed even if DestroyManagedState
		/// or the observer's Dispose throws. With disposing false nothing happens at this level,
		/// because each handle has its own finalizer.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyManagedState();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
					}
					finally
					{
						try
						{
							((IDisposable)m_spNativeModel).Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// The virtual Dispose(true) call starts in the most derived override, and each override
		/// calls down to this class.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A constant false, consistent with GetErrors returning an empty sequence.
		/// </summary>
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

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Adds four dialog command slots. Their setters raise no PropertyChanged and register no
	/// destroyer, so teardown neither clears nor disposes them.
	/// </summary>
	public class AutomaticManagerDialogViewModel : ManagedUI.Interop.NativeModelViewModel8, IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		protected unsafe AutomaticManagerDialogViewModel(global::IWireframeSplineAutomaticManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// Because the setter raises no notification, a binding made before a new command is
		/// assigned does not pick up the new value.
		/// </summary>
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			set
			{
				m_OKCommand = value;
			}
		}

		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
			set
			{
				m_ApplyCommand = value;
			}
		}

		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			set
			{
				m_CancelCommand = value;
			}
		}

		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			set
			{
				m_HelpCommand = value;
			}
		}

		/// <summary>
		/// The try block is empty; the finally forwards the same disposing flag to the base class.
		/// </summary>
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

	/// <summary>
	/// Every child view model and command here goes through a private setter that registers a
	/// destroyer, so the base teardown nulls and disposes each of them.
	/// </summary>
	public class WireframeSplineAutomaticManagerViewModel : AutomaticManagerDialogViewModel
	{
		/// <summary>
		/// A separate field from the base class's private flag of the same name; Dispose sets this
		/// one.
		/// </summary>
		private bool m_IsDisposed;
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_UserPoints;
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_AutoPoints;
		private ManagedUI.Interop.EditableBoolViewModel m_EditEndConditions;
		private WireframeSplineEndpointConditionViewModel m_StartEndpointCondition;
		private WireframeSplineEndpointConditionViewModel m_EndEndpointCondition;
		private ICommand m_ReselectUserPointsCommand;
		private ICommand m_RemoveAutoPointsCommand;
		private ICommand m_SelectAutoPointsCommand;
		private ICommand m_UserPointsGotFocusCommand;
		private ICommand m_UserPointsLostFocusCommand;
		private ICommand m_AutoPointsGotFocusCommand;
		private ICommand m_AutoPointsLostFocusCommand;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// The point lists start empty.
		/// </summary>
		public unsafe WireframeSplineAutomaticManagerViewModel(global::IWireframeSplineAutomaticManager* manager)
			: base(manager)
		{
			// These two collections are not read from the manager; both are created empty.
			UserPoints = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
			AutoPoints = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
			// The three editable view models are built over the manager's EndConditions
			// sub-objects.
			EditEndConditions = new ManagedUI.Interop.EditableBoolViewModel(manager->EndConditions.GetEditEndConditions());
			StartEndpointCondition = new WireframeSplineEndpointConditionViewModel(manager->EndConditions.GetStartEndpointCondition());
			EndEndpointCondition = new WireframeSplineEndpointConditionViewModel(manager->EndConditions.GetEndEndpointCondition());
			// Each command ignores its parameter and calls the manager through RawNativeModel when
			// it executes.
			ReselectUserPointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectUserPoints());
			RemoveAutoPointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveAutoPoints());
			SelectAutoPointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectAutoPoints());
			UserPointsGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->UserPointsGotFocus());
			UserPointsLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->UserPointsLostFocus());
			AutoPointsGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AutoPointsGotFocus());
			AutoPointsLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AutoPointsLostFocus());
		}

		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection UserPoints
		{
			get
			{
				return m_UserPoints;
			}
			// Shared setter pattern: register a destroyer when the value is non-null, compare
			// references, store the new value, raise PropertyChanged, then dispose the old value.
			// At teardown the destroyer passes null, which raises "UserPoints" and disposes the
			// collection.
			private set
			{
				// Registration happens before the equality check, so assigning the same non-null
				// instance again still adds an entry.
				if (value != null)
				{
					RegisterEntityReferenceDestroyer(newValue => UserPoints = newValue);
				}
				MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection userPoints = m_UserPoints;
				if (userPoints != value)
				{
					m_UserPoints = value;
					RaisePropertyChanged("UserPoints");
					// The old value is disposed only after listeners have been told about the new
					// value. Assigning the same instance skips both the notification and the
					// dispose.
					if (userPoints != null)
					{
						((IDisposable)userPoints).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection AutoPoints
		{
			get
			{
				return m_AutoPoints;
			}
			// Same pattern as UserPoints, registered through RegisterEntityReferenceDestroyer.
			private set
			{
				if (value != null)
				{
					RegisterEntityReferenceDestroyer(newValue => AutoPoints = newValue);
				}
				MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection autoPoints = m_AutoPoints;
				if (autoPoints != value)
				{
					m_AutoPoints = value;
					RaisePropertyChanged("AutoPoints");
					if (autoPoints != null)
					{
						((IDisposable)autoPoints).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel EditEndConditions
		{
			get
			{
				return m_EditEndConditions;
			}
			// Same pattern, registered through RegisterEditableBoolDestroyer.
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(newValue => EditEndConditions = newValue);
				}
				ManagedUI.Interop.EditableBoolViewModel editEndConditions = m_EditEndConditions;
				if (editEndConditions != value)
				{
					m_EditEndConditions = value;
					RaisePropertyChanged("EditEndConditions");
					if (editEndConditions != null)
					{
						((IDisposable)editEndConditions).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public WireframeSplineEndpointConditionViewModel StartEndpointCondition
		{
			get
			{
				return m_StartEndpointCondition;
			}
			// Same pattern, registered through RegisterEndpointConditionDestroyer.
			private set
			{
				if (value != null)
				{
					RegisterEndpointConditionDestroyer(newValue => StartEndpointCondition = newValue);
				}
				WireframeSplineEndpointConditionViewModel startEndpointCondition = m_StartEndpointCondition;
				if (startEndpointCondition != value)
				{
					m_StartEndpointCondition = value;
					RaisePropertyChanged("StartEndpointCondition");
					if (startEndpointCondition != null)
					{
						((IDisposable)startEndpointCondition).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public WireframeSplineEndpointConditionViewModel EndEndpointCondition
		{
			get
			{
				return m_EndEndpointCondition;
			}
			// Same pattern as StartEndpointCondition.
			private set
			{
				if (value != null)
				{
					RegisterEndpointConditionDestroyer(newValue => EndEndpointCondition = newValue);
				}
				WireframeSplineEndpointConditionViewModel endEndpointCondition = m_EndEndpointCondition;
				if (endEndpointCondition != value)
				{
					m_EndEndpointCondition = value;
					RaisePropertyChanged("EndEndpointCondition");
					if (endEndpointCondition != null)
					{
						((IDisposable)endEndpointCondition).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The DisplayName carries the command's name without the Command suffix.
		/// </summary>
		[DisplayName("ReselectUserPoints")]
		public ICommand ReselectUserPointsCommand
		{
			get
			{
				return m_ReselectUserPointsCommand;
			}
			// Registered through the combined command destroyer. Since ICommand does not require
			// IDisposable, the old command is disposed only if it implements it.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => ReselectUserPointsCommand = newValue);
				}
				ICommand reselectUserPointsCommand = m_ReselectUserPointsCommand;
				if (reselectUserPointsCommand != value)
				{
					m_ReselectUserPointsCommand = value;
					RaisePropertyChanged("ReselectUserPointsCommand");
					IDisposable disposable = reselectUserPointsCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("RemoveAutoPoints")]
		public ICommand RemoveAutoPointsCommand
		{
			get
			{
				return m_RemoveAutoPointsCommand;
			}
			// Same command-setter pattern as ReselectUserPointsCommand.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => RemoveAutoPointsCommand = newValue);
				}
				ICommand removeAutoPointsCommand = m_RemoveAutoPointsCommand;
				if (removeAutoPointsCommand != value)
				{
					m_RemoveAutoPointsCommand = value;
					RaisePropertyChanged("RemoveAutoPointsCommand");
					IDisposable disposable = removeAutoPointsCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectAutoPoints")]
		public ICommand SelectAutoPointsCommand
		{
			get
			{
				return m_SelectAutoPointsCommand;
			}
			// Same command-setter pattern.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => SelectAutoPointsCommand = newValue);
				}
				ICommand selectAutoPointsCommand = m_SelectAutoPointsCommand;
				if (selectAutoPointsCommand != value)
				{
					m_SelectAutoPointsCommand = value;
					RaisePropertyChanged("SelectAutoPointsCommand");
					IDisposable disposable = selectAutoPointsCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("UserPointsGotFocus")]
		public ICommand UserPointsGotFocusCommand
		{
			get
			{
				return m_UserPointsGotFocusCommand;
			}
			// Same command-setter pattern.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => UserPointsGotFocusCommand = newValue);
				}
				ICommand userPointsGotFocusCommand = m_UserPointsGotFocusCommand;
				if (userPointsGotFocusCommand != value)
				{
					m_UserPointsGotFocusCommand = value;
					RaisePropertyChanged("UserPointsGotFocusCommand");
					IDisposable disposable = userPointsGotFocusCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("UserPointsLostFocus")]
		public ICommand UserPointsLostFocusCommand
		{
			get
			{
				return m_UserPointsLostFocusCommand;
			}
			// Same command-setter pattern.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => UserPointsLostFocusCommand = newValue);
				}
				ICommand userPointsLostFocusCommand = m_UserPointsLostFocusCommand;
				if (userPointsLostFocusCommand != value)
				{
					m_UserPointsLostFocusCommand = value;
					RaisePropertyChanged("UserPointsLostFocusCommand");
					IDisposable disposable = userPointsLostFocusCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("AutoPointsGotFocus")]
		public ICommand AutoPointsGotFocusCommand
		{
			get
			{
				return m_AutoPointsGotFocusCommand;
			}
			// Same command-setter pattern.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => AutoPointsGotFocusCommand = newValue);
				}
				ICommand autoPointsGotFocusCommand = m_AutoPointsGotFocusCommand;
				if (autoPointsGotFocusCommand != value)
				{
					m_AutoPointsGotFocusCommand = value;
					RaisePropertyChanged("AutoPointsGotFocusCommand");
					IDisposable disposable = autoPointsGotFocusCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("AutoPointsLostFocus")]
		public ICommand AutoPointsLostFocusCommand
		{
			get
			{
				return m_AutoPointsLostFocusCommand;
			}
			// Same command-setter pattern.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => AutoPointsLostFocusCommand = newValue);
				}
				ICommand autoPointsLostFocusCommand = m_AutoPointsLostFocusCommand;
				if (autoPointsLostFocusCommand != value)
				{
					m_AutoPointsLostFocusCommand = value;
					RaisePropertyChanged("AutoPointsLostFocusCommand");
					IDisposable disposable = autoPointsLostFocusCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Sets this class's flag, then base.Dispose(true) runs DestroyManagedState, which nulls
		/// and disposes every registered property and command.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
	}
}

public unsafe sealed partial class NativeBlendedManagerHandle : IDisposable
{
	/// <summary>
	/// Native record whose first pointer-sized field holds the blended manager pointer.
	/// </summary>
	private NativeLayouts.NativeRecord41* pPtr;

	~NativeBlendedManagerHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Dereferences the record for the manager pointer; KeepAlive prevents finalization during the
	/// read.
	/// </summary>
	public IWireframeSplineBlendedManager* GetModel()
	{
		IWireframeSplineBlendedManager* result = default(IWireframeSplineBlendedManager*);
		result = *(IWireframeSplineBlendedManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Returns the same pointer as GetModel.
	/// </summary>
	public IWireframeSplineBlendedManager* op_MemberSelection()
	{
		IWireframeSplineBlendedManager* result = default(IWireframeSplineBlendedManager*);
		result = *(IWireframeSplineBlendedManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Passes the record to Module1.ResetNativeBlendedManagerHandle; DestroyManagedState calls it
	/// last, before setting the flag.
	/// </summary>
	public void reset()
	{
		Module1.ResetNativeBlendedManagerHandle(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Routes to ReleaseOnDispose or ReleaseOnFinalize by the disposing flag.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// SuppressFinalize prevents a second release from the finalizer.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public unsafe sealed partial class NativeBlendedManagerObserverHandle : IDisposable
{
	/// <summary>
	/// Observer record wrapped by the blended view model.
	/// </summary>
	private NativeLayouts.Block16Part83* pPtr;

	~NativeBlendedManagerObserverHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Hands the record and the given callbacks pointer to
	/// Module1.ResetNativeBlendedManagerObserverHandle.
	/// </summary>
	public void reset(ManagedUI.Interop.NativeBlendedObserverCallbacks* ptr)
	{
		Module1.ResetNativeBlendedManagerObserverHandle(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// Explicit release followed by SuppressFinalize, as in the other handles.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class BlendedNativeModelViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly global::NativeBlendedManagerHandle m_spNativeModel;
		private readonly global::NativeBlendedManagerObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// Same roles as in NativeModelViewModel8: combined command setters, and property setters
		/// called with null at teardown.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// The one BlendedManagerDialogViewModel's parameterless constructor calls: no manager.
		/// </summary>
		protected BlendedNativeModelViewModel()
		{
		}

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe BlendedNativeModelViewModel(global::IWireframeSplineBlendedManager* manager)
		{
			// Created first, before the handles, so it exists before anything can register into
			// it.
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeBlendedManagerHandle(manager);
			// The observer callback raises PropertyChanged with an empty name, so bindings re-read
			// every property when the manager's model changes.
			m_spModelObserverImpl = new global::NativeBlendedManagerObserverHandle((NativeBlendedObserverCallbacks*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Same order as in NativeModelViewModel8: commands, then properties, then the model reset,
		/// then the flag.
		/// </summary>
		private void DestroyManagedState()
		{
			Action<ICommand> action = m_CommandDestroyer;
			object[] args;
			if (action != null)
			{
				action(null);
				m_CommandDestroyer = null;
			}
			List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Delegate current = enumerator.Current;
				args = new object[1];
				args[0] = null;
				// The null argument means no setter registers anything during this loop.
				current.DynamicInvoke(args);
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The add and remove accessors hold the instance lock for the whole combine and
				// assign.
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// The local copy protects against a concurrent unsubscribe between the check and the
			// call.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChangedHandler;
			if (propertyChangedEventHandler != null)
				propertyChangedEventHandler(sender, args);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandler;
			if (eventHandler != null)
				eventHandler(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe global::IWireframeSplineBlendedManager* RawNativeModel
		{
			get
			{
				// Fetched through the handle on every access.
				global::IWireframeSplineBlendedManager* result = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// The finally chain releases the observer handle before the model handle, even if an
		/// earlier step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyManagedState();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
					}
					finally
					{
						try
						{
							((IDisposable)m_spNativeModel).Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Starts at the most derived override.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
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

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Dialog command slots as plain properties, with no notification and no destroyer
	/// registration.
	/// </summary>
	public class BlendedManagerDialogViewModel : ManagedUI.Interop.BlendedNativeModelViewModel, IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		/// <summary>
		/// Chains to the base's parameterless constructor, so no manager handle, observer or
		/// destroyer list is created.
		/// </summary>
		public BlendedManagerDialogViewModel()
		{
		}

		protected unsafe BlendedManagerDialogViewModel(global::IWireframeSplineBlendedManager* manager)
			: base(manager)
		{
		}

		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			set
			{
				m_OKCommand = value;
			}
		}

		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
			set
			{
				m_ApplyCommand = value;
			}
		}

		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			set
			{
				m_CancelCommand = value;
			}
		}

		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			set
			{
				m_HelpCommand = value;
			}
		}

		/// <summary>
		/// Forwards the disposing flag unchanged to the base class.
		/// </summary>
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

	public partial class WireframeSplineBlendedManagerViewModel : BlendedManagerDialogViewModel
	{
		/// <summary>
		/// Set with a plain setter and not among the values DisposeChildViewModels disposes.
		/// </summary>
		private ICommand m_SetTrimOptionCommand;
		private WireframeSplineBlendedParametersViewModel m_Entity1Parameters;
		private WireframeSplineBlendedParametersViewModel m_Entity2Parameters;
		private EditableBoolViewModel m_UseTrimOption;
		private EditableBoolViewModel m_Trim;
		private bool m_IsDisposed;
		/// <summary>
		/// Raw pointer to a second native observer, on the trim option only. It sits outside any
		/// handle, so DisposeChildViewModels deletes it explicitly.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pTrimOptionObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe WireframeSplineBlendedManagerViewModel(global::IWireframeSplineBlendedManager* manager)
			: base(manager)
		{
			// These setters register nothing with the base class, so DisposeChildViewModels is
			// what releases these four child view models.
			Entity1Parameters = new WireframeSplineBlendedParametersViewModel(manager->GetEntity1Parameters());
			Entity2Parameters = new WireframeSplineBlendedParametersViewModel(manager->GetEntity2Parameters());
			UseTrimOption = new EditableBoolViewModel(manager->GetUseTrimOption());
			Trim = new EditableBoolViewModel(manager->GetTrim());
			// Narrower than the base observer: only "TrimOption" is raised when the trim option's
			// model changes.
			m_pTrimOptionObserver = Module1.ObserveModel(&manager->GetTrimOption()->Model, () => RaisePropertyChanged("TrimOption"));
			// DelegateCommand<string> passes the command parameter string to
			// OnSetTrimOptionCommand.
			SetTrimOptionCommand = new DelegateCommand<string>(OnSetTrimOptionCommand);
		}

		/// <summary>
		/// Entity1Parameters, Entity2Parameters, UseTrimOption and Trim are disposed here, but
		/// SetTrimOptionCommand is not. These setters do not dispose the previous values, so any
		/// value that is replaced is never disposed by this class.
		/// </summary>
		private unsafe void DisposeChildViewModels()
		{
			WireframeSplineBlendedParametersViewModel parameters = m_Entity1Parameters;
			EditableBoolViewModel boolViewModel;
			if (parameters != null)
			{
				((IDisposable)parameters).Dispose();
			}
			parameters = m_Entity2Parameters;
			if (parameters != null)
			{
				((IDisposable)parameters).Dispose();
			}
			boolViewModel = m_UseTrimOption;
			if ((object)boolViewModel != null)
			{
				((IDisposable)boolViewModel).Dispose();
			}
			boolViewModel = m_Trim;
			if ((object)boolViewModel != null)
			{
				((IDisposable)boolViewModel).Dispose();
			}
			// Deleted and then nulled. Because this runs before base.Dispose(true), the manager
			// handle is still held when the observer is removed.
			Module1.DeleteObserver(m_pTrimOptionObserver);
			m_pTrimOptionObserver = null;
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public ICommand SetTrimOptionCommand
		{
			get
			{
				return m_SetTrimOptionCommand;
			}
			set
			{
				m_SetTrimOptionCommand = value;
			}
		}

		public WireframeSplineBlendedParametersViewModel Entity1Parameters
		{
			get
			{
				return m_Entity1Parameters;
			}
			set
			{
				m_Entity1Parameters = value;
			}
		}

		public WireframeSplineBlendedParametersViewModel Entity2Parameters
		{
			get
			{
				return m_Entity2Parameters;
			}
			set
			{
				m_Entity2Parameters = value;
			}
		}

		public EditableBoolViewModel UseTrimOption
		{
			get
			{
				return m_UseTrimOption;
			}
			set
			{
				m_UseTrimOption = value;
			}
		}

		public EditableBoolViewModel Trim
		{
			get
			{
				return m_Trim;
			}
			set
			{
				m_Trim = value;
			}
		}

		private void OnSetTrimOptionCommand(string option)
		{
			// Case-sensitive name lookup. For example, "Entity2" gives 2 and "1" gives Entity1. An
			// unknown name throws ArgumentException and null throws ArgumentNullException;
			// Enum.Parse accepts any numeric string, even one outside 0–2.
			TrimMethod method = (TrimMethod)Enum.Parse(typeof(TrimMethod), option);
			// The TrimOption setter writes the value to the native trim option.
			TrimOption = method;
		}

		/// <summary>
		/// Child view models and the trim observer are released first, then the base class runs its
		/// destroyers and handle disposal.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeChildViewModels();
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

		/// <summary>
		/// These integer values are exactly what TrimOption passes to and reads from the native
		/// GetValue and SetValue.
		/// </summary>
		public enum TrimMethod : int
		{
			Both = 0,
			Entity1 = 1,
			Entity2 = 2
		}

		/// <summary>
		/// Read and set on the manager; its change comes back through the observer.
		/// </summary>
		public unsafe TrimMethod TrimOption
		{
			get
			{
				// No cached copy: each read goes to the native trim option, so the value is
				// current whenever the observer reports a change.
				return (TrimMethod)RawNativeModel->GetTrimOption()->GetValue();
			}
			set
			{
				RawNativeModel->GetTrimOption()->SetValue((int)value);
			}
		}
	}
}
