/*
 * Adds a torus manager's result geometry type and result axis direction, each stored on the
 * manager as an integer and exposed here as an enum, plus four commands. Two commands take a
 * string naming an enum member and set the value; the other two forward to manager actions. Two
 * native observers, created in the constructor and deleted in Dispose(true) before the base
 * disposes, raise PropertyChanged for the matching property when the manager's value changes.
 * RaisePropertyChanged is overridden to fan one source name out to three dependent names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public partial class ResultGeometryViewModel : DialogViewModel2
    {
        private ICommand m_SetResultGeometryTypeCommand;

        private ICommand m_ReselectBasePointCommand;

        private ICommand m_SetResultAxisDirectionCommand;

        private ICommand m_DefineVectorCommand;

        /// <summary>
        /// Raw observer pointers owned here. They are deleted only on the explicit dispose path;
        /// the finalizer path leaves them.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pResultGeometryTypeObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pResultAxisDirectionObserver;

        /// <summary>
        /// The result values are the manager's: observers of them raise their changes here.
        /// </summary>
        protected unsafe ResultGeometryViewModel(global::IPrimitiveTorusManager* manager)
            : base(manager)
        {
            // Each observer raises only its own property name, unlike the base model observer,
            // which raises an empty name.
            m_pResultGeometryTypeObserver = Module1.ObserveModel(&manager->GetResultGeometryType()->Model, () => RaisePropertyChanged("ResultGeometryType"));
            m_pResultAxisDirectionObserver = Module1.ObserveModel(&manager->GetResultAxisDirection()->Model, () => RaisePropertyChanged("ResultAxisDirection"));
            // Runs after both observers exist; the commands are assigned through plain setters, so
            // no destroyers are registered for them.
            AttachedCommandToProperties();
        }

        private void ReleaseCommandsAndProperties()
        {
        }

        private unsafe void AttachedCommandToProperties()
        {
            SetResultGeometryTypeCommand = new DelegateCommand<string>(OnSetResultGeometryTypeCommand);
            // The parameter is ignored; RawNativeModel is read when the command executes.
            ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
            SetResultAxisDirectionCommand = new DelegateCommand<string>(OnSetResultAxisDirectionCommand);
            DefineVectorCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefineVector());
        }

        public override void RaisePropertyChanged(string propertyName)
        {
            // The base notification always goes out first; dependent names follow only for a
            // matching source.
            base.RaisePropertyChanged(propertyName);
            List<string> dependencySources = new List<string>();
            dependencySources.Add("DefaultGeomType");
            // Example: "DefaultGeomType" raises itself, then the three grid-row names. Each of
            // those recurses once, finds no match and stops. An empty name from the base observer
            // matches nothing.
            if (dependencySources.Contains(propertyName))
            {
                RaisePropertyChanged("SolidRadioButtonGridRow");
                RaisePropertyChanged("SurfaceRadioButtonGridRow");
                RaisePropertyChanged("MeshRadioButtonGridRow");
            }
        }

        public ICommand SetResultGeometryTypeCommand
        {
            get
            {
                return m_SetResultGeometryTypeCommand;
            }
            set
            {
                m_SetResultGeometryTypeCommand = value;
            }
        }

        public ICommand ReselectBasePointCommand
        {
            get
            {
                return m_ReselectBasePointCommand;
            }
            set
            {
                m_ReselectBasePointCommand = value;
            }
        }

        public ICommand SetResultAxisDirectionCommand
        {
            get
            {
                return m_SetResultAxisDirectionCommand;
            }
            set
            {
                m_SetResultAxisDirectionCommand = value;
            }
        }

        public ICommand DefineVectorCommand
        {
            get
            {
                return m_DefineVectorCommand;
            }
            set
            {
                m_DefineVectorCommand = value;
            }
        }

        private void OnSetResultGeometryTypeCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Surface" gives 1, and a numeric string such as
            // "2" gives Mesh. An unknown name throws ArgumentException and null throws
            // ArgumentNullException, so nothing is set.
            GeometryType geometryType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
            // The setter writes the integer to the manager and raises nothing itself; the observer
            // reports the change.
            ResultGeometryType = geometryType;
        }

        private void OnSetResultAxisDirectionCommand(string value)
        {
            // Same parsing rules: "Vector" becomes 3 and is sent to the manager as that integer.
            AxisDirection axisDirection = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
            ResultAxisDirection = axisDirection;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Observers are deleted before base.Dispose(true) disposes the manager handle.
                    // Each pointer is nulled after deletion.
                    Module1.DeleteObserver(m_pResultGeometryTypeObserver);
                    m_pResultGeometryTypeObserver = null;
                    Module1.DeleteObserver(m_pResultAxisDirectionObserver);
                    m_pResultAxisDirectionObserver = null;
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
        /// The numeric values are what is exchanged with the manager through the int casts in
        /// ResultAxisDirection.
        /// </summary>
        public enum AxisDirection
        {
            X = 0,
            Y = 1,
            Z = 2,
            Vector = 3,
        }

        public enum GeometryType
        {
            Solid = 0,
            Surface = 1,
            Mesh = 2,
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe GeometryType ResultGeometryType
        {
            get
            {
                // A stored integer outside 0 to 2 casts to an unnamed GeometryType value without
                // error.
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
                // The manager's integer is cast directly, so 3 reads as Vector. Setting goes
                // through SetValue with the same integer, and any change notification comes from
                // the axis direction observer.
                return (AxisDirection)RawNativeModel->GetResultAxisDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetResultAxisDirection()->SetValue((int)value);
            }
        }
    }
}
