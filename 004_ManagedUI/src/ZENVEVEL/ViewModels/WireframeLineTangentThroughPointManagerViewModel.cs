/*
 * Exposes a line-tangent-through-point manager to a dialog. It offers a Length editor seeded from
 * the manager, a command that toggles which point is being edited, and a command that asks the
 * manager to reselect its reference entity. The constructor registers each property's destroyer
 * with the base chain, then calls ObserveCurrentlyEditing. The RaisePropertyChanged override
 * chains enable-state notifications off NumberSelected.
 */
using System;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL.ViewModels
{
	public partial class WireframeLineTangentThroughPointManagerViewModel : ActionDialogViewModel
	{	
		/// <summary>
		/// The dialog's values are the manager's own: the editable view model reads and sets one.
		/// Each property and command registers its destroyer, which the base runs at Dispose.
		/// </summary>
		public unsafe WireframeLineTangentThroughPointManagerViewModel(IWireframeLineTangentThroughPointManager* manager)
			: base(manager)
		{
			// Seeds the editor with the manager's length once, at construction.
			this.m_Length = new EditableDoubleViewModel(manager->GetLength());
			this.RegisterPropertyDestroyer(this.DestroyLengthProperty);
			this.m_SetCurrentlyEditingCommand = new DelegateCommand<string>(this.OnSetCurrentlyEditingCommand);
			this.RegisterPropertyDestroyer(this.DestroySetCurrentlyEditingCommandProperty);
			// The lambda reads RawNativeModel when the command executes, so it goes through the
			// handle rather than keeping the constructor's manager pointer.
			this.m_ReselectReferenceEntityCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectReferenceEntity());
			this.RegisterPropertyDestroyer(this.DestroyReselectReferenceEntityCommandProperty);
			// Called last, after every property and command it could touch exists.
			this.ObserveCurrentlyEditing(manager);
		}
		#region Properties
		public override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);
			// A change in NumberSelected also announces EnableEndpoint1 and EnableEndpoint2. Those
			// two pass back through this override but match nothing, so the chain stops after one
			// level.
			if ((propertyName == "NumberSelected"))
			{
				this.RaisePropertyChanged("EnableEndpoint1");
				this.RaisePropertyChanged("EnableEndpoint2");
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
		#region ViewModel Property: ReselectReferenceEntityCommand
		[DisplayName("ReselectReferenceEntityCommand")]
		public ICommand ReselectReferenceEntityCommand
		{
			get
			{
				return this.m_ReselectReferenceEntityCommand;
			}
		}
		private ICommand m_ReselectReferenceEntityCommand;
		
		private void DestroyReselectReferenceEntityCommandProperty()
		{
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_ReselectReferenceEntityCommand;
			this.m_ReselectReferenceEntityCommand = (null);
			this.RaisePropertyChanged("ReselectReferenceEntityCommand");
			if (((oldValue as IDisposable) != null))
			{
				((IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // ViewModel Property: ReselectReferenceEntityCommand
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
		#region ViewModel Command Handlers
		private void OnSetCurrentlyEditingCommand(string value)
		{
			// Enum.Parse maps the command parameter by member name or by number, for example "Two"
			// or "1" to Two. An unknown name throws, and a null parameter throws
			// ArgumentNullException.
			WireframeLineTangentThroughPointManagerViewModel.PointToEdit valueAsEnum = ((WireframeLineTangentThroughPointManagerViewModel.PointToEdit)(System.Enum.Parse(typeof(WireframeLineTangentThroughPointManagerViewModel.PointToEdit), value)));
			WireframeLineTangentThroughPointManagerViewModel.PointToEdit currentValue = this.CurrentlyEditing;
			// Toggle: choosing the point already being edited clears the choice. With
			// CurrentlyEditing at One, "Two" sets Two while "One" sets None.
			if ((valueAsEnum != currentValue))
			{
				currentValue = valueAsEnum;
			}
			else
			{
				currentValue = WireframeLineTangentThroughPointManagerViewModel.PointToEdit.None;
			}
			valueAsEnum = currentValue;
			this.CurrentlyEditing = valueAsEnum;
		}
		#endregion // ViewModel Command Handlers
		#region IDisposable Members
		private bool m_IsDisposed = false;
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if ((m_IsDisposed == false))
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// The base teardown runs on every call, inside finally, whether or not the
					// flag was already set.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion // IDisposable Members
		#region # enum PointToEdit
		public enum PointToEdit
		{
			/// <summary>
			/// None is 2 here because it follows Two, so the numeric parameters 0 and 1 pick the
			/// two points.
			/// </summary>
			One = 0,
			
			Two,
			
			None,
			
		}
		
		#endregion // # enum PointToEdit
	}
}
