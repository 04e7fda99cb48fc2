/*
 * UV editing dialog view model exposing commands, flowline toggles and counts, and a surface
 * collection. Every property has a private setter. For a non-null value, the setter first
 * registers a lambda that assigns the property through the same setter, then swaps the value in
 * through ReplaceProperty. Called with null, such a lambda makes the setter skip registration, and
 * ReplaceProperty then clears the field, raises the change and disposes the old value. Dispose
 * marks this object disposed and always forwards to the base with the same flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using System.Xaml;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class SurfaceEditUVManagerViewModel : DialogViewModel6
	{
		private bool m_IsDisposed;
		/// <summary>
		/// Backing fields are written only through ReplaceProperty from the private setters.
		/// </summary>
		private ICommand m_AddSurfaceCommand;
		private ICommand m_RemoveSurfaceCommand;
		private ICommand m_ReselectAllCommand;
		private ICommand m_TargetsListGotFocusCommand;
		private ICommand m_TargetsListLostFocusCommand;
		private ICommand m_SwitchUVCommand;
		private ICommand m_ReverseUCommand;
		private ICommand m_ReverseVCommand;
		private ICommand m_PropagateFlowCommand;
		private EditableBoolViewModel m_DisplayUFlowlines;
		private EditableBoolViewModel m_DisplayVFlowlines;
		private EditableIntViewModel m_UFlowlines;
		private EditableIntViewModel m_VFlowlines;
		private EntityReferenceViewModelCollection m_Surfaces;

		/// <summary>
		/// DisplayName gives the shown name without the Command suffix, for tools that read it
		/// through TypeDescriptor, such as a property grid.
		/// </summary>
		[DisplayName("AddSurface")]
		public ICommand AddSurfaceCommand
		{
			get
			{
				return m_AddSurfaceCommand;
			}
			private set
			{
				// Each non-null assignment adds one more registration, so a property set twice
				// with non-null values has two lambdas. A null assignment adds none.
				if (value != null)
				{
					RegisterCommandDestroyer(command => AddSurfaceCommand = command);
				}
				ReplaceProperty(ref m_AddSurfaceCommand, value, "AddSurfaceCommand");
			}
		}

		[DisplayName("RemoveSurface")]
		public ICommand RemoveSurfaceCommand
		{
			get
			{
				return m_RemoveSurfaceCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => RemoveSurfaceCommand = command);
				}
				ReplaceProperty(ref m_RemoveSurfaceCommand, value, "RemoveSurfaceCommand");
			}
		}

		[DisplayName("ReselectAll")]
		public ICommand ReselectAllCommand
		{
			get
			{
				return m_ReselectAllCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectAllCommand = command);
				}
				ReplaceProperty(ref m_ReselectAllCommand, value, "ReselectAllCommand");
			}
		}

		[DisplayName("TargetsListGotFocus")]
		public ICommand TargetsListGotFocusCommand
		{
			get
			{
				return m_TargetsListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => TargetsListGotFocusCommand = command);
				}
				ReplaceProperty(ref m_TargetsListGotFocusCommand, value, "TargetsListGotFocusCommand");
			}
		}

		[DisplayName("TargetsListLostFocus")]
		public ICommand TargetsListLostFocusCommand
		{
			get
			{
				return m_TargetsListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => TargetsListLostFocusCommand = command);
				}
				ReplaceProperty(ref m_TargetsListLostFocusCommand, value, "TargetsListLostFocusCommand");
			}
		}

		[DisplayName("SwitchUV")]
		public ICommand SwitchUVCommand
		{
			get
			{
				return m_SwitchUVCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => SwitchUVCommand = command);
				}
				ReplaceProperty(ref m_SwitchUVCommand, value, "SwitchUVCommand");
			}
		}

		[DisplayName("ReverseU")]
		public ICommand ReverseUCommand
		{
			get
			{
				return m_ReverseUCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReverseUCommand = command);
				}
				ReplaceProperty(ref m_ReverseUCommand, value, "ReverseUCommand");
			}
		}

		[DisplayName("ReverseV")]
		public ICommand ReverseVCommand
		{
			get
			{
				return m_ReverseVCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReverseVCommand = command);
				}
				ReplaceProperty(ref m_ReverseVCommand, value, "ReverseVCommand");
			}
		}

		[DisplayName("PropagateFlow")]
		public ICommand PropagateFlowCommand
		{
			get
			{
				return m_PropagateFlowCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => PropagateFlowCommand = command);
				}
				ReplaceProperty(ref m_PropagateFlowCommand, value, "PropagateFlowCommand");
			}
		}

		public EditableBoolViewModel DisplayUFlowlines
		{
			get
			{
				return m_DisplayUFlowlines;
			}
			private set
			{
				if (value != null)
				{
					// Flowline toggles use the bool registration and the counts below use the int
					// one. Each lambda hands its argument straight back to this setter.
					RegisterBoolPropertyDestroyer(flag => DisplayUFlowlines = flag);
				}
				ReplaceProperty(ref m_DisplayUFlowlines, value, "DisplayUFlowlines");
			}
		}

		public EditableBoolViewModel DisplayVFlowlines
		{
			get
			{
				return m_DisplayVFlowlines;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(flag => DisplayVFlowlines = flag);
				}
				ReplaceProperty(ref m_DisplayVFlowlines, value, "DisplayVFlowlines");
			}
		}

		public EditableIntViewModel UFlowlines
		{
			get
			{
				return m_UFlowlines;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntPropertyDestroyer(count => UFlowlines = count);
				}
				ReplaceProperty(ref m_UFlowlines, value, "UFlowlines");
			}
		}

		public EditableIntViewModel VFlowlines
		{
			get
			{
				return m_VFlowlines;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntPropertyDestroyer(count => VFlowlines = count);
				}
				ReplaceProperty(ref m_VFlowlines, value, "VFlowlines");
			}
		}

		public EntityReferenceViewModelCollection Surfaces
		{
			get
			{
				return m_Surfaces;
			}
			private set
			{
				if (value != null)
				{
					// Surfaces follows the same pattern with the collection registration.
					RegisterCollectionPropertyDestroyer(collection => Surfaces = collection);
				}
				ReplaceProperty(ref m_Surfaces, value, "Surfaces");
			}
		}

		/// <summary>
		/// Compares by reference, so assigning the instance already held changes nothing, raises no
		/// event and disposes nothing. Example: the field holds A and value is B. The field becomes
		/// B, the change is raised with propertyName, and then A is disposed if it implements
		/// IDisposable. If the old value was null, nothing is disposed. The field is written before
		/// the notification so handlers read the new value, and the old value is disposed only
		/// after that call returns.
		/// </summary>
		private void ReplaceProperty<T>(ref T field, T value, string propertyName) where T : class
		{
			T previous = field;
			if (!ReferenceEquals(previous, value))
			{
				field = value;
				RaisePropertyChanged(propertyName);
				IDisposable disposable = previous as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The flag is set inside try, so base.Dispose(true) in the finally runs even if
				// that step throws.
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
				// Return keeps the disposing path from also calling base.Dispose(false).
				return;
			}
			// Finalizer path: nothing of this class is released, but the base is still called with
			// false.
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
