/*
 * View model for an intersection dialog. It holds two selection sets of entity references, five
 * editable settings (three doubles, two booleans) and ten commands for selecting, reselecting and
 * removing entities and for focus changes in each selection list. Dispose(true) tears each of
 * these fields down once through its Destroy...Property method, then hands on to the
 * IntersectionDialogViewModel base. Each Destroy method clears its field, raises PropertyChanged
 * for that name, and then disposes the old object.
 */
#pragma warning disable 1591
#pragma warning disable 108

namespace ZENVEVEL.ViewModels
{
	#region Using Directives

	using ManagedUI.Interop;
	using MCCoreBase.ViewModels.Entity;
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	#endregion

	public class WireframeCurveIntersectionManagerViewModel : IntersectionDialogViewModel
	{

		#region Fields

		/// <summary>
		/// The two selection-set collections are disposed by calling their Dispose method directly,
		/// unlike the commands, which are cast to IDisposable first.
		/// </summary>
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SelectionSet1EntityReferences;
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SelectionSet2EntityReferences;

		/// <summary>
		/// These editable value fields start as null, the default of a reference type, and are set
		/// to null again by their Destroy methods. Each Destroy uses ?. so a field that holds
		/// nothing is skipped.
		/// </summary>
		private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTolerance = default(ManagedUI.Interop.EditableDoubleViewModel);

	
		private ManagedUI.Interop.EditableDoubleViewModel m_Set1 = default(ManagedUI.Interop.EditableDoubleViewModel);

		
		private ManagedUI.Interop.EditableDoubleViewModel m_Set2 = default(ManagedUI.Interop.EditableDoubleViewModel);

		
		private ManagedUI.Interop.EditableBoolViewModel m_JoinCurvesIntoEntity = default(ManagedUI.Interop.EditableBoolViewModel);

		
		private ManagedUI.Interop.EditableBoolViewModel m_FindMultipleSolutions = default(ManagedUI.Interop.EditableBoolViewModel);

		
		/// <summary>
		/// Private to this class, so it guards only this class's teardown; repeated Dispose calls
		/// do not run the Destroy methods twice.
		/// </summary>
		private bool m_IsDisposed = false;

		
		/// <summary>
		/// Typed as ICommand, which does not extend IDisposable, so teardown disposes a command
		/// only when its concrete type implements IDisposable.
		/// </summary>
		private System.Windows.Input.ICommand m_SelectionSet1RemoveEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet1SelectEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet1ReselectEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet2RemoveEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet2SelectEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet2ReselectEntityCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet1ListGotFocusCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet1ListLostFocusCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet2ListGotFocusCommand = null;

		
		private System.Windows.Input.ICommand m_SelectionSet2ListLostFocusCommand = null;

		#endregion

		public EntityReferenceViewModelCollection SelectionSet1EntityReferences => m_SelectionSet1EntityReferences;

		/// <summary>
		/// The collection is taken into a local before the field is cleared, so it can be disposed
		/// after listeners have been told the property is now null. A handler that re-reads
		/// SelectionSet1EntityReferences during the notification sees null rather than a disposed
		/// collection.
		/// </summary>
		private void DestroySelectionSet1EntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection sControl = m_SelectionSet1EntityReferences;
			m_SelectionSet1EntityReferences = null;
			RaisePropertyChanged("SelectionSet1EntityReferences");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		public EntityReferenceViewModelCollection SelectionSet2EntityReferences => m_SelectionSet2EntityReferences;

		/// <summary>
		/// Same sequence for the second selection set; Dispose runs it last, after the first set.
		/// </summary>
		private void DestroySelectionSet2EntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection sControl = m_SelectionSet2EntityReferences;
			m_SelectionSet2EntityReferences = null;
			RaisePropertyChanged("SelectionSet2EntityReferences");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The string passed to RaisePropertyChanged must match the bound property's name exactly,
		/// because bindings filter the notification by that name. A renamed property would stop
		/// receiving this null notification.
		/// </summary>
		private void DestroyChordHeightToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_ChordHeightTolerance;
			m_ChordHeightTolerance = null;
			RaisePropertyChanged("ChordHeightTolerance");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Set1 and Set2 follow the same order of clear, notify, then dispose. The old value stays
		/// reachable through the local until its Dispose call.
		/// </summary>
		private void DestroySet1Property()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_Set1;
			m_Set1 = null;
			RaisePropertyChanged("Set1");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySet2Property()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_Set2;
			m_Set2 = null;
			RaisePropertyChanged("Set2");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The boolean settings are torn down the same way. A null field still raises the
		/// notification but skips Dispose.
		/// </summary>
		private void DestroyJoinCurvesIntoEntityProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_JoinCurvesIntoEntity;
			m_JoinCurvesIntoEntity = null;
			RaisePropertyChanged("JoinCurvesIntoEntity");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyFindMultipleSolutionsProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_FindMultipleSolutions;
			m_FindMultipleSolutions = null;
			RaisePropertyChanged("FindMultipleSolutions");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		#region Commands

