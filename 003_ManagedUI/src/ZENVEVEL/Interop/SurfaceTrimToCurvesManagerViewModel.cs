/*
 * Presents a native trim-to-curves manager to a bound view. The constructor wraps each of the
 * manager's editable values in its own view model and turns each manager action into a command.
 * Every property's private setter registers a callback that can later assign through it, swaps the
 * field only when the value differs, raises PropertyChanged with the property's name, and then
 * disposes the value it replaced. Commands look up the native manager through RawNativeModel each
 * time they run. Dispose records disposal and always hands on to the base class from a finally
 * block.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using ZENVEVEL;
using ZENVEVEL.Interop;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// RaisePropertyChanged, RawNativeModel and the Register...Destroyer helpers used below are
	/// inherited through DialogViewModel10, which receives the same manager pointer.
	/// </summary>
	public class SurfaceTrimToCurvesManagerViewModel : DialogViewModel10
	{
		/// <summary>
		/// Set on the first Dispose(true). This class keeps this flag apart from any disposal state
		/// the base classes hold.
		/// </summary>
		private bool m_IsDisposed;
		/// <summary>
		/// Both reference collections start empty in the constructor and are owned here, so
		/// replacing one disposes the instance it replaced.
		/// </summary>
		private EntityReferenceViewModelCollection m_SurfaceEntityReferences;
		private EntityReferenceViewModelCollection m_ChainReferences;
		/// <summary>
		/// Each of these wraps one value the native manager returned at construction, and replacing
		/// one disposes the wrapper it held.
		/// </summary>
		private EditableProjectMethodViewModel m_ProjectCurvesUsing;
		private EditableDoubleViewModel m_Normal;
		private EditableBoolViewModel m_ExtendCurvesToEdge;
		private EditableBoolViewModel m_SplitModel;
		private EditableBoolViewModel m_UseCurrentAttributes;
		private EditableBoolViewModel m_KeepOriginalSurface;
		/// <summary>
		/// Each command calls one manager action. Replacing a command disposes the old one only if
		/// it implements IDisposable.
		/// </summary>
		private ICommand m_RemoveSurfacesCommand;
		private ICommand m_KeepSideCommand;
		private ICommand m_SelectSurfacesCommand;
		private ICommand m_ReselectSurfacesCommand;
		private ICommand m_RemoveChainsCommand;
		private ICommand m_SelectChainsCommand;
		private ICommand m_ReselectChainsCommand;
		private ICommand m_SurfaceListGotFocusCommand;
		private ICommand m_SurfaceListLostFocusCommand;
		private ICommand m_ChainListGotFocusCommand;
		private ICommand m_ChainListLostFocusCommand;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe SurfaceTrimToCurvesManagerViewModel(ISurfaceTrimToCurvesManager* manager)
			: base(manager)
		{
			// Assignments go through the private setters rather than the fields, so each value
			// also gets a destroyer registered and a PropertyChanged raised for it.
			SurfaceEntityReferences = new EntityReferenceViewModelCollection();
			ChainReferences = new EntityReferenceViewModelCollection();
			// The pointers returned by the manager's getters go straight into the wrappers, and
			// this class keeps only the wrappers.
			ProjectCurvesUsing = new EditableProjectMethodViewModel(manager->GetProjectCurvesUsing());
			Normal = new EditableDoubleViewModel(manager->GetNormal());
			ExtendCurvesToEdge = new EditableBoolViewModel(manager->GetExtendCurvesToEdge());
			SplitModel = new EditableBoolViewModel(manager->GetSplitModel());
			UseCurrentAttributes = new EditableBoolViewModel(manager->GetUseCurrentAttributes());
			KeepOriginalSurface = new EditableBoolViewModel(manager->GetKeepOriginalSurface());
			// Each lambda ignores its parameter and dereferences RawNativeModel at the moment it
			// runs, so the pointer is looked up at execution time and not captured here.
			RemoveSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurfaces());
			KeepSideCommand = new DelegateCommand<object>(parameter => RawNativeModel->KeepSide());
			SelectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectSurfaces());
			ReselectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurfaces());
			RemoveChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveChains());
			SelectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectChains());
			ReselectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectChains());
			// Gaining and losing focus are separate commands, each calling its own manager method,
			// so the manager is told of both transitions for each list.
			SurfaceListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SurfaceListGotFocus());
			SurfaceListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SurfaceListLostFocus());
			ChainListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListGotFocus());
			ChainListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListLostFocus());
		}

		public EntityReferenceViewModelCollection SurfaceEntityReferences
		{
			get
			{
				// Copying the field to a local before GC.KeepAlive keeps this object reachable
				// until the read completes. Every getter below uses the same shape.
				EntityReferenceViewModelCollection result = m_SurfaceEntityReferences;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// A non-null assignment registers a callback that, when later invoked with a
				// value, routes that value back through this setter. A null assignment registers
				// nothing.
				if (value != null)
					RegisterEntityReferencePropertyDestroyer(new Action<EntityReferenceViewModelCollection>(newValue => SurfaceEntityReferences = newValue));
				EntityReferenceViewModelCollection previousValue = m_SurfaceEntityReferences;
				GC.KeepAlive(this);
				// This is a reference comparison, so assigning the instance already held changes
				// nothing: no event fires and nothing is disposed.
				if (previousValue != value)
				{
					m_SurfaceEntityReferences = value;
					// The event is raised before the old collection is disposed, so handlers
					// reacting to the change still find the previous instance undisposed.
					RaisePropertyChanged("SurfaceEntityReferences");
					// Only a replaced non-null value is disposed. For example, setting null after
					// a collection disposes that collection, while the first assignment in the
					// constructor disposes nothing.
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EntityReferenceViewModelCollection ChainReferences
		{
			get
			{
				EntityReferenceViewModelCollection result = m_ChainReferences;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// This follows the SurfaceEntityReferences pattern: register when non-null, swap
				// on change, notify, then dispose the previous collection.
				if (value != null)
					RegisterEntityReferencePropertyDestroyer(new Action<EntityReferenceViewModelCollection>(newValue => ChainReferences = newValue));
				EntityReferenceViewModelCollection previousValue = m_ChainReferences;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ChainReferences = value;
					RaisePropertyChanged("ChainReferences");
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableProjectMethodViewModel ProjectCurvesUsing
		{
			get
			{
				EditableProjectMethodViewModel result = m_ProjectCurvesUsing;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// Registration goes through the project-method destroyer, so the callback's
				// parameter type matches EditableProjectMethodViewModel.
				if (value != null)
					RegisterProjectMethodPropertyDestroyer(new Action<EditableProjectMethodViewModel>(newValue => ProjectCurvesUsing = newValue));
				EditableProjectMethodViewModel previousValue = m_ProjectCurvesUsing;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ProjectCurvesUsing = value;
					RaisePropertyChanged("ProjectCurvesUsing");
					// The explicit cast throws InvalidCastException if a replaced value does not
					// implement IDisposable, unlike the command setters, which test with as.
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableDoubleViewModel Normal
		{
			get
			{
				EditableDoubleViewModel result = m_Normal;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// The double destroyer is used here so that the callback's parameter type matches
				// EditableDoubleViewModel.
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(newValue => Normal = newValue));
				EditableDoubleViewModel previousValue = m_Normal;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_Normal = value;
					// The string must equal the property name, because INotifyPropertyChanged
					// listeners match on it; renaming the property without updating this string
					// would leave listeners unnotified.
					RaisePropertyChanged("Normal");
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableBoolViewModel ExtendCurvesToEdge
		{
			get
			{
				EditableBoolViewModel result = m_ExtendCurvesToEdge;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// All four bool settings use the bool destroyer. The lambda captures this, so the
				// callback assigns to this instance's property.
				if (value != null)
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => ExtendCurvesToEdge = newValue));
				EditableBoolViewModel previousValue = m_ExtendCurvesToEdge;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ExtendCurvesToEdge = value;
					RaisePropertyChanged("ExtendCurvesToEdge");
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableBoolViewModel SplitModel
		{
			get
			{
				EditableBoolViewModel result = m_SplitModel;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => SplitModel = newValue));
				EditableBoolViewModel previousValue = m_SplitModel;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_SplitModel = value;
					RaisePropertyChanged("SplitModel");
					// Disposal comes last, after the field already points at the new value, so a
					// getter called from a PropertyChanged handler never returns the wrapper being
					// disposed.
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableBoolViewModel UseCurrentAttributes
		{
			get
			{
				EditableBoolViewModel result = m_UseCurrentAttributes;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => UseCurrentAttributes = newValue));
				EditableBoolViewModel previousValue = m_UseCurrentAttributes;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					// The field is written before the event, so handlers that read
					// UseCurrentAttributes see the new wrapper.
					m_UseCurrentAttributes = value;
					RaisePropertyChanged("UseCurrentAttributes");
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		public EditableBoolViewModel KeepOriginalSurface
		{
			get
			{
				EditableBoolViewModel result = m_KeepOriginalSurface;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => KeepOriginalSurface = newValue));
				EditableBoolViewModel previousValue = m_KeepOriginalSurface;
				GC.KeepAlive(this);
				// Example: if m_KeepOriginalSurface holds wrapper A, assigning A again does
				// nothing and raises nothing. Assigning B stores B, raises KeepOriginalSurface,
				// then disposes A.
				if (previousValue != value)
				{
					m_KeepOriginalSurface = value;
					RaisePropertyChanged("KeepOriginalSurface");
					if (previousValue != null)
						((IDisposable)previousValue).Dispose();
				}
			}
		}

		/// <summary>
		/// DisplayName supplies the name without the Command suffix to component-model consumers.
		/// The PropertyChanged name below keeps the full property name.
		/// </summary>
		[DisplayName("RemoveSurfaces")]
		public ICommand RemoveSurfacesCommand
		{
			get
			{
				ICommand result = m_RemoveSurfacesCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => RemoveSurfacesCommand = newValue));
				ICommand previousValue = m_RemoveSurfacesCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_RemoveSurfacesCommand = value;
					RaisePropertyChanged("RemoveSurfacesCommand");
					// Commands are tested with as rather than cast, because ICommand does not
					// require IDisposable. A previous command that does not implement it is simply
					// left undisposed.
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("KeepSide")]
		public ICommand KeepSideCommand
		{
			get
			{
				ICommand result = m_KeepSideCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => KeepSideCommand = newValue));
				ICommand previousValue = m_KeepSideCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					// The field is stored before notification, so a listener reading
					// KeepSideCommand during the event receives the new instance.
					m_KeepSideCommand = value;
					RaisePropertyChanged("KeepSideCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("SelectSurfaces")]
		public ICommand SelectSurfacesCommand
		{
			get
			{
				ICommand result = m_SelectSurfacesCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// Registration runs before the equality check, so even assigning the command
				// already held adds another callback.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => SelectSurfacesCommand = newValue));
				ICommand previousValue = m_SelectSurfacesCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_SelectSurfacesCommand = value;
					RaisePropertyChanged("SelectSurfacesCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("ReselectSurfaces")]
		public ICommand ReselectSurfacesCommand
		{
			get
			{
				ICommand result = m_ReselectSurfacesCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => ReselectSurfacesCommand = newValue));
				ICommand previousValue = m_ReselectSurfacesCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ReselectSurfacesCommand = value;
					// PropertyChanged carries ReselectSurfacesCommand, not the DisplayName value
					// ReselectSurfaces.
					RaisePropertyChanged("ReselectSurfacesCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("RemoveChains")]
		public ICommand RemoveChainsCommand
		{
			get
			{
				ICommand result = m_RemoveChainsCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// The chain commands mirror the surface commands one for one, and the constructor
				// binds each to the matching manager action.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => RemoveChainsCommand = newValue));
				ICommand previousValue = m_RemoveChainsCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_RemoveChainsCommand = value;
					RaisePropertyChanged("RemoveChainsCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("SelectChains")]
		public ICommand SelectChainsCommand
		{
			get
			{
				ICommand result = m_SelectChainsCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => SelectChainsCommand = newValue));
				ICommand previousValue = m_SelectChainsCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_SelectChainsCommand = value;
					// Setting null stores null, announces it, and disposes the old command if it
					// can be disposed, so readers afterwards see no command.
					RaisePropertyChanged("SelectChainsCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("ReselectChains")]
		public ICommand ReselectChainsCommand
		{
			get
			{
				ICommand result = m_ReselectChainsCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// A null value skips registration, which lets a destroyer callback clear this
				// property without registering itself again.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => ReselectChainsCommand = newValue));
				ICommand previousValue = m_ReselectChainsCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ReselectChainsCommand = value;
					RaisePropertyChanged("ReselectChainsCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("SurfaceListGotFocus")]
		public ICommand SurfaceListGotFocusCommand
		{
			get
			{
				ICommand result = m_SurfaceListGotFocusCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// The same swap, notify and dispose order applies here: the previous focus command
				// is disposed only after listeners have been told of the new one.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => SurfaceListGotFocusCommand = newValue));
				ICommand previousValue = m_SurfaceListGotFocusCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_SurfaceListGotFocusCommand = value;
					RaisePropertyChanged("SurfaceListGotFocusCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("SurfaceListLostFocus")]
		public ICommand SurfaceListLostFocusCommand
		{
			get
			{
				ICommand result = m_SurfaceListLostFocusCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => SurfaceListLostFocusCommand = newValue));
				ICommand previousValue = m_SurfaceListLostFocusCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_SurfaceListLostFocusCommand = value;
					RaisePropertyChanged("SurfaceListLostFocusCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("ChainListGotFocus")]
		public ICommand ChainListGotFocusCommand
		{
			get
			{
				ICommand result = m_ChainListGotFocusCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// Example: replacing command C1 with C2 stores C2, raises
				// ChainListGotFocusCommand, and then disposes C1 only if C1 is IDisposable.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => ChainListGotFocusCommand = newValue));
				ICommand previousValue = m_ChainListGotFocusCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ChainListGotFocusCommand = value;
					RaisePropertyChanged("ChainListGotFocusCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[DisplayName("ChainListLostFocus")]
		public ICommand ChainListLostFocusCommand
		{
			get
			{
				ICommand result = m_ChainListLostFocusCommand;
				GC.KeepAlive(this);
				return result;
			}
			private set
			{
				// Like every setter here, this registers its callback before comparing values, so
				// the registration happens even when the field does not change.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(newValue => ChainListLostFocusCommand = newValue));
				ICommand previousValue = m_ChainListLostFocusCommand;
				GC.KeepAlive(this);
				if (previousValue != value)
				{
					m_ChainListLostFocusCommand = value;
					RaisePropertyChanged("ChainListLostFocusCommand");
					IDisposable disp = previousValue as IDisposable;
					if (disp != null)
						disp.Dispose();
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag only records the first managed disposal. A second Dispose(true)
					// skips the assignment but still reaches base.Dispose.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// Placing the base call in finally means the base releases its resources even
					// if the work in try throws.
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path nothing managed is touched here, and base.Dispose(false)
				// is still called.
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
		/// Wraps the native project-method value that GetProjectCurvesUsing returned. The pointer
		/// is handed unchanged to DisposableViewModelBase.
		/// </summary>
		public class EditableProjectMethodViewModel : DisposableViewModelBase
		{
			private bool m_IsDisposed;

			public unsafe EditableProjectMethodViewModel(ISurfaceTrimToCurvesManager.IEditableProjectMethod* value)
				: base(value)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					try
					{
						// This repeats the outer Dispose pattern: record the first disposal once,
						// then always defer to the base in finally.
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

		/// <summary>
		/// The numbering is explicit, so reordering the members does not change the stored values 0
		/// and 1.
		/// </summary>
		public enum ProjectMethod
		{
			ConstructionPlane = 0,
			Normal = 1,
		}
	}
}
