/*
 * Exposes a line-perpendicular manager to a dialog. It offers Length, AutoZDepth and Tangent
 * editors seeded from the manager, a toggle for the point being edited, a command that sets the
 * line direction by name, and a Flip command. The constructor builds these and starts the
 * enum-value observers. Nothing here is registered with the destroyer chain; instead, Dispose
 * calls every Destroy method and DestroyEnumValueObservers directly before the base runs. The
 * RaisePropertyChanged override derives EnablePosition from NumberSelected and Tangent.
 */
using System;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL
{
	namespace ViewModels
	{
		public partial class WireframeLinePerpendicularManagerViewModel : LinePerpendicularDialogViewModel
		{
			/// <summary>
			/// The dialog's values are the manager's own: each editable view model reads and sets
			/// one, and an observer of each enum value raises its change here.
			/// </summary>
			public unsafe WireframeLinePerpendicularManagerViewModel(IWireframeLinePerpendicularManager* manager)
				: base(manager)
			{
				// Each editor is seeded once from the manager's current value.
				this.m_Length = new EditableDoubleViewModel(manager->GetLength());
				this.m_AutoZDepth = new EditableBoolViewModel(manager->GetAutoZDepth());
				this.m_Tangent = new EditableBoolViewModel(manager->GetTangent());
				this.m_SetCurrentlyEditingCommand = new DelegateCommand<string>(this.OnSetCurrentlyEditingCommand);
				this.m_EnumDirectionCommand = new DelegateCommand<string>(this.OnEnumDirectionCommand);
				// Flip goes through RawNativeModel when the command executes, not through the
				// constructor's pointer.
				this.m_FlipCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Flip());
				// Observation starts last, once every field an observer might notify about is set.
				this.ObserveEnumValues(manager);
			}
			#region Properties
			public override void RaisePropertyChanged(string propertyName)
			{
				base.RaisePropertyChanged(propertyName);
				// The list is rebuilt on every call; it names the two properties that
				// EnablePosition depends on.
				var properties = new List<string>();
				properties.Add("NumberSelected");
				properties.Add("Tangent");
				if (properties.Contains(propertyName))
				{
					// Raised through base rather than this, so the notification does not re-enter
					// this override.
					base.RaisePropertyChanged("EnablePosition");
				}
			}
			#endregion // Properties
			#region ViewModel Property: SetCurrentlyEditingCommand
			[DisplayName("SetCurrentlyEditingCommand")]
			public ICommand SetCurrentlyEditingCommand
			{
				get
				{
					return this.m_SetCurrentlyEditingCommand;
				}
			}
			private ICommand m_SetCurrentlyEditingCommand;
			
			private void DestroySetCurrentlyEditingCommandProperty()
			{
				this.m_InPropertyDestroyer = (true);
				ICommand oldValue = this.m_SetCurrentlyEditingCommand;
				this.m_SetCurrentlyEditingCommand = (null);
				this.RaisePropertyChanged("SetCurrentlyEditingCommand");
				if (((oldValue as IDisposable) != null))
				{
					((IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			#endregion // ViewModel Property: SetCurrentlyEditingCommand
			#region ViewModel Property: EnumDirectionCommand
			[DisplayName("EnumDirectionCommand")]
			public ICommand EnumDirectionCommand
			{
				get
				{
					return this.m_EnumDirectionCommand;
				}
			}
			private ICommand m_EnumDirectionCommand;
			
			private void DestroyEnumDirectionCommandProperty()
			{
				this.m_InPropertyDestroyer = (true);
				ICommand oldValue = this.m_EnumDirectionCommand;
				this.m_EnumDirectionCommand = (null);
				this.RaisePropertyChanged("EnumDirectionCommand");
				if (((oldValue as IDisposable) != null))
				{
					((IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			#endregion // ViewModel Property: EnumDirectionCommand
			#region ViewModel Property: FlipCommand
			[DisplayName("FlipCommand")]
			public ICommand FlipCommand
			{
				get
				{
					return this.m_FlipCommand;
				}
			}
			private ICommand m_FlipCommand;
			
			private void DestroyFlipCommandProperty()
			{
				this.m_InPropertyDestroyer = (true);
				ICommand oldValue = this.m_FlipCommand;
				this.m_FlipCommand = (null);
				this.RaisePropertyChanged("FlipCommand");
				if (((oldValue as IDisposable) != null))
				{
					((IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			#endregion // ViewModel Property: FlipCommand
			#region ViewModel Property: Length
			public EditableDoubleViewModel Length
			{
				get
				{
					return this.m_Length;
				}
			}
			
			private void DestroyLengthProperty()
			{
				this.m_InPropertyDestroyer = (true);
				EditableDoubleViewModel oldValue = this.m_Length;
				this.m_Length = (null);
				this.RaisePropertyChanged("Length");
				if (((object)(oldValue) != null))
				{
					((System.IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			private EditableDoubleViewModel m_Length;
			#endregion // ViewModel Property: Length
			#region ViewModel Property: AutoZDepth
			public EditableBoolViewModel AutoZDepth
			{
				get
				{
					return this.m_AutoZDepth;
				}
			}
			
			private void DestroyAutoZDepthProperty()
			{
				this.m_InPropertyDestroyer = (true);
				EditableBoolViewModel oldValue = this.m_AutoZDepth;
				this.m_AutoZDepth = (null);
				this.RaisePropertyChanged("AutoZDepth");
				if (((object)(oldValue) != null))
				{
					((System.IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			private EditableBoolViewModel m_AutoZDepth;
			#endregion // ViewModel Property: AutoZDepth
			#region ViewModel Property: Tangent
			public EditableBoolViewModel Tangent
			{
				get
				{
					return this.m_Tangent;
				}
			}
			
			private void DestroyTangentProperty()
			{
				this.m_InPropertyDestroyer = (true);
				EditableBoolViewModel oldValue = this.m_Tangent;
				this.m_Tangent = (null);
				this.RaisePropertyChanged("Tangent");
				if (((object)(oldValue) != null))
				{
					((System.IDisposable)(oldValue)).Dispose();
				}
				GC.KeepAlive(this);
			}
			private EditableBoolViewModel m_Tangent;
			#endregion // ViewModel Property: Tangent
			#region ViewModel Command Handlers
			private void OnSetCurrentlyEditingCommand(string value)
			{
				WireframeLinePerpendicularManagerViewModel.PointToEdit valueAsEnum = ((WireframeLinePerpendicularManagerViewModel.PointToEdit)(System.Enum.Parse(typeof(WireframeLinePerpendicularManagerViewModel.PointToEdit), value)));
				WireframeLinePerpendicularManagerViewModel.PointToEdit currentValue = this.CurrentlyEditing;
				// Toggle with only One and None: "One" while One is current sets None, "One" while
				// None is current sets One, and "None" always ends at None.
				if ((valueAsEnum != currentValue))
				{
					currentValue = valueAsEnum;
				}
				else
				{
					currentValue = WireframeLinePerpendicularManagerViewModel.PointToEdit.None;
				}
				valueAsEnum = currentValue;
				this.CurrentlyEditing = valueAsEnum;
			}
			private void OnEnumDirectionCommand(string value)
			{
				// Enum.Parse maps a name such as "BothSides", or a number such as "2", to a
				// LineDirection; an unknown name throws before Direction is touched.
				this.Direction = ((WireframeLinePerpendicularManagerViewModel.LineDirection)(System.Enum.Parse(typeof(WireframeLinePerpendicularManagerViewModel.LineDirection), value)));
				GC.KeepAlive(this);
			}
			#endregion // ViewModel Command Handlers
			#region IDisposable Members
			/// <summary>
			/// Separate from the base's private flag. It is set on the first Dispose(true) but not
			/// checked before the destroy calls, so a second Dispose runs them again: they find
			/// null fields, raise the changes again and dispose nothing.
			/// </summary>
			private bool m_IsDisposed = false;
			
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						// Commands are cleared first, then the editors, then the enum observers. A
						// throw at any step skips the steps after it, but the finally still runs
						// the base.
						this.DestroySetCurrentlyEditingCommandProperty();
						this.DestroyEnumDirectionCommandProperty();
						this.DestroyFlipCommandProperty();
						this.DestroyLengthProperty();
						this.DestroyAutoZDepthProperty();
						this.DestroyTangentProperty();
						this.DestroyEnumValueObservers();
						if ((m_IsDisposed == false))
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
					// The finalizer path skips the destroy calls and goes straight to the base.
					base.Dispose(false);
				}
			}
			#endregion // IDisposable Members
			#region # enum LineDirection
			public enum LineDirection
			{
				/// <summary>
				/// Values are fixed at 0, 1 and 2, so a numeric command parameter maps directly;
				/// for example, "1" parses to OppositeSide.
				/// </summary>
				SelectedSide = 0,
				
				OppositeSide = 1,
				
				BothSides = 2,
				
			}
			
			#endregion // # enum LineDirection
			#region # enum PointToEdit
			public enum PointToEdit
			{
				/// <summary>
				/// Only one point can be edited, so None follows at 1.
				/// </summary>
				One = 0,
				
				None,
				
			}
			
			#endregion // # enum PointToEdit
		}
	}
}
