using System;
using System.Collections.Generic;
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
	public partial class ResultGeometryViewModelBase : ZENVEVEL.Interop.PrimitiveDialogViewModel
	{
		private unsafe NativeLayouts.ManagedObserver* m_pResultGeometryTypeObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pResultAxisDirectionObserver;

		/// <summary>
		/// The result values are the manager's: observers of them raise their changes here.
		/// </summary>
		protected unsafe ResultGeometryViewModelBase(global::IPrimitiveConeManager* manager)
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
			// The base notification is sent first so listeners see the changed property before the
			// properties derived from it.
			base.RaisePropertyChanged(propertyName);
			// Only a change of DefaultGeomType moves the radio buttons, so only it re-raises the
			// three grid row properties.
			var geometryTypeTriggers = new List<string> { "DefaultGeomType" };
			if (geometryTypeTriggers.Contains(propertyName))
			{
				RaisePropertyChanged("SolidRadioButtonGridRow");
				RaisePropertyChanged("SurfaceRadioButtonGridRow");
				RaisePropertyChanged("MeshRadioButtonGridRow");
			}
		}

		/// <summary/>
		public global::System.Windows.Input.ICommand SetResultGeometryTypeCommand { get; set; }
		/// <summary/>
		public global::System.Windows.Input.ICommand ReselectBasePointCommand { get; set; }
		/// <summary/>
		public global::System.Windows.Input.ICommand SetResultAxisDirectionCommand { get; set; }
		/// <summary/>
		public global::System.Windows.Input.ICommand DefineVectorCommand { get; set; }
		private void OnSetResultGeometryTypeCommand(string value)
		{
			// Enum.Parse is case-sensitive here and throws on a null or unknown name, so the
			// command parameter must be exactly Solid, Surface or Mesh.
			GeometryType result = (GeometryType)Enum.Parse(typeof(GeometryType), value);
			ResultGeometryType = result;
		}

		private void OnSetResultAxisDirectionCommand(string value)
		{
			// The command parameter must be exactly X, Y, Z or Vector; any other text throws
			// before ResultAxisDirection changes.
			AxisDirection result = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
			ResultAxisDirection = result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The observers of the result values are released here; the rest is left to the base
			// classes.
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
	}
}
