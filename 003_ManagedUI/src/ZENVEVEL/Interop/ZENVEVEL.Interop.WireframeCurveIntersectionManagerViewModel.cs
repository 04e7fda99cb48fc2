/*
 * View model for a dialog with two entity selection sets, built over a native intersection
 * manager. The constructor fills each property through its private setter: two empty entity
 * reference collections, three editable doubles and two editable bools built from the manager's
 * getters, and ten commands that forward to the native model. Each setter follows one pattern: a
 * non-null value registers a delegate that can assign back into the property, a changed reference
 * is stored and announced through PropertyChanged, and the replaced value is disposed. Dispose
 * records the call and then hands cleanup to the base class.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The constructor passes the same manager pointer to the base class that it reads its starting
	/// values from.
	/// </summary>
	public class WireframeCurveIntersectionManagerViewModel:IntersectionDialogViewModel
	{
		private bool m_IsDisposed;
		private EntityReferenceViewModelCollection m_SelectionSet1EntityReferences;
		private EntityReferenceViewModelCollection m_SelectionSet2EntityReferences;
		private EditableDoubleViewModel m_ChordHeightTolerance;
		private EditableDoubleViewModel m_Set1;
		private EditableDoubleViewModel m_Set2;
		private EditableBoolViewModel m_JoinCurvesIntoEntity;
		private EditableBoolViewModel m_FindMultipleSolutions;
		/// <summary>
		/// Backing fields for the ten commands; in this class each is assigned only in the
		/// constructor, through its private setter.
		/// </summary>
		private ICommand m_SelectionSet1RemoveEntityCommand;
		private ICommand m_SelectionSet1SelectEntityCommand;
		private ICommand m_SelectionSet1ReselectEntityCommand;
		private ICommand m_SelectionSet2RemoveEntityCommand;
		private ICommand m_SelectionSet2SelectEntityCommand;
		private ICommand m_SelectionSet2ReselectEntityCommand;
		private ICommand m_SelectionSet1ListGotFocusCommand;
		private ICommand m_SelectionSet1ListLostFocusCommand;
		private ICommand m_SelectionSet2ListGotFocusCommand;
		private ICommand m_SelectionSet2ListLostFocusCommand;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// The selection sets start empty.
		/// </summary>
		public unsafe WireframeCurveIntersectionManagerViewModel(IWireframeCurveIntersectionManager* manager)
			: base(manager)
		{
			// Assignments go through the private setters, so even during construction each one
			// registers a destroyer and raises PropertyChanged.
			SelectionSet1EntityReferences = new EntityReferenceViewModelCollection();
			SelectionSet2EntityReferences = new EntityReferenceViewModelCollection();
			// Each value comes from the manager argument, not from RawNativeModel, and is read
			// once here at construction.
			ChordHeightTolerance = new EditableDoubleViewModel(manager->GetChordHeightTolerance());
			Set1 = new EditableDoubleViewModel(manager->GetSet1());
			Set2 = new EditableDoubleViewModel(manager->GetSet2());
			JoinCurvesIntoEntity = new EditableBoolViewModel(manager->GetJoinCurvesIntoEntity());
			FindMultipleSolutions = new EditableBoolViewModel(manager->GetFindMultipleSolutions());
			// Each command ignores its parameter and looks up RawNativeModel when it executes, so
			// it calls whatever native model is held at that moment rather than the constructor's
			// pointer.
			SelectionSet1RemoveEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet1RemoveEntity());
			SelectionSet1SelectEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet1SelectEntity());
			SelectionSet1ReselectEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet1ReselectEntity());
			SelectionSet2RemoveEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet2RemoveEntity());
			SelectionSet2SelectEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet2SelectEntity());
			SelectionSet2ReselectEntityCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet2ReselectEntity());
			SelectionSet1ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet1ListGotFocus());
			SelectionSet1ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet1ListLostFocus());
			SelectionSet2ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet2ListGotFocus());
			SelectionSet2ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectionSet2ListLostFocus());
		}

		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches end in base.Dispose with the same flag; finally makes the base call
			// run even if the try block throws.
			if (disposing)
			{
				try
				{
					// The flag only records that Dispose(true) ran; a second call still reaches
					// base.Dispose(true).
					if (m_IsDisposed == false)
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
				// The finalizer path releases nothing of its own and only forwards false.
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
		/// Private setter: only the constructor and the delegate registered below assign this
		/// collection.
		/// </summary>
		public EntityReferenceViewModelCollection SelectionSet1EntityReferences
		{
			get
			{
				return m_SelectionSet1EntityReferences;
			}
			private set
			{
				if (value != null)
				{
					// Registers v => SelectionSet1EntityReferences = v; calling it with null runs
					// this setter with null, which skips registration, stores null, raises
					// PropertyChanged and disposes the current collection. Each non-null set
					// registers again, even when the value is unchanged.
					RegisterReferenceCollectionDestroyer(v => SelectionSet1EntityReferences = v);
				}
				EntityReferenceViewModelCollection entityReferenceViewModelCollection = m_SelectionSet1EntityReferences;
				// Reference comparison: assigning the collection already held neither raises
				// PropertyChanged nor disposes it.
				if (entityReferenceViewModelCollection != value)
				{
					EntityReferenceViewModelCollection previous = entityReferenceViewModelCollection;
					m_SelectionSet1EntityReferences = value;
					// The field is switched and the event raised before the old collection is
					// disposed, so the property never returns a collection this setter has
					// disposed.
					RaisePropertyChanged("SelectionSet1EntityReferences");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Same register, compare, notify and dispose sequence as SelectionSet1EntityReferences,
		/// for the second selection set.
		/// </summary>
		public EntityReferenceViewModelCollection SelectionSet2EntityReferences
		{
			get
			{
				return m_SelectionSet2EntityReferences;
			}
			private set
			{
				if (value != null)
				{
					RegisterReferenceCollectionDestroyer(v => SelectionSet2EntityReferences = v);
				}
				EntityReferenceViewModelCollection entityReferenceViewModelCollection = m_SelectionSet2EntityReferences;
				if (entityReferenceViewModelCollection != value)
				{
					EntityReferenceViewModelCollection previous = entityReferenceViewModelCollection;
					m_SelectionSet2EntityReferences = value;
					// Example: setting collection B while A is held stores B, raises
					// PropertyChanged("SelectionSet2EntityReferences"), then disposes A; setting B
					// again raises nothing and disposes nothing.
					RaisePropertyChanged("SelectionSet2EntityReferences");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Editable double seeded from GetChordHeightTolerance; a replaced EditableDoubleViewModel
		/// is disposed after the switch, as with the collections.
		/// </summary>
		public EditableDoubleViewModel ChordHeightTolerance
		{
			get
			{
				return m_ChordHeightTolerance;
			}
			private set
			{
				if (value != null)
				{
					// Doubles register through RegisterDoubleDestroyer; the delegate still only
					// assigns back into this property.
					RegisterDoubleDestroyer(v => ChordHeightTolerance = v);
				}
				EditableDoubleViewModel editableDoubleViewModel = m_ChordHeightTolerance;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel previous = editableDoubleViewModel;
					m_ChordHeightTolerance = value;
					RaisePropertyChanged("ChordHeightTolerance");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Set1 follows the ChordHeightTolerance pattern, with its starting value from GetSet1.
		/// </summary>
		public EditableDoubleViewModel Set1
		{
			get
			{
				return m_Set1;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(v => Set1 = v);
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Set1;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel previous = editableDoubleViewModel;
					m_Set1 = value;
					RaisePropertyChanged("Set1");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Set2 follows the same pattern, with its starting value from GetSet2.
		/// </summary>
		public EditableDoubleViewModel Set2
		{
			get
			{
				return m_Set2;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(v => Set2 = v);
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Set2;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel previous = editableDoubleViewModel;
					m_Set2 = value;
					RaisePropertyChanged("Set2");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Editable bools register through RegisterBoolDestroyer; the null path and the order of
		/// notify then dispose match the double properties.
		/// </summary>
		public EditableBoolViewModel JoinCurvesIntoEntity
		{
			get
			{
				return m_JoinCurvesIntoEntity;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => JoinCurvesIntoEntity = v);
				}
				EditableBoolViewModel editableBoolViewModel = m_JoinCurvesIntoEntity;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel previous = editableBoolViewModel;
					m_JoinCurvesIntoEntity = value;
					RaisePropertyChanged("JoinCurvesIntoEntity");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Built from GetFindMultipleSolutions in the constructor; a later null set disposes it
		/// like the others.
		/// </summary>
		public EditableBoolViewModel FindMultipleSolutions
		{
			get
			{
				return m_FindMultipleSolutions;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => FindMultipleSolutions = v);
				}
				EditableBoolViewModel editableBoolViewModel = m_FindMultipleSolutions;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel previous = editableBoolViewModel;
					m_FindMultipleSolutions = value;
					RaisePropertyChanged("FindMultipleSolutions");
					if (previous != null)
					{
						previous.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// DisplayName drops the Command suffix, while PropertyChanged below still uses the full
		/// property name.
		/// </summary>
		[DisplayName("SelectionSet1RemoveEntity")]
		public ICommand SelectionSet1RemoveEntityCommand
		{
			get
			{
				return m_SelectionSet1RemoveEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					// Commands register through RegisterCommandDestroyer rather than the typed
					// destroyers of the value properties.
					RegisterCommandDestroyer(v => SelectionSet1RemoveEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet1RemoveEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet1RemoveEntityCommand = value;
					RaisePropertyChanged("SelectionSet1RemoveEntityCommand");
					// ICommand does not extend IDisposable, so a replaced command is disposed only
					// if its concrete type implements it; any other command is just dropped.
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Same command pattern as SelectionSet1RemoveEntityCommand, forwarding to
		/// SelectionSet1SelectEntity.
		/// </summary>
		[DisplayName("SelectionSet1SelectEntity")]
		public ICommand SelectionSet1SelectEntityCommand
		{
			get
			{
				return m_SelectionSet1SelectEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet1SelectEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet1SelectEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet1SelectEntityCommand = value;
					RaisePropertyChanged("SelectionSet1SelectEntityCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Same pattern, forwarding to SelectionSet1ReselectEntity.
		/// </summary>
		[DisplayName("SelectionSet1ReselectEntity")]
		public ICommand SelectionSet1ReselectEntityCommand
		{
			get
			{
				return m_SelectionSet1ReselectEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet1ReselectEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet1ReselectEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet1ReselectEntityCommand = value;
					RaisePropertyChanged("SelectionSet1ReselectEntityCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Second-set counterpart of SelectionSet1RemoveEntityCommand.
		/// </summary>
		[DisplayName("SelectionSet2RemoveEntity")]
		public ICommand SelectionSet2RemoveEntityCommand
		{
			get
			{
				return m_SelectionSet2RemoveEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet2RemoveEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet2RemoveEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet2RemoveEntityCommand = value;
					RaisePropertyChanged("SelectionSet2RemoveEntityCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Second-set counterpart of SelectionSet1SelectEntityCommand.
		/// </summary>
		[DisplayName("SelectionSet2SelectEntity")]
		public ICommand SelectionSet2SelectEntityCommand
		{
			get
			{
				return m_SelectionSet2SelectEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet2SelectEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet2SelectEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet2SelectEntityCommand = value;
					RaisePropertyChanged("SelectionSet2SelectEntityCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Second-set counterpart of SelectionSet1ReselectEntityCommand.
		/// </summary>
		[DisplayName("SelectionSet2ReselectEntity")]
		public ICommand SelectionSet2ReselectEntityCommand
		{
			get
			{
				return m_SelectionSet2ReselectEntityCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet2ReselectEntityCommand = v);
				}
				ICommand iCommand = m_SelectionSet2ReselectEntityCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet2ReselectEntityCommand = value;
					RaisePropertyChanged("SelectionSet2ReselectEntityCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Focus commands use the same setter pattern; this one forwards to
		/// SelectionSet1ListGotFocus.
		/// </summary>
		[DisplayName("SelectionSet1ListGotFocus")]
		public ICommand SelectionSet1ListGotFocusCommand
		{
			get
			{
				return m_SelectionSet1ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet1ListGotFocusCommand = v);
				}
				ICommand iCommand = m_SelectionSet1ListGotFocusCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet1ListGotFocusCommand = value;
					RaisePropertyChanged("SelectionSet1ListGotFocusCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to SelectionSet1ListLostFocus.
		/// </summary>
		[DisplayName("SelectionSet1ListLostFocus")]
		public ICommand SelectionSet1ListLostFocusCommand
		{
			get
			{
				return m_SelectionSet1ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet1ListLostFocusCommand = v);
				}
				ICommand iCommand = m_SelectionSet1ListLostFocusCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet1ListLostFocusCommand = value;
					RaisePropertyChanged("SelectionSet1ListLostFocusCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to SelectionSet2ListGotFocus.
		/// </summary>
		[DisplayName("SelectionSet2ListGotFocus")]
		public ICommand SelectionSet2ListGotFocusCommand
		{
			get
			{
				return m_SelectionSet2ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet2ListGotFocusCommand = v);
				}
				ICommand iCommand = m_SelectionSet2ListGotFocusCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet2ListGotFocusCommand = value;
					RaisePropertyChanged("SelectionSet2ListGotFocusCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to SelectionSet2ListLostFocus; like the other nine, it is built once in the
		/// constructor.
		/// </summary>
		[DisplayName("SelectionSet2ListLostFocus")]
		public ICommand SelectionSet2ListLostFocusCommand
		{
			get
			{
				return m_SelectionSet2ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectionSet2ListLostFocusCommand = v);
				}
				ICommand iCommand = m_SelectionSet2ListLostFocusCommand;
				if (iCommand != value)
				{
					ICommand previous = iCommand;
					m_SelectionSet2ListLostFocusCommand = value;
					RaisePropertyChanged("SelectionSet2ListLostFocusCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}
	}
}
