/*
 * View model for the wireframe ellipse dialog over a native ellipse manager. The constructor wraps
 * each native editable value in a bool, double or geometry-type view model. It stores each one
 * through a private setter that hands the base a null-setting destroyer, and it creates commands
 * that call the native manager when executed. CreateEllipseWith is read and written straight on
 * the native model. Its change notices come from an observer set up in the constructor and deleted
 * in Dispose before the base cleanup runs.
 */
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
	public partial class WireframeEllipseManagerViewModel : DialogViewModel14, IDisposable
	{
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		public enum CurveType
		{
			NURBS,
			Arcs,
			Lines
		}

		private bool m_IsDisposed = false;
		private EditableBoolViewModel m_CreateAdditionalGeometry;
		private EditableGeometryTypeViewModel m_CurrentGeometryType;
		private ICommand m_EnumCreateEllipseWithCommand;
		private ICommand m_ReselectBasePointCommand;
		private ICommand m_SelectRadiusACommand;
		private ICommand m_SelectRadiusBCommand;
		private EditableDoubleViewModel m_RadiusA;
		private EditableDoubleViewModel m_RadiusB;
		private EditableDoubleViewModel m_SweepAngleStart;
		private EditableDoubleViewModel m_SweepAngleEnd;
		private EditableDoubleViewModel m_RotationAngle;
		private EditableDoubleViewModel m_Tolerance;
		private EditableBoolViewModel m_CreateCenterPoint;

		/// <summary>
		/// Native observer for the CreateEllipseWith value, owned here; Dispose(true) deletes it
		/// and sets the pointer to null.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pCreateEllipseWithObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// and an observer of its curve type raises its change here.
		/// </summary>
		public unsafe WireframeEllipseManagerViewModel(IWireframeEllipseManager* manager)
			: base(manager)
		{
			// Each setter call below also registers a destroyer. No PropertyChanged handler can be
			// attached yet, so the events raised here reach nobody.
			CreateAdditionalGeometry = new EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
			CurrentGeometryType = new EditableGeometryTypeViewModel(manager->GetCurrentGeometryType());
			RadiusA = new EditableDoubleViewModel(manager->GetRadiusA());
			RadiusB = new EditableDoubleViewModel(manager->GetRadiusB());
			SweepAngleStart = new EditableDoubleViewModel(manager->GetSweepAngleStart());
			SweepAngleEnd = new EditableDoubleViewModel(manager->GetSweepAngleEnd());
			RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
			Tolerance = new EditableDoubleViewModel(manager->GetTolerance());
			CreateCenterPoint = new EditableBoolViewModel(manager->GetCreateCenterPoint());
			// The observer raises PropertyChanged for CreateEllipseWith, because that property's
			// setter raises nothing itself.
			m_pCreateEllipseWithObserver = Module1.ObserveModel(&manager->GetCreateEllipseWith()->Model, () => RaisePropertyChanged("CreateEllipseWith"));
			// The command parameter is an enum member's name as text;
			// OnEnumCreateEllipseWithCommand parses it.
			EnumCreateEllipseWithCommand = new DelegateCommand<string>(OnEnumCreateEllipseWithCommand);
			// These lambdas read RawNativeModel when they execute, not when they are created.
			ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
			SelectRadiusACommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusA());
			SelectRadiusBCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusB());
		}

		private void OnDispose()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void OnReset()
		{
		}

		public EditableBoolViewModel CreateAdditionalGeometry
		{
			get
			{
				return m_CreateAdditionalGeometry;
			}
			private set
			{
				// Only a non-null value registers a destroyer, so the null passed at disposal adds
				// nothing. Every non-null set adds one more entry.
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(delegate(EditableBoolViewModel setter)
					{
						CreateAdditionalGeometry = setter;
					});
				}

				// The reference check turns a repeated set of the same object into a no-op, with
				// no notice and no disposal. On a real change the field is updated and
				// PropertyChanged is raised before the old value is disposed, so handlers run
				// while the old value is still intact.
				EditableBoolViewModel previousValue = m_CreateAdditionalGeometry;
				if (!ReferenceEquals(previousValue, value))
				{
					m_CreateAdditionalGeometry = value;
					RaisePropertyChanged("CreateAdditionalGeometry");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableGeometryTypeViewModel CurrentGeometryType
		{
			get
			{
				return m_CurrentGeometryType;
			}
			private set
			{
				if (value != null)
				{
					// Same pattern as CreateAdditionalGeometry, but registered through the
					// geometry-type destroyer.
					RegisterGeometryTypePropertyDestroyer(delegate(EditableGeometryTypeViewModel setter)
					{
						CurrentGeometryType = setter;
					});
				}

				EditableGeometryTypeViewModel previousValue = m_CurrentGeometryType;
				if (!ReferenceEquals(previousValue, value))
				{
					m_CurrentGeometryType = value;
					RaisePropertyChanged("CurrentGeometryType");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("EnumCreateEllipseWith")]
		public ICommand EnumCreateEllipseWithCommand
		{
			get
			{
				return m_EnumCreateEllipseWithCommand;
			}
			private set
			{
				// Commands register with the base's multicast command destroyer, not with the
				// property list.
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						EnumCreateEllipseWithCommand = setter;
					});
				}

				// A replaced command is disposed only if it implements IDisposable; otherwise it
				// is just dropped.
				ICommand previousValue = m_EnumCreateEllipseWithCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_EnumCreateEllipseWithCommand = value;
					RaisePropertyChanged("EnumCreateEllipseWithCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectBasePoint")]
		public ICommand ReselectBasePointCommand
		{
			get
			{
				return m_ReselectBasePointCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						ReselectBasePointCommand = setter;
					});
				}

				// Same replace-then-dispose order as EnumCreateEllipseWithCommand.
				ICommand previousValue = m_ReselectBasePointCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_ReselectBasePointCommand = value;
					RaisePropertyChanged("ReselectBasePointCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectRadiusA")]
		public ICommand SelectRadiusACommand
		{
			get
			{
				return m_SelectRadiusACommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						SelectRadiusACommand = setter;
					});
				}

				// Same pattern; at disposal the multicast call with null clears this command along
				// with the others.
				ICommand previousValue = m_SelectRadiusACommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_SelectRadiusACommand = value;
					RaisePropertyChanged("SelectRadiusACommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectRadiusB")]
		public ICommand SelectRadiusBCommand
		{
			get
			{
				return m_SelectRadiusBCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						SelectRadiusBCommand = setter;
					});
				}

				ICommand previousValue = m_SelectRadiusBCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_SelectRadiusBCommand = value;
					RaisePropertyChanged("SelectRadiusBCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel RadiusA
		{
			get
			{
				return m_RadiusA;
			}
			private set
			{
				if (value != null)
				{
					// Double values use the double destroyer; the rest of this setter matches
					// CreateAdditionalGeometry.
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						RadiusA = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_RadiusA;
				if (!ReferenceEquals(previousValue, value))
				{
					m_RadiusA = value;
					RaisePropertyChanged("RadiusA");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel RadiusB
		{
			get
			{
				return m_RadiusB;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						RadiusB = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_RadiusB;
				if (!ReferenceEquals(previousValue, value))
				{
					m_RadiusB = value;
					RaisePropertyChanged("RadiusB");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel SweepAngleStart
		{
			get
			{
				return m_SweepAngleStart;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						SweepAngleStart = setter;
					});
				}

				// A repeated set of the same object neither raises PropertyChanged nor disposes
				// it.
				EditableDoubleViewModel previousValue = m_SweepAngleStart;
				if (!ReferenceEquals(previousValue, value))
				{
					m_SweepAngleStart = value;
					RaisePropertyChanged("SweepAngleStart");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel SweepAngleEnd
		{
			get
			{
				return m_SweepAngleEnd;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						SweepAngleEnd = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_SweepAngleEnd;
				if (!ReferenceEquals(previousValue, value))
				{
					m_SweepAngleEnd = value;
					RaisePropertyChanged("SweepAngleEnd");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel RotationAngle
		{
			get
			{
				return m_RotationAngle;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						RotationAngle = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_RotationAngle;
				if (!ReferenceEquals(previousValue, value))
				{
					m_RotationAngle = value;
					RaisePropertyChanged("RotationAngle");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Tolerance
		{
			get
			{
				return m_Tolerance;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						Tolerance = setter;
					});
				}

				// The old tolerance view model is disposed only after the new one is stored and
				// announced.
				EditableDoubleViewModel previousValue = m_Tolerance;
				if (!ReferenceEquals(previousValue, value))
				{
					m_Tolerance = value;
					RaisePropertyChanged("Tolerance");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateCenterPoint
		{
			get
			{
				return m_CreateCenterPoint;
			}
			private set
			{
				if (value != null)
				{
					// Bool values use the bool destroyer, as CreateAdditionalGeometry does.
					RegisterBoolPropertyDestroyer(delegate(EditableBoolViewModel setter)
					{
						CreateCenterPoint = setter;
					});
				}

				EditableBoolViewModel previousValue = m_CreateCenterPoint;
				if (!ReferenceEquals(previousValue, value))
				{
					m_CreateCenterPoint = value;
					RaisePropertyChanged("CreateCenterPoint");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnEnumCreateEllipseWithCommand(string value)
		{
			// Enum.Parse is case-sensitive and also accepts numeric text. For "Arcs" it yields
			// CurveType.Arcs, so the native value becomes 1; a null or unknown name throws.
			CreateEllipseWith = (CurveType)Enum.Parse(typeof(CurveType), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal deletes the native observer first and sets its pointer to null.
			// The finally block then runs the base cleanup even if the delete throws. Under
			// finalization only the base runs, and the observer is left alone.
			if (disposing)
			{
				try
				{
					Module1.DeleteObserver(m_pCreateEllipseWithObserver);
					m_pCreateEllipseWithObserver = null;
					if (!m_IsDisposed)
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
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Wraps the native editable geometry type. Its Dispose only sets its own flag before
		/// calling the base.
		/// </summary>
		public class EditableGeometryTypeViewModel : GeometryTypeViewModel, IDisposable
		{
			public unsafe EditableGeometryTypeViewModel(IWireframeEllipseManager.IEditableGeometryType* value)
				: base(value)
			{
			}

			private bool m_IsDisposed = false;

			private void OnDispose()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			private void OnReset()
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		public unsafe CurveType CreateEllipseWith
		{
			get
			{
				// The native int is cast directly to CurveType, so a value outside 0..2 comes
				// through as an undefined member rather than an error.
				return (CurveType)RawNativeModel->GetCreateEllipseWith()->GetValue();
			}
			set
			{
				// Writes straight to the native model. PropertyChanged comes from the observer,
				// not from this setter.
				RawNativeModel->GetCreateEllipseWith()->SetValue((int)value);
			}
		}
	}
}
