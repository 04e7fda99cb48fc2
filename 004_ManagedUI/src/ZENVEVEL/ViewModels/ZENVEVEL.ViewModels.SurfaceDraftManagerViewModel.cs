/*
 * Dialog view model for a surface draft operation, holding child view models for chain references,
 * plane selection, draft direction, geometry type, draft method, lengths, angle and a split flag,
 * plus a modal content stack and chain and list focus commands. Each child is torn down by its own
 * Destroy…Property method, which raises a change notification before disposing the old value so
 * bindings let go first. Nested editable view models bind the enums to their editor bases, and
 * every class here chains Dispose the same way: finalization only forwards to the base, disposing
 * marks its own flag then always calls the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using MCCoreBase.ViewModels.Planes;

namespace ZENVEVEL.ViewModels;

public class SurfaceDraftManagerViewModel : DialogViewModel3
{
	/// <summary>
	/// Members take implicit values 0, 1 and 2 in declaration order; reordering changes those
	/// numbers.
	/// </summary>
	public enum GeometryType
	{
		Surface,
		Sheet,
		Mesh
	}

	public enum DraftMethod
	{
		Length,
		Plane
	}

	/// <summary>
	/// Values are fixed explicitly, so they stay stable if members are reordered.
	/// </summary>
	public enum DraftDirection
	{
		Defined = 0,
		Opposite = 1,
		Both = 2
	}

	/// <summary>
	/// Adds nothing beyond its own disposal flag; construction forwards the native editable
	/// geometry type pointer unchanged.
	/// </summary>
	public class EditableGeometryTypeViewModel : EnumEditableValueViewModel2
	{
		private bool m_IsDisposed;

		public unsafe EditableGeometryTypeViewModel(ISurfaceDraftManager.IEditableGeometryType* value)
			: base(value)
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Mirrors the outer Dispose: no work of its own when finalizing, and the base always
			// runs via finally.
			if (!disposing)
			{
				try
				{
					return;
				}
				finally
				{
					base.Dispose(false);
				}
			}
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
	}

	/// <summary>
	/// Like the direction editor below, it only layers its own disposal flag over the base.
	/// </summary>
	public class EditableDraftMethodViewModel : EditableMethodViewModelBase
	{
		private bool m_IsDisposed;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					return;
				}
				finally
				{
					base.Dispose(false);
				}
			}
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
	}

	public class EditableDraftDirectionViewModel : EditableDirectionViewModelBase
	{
		private bool m_IsDisposed;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					return;
				}
				finally
				{
					base.Dispose(false);
				}
			}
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
	}

	/// <summary>
	/// Private to this class, so it is separate from the flags with the same name in each base and
	/// nested class.
	/// </summary>
	private bool m_IsDisposed;

	private EntityReferenceViewModelCollection m_EntityReferences;

	private PlaneSelectionViewModel m_PlaneSelector;

	private EditableDraftDirectionViewModel m_DraftDirectionAs;

	private EditableGeometryTypeViewModel m_GeometryTypeAs;

	private EditableDraftMethodViewModel m_DraftMethodAs;

	private EditableDoubleViewModel m_Length;

	private EditableDoubleViewModel m_RunningLength;

	private EditableDoubleViewModel m_Angle;

	private EditableBoolViewModel m_SplitDraft;

	private ModalContentBaseViewModelStack m_ModalContentStack;

	private ICommand m_SelectChainsCommand;

	private ICommand m_ReselectChainsCommand;

	private ICommand m_RemoveChainsCommand;

	private ICommand m_ListGotFocusCommand;

	private ICommand m_ListLostFocusCommand;

	public EntityReferenceViewModelCollection EntityReferences => m_EntityReferences;

	/// <summary>
	/// Sets m_InPropertyDestroyer, detaches the field, raises EntityReferences so listeners read
	/// null, and only then disposes the old collection; a null field skips the dispose.
	/// </summary>
	private void DestroyEntityReferencesProperty()
	{
		m_InPropertyDestroyer = true;
		EntityReferenceViewModelCollection entityReferences = m_EntityReferences;
		m_EntityReferences = null;
		RaisePropertyChanged("EntityReferences");
		entityReferences?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Same order as the other destroyers; the change is raised under the name PlaneSelector.
	/// </summary>
	private void DestroyPlaneSelectorProperty()
	{
		m_InPropertyDestroyer = true;
		PlaneSelectionViewModel planeSelector = m_PlaneSelector;
		m_PlaneSelector = null;
		RaisePropertyChanged("PlaneSelector");
		planeSelector?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDraftDirectionAsProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDraftDirectionViewModel draftDirectionAs = m_DraftDirectionAs;
		m_DraftDirectionAs = null;
		RaisePropertyChanged("DraftDirectionAs");
		draftDirectionAs?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyGeometryTypeAsProperty()
	{
		m_InPropertyDestroyer = true;
		EditableGeometryTypeViewModel geometryTypeAs = m_GeometryTypeAs;
		m_GeometryTypeAs = null;
		RaisePropertyChanged("GeometryTypeAs");
		geometryTypeAs?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Each editable enum view model is disposed by its own destroyer after GeometryTypeAs,
	/// DraftMethodAs or DraftDirectionAs is raised as null.
	/// </summary>
	private void DestroyDraftMethodAsProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDraftMethodViewModel draftMethodAs = m_DraftMethodAs;
		m_DraftMethodAs = null;
		RaisePropertyChanged("DraftMethodAs");
		draftMethodAs?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Length, RunningLength and Angle are each torn down separately, so destroying one leaves the
	/// other double editors bound.
	/// </summary>
	private void DestroyLengthProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel length = m_Length;
		m_Length = null;
		RaisePropertyChanged("Length");
		length?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyRunningLengthProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel runningLength = m_RunningLength;
		m_RunningLength = null;
		RaisePropertyChanged("RunningLength");
		runningLength?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyAngleProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel angle = m_Angle;
		m_Angle = null;
		RaisePropertyChanged("Angle");
		angle?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroySplitDraftProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel splitDraft = m_SplitDraft;
		m_SplitDraft = null;
		RaisePropertyChanged("SplitDraft");
		splitDraft?.Dispose();
		GC.KeepAlive(this);
	}

	public ModalContentBaseViewModelStack ModalContentStack => m_ModalContentStack;

	/// <summary>
	/// The stack is disposed after the change event, so a view still bound to it stops using it
	/// before it is released.
	/// </summary>
	private void DestroyModalContentStackProperty()
	{
		m_InPropertyDestroyer = true;
		ModalContentBaseViewModelStack modalContentStack = m_ModalContentStack;
		m_ModalContentStack = null;
		RaisePropertyChanged("ModalContentStack");
		modalContentStack?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("SelectChainsCommand")]
	public ICommand SelectChainsCommand => m_SelectChainsCommand;

	/// <summary>
	/// Commands are disposed only when the instance implements IDisposable; otherwise clearing the
	/// field and raising the change is all that happens.
	/// </summary>
	private void DestroySelectChainsCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand selectChainsCommand = m_SelectChainsCommand;
		m_SelectChainsCommand = null;
		RaisePropertyChanged("SelectChainsCommand");
		(selectChainsCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("ReselectChainsCommand")]
	public ICommand ReselectChainsCommand => m_ReselectChainsCommand;

	private void DestroyReselectChainsCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand reselectChainsCommand = m_ReselectChainsCommand;
		m_ReselectChainsCommand = null;
		RaisePropertyChanged("ReselectChainsCommand");
		(reselectChainsCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("RemoveChainsCommand")]
	public ICommand RemoveChainsCommand => m_RemoveChainsCommand;

	private void DestroyRemoveChainsCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand removeChainsCommand = m_RemoveChainsCommand;
		m_RemoveChainsCommand = null;
		RaisePropertyChanged("RemoveChainsCommand");
		(removeChainsCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("ListGotFocusCommand")]
	public ICommand ListGotFocusCommand => m_ListGotFocusCommand;

	/// <summary>
	/// The got-focus and lost-focus commands are destroyed independently; each raises its own
	/// property name.
	/// </summary>
	private void DestroyListGotFocusCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand listGotFocusCommand = m_ListGotFocusCommand;
		m_ListGotFocusCommand = null;
		RaisePropertyChanged("ListGotFocusCommand");
		(listGotFocusCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("ListLostFocusCommand")]
	public ICommand ListLostFocusCommand => m_ListLostFocusCommand;

	private void DestroyListLostFocusCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand listLostFocusCommand = m_ListLostFocusCommand;
		m_ListLostFocusCommand = null;
		RaisePropertyChanged("ListLostFocusCommand");
		(listLostFocusCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// On the disposing path, the flag is set inside try so base.Dispose(true) in the finally runs
	/// even if that throws; finalization forwards Dispose(false) only.
	/// </summary>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			try
			{
				return;
			}
			finally
			{
				base.Dispose(false);
			}
		}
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
}
