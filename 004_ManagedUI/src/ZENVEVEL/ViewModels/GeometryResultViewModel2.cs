/*
 * Adds result-geometry and axis-direction choices on top of the dialog command view-model:
 * string-parameter handlers parse a button's value into one of the nested enums, and a
 * RaisePropertyChanged override fans a change of DefaultGeomType out to the three radio-button
 * grid-row properties. Its Dispose sets its own flag, which stops the handlers, then continues
 * down the base chain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Adds the result geometry type, base point and axis direction commands to the dialog view-model.
    /// </summary>
    public partial class GeometryResultViewModel2 : DialogCommandViewModel
    {
        private bool m_IsDisposed;

        /// <summary>
        /// For example, RaisePropertyChanged("DefaultGeomType") notifies that name and then the
        /// three grid-row names; each of those re-enters this override but is not in the list, so
        /// the recursion stops after one level.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            List<string> gridRowSources = new List<string>();
            gridRowSources.Add("DefaultGeomType");
            if (gridRowSources.Contains(propertyName))
            {
                RaisePropertyChanged("SolidRadioButtonGridRow");
                RaisePropertyChanged("SurfaceRadioButtonGridRow");
                RaisePropertyChanged("MeshRadioButtonGridRow");
            }
        }

        public ICommand SetResultGeometryTypeCommand { get; set; }

        public ICommand ReselectBasePointCommand { get; set; }

        public ICommand SetResultAxisDirectionCommand { get; set; }

        public ICommand DefineVectorCommand { get; set; }

        private void OnSetResultGeometryTypeCommand(string value)
        {
            if (!m_IsDisposed)
            {
                // Enum.Parse is case-sensitive here: "Mesh" gives GeometryType.Mesh, "2" also
                // gives Mesh, while "mesh" or an unknown name throws ArgumentException and null
                // throws ArgumentNullException.
                GeometryType geometryType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
                ResultGeometryType = geometryType;
            }
        }

        private void OnSetResultAxisDirectionCommand(string value)
        {
            if (!m_IsDisposed)
            {
                // Same parsing rule; "Vector" maps to AxisDirection.Vector, whose value is 3.
                AxisDirection axisDirection = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
                ResultAxisDirection = axisDirection;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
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
                base.Dispose(false);
            }
        }

        public enum AxisDirection
        {
            X,
            Y,
            Z,
            Vector,
        }

        public enum GeometryType
        {
            Solid,
            Surface,
            Mesh,
        }
    }
}
