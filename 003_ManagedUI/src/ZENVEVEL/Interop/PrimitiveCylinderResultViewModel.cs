using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Provides the result geometry settings of the primitive cylinder dialog.
	/// </summary>
	public partial class PrimitiveCylinderResultViewModel : ZENVEVEL.Interop.DialogViewModel
	{
		private unsafe NativeLayouts.ManagedObserver* m_pResultGeometryTypeObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pResultAxisDirectionObserver;

		/// <summary>
		/// The result values are the manager's: observers of them raise their changes here.
		/// </summary>
		protected unsafe PrimitiveCylinderResultViewModel(global::IPrimitiveCylinderManager* manager)
			: base(manager)
		{
			m_pResultGeometryTypeObserver = Module1.ObserveModel(&manager->GetResultGeometryType()->Model, () => RaisePropertyChanged("ResultGeometryType"));
			m_pResultAxisDirectionObserver = Module1.ObserveModel(&manager->GetResultAxisDirection()->Model, () => RaisePropertyChanged("ResultAxisDirection"));
			AttachedCommandToProperties();
		}

		private unsafe void AttachedCommandToProperties()
		{
			SetResultGeometryTypeCommand = new DelegateCommand<string>(OnSetResultGeometryTypeCommand);
			ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
			SetResultAxisDirectionCommand = new DelegateCommand<string>(OnSetResultAxisDirectionCommand);
			DefineVectorCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefineVector());
		}

		/// <summary>
		/// Defines the means to result geometry type
		///</summary>
		public enum GeometryType
		{
			/// <summary/>
			Solid,
			/// <summary/>
			Surface,
			/// <summary/>
			Mesh,
		}

		/// <summary>
		/// Defines the means to define an axis direction
		///</summary>
		public enum AxisDirection
		{
			/// <summary/>
			X,
			/// <summary/>
			Y,
			/// <summary/>
			Z,
			/// <summary/>
			Vector,
		}

		/// <summary>
		/// Notifies that a property has changed and also notifies the properties depending on it.
		/// </summary>
		/// <param name="propertyName">The name of the property that has changed</param>
		public override void RaisePropertyChanged(string propertyName)
		{
			// The base notification comes first; only a change of DefaultGeomType also raises the
			// three radio button grid rows.
			base.RaisePropertyChanged(propertyName);
			var geometryTypeTriggers = new List<string> { "DefaultGeomType" };
			if (geometryTypeTriggers.Contains(propertyName))
			{
				RaisePropertyChanged("SolidRadioButtonGridRow");
				RaisePropertyChanged("SurfaceRadioButtonGridRow");
				RaisePropertyChanged("MeshRadioButtonGridRow");
			}
		}

		/// <summary/>
		public ICommand SetResultGeometryTypeCommand { get; set; }
		/// <summary/>
		public ICommand ReselectBasePointCommand { get; set; }
		/// <summary/>
		public ICommand SetResultAxisDirectionCommand { get; set; }
		/// <summary/>
		public ICommand DefineVectorCommand { get; set; }

		private void OnSetResultGeometryTypeCommand(string value)
		{
			// Throws for a null or unknown name, so the parameter must match a GeometryType member
			// exactly, with the same case.
			GeometryType result = (GeometryType)Enum.Parse(typeof(GeometryType), value);
			ResultGeometryType = result;
		}

		private void OnSetResultAxisDirectionCommand(string value)
		{
			// Throws for a null or unknown name, so the parameter must match an AxisDirection
			// member exactly.
			AxisDirection result = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
			ResultAxisDirection = result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The observers of the result values are released here; the rest is left to the base
			// chain.
			if (disposing)
			{
				Module1.DeleteObserver(m_pResultGeometryTypeObserver);
				m_pResultGeometryTypeObserver = null;
				Module1.DeleteObserver(m_pResultAxisDirectionObserver);
				m_pResultAxisDirectionObserver = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Read and set on the manager; its change comes back through the observer.
		/// </summary>
		public unsafe GeometryType ResultGeometryType
		{
			get
			{
				return (GeometryType)RawNativeModel->GetResultGeometryType()->GetValue();
			}
			set
			{
				RawNativeModel->GetResultGeometryType()->SetValue((int)value);
			}
		}

		public unsafe AxisDirection ResultAxisDirection
		{
			get
			{
				return (AxisDirection)RawNativeModel->GetResultAxisDirection()->GetValue();
			}
			set
			{
				RawNativeModel->GetResultAxisDirection()->SetValue((int)value);
			}
		}
	} // \class PrimitiveCylinderResultViewModel
} // \namespace ZENVEVEL.Interop
