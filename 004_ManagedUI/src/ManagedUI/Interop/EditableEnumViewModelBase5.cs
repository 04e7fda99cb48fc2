namespace ManagedUI.Interop
{
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Input;
	using System.Diagnostics;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	using ZENVEVEL.ViewModels;
	using SpacingMethod = ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.SpacingMethod;

	/// <summary>
	/// Presents a view model container of an editable enum standard value base implementation.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableEnumViewModelBase5 : ModelViewModelBase3, IDisposable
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
			// The native observers are released first, then the base, then the managed observer
			// wrappers. The nested finally blocks keep this order even when a step throws.
			if (disposing)
			{
				try
				{
					// Releases the native side of each observer, then resets the wrapper so it no
					// longer refers to the native object.
					this.ReleaseValuesObservers();
				}
				finally
				{
					try
					{
						// The base disposes the model observer and native model while the values
						// observer wrappers are still alive. The wrappers are disposed only
						// afterwards.
						base.Dispose(true);
					}
					finally
					{
						try
						{
							((IDisposable)this.m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							try
							{
								((IDisposable)this.m_spStandardValuesObserver).Dispose();
							}
							finally
							{
							}
						}
					}
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					// Finalization only passes the call on, and the observers are left to their
					// own finalizers.
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Protected Instance Methods

		/// <summary>
		/// Implementations map the native value to a SpacingMethod and add it to the collection.
		/// The pointer is only for use during this call.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SpacingMethod> collection, NativeInterop.NativeBlockSable* spValue);
		
		/// <summary>
		/// Counterpart of AddCollectionValue, with the same pointer lifetime rule.
		/// </summary>
		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SpacingMethod> collection, NativeInterop.NativeBlockSable* spValue);
		#endregion

		#region Instance Properties
		
		/// <summary>
		/// Gets a command allowing entering the current value in the native implementation object.
		/// </summary>
		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return this.m_EnterKeyCommand;
			}
		}

		/// <summary>
		/// Gets a command allowing deleting a value from recent list.
		/// </summary>
		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return this.m_DeleteCommand;
			}
		}

		/// <summary>
		/// Gets or sets the current value.
		/// </summary>
		[Category("EditableValue")]
		public virtual SpacingMethod Value
		{
			get
			{
				return this.m_Value;
			}

			set
			{
				this.m_Value = value;
			}
		}

		/// <summary>
		/// Gets whenever the current value is enabled or not.
		/// </summary>
		[Category("EditableValue")]
		public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the current value is editable or not.
		/// </summary>
		[Category("EditableValue")]
		public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the user locked its corresponding composant.
		/// </summary>
		[Category("EditableValue")]
		public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the application locked its corresponding composant.
		/// </summary>
		[Category("EditableValue")]
		public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the data context has syntax error or not.
		/// </summary>
		[Category("EditableValue")]
		public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the value has alreday been set once or not.
		/// </summary>
		[Category("EditableValue")]
		public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets the standard values list being observing by the <see cref="EditableEnumViewModelBase5"/> instance.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SpacingMethod> StandardValues
		{
			get
			{
				return this.m_StandardValues;
			}

			set
			{
				this.m_StandardValues = value;
			}
		}

		/// <summary>
		/// Gets whenever the editable value must be assigned from <see cref="RecentValues"/> list or not.
		/// </summary>
		[Category("EditableValue")]
		public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		/// <summary>
		/// Gets whenever the values in the <see cref="RecentValues"/> list can be removed or not.
		/// </summary>
		[Category("EditableValue")]
		public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		/// <summary>
		/// Gets the recent values list being observing by the <see cref="EditableEnumViewModelBase5"/> instance.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SpacingMethod> RecentValues
		{
			get
			{
				return this.m_RecentValues;
			}

			set
			{
				this.m_RecentValues = value;
			}
		}

		/// <summary>
		/// Gets the debugger display, which contains debug friendly string representations of
		/// object instances.
		/// </summary>
		protected virtual string DebuggerDisplay { get { return new StringBuilder("{").Append(this.Value.ToString()).Append("}").ToString(); } }
		#endregion

		#region Instance Fields
		/// <summary>
		/// Determines whether the <see cref="EditableEnumViewModelBase5"/> instance has been disposed or not.
		/// </summary>
		bool m_IsDisposed;
		
		/// <summary>
		/// Holds the <see cref="EnterKeyCommand"/> property value storage.
		/// </summary>
		ICommand m_EnterKeyCommand;

		/// <summary>
		/// Holds the <see cref="DeleteCommand"/> property value storage.
		/// </summary>
		ICommand m_DeleteCommand;

		/// <summary>
		/// Holds the <see cref="Value"/> property value storage.
		/// </summary>
		SpacingMethod m_Value;

		/// <summary>
		/// Holds the <see cref="StandardValues"/> property value storage.
		/// </summary>
		ObservableCollection<SpacingMethod> m_StandardValues;

		/// <summary>
		/// Holds the <see cref="RecentValues"/> property value storage.
		/// </summary>
		ObservableCollection<SpacingMethod> m_RecentValues;
		
		/// <summary>
		/// Holds the reference of the standard values observer.
		/// </summary>
		readonly global::ValuesObserver m_spStandardValuesObserver;

		/// <summary>
		/// Holds the reference of the recent values observer.
		/// </summary>
		readonly global::ValuesObserver m_spRecentValuesObserver;
		#endregion

		#region Methods 

		unsafe void ReleaseValuesObservers()
		{
			if (this.m_IsDisposed)
			{
				return;
			}
			// op_MemberSelection reads through the observer's stored pointer, so it must be called
			// before reset() on the same observer.
			global::Module1.ReleaseObserver(this.m_spStandardValuesObserver.op_MemberSelection());
			this.m_spStandardValuesObserver.reset();
			global::Module1.ReleaseObserver(this.m_spRecentValuesObserver.op_MemberSelection());
			this.m_spRecentValuesObserver.reset();

			// Marks the instance as disposed, so a second call returns before the observers are
			// released again.
			if (!this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}
		}

		void DestroyEnterKeyCommandProperty()
		{
			// Setting the flag first lets change handlers see that the property is being
			// destroyed, not edited.
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_EnterKeyCommand;
			// The field is cleared and the change raised before Dispose, so bindings let go of the
			// command before it is torn down.
			this.m_EnterKeyCommand = null;
			this.RaisePropertyChanged("EnterKeyCommand");
			(oldValue as IDisposable)?.Dispose();
		}
		#endregion
	}
}
