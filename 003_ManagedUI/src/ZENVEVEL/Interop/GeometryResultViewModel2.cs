/*
 * View model for choosing a result geometry type and an axis direction on a primitive block
 * manager. Both values live in the manager: the properties read and write them through
 * RawNativeModel. Two observers created in the constructor raise PropertyChanged with the matching
 * name when those values change. String-parameter commands parse an enum name and assign the
 * property, while two more commands call the manager directly. RaisePropertyChanged is extended so
 * a change to DefaultGeomType also refreshes three grid-row names, and Dispose(true) deletes both
 * observers before the base tears down the manager handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
using System.Linq;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL.Interop {
	public partial class GeometryResultViewModel2 : global::ZENVEVEL.Interop.DialogViewModel21
	{
        private System.Windows.Input.ICommand m_SetResultGeometryTypeCommand;
        private System.Windows.Input.ICommand m_ReselectBasePointCommand;
        private System.Windows.Input.ICommand m_SetResultAxisDirectionCommand;
        private System.Windows.Input.ICommand m_DefineVectorCommand;
        /// <summary>
        /// Raw observer pointers, deleted and set to null in UninitializeComponent during
        /// Dispose(true).
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pResultGeometryTypeObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pResultAxisDirectionObserver;

		/// <summary>
		/// The result values are the manager's: observers of them raise their changes here.
		/// </summary>
		protected unsafe GeometryResultViewModel2(global::IPrimitiveBlockManager* manager)
			: base(manager)
		{
			// Each observer watches one value's own model and raises only that property's name,
			// unlike the base's observer, which raises an empty name for the manager's model.
			this.m_pResultGeometryTypeObserver = global::Module1.ObserveModel(&manager->GetResultGeometryType()->Model, () => RaisePropertyChanged("ResultGeometryType"));
			this.m_pResultAxisDirectionObserver = global::Module1.ObserveModel(&manager->GetResultAxisDirection()->Model, () => RaisePropertyChanged("ResultAxisDirection"));
			// Commands are created after the observers; their lambdas read RawNativeModel only
			// when run.
			this.InitializeComponent();
		}

		/// <summary>
		/// Private, so it is separate from the base's UninitializeComponent: Dispose(true) runs
		/// this one, then base.Dispose runs the base's.
		/// </summary>
		private unsafe void UninitializeComponent()
		{
			global::Module1.DeleteObserver(this.m_pResultGeometryTypeObserver);
			this.m_pResultGeometryTypeObserver = null;
			global::Module1.DeleteObserver(this.m_pResultAxisDirectionObserver);
			this.m_pResultAxisDirectionObserver = null;
		}

		/// <summary>
		/// Two commands parse a string parameter into an enum and assign the property; the other
		/// two ignore their parameter and call the manager through RawNativeModel when run.
		/// </summary>
		private unsafe void InitializeComponent()
		{
			this.SetResultGeometryTypeCommand = new DelegateCommand<string>(this.OnSetResultGeometryTypeCommand);
			this.ReselectBasePointCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectBasePoint());
			this.SetResultAxisDirectionCommand = new DelegateCommand<string>(this.OnSetResultAxisDirectionCommand);
			this.DefineVectorCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->DefineVector());
		}

        /// <summary>
        /// Every call raises the base event first. A list holding only "DefaultGeomType" decides
        /// whether to cascade: RaisePropertyChanged("DefaultGeomType") raises it plus
        /// SolidRadioButtonGridRow, SurfaceRadioButtonGridRow and MeshRadioButtonGridRow, and those
        /// three recursive calls match nothing, so recursion stops after one level. The empty name
        /// from the base observer does not cascade.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
            System.Collections.Generic.List<string> values0 = new System.Collections.Generic.List<string>();
            values0.Add("DefaultGeomType");
            if (values0.Contains(propertyName)) {
                this.RaisePropertyChanged("SolidRadioButtonGridRow");
                this.RaisePropertyChanged("SurfaceRadioButtonGridRow");
                this.RaisePropertyChanged("MeshRadioButtonGridRow");
            }
        }
        
        public System.Windows.Input.ICommand SetResultGeometryTypeCommand {
            get {
                return this.m_SetResultGeometryTypeCommand;
            }
            set {
                this.m_SetResultGeometryTypeCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand ReselectBasePointCommand {
            get {
                return this.m_ReselectBasePointCommand;
            }
            set {
                this.m_ReselectBasePointCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand SetResultAxisDirectionCommand {
            get {
                return this.m_SetResultAxisDirectionCommand;
            }
            set {
                this.m_SetResultAxisDirectionCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand DefineVectorCommand {
            get {
                return this.m_DefineVectorCommand;
            }
            set {
                this.m_DefineVectorCommand = value;
            }
        }
        
        /// <summary>
        /// Enum.Parse is case-sensitive here: "Surface" gives 1, a numeric string such as "2" gives
        /// Mesh, an unknown name throws ArgumentException and null throws ArgumentNullException, in
        /// each failing case before the manager is touched.
        /// </summary>
        private void OnSetResultGeometryTypeCommand(string value) {
            global::ZENVEVEL.Interop.GeometryResultViewModel2.GeometryType op = ((global::ZENVEVEL.Interop.GeometryResultViewModel2.GeometryType)(System.Enum.Parse(typeof(global::ZENVEVEL.Interop.GeometryResultViewModel2.GeometryType), value)));
            this.ResultGeometryType = op;
        }
        
        /// <summary>
        /// Same parsing as for the geometry type; "Vector" gives 3.
        /// </summary>
        private void OnSetResultAxisDirectionCommand(string value) {
            global::ZENVEVEL.Interop.GeometryResultViewModel2.AxisDirection op = ((global::ZENVEVEL.Interop.GeometryResultViewModel2.AxisDirection)(System.Enum.Parse(typeof(global::ZENVEVEL.Interop.GeometryResultViewModel2.AxisDirection), value)));
            this.ResultAxisDirection = op;
        }
        
        /// <summary>
        /// This class releases the observers of its result values; both branches then pass the
        /// flag through to the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Deleting the observers comes before base.Dispose, which disposes the observer handle
            // and the manager handle; the finally makes the base run even if a delete throws.
            if (disposing) {
                try {
                    this.UninitializeComponent();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// The numeric values are what the manager stores: setters cast to int and getters cast
        /// back.
        /// </summary>
        public enum GeometryType {
            
            Solid = 0,
            
            Surface = 1,
            
            Mesh = 2,
        }
        
        public enum AxisDirection {
            
            X = 0,
            
            Y = 1,
            
            Z = 2,
            
            Vector = 3,
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe GeometryType ResultGeometryType {
            get {
                // The cast does not check range, so an int outside 0 to 2 comes back as an
                // undefined GeometryType value.
                return (GeometryType)RawNativeModel->GetResultGeometryType()->GetValue();
            }
            set {
                RawNativeModel->GetResultGeometryType()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Same pattern as ResultGeometryType over the axis-direction value: 3 maps to Vector, and
        /// no PropertyChanged is raised here, only by the observer of that value's model.
        /// </summary>
        public unsafe AxisDirection ResultAxisDirection {
            get {
                return (AxisDirection)RawNativeModel->GetResultAxisDirection()->GetValue();
            }
            set {
                RawNativeModel->GetResultAxisDirection()->SetValue((int)value);
            }
        }
    }
}
