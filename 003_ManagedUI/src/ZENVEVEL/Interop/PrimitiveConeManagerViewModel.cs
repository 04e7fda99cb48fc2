/*
 * Exposes a native cone manager to a bound UI. The constructor wraps the manager's numeric and
 * boolean values in editable view models, observes its two enum values so native changes raise
 * PropertyChanged, and builds commands that call the manager when run. Every replaceable property
 * goes through one setter pattern: register a destroyer, store the new value, notify, then dispose
 * the old value. The enum properties read and write the manager directly, and their commands parse
 * a member name first. Dispose(true) deletes the two observers before the base chain disposes the
 * rest.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using MCCoreBase.Interop;
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.ConstrainedExecution;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Provides a interoperablitity implementation class for its native counterpart
	/// See <see cref="ZENVEVEL.Interop"/> for details about its native counterpart.
	/// </summary>
	public partial class PrimitiveConeManagerViewModel : ZENVEVEL.Interop.ResultGeometryViewModelBase
	{
		/// <summary>
		/// Defines the means to define construction of cone
		///</summary>
		public enum ConeDirection
		{
			/// <summary/>
			SelectedSide,
			/// <summary/>
			OppositeSide,
			/// <summary/>
			BothSides,
		}

		/// <summary>
		/// Defines the means to define the cone top definition
		///</summary>
		public enum ConeTopDefinition
		{
			/// <summary/>
			Radius,
			/// <summary/>
			Angle,
		}

		bool m_IsDisposed;
		/// <summary>
		/// Native observer of the manager's cone top choice; it is created in the constructor and
		/// deleted and nulled by Dispose(true).
		/// </summary>
		unsafe NativeLayouts.ManagedObserver* m_pDefineConeTopByObserver;
		/// <summary>
		/// Native observer of the manager's direction choice, with the same lifetime as the cone
		/// top observer.
		/// </summary>
		unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe PrimitiveConeManagerViewModel(IPrimitiveConeManager* manager)
			: base(manager)
		{
			// Assigned through the private setter, so each assignment also registers a destroyer
			// and raises a change.
			RadiusBase = new EditableDoubleViewModel(manager->GetRadiusBase());
			Height = new EditableDoubleViewModel(manager->GetHeight());
			RadiusTop = new EditableDoubleViewModel(manager->GetRadiusTop());
			Angle = new EditableDoubleViewModel(manager->GetAngle());
			SweepAngleStart = new EditableDoubleViewModel(manager->GetSweepAngleStart());
			SweepAngleEnd = new EditableDoubleViewModel(manager->GetSweepAngleEnd());
			DoNotCreateModelHistory = new EditableBoolViewModel(manager->GetDoNotCreateModelHistory());
			// The callback raises the enum property's own name, because DefineConeTopBy keeps no
			// managed copy and bindings must read it again from the manager.
			m_pDefineConeTopByObserver = Module1.ObserveModel(&manager->GetDefineConeTopBy()->Model, () => RaisePropertyChanged("DefineConeTopBy"));
			m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
			// Commands are built last. Their lambdas read RawNativeModel when they run, not at
			// construction.
			AttachedCommandToProperties();
		}

		unsafe void AttachedCommandToProperties()
		{
			// The command parameter is ignored; any argument, null included, just calls
			// SelectRadiusBase on the manager.
			SelectRadiusBaseCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusBase());
			SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
			// The enum commands take a member name as a string and go through the handlers further
			// down.
			EnumDefineConeTopByCommand = new DelegateCommand<string>(OnEnumDefineConeTopByCommand);
			SelectRadiusTopCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusTop());
			EnumDirectionCommand = new DelegateCommand<string>(OnEnumDirectionCommand);
		}

		ICommand m_SelectRadiusBaseCommand;

		/// <summary/>
		[DisplayName("SelectRadiusBase")]
		public ICommand SelectRadiusBaseCommand
		{
			get
			{
				return m_SelectRadiusBaseCommand;
			}
			private set
			{
				// A non-null assignment registers a destroyer that writes its argument back
				// through this setter, so calling it with null clears the command and disposes the
				// old one. Registration comes before the equality check, so assigning the same
				// command again registers another destroyer.
				if (value != null)
				{
					RegisterCommandDestroyer((value__)=>{SelectRadiusBaseCommand = value__;});
				}
				// This is a reference comparison: the same command assigned twice raises nothing
				// and disposes nothing.
				if (m_SelectRadiusBaseCommand != value)
				{
					ICommand o__ = m_SelectRadiusBaseCommand;
					m_SelectRadiusBaseCommand = value;
					// Listeners are notified while the new command is already in place and before
					// the old one is disposed.
					RaisePropertyChanged("SelectRadiusBaseCommand");
					// A previous command that does not implement IDisposable is simply dropped.
					var disposable = o__ as IDisposable;
					if (disposable != null) { disposable.Dispose(); };
				}
				GC.KeepAlive(this);
			}
		}

		ICommand m_SelectHeightCommand;

		/// <summary/>
		[DisplayName("SelectHeight")]
		public ICommand SelectHeightCommand
		{
			get
			{
				return m_SelectHeightCommand;
			}
			private set
			{
				if (value != null)
				{
					// Uses the same destroyer, compare, notify and dispose order as
					// SelectRadiusBaseCommand.
					RegisterCommandDestroyer((value__)=>{SelectHeightCommand = value__;});
				}
				if (m_SelectHeightCommand != value)
				{
					ICommand o__ = m_SelectHeightCommand;
					m_SelectHeightCommand = value;
					RaisePropertyChanged("SelectHeightCommand");
					var disposable = o__ as IDisposable;
					if (disposable != null) { disposable.Dispose(); };
				}
				GC.KeepAlive(this);
			}
		}

		ICommand m_EnumDefineConeTopByCommand;

		/// <summary/>
		[DisplayName("EnumDefineConeTopBy")]
		public ICommand EnumDefineConeTopByCommand
		{
			get
			{
				return m_EnumDefineConeTopByCommand;
			}
			private set
			{
				if (value != null)
				{
					// Same pattern as the other command setters, for the cone top enum command.
					RegisterCommandDestroyer((value__)=>{EnumDefineConeTopByCommand = value__;});
				}
				if (m_EnumDefineConeTopByCommand != value)
				{
					ICommand o__ = m_EnumDefineConeTopByCommand;
					m_EnumDefineConeTopByCommand = value;
					RaisePropertyChanged("EnumDefineConeTopByCommand");
					var disposable = o__ as IDisposable;
					if (disposable != null) { disposable.Dispose(); };
				}
				GC.KeepAlive(this);
			}
		}

		ICommand m_SelectRadiusTopCommand;

		/// <summary/>
		[DisplayName("SelectRadiusTop")]
		public ICommand SelectRadiusTopCommand
		{
			get
			{
				return m_SelectRadiusTopCommand;
			}
			private set
			{
				if (value != null)
				{
					// Same pattern as the other command setters.
					RegisterCommandDestroyer((value__)=>{SelectRadiusTopCommand = value__;});
				}
				if (m_SelectRadiusTopCommand != value)
				{
					ICommand o__ = m_SelectRadiusTopCommand;
					m_SelectRadiusTopCommand = value;
					RaisePropertyChanged("SelectRadiusTopCommand");
					var disposable = o__ as IDisposable;
					if (disposable != null) { disposable.Dispose(); };
				}
				GC.KeepAlive(this);
			}
		}

		ICommand m_EnumDirectionCommand;

		/// <summary/>
		[DisplayName("EnumDirection")]
		public ICommand EnumDirectionCommand
		{
			get
			{
				return m_EnumDirectionCommand;
			}
			private set
			{
				if (value != null)
				{
					// Same pattern as the other command setters, for the direction enum command.
					RegisterCommandDestroyer((value__)=>{EnumDirectionCommand = value__;});
				}
				if (m_EnumDirectionCommand != value)
				{
					ICommand o__ = m_EnumDirectionCommand;
					m_EnumDirectionCommand = value;
					RaisePropertyChanged("EnumDirectionCommand");
					var disposable = o__ as IDisposable;
					if (disposable != null) { disposable.Dispose(); };
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_RadiusBase;

		/// <summary>
		/// The radius at the bottom of the cone
		///</summary>
		public ManagedUI.Interop.EditableDoubleViewModel RadiusBase
		{
			get
			{
				return m_RadiusBase;
			}
			private set
			{
				if ((value) != null)
				{
					// Same pattern as the command setters, but the destroyer is registered through
					// RegisterDoubleDestroyer.
					RegisterDoubleDestroyer((value__)=>{RadiusBase = value__;});
				}
				if (m_RadiusBase != value)
				{
					EditableDoubleViewModel o__ = m_RadiusBase;
					m_RadiusBase = value;
					RaisePropertyChanged("RadiusBase");
					// The old view model is cast straight to IDisposable rather than tested with
					// as.
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_Height;

		/// <summary>
		/// The height of the cone
		///</summary>
		public ManagedUI.Interop.EditableDoubleViewModel Height
		{
			get
			{
				return m_Height;
			}
			private set
			{
				if ((value) != null)
				{
					// Same register, compare, notify and dispose order as RadiusBase.
					RegisterDoubleDestroyer((value__)=>{Height = value__;});
				}
				if (m_Height != value)
				{
					EditableDoubleViewModel o__ = m_Height;
					m_Height = value;
					RaisePropertyChanged("Height");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_RadiusTop;

		/// <summary>
		/// The radius at the to of the cone
		///</summary>
		public ManagedUI.Interop.EditableDoubleViewModel RadiusTop
		{
			get
			{
				return m_RadiusTop;
			}
			private set
			{
				if ((value) != null)
				{
					// Same pattern as RadiusBase.
					RegisterDoubleDestroyer((value__)=>{RadiusTop = value__;});
				}
				if (m_RadiusTop != value)
				{
					EditableDoubleViewModel o__ = m_RadiusTop;
					m_RadiusTop = value;
					RaisePropertyChanged("RadiusTop");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_Angle;

		/// <summary>
		/// Defines angle of the cone
		///</summary>
		public ManagedUI.Interop.EditableDoubleViewModel Angle
		{
			get
			{
				return m_Angle;
			}
			private set
			{
				if ((value) != null)
				{
					// Same pattern as RadiusBase.
					RegisterDoubleDestroyer((value__)=>{Angle = value__;});
				}
				if (m_Angle != value)
				{
					EditableDoubleViewModel o__ = m_Angle;
					m_Angle = value;
					RaisePropertyChanged("Angle");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_SweepAngleStart;

		/// <summary/>
		public ManagedUI.Interop.EditableDoubleViewModel SweepAngleStart
		{
			get
			{
				return m_SweepAngleStart;
			}
			private set
			{
				if ((value) != null)
				{
					// Same pattern as RadiusBase, for the start of the sweep.
					RegisterDoubleDestroyer((value__)=>{SweepAngleStart = value__;});
				}
				if (m_SweepAngleStart != value)
				{
					EditableDoubleViewModel o__ = m_SweepAngleStart;
					m_SweepAngleStart = value;
					RaisePropertyChanged("SweepAngleStart");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableDoubleViewModel m_SweepAngleEnd;

		/// <summary/>
		public ManagedUI.Interop.EditableDoubleViewModel SweepAngleEnd
		{
			get
			{
				return m_SweepAngleEnd;
			}
			private set
			{
				if ((value) != null)
				{
					// Same pattern as RadiusBase, for the end of the sweep.
					RegisterDoubleDestroyer((value__)=>{SweepAngleEnd = value__;});
				}
				if (m_SweepAngleEnd != value)
				{
					EditableDoubleViewModel o__ = m_SweepAngleEnd;
					m_SweepAngleEnd = value;
					RaisePropertyChanged("SweepAngleEnd");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		EditableBoolViewModel m_DoNotCreateModelHistory;

		/// <summary/>
		public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
		{
			get
			{
				return m_DoNotCreateModelHistory;
			}
			private set
			{
				if ((value) != null)
				{
					// The boolean value registers through RegisterBoolDestroyer instead of the
					// double one.
					RegisterBoolDestroyer((value__)=>{DoNotCreateModelHistory = value__;});
				}
				if (m_DoNotCreateModelHistory != value)
				{
					EditableBoolViewModel o__ = m_DoNotCreateModelHistory;
					m_DoNotCreateModelHistory = value;
					RaisePropertyChanged("DoNotCreateModelHistory");
					if (o__ != null) ((IDisposable)o__).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnEnumDefineConeTopByCommand(string value)
		{
			// Enum.Parse is case-sensitive here and accepts a member name or a number string.
			// "Angle" gives ConeTopDefinition.Angle (1), which the setter writes to the manager.
			// An unknown name throws ArgumentException, and null throws ArgumentNullException.
			// Radius.GetType() is just typeof(ConeTopDefinition).
			DefineConeTopBy = (ConeTopDefinition)Enum.Parse(ConeTopDefinition.Radius.GetType(), value);
			GC.KeepAlive(this);
		}

		private void OnEnumDirectionCommand(string value)
		{
			// In the same way, "BothSides" parses to ConeDirection.BothSides (2) and is written to
			// the manager.
			Direction = (ConeDirection)Enum.Parse(ConeDirection.SelectedSide.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Observers are deleted before the base chain runs, and the finally makes sure base
			// disposal still happens if a delete throws.
			if (disposing)
			{
				
				try
				{
					Module1.DeleteObserver(m_pDefineConeTopByObserver);
					// Each pointer is nulled right after its observer is deleted.
					m_pDefineConeTopByObserver = null;
					Module1.DeleteObserver(m_pDirectionObserver);
					m_pDirectionObserver = null;
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// With disposing false, the observers are left untouched and only the base chain
				// runs.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Read and set on the manager; its change comes back through the observer.
		/// </summary>
		public unsafe ConeTopDefinition DefineConeTopBy
		{
			get
			{
				// Casts the manager's int straight to the enum: 0 is Radius and 1 is Angle. Any
				// other int gives an unnamed enum value instead of an error.
				return (ConeTopDefinition)RawNativeModel->GetDefineConeTopBy()->GetValue();
			}
			set
			{
				// Raises no PropertyChanged itself; it only writes the int, so Angle is stored as
				// 1.
				RawNativeModel->GetDefineConeTopBy()->SetValue((int)value);
			}
		}

		public unsafe ConeDirection Direction
		{
			get
			{
				// The ints 0, 1 and 2 map to SelectedSide, OppositeSide and BothSides; other ints
				// pass through as unnamed values.
				return (ConeDirection)RawNativeModel->GetDirection()->GetValue();
			}
			set
			{
				// Writes the enum as its int, so OppositeSide is stored as 1; no notification is
				// raised here.
				RawNativeModel->GetDirection()->SetValue((int)value);
			}
		}
	} // \class PrimitiveConeManagerViewModel
} // \namespace ZENVEVEL.Interop
