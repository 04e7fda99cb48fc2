/*
 * View model for a point position dialog. It adds a toggle for which point is being edited and a
 * command that sets the selection mode from a name. A change to NumberSelected also raises
 * EnablePosition. Disposal sets its own flag and then defers to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
	public class WireframePointPositionManagerViewModel : PointPositionDialogViewModel
	{
		/// <summary>
		/// None marks that no point is being edited. The editing command falls back to it when the
		/// current choice is picked again.
		/// </summary>
		public enum PointToEdit
		{
			Point,
			None
		}

		public enum SelectionMode
		{
			Point,
			ThreadPoint,
			CutPoint
		}

		bool m_IsDisposed = false;

		ICommand m_SetCurrentlyEditingCommand;

		ICommand m_EnumModeCommand;

		void DisposeManaged()
		{
			if ( m_IsDisposed == true )
				return;

			m_IsDisposed = true;
		}

		/// <summary>
		/// Every NumberSelected notification is followed by one for EnablePosition, so its bindings
		/// refresh too.
		/// </summary>
		public override void RaisePropertyChanged( string propertyName )
		{
			base.RaisePropertyChanged( propertyName );
			if ( propertyName == "NumberSelected" )
				base.RaisePropertyChanged( "EnablePosition" );
		}

		[DisplayName( "SetCurrentlyEditingCommand" )]
		public ICommand SetCurrentlyEditingCommand
		{
			get
			{
				return m_SetCurrentlyEditingCommand;
			}
		}

		void DestroySetCurrentlyEditingCommandProperty()
		{
			// The flag is set first, so handlers can tell this notification comes from teardown.
			m_InPropertyDestroyer = true;
			ICommand command = m_SetCurrentlyEditingCommand;
			m_SetCurrentlyEditingCommand = null;
			RaisePropertyChanged( "SetCurrentlyEditingCommand" );
			IDisposable disposable = command as IDisposable;
			if ( disposable != null )
				disposable.Dispose();
		}

		[DisplayName( "EnumModeCommand" )]
		public ICommand EnumModeCommand
		{
			get
			{
				return m_EnumModeCommand;
			}
		}

		void DestroyEnumModeCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_EnumModeCommand;
			m_EnumModeCommand = null;
			RaisePropertyChanged( "EnumModeCommand" );
			IDisposable disposable = command as IDisposable;
			if ( disposable != null )
				disposable.Dispose();
		}

		void OnSetCurrentlyEditingCommand( string value )
		{
			// Enum.Parse throws ArgumentException for a name that is not a PointToEdit member.
			PointToEdit source = (PointToEdit)System.Enum.Parse( typeof( PointToEdit ), value );
			// Picking the point already being edited turns editing off. With CurrentlyEditing at
			// Point, "Point" gives None, and with None, "Point" gives Point.
			CurrentlyEditing = source == CurrentlyEditing ? PointToEdit.None : source;
		}

		void OnEnumModeCommand( string value )
		{
			// The string must name a SelectionMode member, such as "CutPoint"; anything else
			// throws.
			Mode = (SelectionMode)System.Enum.Parse( typeof( SelectionMode ), value );
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing )
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					// In finally, so base disposal still runs if DisposeManaged throws.
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
