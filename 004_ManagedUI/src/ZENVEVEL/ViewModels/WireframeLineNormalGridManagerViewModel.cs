/*
 * Holds a dialog view model's state: two editable flags (ContactPoint, EndPoint), two editable
 * doubles (Spacing, Length), an editable offset direction, a collection of entity references and
 * six geometry and focus commands. Each piece of state has a private destroyer that follows one
 * order: set m_InPropertyDestroyer, clear the field, raise PropertyChanged with the property's
 * name, then dispose the old value. Editable values and the collection are disposed directly,
 * while commands are disposed only when they implement IDisposable. Dispose records the disposed
 * state once and always passes the call on to the DialogCommandsViewModel2 base.
 */
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;


namespace ZENVEVEL.ViewModels;

public class WireframeLineNormalGridManagerViewModel : DialogCommandsViewModel2
{
	/// <summary>
	/// The values are implicit: Normal is 0, ReverseNormal is 1 and Both is 2, so
	/// default(OffsetDirection) is Normal.
	/// </summary>
	public enum OffsetDirection
	{
		Normal,
		ReverseNormal,
		Both
	}

	/// <summary>
	/// Adds only disposal bookkeeping to AssignableOffsetDirectionValue. It is the type of the
	/// value that DestroyDirectionProperty clears and disposes.
	/// </summary>
	public class EditableOffsetDirectionViewModel : AssignableOffsetDirectionValue
	{
		private bool m_IsDisposed = false;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag changes only on the first disposing call, but base.Dispose(true)
					// still runs on every call.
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
				base.Dispose(false);
			}
		}
	}

	private bool m_IsDisposed = false;

	/// <summary>
	/// Each backing field is set to null by its destroyer, so code that reads these fields after
	/// destruction must allow null.
	/// </summary>
	private EditableBoolViewModel m_ContactPoint;

	private EditableBoolViewModel m_EndPoint;

	private EditableDoubleViewModel m_Spacing;

	private EditableDoubleViewModel m_Length;

	private EditableOffsetDirectionViewModel m_Direction;

	/// <summary>
	/// EntityReferences returns this field directly, so it yields null once
	/// DestroyEntityReferencesProperty has run.
	/// </summary>
	private EntityReferenceViewModelCollection m_EntityReferences;

	private ICommand m_SelectGeometryCommand;

	private ICommand m_ReselectGeometryCommand;

	private ICommand m_RemoveGeometryCommand;

	private ICommand m_ListGotFocusCommand;

	private ICommand m_ListLostFocusCommand;

	private ICommand m_SelectOriginCommand;

	private void DestroyContactPointProperty()
	{
		// The shared flag is set before the change event fires, so anything that reads it during
		// the event sees a destroyer in progress.
		m_InPropertyDestroyer = true;
		EditableBoolViewModel contactPoint = m_ContactPoint;
		m_ContactPoint = null;
		// Raised after the field is null, so a listener that re-reads ContactPoint gets null. Only
		// then is the old value disposed.
		RaisePropertyChanged("ContactPoint");
		// The ?. skips disposal when the value was never set or was already destroyed, so a second
		// call only raises the event again.
		contactPoint?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyEndPointProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel endPoint = m_EndPoint;
		m_EndPoint = null;
		RaisePropertyChanged("EndPoint");
		endPoint?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroySpacingProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel spacing = m_Spacing;
		m_Spacing = null;
		RaisePropertyChanged("Spacing");
		spacing?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyLengthProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel length = m_Length;
		m_Length = null;
		RaisePropertyChanged("Length");
		length?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirectionProperty()
	{
		m_InPropertyDestroyer = true;
		EditableOffsetDirectionViewModel direction = m_Direction;
		m_Direction = null;
		RaisePropertyChanged("Direction");
		// The old direction is disposed only after listeners have been told that Direction
		// changed.
		direction?.Dispose();
		GC.KeepAlive(this);
	}

	public EntityReferenceViewModelCollection EntityReferences => m_EntityReferences;

	private void DestroyEntityReferencesProperty()
	{
		m_InPropertyDestroyer = true;
		EntityReferenceViewModelCollection entityReferences = m_EntityReferences;
		m_EntityReferences = null;
		RaisePropertyChanged("EntityReferences");
		// The collection is disposed as a whole after listeners have seen EntityReferences become
		// null.
		entityReferences?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("SelectGeometryCommand")]
	public ICommand SelectGeometryCommand => m_SelectGeometryCommand;

	private void DestroySelectGeometryCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand selectGeometryCommand = m_SelectGeometryCommand;
		m_SelectGeometryCommand = null;
		// ICommand itself does not implement IDisposable, so the old command goes through an
		// as-cast. A command that is not disposable is simply dropped.
		RaisePropertyChanged("SelectGeometryCommand");
		(selectGeometryCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("ReselectGeometryCommand")]
	public ICommand ReselectGeometryCommand => m_ReselectGeometryCommand;

	private void DestroyReselectGeometryCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand reselectGeometryCommand = m_ReselectGeometryCommand;
		m_ReselectGeometryCommand = null;
		RaisePropertyChanged("ReselectGeometryCommand");
		(reselectGeometryCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("RemoveGeometryCommand")]
	public ICommand RemoveGeometryCommand => m_RemoveGeometryCommand;

	private void DestroyRemoveGeometryCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand removeGeometryCommand = m_RemoveGeometryCommand;
		m_RemoveGeometryCommand = null;
		RaisePropertyChanged("RemoveGeometryCommand");
		(removeGeometryCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("ListGotFocusCommand")]
	public ICommand ListGotFocusCommand => m_ListGotFocusCommand;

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

	[DisplayName("SelectOriginCommand")]
	public ICommand SelectOriginCommand => m_SelectOriginCommand;

	private void DestroySelectOriginCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand selectOriginCommand = m_SelectOriginCommand;
		m_SelectOriginCommand = null;
		// Same order as the other command destroyers: notify with the field already null, then
		// dispose if possible.
		RaisePropertyChanged("SelectOriginCommand");
		(selectOriginCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Only the first disposing call flips the flag. Repeated calls still fall through
				// to the base.
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}
			finally
			{
				// Placed in finally, so the base disposal happens whatever the try block does.
				base.Dispose(true);
			}
		}
		else
		{
			// On the finalizer path nothing is touched here, and the base gets false.
			base.Dispose(false);
		}
	}
}
