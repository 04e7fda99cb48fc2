using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Provides the result geometry settings of the primitive cylinder dialog.
	/// </summary>
	public partial class PrimitiveCylinderResultViewModel : ZENVEVEL.Interop.DialogViewModel
	{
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
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// All release is left to the base chain.
			base.Dispose(disposing);
		}

		private GeometryType m_ResultGeometryType;

		public GeometryType ResultGeometryType
		{
			get
			{
				return m_ResultGeometryType;
			}
			set
			{
				if (m_ResultGeometryType != value)
				{
					m_ResultGeometryType = value;
					RaisePropertyChanged("ResultGeometryType");
				}
			}
		}

		private AxisDirection m_ResultAxisDirection;

		public AxisDirection ResultAxisDirection
		{
			get
			{
				return m_ResultAxisDirection;
			}
			set
			{
				if (m_ResultAxisDirection != value)
				{
					m_ResultAxisDirection = value;
					RaisePropertyChanged("ResultAxisDirection");
				}
			}
		}
	} // \class PrimitiveCylinderResultViewModel
} // \namespace ZENVEVEL.Interop
