namespace ManagedUI.Interop
{
	using System;
	using System.ComponentModel;
	using System.Windows.Input;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	using ZENVEVEL.ViewModels;
	using SpacingMethod = ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.SpacingMethod;

	/// <summary>
	/// Presents a view model container of an editable enum value implementation.
	/// </summary>
	public partial class EditableEnumViewModel7 : EditableEnumViewModelBase5
	{
		#region Protected Instance Finalizers
		
		/// <summary>
		/// The dispose core method, which releases all used resources.
		/// </summary>
		/// <param name="disposing">
		///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
		/// </param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Marks this level as disposed, then always passes the call to the base in
					// finally.
					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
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
					// Finalization adds nothing at this level.
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Instance Properties

		#pragma warning disable 628
		/// <summary>
		/// Gets a command allowing assigning a string value to the enum editable value, which is parsed by name.
		/// </summary>
		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
		}
		#pragma warning restore

		/// <summary>
		/// Gets or sets the current value.
		/// </summary>
		public override SpacingMethod Value { get; set; }
		#endregion

		#region Instance Methods

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse matches member names case-sensitively and also accepts numeric strings.
			// "Height" gives Height, and "7" gives an undefined value of 7. It throws on null, on
			// empty input and on unknown names.
			this.Value = (SpacingMethod)Enum.Parse(typeof(SpacingMethod), value);
		}

		void DestroyAssignValueCommandProperty()
		{
			// Set before clearing so that PropertyChanged handlers can tell destruction apart from
			// a user edit.
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_AssignValueCommand;
			this.m_AssignValueCommand = null;
			this.RaisePropertyChanged("AssignValueCommand");

			(oldValue as IDisposable)?.Dispose();
		}
		#endregion

		#region Instance Fields

		/// <summary>
		/// Determines whether the <see cref="EditableEnumViewModel7"/> instance has been disposed or not.
		/// </summary>
		bool m_IsDisposed;

		/// <summary>
		/// Holds the <see cref="AssignValueCommand"/> property value storage.
		/// </summary>
		ICommand m_AssignValueCommand;
		#endregion
	}
}
