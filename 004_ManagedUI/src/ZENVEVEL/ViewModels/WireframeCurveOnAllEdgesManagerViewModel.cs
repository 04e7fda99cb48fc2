/*
 * Dialog view model built on DialogViewModelBase5. It adds two commands and six editable settings
 * (three booleans, three doubles), each with a Destroy method that clears the field, raises
 * PropertyChanged and then disposes the old value. OnEnumKeepLoopsOnCommand turns a string
 * argument into a LoopLocation and stores it in KeepLoopsOn. Dispose(bool) records disposal and
 * passes on down the base class chain.
 */
#pragma warning disable 1591
#pragma warning disable 108

namespace ZENVEVEL.ViewModels
{
	#region Using Directives

	using ManagedUI.Interop;
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	#endregion

	public partial class WireframeCurveOnAllEdgesManagerViewModel : DialogViewModelBase5
	{

		#region Fields

		private System.Windows.Input.ICommand m_ReselectAllCommand = null;
		private System.Windows.Input.ICommand m_EnumKeepLoopsOnCommand = null;
		private ManagedUI.Interop.EditableBoolViewModel m_OnlyOpenEdges = default(ManagedUI.Interop.EditableBoolViewModel);
		private ManagedUI.Interop.EditableDoubleViewModel m_OpenEdgesTolerance = default(ManagedUI.Interop.EditableDoubleViewModel);
		private ManagedUI.Interop.EditableBoolViewModel m_IgnoreSharedEdges = default(ManagedUI.Interop.EditableBoolViewModel);
		private ManagedUI.Interop.EditableDoubleViewModel m_BreakAngle = default(ManagedUI.Interop.EditableDoubleViewModel);
		private ManagedUI.Interop.EditableDoubleViewModel m_EdgeAngleTolerance = default(ManagedUI.Interop.EditableDoubleViewModel);
		private ManagedUI.Interop.EditableBoolViewModel m_FitArcsAndLines = default(ManagedUI.Interop.EditableBoolViewModel);
		private bool m_IsDisposed = false;

		#endregion

		[DisplayName("ReselectAllCommand")]
		public System.Windows.Input.ICommand ReselectAllCommand
		{
			get
			{
				return m_ReselectAllCommand;
			}
		}

		/// <summary>
		/// The command is disposed only if its concrete type implements IDisposable, and only after
		/// listeners have seen the property become null.
		/// </summary>
		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("EnumKeepLoopsOnCommand")]
		public System.Windows.Input.ICommand EnumKeepLoopsOnCommand
		{
			get
			{
				return m_EnumKeepLoopsOnCommand;
			}
		}

		private void DestroyEnumKeepLoopsOnCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_EnumKeepLoopsOnCommand;
			m_EnumKeepLoopsOnCommand = null;
			RaisePropertyChanged("EnumKeepLoopsOnCommand");
			(sControl as global::System.IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Editable settings are disposed directly with ?. after the notification, so a null field
		/// still raises PropertyChanged but skips Dispose.
		/// </summary>
		private void DestroyOnlyOpenEdgesProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_OnlyOpenEdges;
			m_OnlyOpenEdges = null;
			RaisePropertyChanged("OnlyOpenEdges");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyOpenEdgesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_OpenEdgesTolerance;
			m_OpenEdgesTolerance = null;
			RaisePropertyChanged("OpenEdgesTolerance");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyIgnoreSharedEdgesProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_IgnoreSharedEdges;
			m_IgnoreSharedEdges = null;
			RaisePropertyChanged("IgnoreSharedEdges");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyBreakAngleProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_BreakAngle;
			m_BreakAngle = null;
			RaisePropertyChanged("BreakAngle");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyEdgeAngleToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_EdgeAngleTolerance;
			m_EdgeAngleTolerance = null;
			RaisePropertyChanged("EdgeAngleTolerance");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyFitArcsAndLinesProperty()
		{
			m_InPropertyDestroyer = true;
			var sControl = m_FitArcsAndLines;
			m_FitArcsAndLines = null;
			RaisePropertyChanged("FitArcsAndLines");
			sControl?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// LoopLocation.Both.GetType() is simply the LoopLocation type. Enum.Parse matches names
		/// case-sensitively, so "Inside" gives LoopLocation.Inside (value 1). A numeric string such
		/// as "2" gives Outside. An unknown name such as "inside" throws ArgumentException, and
		/// null throws ArgumentNullException; in both cases KeepLoopsOn is left unchanged.
		/// </summary>
		private void OnEnumKeepLoopsOnCommand(string value)
		{
			KeepLoopsOn = (LoopLocation)System.Enum.Parse(LoopLocation.Both.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The flag only records that explicit disposal happened. The finally passes every
			// explicit Dispose on to DialogViewModelBase5 and from there to the native handle
			// release.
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
				return;
			}

			// On the finalizer path this method only forwards disposing false.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Members take the default values Both = 0, Inside = 1, Outside = 2. Renaming a member
		/// changes which strings OnEnumKeepLoopsOnCommand accepts, since it parses by name.
		/// </summary>
		public enum LoopLocation
		{
			Both,
			Inside,
			Outside
		}
	}
}
