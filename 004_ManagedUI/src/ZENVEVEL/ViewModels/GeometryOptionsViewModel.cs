/*
 * Extends the button dialog view model with commands to pick a result geometry type and an axis
 * direction, reselect a base point and define a vector. The command handlers parse a string
 * argument into an enum and assign it to a property, but do nothing once this level is disposed.
 * RaisePropertyChanged is overridden so that a change to DefaultGeomType also announces the three
 * radio-button row properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public partial class GeometryOptionsViewModel : ButtonDialogViewModel
    {
        /// <summary>
        /// Set only by Dispose(true); the two command handlers read it.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand _setResultGeometryTypeCommand;

        private ICommand _reselectBasePointCommand;

        private ICommand _setResultAxisDirectionCommand;

        private ICommand _defineVectorCommand;

        public override void RaisePropertyChanged(string propertyName)
        {
            // The base notification goes out first, so listeners see the original name before the
            // derived ones.
            base.RaisePropertyChanged(propertyName);
            // A new list is built on every call, and only DefaultGeomType triggers the extra
            // notifications.
            List<string> source = new List<string>
            {
                "DefaultGeomType"
            };
            if (source.Contains(propertyName))
            {
                // These recursive calls end because none of the three names is in source.
                RaisePropertyChanged("SolidRadioButtonGridRow");
                RaisePropertyChanged("SurfaceRadioButtonGridRow");
                RaisePropertyChanged("MeshRadioButtonGridRow");
            }
        }

        /// <summary>
        /// Names must match the strings passed to OnSetResultGeometryTypeCommand, because
        /// Enum.Parse maps them by name.
        /// </summary>
        public enum GeometryType
        {
            Solid,
            Surface,
            Mesh
        }

        public enum AxisDirection
        {
            X,
            Y,
            Z,
            Vector
        }

        public ICommand SetResultGeometryTypeCommand
        {
            get
            {
                return _setResultGeometryTypeCommand;
            }
            set
            {
                _setResultGeometryTypeCommand = value;
            }
        }

        private void OnSetResultGeometryTypeCommand(string value)
        {
            if (!m_IsDisposed)
            {
                // Enum.Parse is case-sensitive and throws on null, empty or unknown names. A
                // numeric string such as "1" parses to Surface. For example, "Mesh" gives
                // GeometryType.Mesh.
                GeometryType resultGeometryType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
                ResultGeometryType = resultGeometryType;
            }
        }

        public ICommand ReselectBasePointCommand
        {
            get
            {
                return _reselectBasePointCommand;
            }
            set
            {
                _reselectBasePointCommand = value;
            }
        }

        public ICommand SetResultAxisDirectionCommand
        {
            get
            {
                return _setResultAxisDirectionCommand;
            }
            set
            {
                _setResultAxisDirectionCommand = value;
            }
        }

        private void OnSetResultAxisDirectionCommand(string value)
        {
            if (!m_IsDisposed)
            {
                // Same parsing rules as above; "Vector" gives AxisDirection.Vector, value 3.
                AxisDirection resultAxisDirection = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
                ResultAxisDirection = resultAxisDirection;
            }
        }

        public ICommand DefineVectorCommand
        {
            get
            {
                return _defineVectorCommand;
            }
            set
            {
                _defineVectorCommand = value;
            }
        }

        /// <summary>
        /// The finally makes base.Dispose run with the same disposing even after the return. The command
        /// handlers check m_IsDisposed.
        /// </summary>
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
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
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
