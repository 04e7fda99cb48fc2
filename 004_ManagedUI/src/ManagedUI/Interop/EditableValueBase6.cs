/*
 * Base for editable `AttributesMethod` values. It carries the value, state flags, standard and
 * recent value collections, and two commands. Two native observer handles feed the collections;
 * derived classes implement `AddCollectionValue` and `RemoveCollectionValue` to receive their
 * native values. On dispose the observers are first released through `Module1`, then the base
 * class is disposed, then the recent-values handle and the standard-values handle objects are
 * disposed. Each step sits in a `finally` block, so a throw in one step does not stop the later
 * ones.
 */
#pragma warning disable 1591
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueBase6 : EditableAttributesModelBase, IDisposable
	{
		/// <summary>
		/// Hands each observer's raw native pointer to `Module1.ReleaseObserver` and then resets
		/// its handle, standard values first and recent values second. The flag set at the end
		/// makes any later call return at once.
		/// </summary>
		private unsafe void ReleaseCollectionObservers()
		{
			if (m_IsDisposed)
			{
				return;
			}
			Module1.ReleaseObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.ReleaseObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();

			// Calling this twice returns at the flag before both observers are released and reset
			// again.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		/// <summary>
		/// Get and set go straight to `m_Value` and raise no change notification; derived classes
		/// may override this pair.
		/// </summary>
		[Category("EditableValue")]
		public virtual ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		[Category("EditableValue")]
		public bool IsEnabled
		{
			// `U1` marshals the bool as a single byte across the native boundary. This flag and
			// the other auto-property flags below raise no change notification when set.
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
		public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			// Replaces the collection reference without notification, so bindings keep the old
			// instance until something else raises a change.
			set
			{
				m_StandardValues = value;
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
		public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> RecentValues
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

		protected virtual String DebuggerDisplay
		{
			get
			{
				// Wraps the enum name in braces, so Original shows as "{Original}" in the
				// debugger. An undefined numeric value such as 5 shows as "{5}".
				var name = ((ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)(object)this.Value).ToString();
				var display = "{" + name + "}";
				GC.KeepAlive(this);
				return display;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The observers are released natively here, before the base class and the
					// handle objects are disposed in the `finally` blocks below.
					ReleaseCollectionObservers();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							// The recent-values handle is disposed before the standard-values
							// handle, the reverse of the release order above.
							this.m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								this.m_spStandardValuesObserver.Dispose();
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
				// The finalizer path leaves both observers untouched and only forwards to the base
				// class.
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		bool m_IsDisposed;
		System.Windows.Input.ICommand m_EnterKeyCommand;
		System.Windows.Input.ICommand m_DeleteCommand;
		ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod m_Value;
		System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> m_StandardValues;
		System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> m_RecentValues;

		readonly EditableAttributesProxyObserver m_spStandardValuesObserver;
		readonly EditableAttributesProxyObserver m_spRecentValuesObserver;

		/// <summary>
		/// Implementations receive the target collection and a pointer to a native value, and add
		/// or remove the matching managed item.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> collection, NativeInterop.OpaqueBlock127* spValue);
		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> collection, NativeInterop.OpaqueBlock127* spValue);
	}
}
