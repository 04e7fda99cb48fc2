/*
 * Adds the editable-value surface shared by value editors: commands, lock and state flags, the
 * value, and standard and recent value collections, each paired with a CollectionObserverHandle3.
 * Subclasses decide how a native value is added to or removed from a collection. Disposal has
 * three stages: the observers are detached through Module1 and reset, the base class destroys
 * properties and releases the model, and then the two observer handles are disposed.
 * GeometryTypeValueEditor binds Value directly to the native value and adds a command that assigns
 * it from an enum name.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueBase7 : EditableGeometryViewModelBase3, IDisposable
	{
		/// <summary>
		/// This field is separate from the base class field of the same name. It guards only
		/// ReleaseObservers.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private SurfaceRuledLoftedManagerViewModel.GeometryType m_Value;

        private ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> m_StandardValues;

        private ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> m_RecentValues;

		private readonly CollectionObserverHandle3 m_spStandardValuesObserver;

		private readonly CollectionObserverHandle3 m_spRecentValuesObserver;

		/// <summary>
		/// The host keeps no standard or recent values of this value, so both observers are empty.
		/// </summary>
		protected unsafe EditableValueBase7(ISurfaceRuledLoftedManager.IEditableGeometryType* value)
			: base(value)
		{
			m_spStandardValuesObserver = new CollectionObserverHandle3().op_Assign(null);
			m_spRecentValuesObserver = new CollectionObserverHandle3().op_Assign(null);
		}

		/// <summary>
		/// These abstract hooks let each subclass add or remove the entry for a native value in the
		/// given collection.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockGarnet* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockGarnet* spValue);

		/// <summary>
		/// Each observer is first passed to Module1.DetachEditableValueBase7Observer and then reset, standard values before
		/// recent values.
		/// </summary>
		private unsafe void ReleaseObservers()
		{
			// A second call returns here, so the observers are not detached twice.
			if (m_IsDisposed)
			{
				return;
			}
			// op_MemberSelection passes Module1 the pointer stored inside the observer handle, not
			// the handle itself.
			global::Module1.DetachEditableValueBase7Observer(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset(null);
			global::Module1.DetachEditableValueBase7Observer(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset(null);
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			// Marks that destruction is under way. The field is cleared before notifying so
			// listeners read null, and only then is the old command disposed, so no listener picks
			// up a disposed command.
			m_InPropertyDestroyer = true;
			ICommand command = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return this.m_DeleteCommand;
			}
		}

		[Category("EditableValue")]
		public virtual SurfaceRuledLoftedManagerViewModel.GeometryType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// The setter stores the value in m_Value only and raises no PropertyChanged.
				this.m_Value = value;
			}
		}

		[Category("EditableValue")]
		public bool IsEnabled
		{
			// Each flag is a plain auto-property. Setting it raises no change notification.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> StandardValues
		{
			get
			{
				return this.m_StandardValues;
			}
			set
			{
				// The setter stores the reference and raises nothing.
				this.m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}

		protected virtual string DebuggerDisplay
		{
			get
			{
				string value;
				string text = "}";
				// The enum value is boxed to call Enum.ToString. For example, with Value equal to
				// GeometryType.Surface the debugger shows {Surface}. In GeometryTypeValueEditor
				// this reads the native value.
				value = ((Enum)(object)this.Value).ToString();
				string result = "{" + value + text;
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Observers are detached first, while base.Dispose has not yet released the
					// native model.
					ReleaseObservers();
				}
				finally
				{
					try
					{
						// This destroys properties, including AssignValueCommand in
						// GeometryTypeValueEditor, and releases the model observer and value
						// handle.
						base.Dispose(true);
					}
					finally
					{
						try
						{
							// The handles are disposed after the base release, recent before
							// standard, which is the reverse of construction order.
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								m_spStandardValuesObserver.Dispose();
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
					// Only the base path runs; the observers are not touched when disposing is
					// false.
					base.Dispose(false);
				}
			}
		}
	}

	public partial class GeometryTypeValueEditor : EditableValueBase7
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		public unsafe GeometryTypeValueEditor(ISurfaceRuledLoftedManager.IEditableGeometryType* value)
			: base(value)
		{
			// The command takes a string parameter that is passed to OnAssignValueCommand.
			// Registering its destroyer lets disposal clear and dispose the command.
			m_AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = this.m_AssignValueCommand;
			this.m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

        /// <summary>
        /// Overrides with the host's value, so m_Value in the base class is never read or written
        /// through this type.
        /// </summary>
        public override unsafe SurfaceRuledLoftedManagerViewModel.GeometryType Value
        {
			// The getter casts the native int to the enum on every read. The setter writes the
			// enum's int back, so no managed copy is kept.
			get { return (SurfaceRuledLoftedManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); }
			set { RawNativeModel->Value.SetValue((int)value); }
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse runs with the GeometryType type. For example, "Surface" becomes
			// GeometryType.Surface and is written through Value. A numeric string such as "1" is
			// accepted as that integer. An unknown name throws ArgumentException and null throws
			// ArgumentNullException; in both cases the value is left unchanged.
			this.Value = (SurfaceRuledLoftedManagerViewModel.GeometryType) Enum.Parse(((Enum)SurfaceRuledLoftedManagerViewModel.GeometryType.Surface).GetType(), value);
			GC.KeepAlive(this);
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
					// All release work happens in EditableValueBase7, which runs even if setting
					// the flag throws.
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
