/*
 * Shows the manager's distance as one editable value. The value is created from the manager,
 * swapped and disposed through its setter, and released when the base runs its registered
 * destroyers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

#pragma warning disable CS1591

namespace ZENVEVEL.Interop
{
	public class SurfaceTrimmedEdgeExtendManagerViewModel : DialogViewModelBase16
	{
		private bool m_IsDisposed;

		private EditableDoubleViewModel m_Distance;

		/// <summary>
		/// The dialog's value is the manager's own: its editable view model reads and sets it.
		/// </summary>
		public unsafe SurfaceTrimmedEdgeExtendManagerViewModel(ISurfaceTrimmedEdgeExtendManager* manager)
			: base(manager)
		{
			Distance = new EditableDoubleViewModel(manager->GetDistance());
		}

		public EditableDoubleViewModel Distance
		{
			get
			{
				return m_Distance;
			}
			private set
			{
				// Only non-null values register, so the null passed in at teardown adds no new
				// destroyer.
				if (value != null)
				{
					RegisterPropertyDestroyer(viewModel => Distance = viewModel);
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Distance;
				// Setting the same instance returns before any event or disposal.
				if (editableDoubleViewModel == value)
				{
					return;
				}
				EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
				m_Distance = value;
				RaisePropertyChanged("Distance");
				// The old value is disposed only after PropertyChanged has reported the new one.
				if (editableDoubleViewModel2 != null)
				{
					EditableDoubleViewModel editableDoubleViewModel3 = editableDoubleViewModel2;
					editableDoubleViewModel3.Dispose();
					_ = editableDoubleViewModel3;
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
					// In finally, so the base cleanup runs even if the flag step throws.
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
