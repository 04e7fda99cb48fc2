/*
 * Extends the tangent dialog view model with editable radius, diameter and sweep values and a list
 * of tangency modes. Each editable value has a destroy method that nulls the field, announces the
 * change, then disposes the old value. TangencyModes raises a notification only when a different
 * sequence is assigned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.ViewModels
{
	public class WireframeArcTangentManagerViewModel : TangentDialogViewModelBase
	{
		public enum TangencyMode
		{
			ArcOneEntity,

			ArcOnePoint,

			ArcCenterline,

			ArcDynamic,

			ArcThreeEntities,

			CircleThreeEntities,

			ArcTwoEntities,
		}

		private bool m_IsDisposed;

		private ManagedUI.Interop.EditableDoubleViewModel m_Radius;

		private ManagedUI.Interop.EditableDoubleViewModel m_Diameter;

		private ManagedUI.Interop.EditableDoubleViewModel m_Sweep;

		private IEnumerable<TangencyMode> m_TangencyModes;

		private void DestroyRadiusProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel Property = m_Radius;
			m_Radius = null;
			RaisePropertyChanged("Radius");
			Property?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyDiameterProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel Property = m_Diameter;
			m_Diameter = null;
			RaisePropertyChanged("Diameter");
			Property?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySweepProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel Property = m_Sweep;
			m_Sweep = null;
			RaisePropertyChanged("Sweep");
			Property?.Dispose();
			GC.KeepAlive(this);
		}

		public IEnumerable<TangencyMode> TangencyModes
		{
			get
			{
				return m_TangencyModes;
			}

			private set
			{
				// The comparison is by reference. Assigning a new sequence with the same modes
				// still raises TangencyModes, while reassigning the same instance does not.
				if (m_TangencyModes != value)
				{
					m_TangencyModes = value;
					RaisePropertyChanged("TangencyModes");
				}
			}
		}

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
					// Always forwards to the tangent base, which disposes the native handles, even
					// on repeated calls.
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
