/*
 * Exposes the manager's keep-original-surface flag as one editable bool. Its setter swaps and
 * disposes the old value, and registers itself so the base can clear it with null on disposal.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace ZENVEVEL.Interop
{
	public class SurfaceUntrimManagerViewModel : UntrimDialogViewModelBase
	{
		private bool m_IsDisposed;

		private EditableBoolViewModel m_KeepOriginalSurface;

		/// <summary>
		/// The dialog's value is the manager's own: its editable view model reads and sets it.
		/// </summary>
		public unsafe SurfaceUntrimManagerViewModel(ISurfaceUntrimManager* manager)
			: base(manager)
		{
			KeepOriginalSurface = new EditableBoolViewModel(manager->GetKeepOriginalSurface());
		}

		public EditableBoolViewModel KeepOriginalSurface
		{
			get
			{
				return m_KeepOriginalSurface;
			}
			private set
			{
				if (value != null)
				{
					// Registers only for non-null values, so the teardown call with null adds no
					// destroyer.
					RegisterPropertyDestroyer(viewModel => KeepOriginalSurface = viewModel);
				}
				EditableBoolViewModel editableBoolViewModel = m_KeepOriginalSurface;
				// Assigning the current instance again is a no-op: no event and no disposal.
				if (editableBoolViewModel == value)
				{
					return;
				}
				EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
				m_KeepOriginalSurface = value;
				RaisePropertyChanged("KeepOriginalSurface");
				// Disposed after the change has been raised, so the event reports the replacement
				// first.
				if (editableBoolViewModel2 != null)
				{
					EditableBoolViewModel editableBoolViewModel3 = editableBoolViewModel2;
					editableBoolViewModel3.Dispose();
					_ = editableBoolViewModel3;
				}
				GC.KeepAlive(this);
			}
		}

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
					// Runs in finally, so the base still frees its handles if the flag step
					// throws.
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

#pragma warning restore CS1591