		[DisplayName("SelectionSet1RemoveEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet1RemoveEntityCommand
		{
			get
			{
				return m_SelectionSet1RemoveEntityCommand;
			}
		}

		/// <summary>
		/// m_InPropertyDestroyer is set before the notification, so any handler reached through
		/// RaisePropertyChanged already runs with the flag true.
		/// </summary>
		private void DestroySelectionSet1RemoveEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet1RemoveEntityCommand;
			m_SelectionSet1RemoveEntityCommand = null;
			RaisePropertyChanged("SelectionSet1RemoveEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet1SelectEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet1SelectEntityCommand
		{
			get
			{
				return m_SelectionSet1SelectEntityCommand;
			}
		}

		private void DestroySelectionSet1SelectEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet1SelectEntityCommand;
			m_SelectionSet1SelectEntityCommand = null;
			RaisePropertyChanged("SelectionSet1SelectEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet1ReselectEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet1ReselectEntityCommand
		{
			get
			{
				return m_SelectionSet1ReselectEntityCommand;
			}
		}

		private void DestroySelectionSet1ReselectEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet1ReselectEntityCommand;
			m_SelectionSet1ReselectEntityCommand = null;
			RaisePropertyChanged("SelectionSet1ReselectEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet2RemoveEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet2RemoveEntityCommand
		{
			get
			{
				return m_SelectionSet2RemoveEntityCommand;
			}
		}

		private void DestroySelectionSet2RemoveEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet2RemoveEntityCommand;
			m_SelectionSet2RemoveEntityCommand = null;
			RaisePropertyChanged("SelectionSet2RemoveEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet2SelectEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet2SelectEntityCommand
		{
			get
			{
				return m_SelectionSet2SelectEntityCommand;
			}
		}

		private void DestroySelectionSet2SelectEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet2SelectEntityCommand;
			m_SelectionSet2SelectEntityCommand = null;
			RaisePropertyChanged("SelectionSet2SelectEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet2ReselectEntityCommand")]
		public System.Windows.Input.ICommand SelectionSet2ReselectEntityCommand
		{
			get
			{
				return m_SelectionSet2ReselectEntityCommand;
			}
		}

		private void DestroySelectionSet2ReselectEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet2ReselectEntityCommand;
			m_SelectionSet2ReselectEntityCommand = null;
			RaisePropertyChanged("SelectionSet2ReselectEntityCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet1ListGotFocusCommand")]
		public System.Windows.Input.ICommand SelectionSet1ListGotFocusCommand
		{
			get
			{
				return m_SelectionSet1ListGotFocusCommand;
			}
		}

		/// <summary>
		/// In Dispose, the focus commands for each list are destroyed after the select, reselect
		/// and remove commands of both sets.
		/// </summary>
		private void DestroySelectionSet1ListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet1ListGotFocusCommand;
			m_SelectionSet1ListGotFocusCommand = null;
			RaisePropertyChanged("SelectionSet1ListGotFocusCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet1ListLostFocusCommand")]
		public System.Windows.Input.ICommand SelectionSet1ListLostFocusCommand
		{
			get
			{
				return m_SelectionSet1ListLostFocusCommand;
			}
		}

		private void DestroySelectionSet1ListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet1ListLostFocusCommand;
			m_SelectionSet1ListLostFocusCommand = null;
			RaisePropertyChanged("SelectionSet1ListLostFocusCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet2ListGotFocusCommand")]
		public System.Windows.Input.ICommand SelectionSet2ListGotFocusCommand
		{
			get
			{
				return m_SelectionSet2ListGotFocusCommand;
			}
		}

		private void DestroySelectionSet2ListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet2ListGotFocusCommand;
			m_SelectionSet2ListGotFocusCommand = null;
			RaisePropertyChanged("SelectionSet2ListGotFocusCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectionSet2ListLostFocusCommand")]
		public System.Windows.Input.ICommand SelectionSet2ListLostFocusCommand
		{
			get
			{
				return m_SelectionSet2ListLostFocusCommand;
			}
		}

		private void DestroySelectionSet2ListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_SelectionSet2ListLostFocusCommand;
			m_SelectionSet2ListLostFocusCommand = null;
			RaisePropertyChanged("SelectionSet2ListLostFocusCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}
		#endregion Commands

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The m_IsDisposed check makes the teardown run only once. base.Dispose(true) in the
			// finally runs on every call, even when a Destroy method throws, though a throw skips
			// the Destroy calls after it.
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						// The flag is set before any Destroy call, so a second Dispose made from a
						// PropertyChanged handler during teardown does not start the sequence
						// again.
						m_IsDisposed = true;
						// The ten commands go first, then the five editable settings, then the two
						// entity-reference collections; each is cleared and announced before it is
						// disposed.
						DestroySelectionSet1RemoveEntityCommandProperty();
						DestroySelectionSet1SelectEntityCommandProperty();
						DestroySelectionSet1ReselectEntityCommandProperty();
						DestroySelectionSet2RemoveEntityCommandProperty();
						DestroySelectionSet2SelectEntityCommandProperty();
						DestroySelectionSet2ReselectEntityCommandProperty();
						DestroySelectionSet1ListGotFocusCommandProperty();
						DestroySelectionSet1ListLostFocusCommandProperty();
						DestroySelectionSet2ListGotFocusCommandProperty();
						DestroySelectionSet2ListLostFocusCommandProperty();
						DestroyChordHeightToleranceProperty();
						DestroySet1Property();
						DestroySet2Property();
						DestroyJoinCurvesIntoEntityProperty();
						DestroyFindMultipleSolutionsProperty();
						DestroySelectionSet1EntityReferencesProperty();
						DestroySelectionSet2EntityReferencesProperty();
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}

			// On the finalizer path no managed field is touched; only the base class is called,
			// with disposing false.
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
