namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using global::ManagedUI.Interop;
    
    /// <summary>
    /// The default dialog ViewModel
    /// </summary>
    public class DialogViewModel
        : NativeViewModelBase3, IDisposable
    {
        /// <summary>
        /// Has the object been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Exposed to the UI for the OK button.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// Releases the <code>OKCommand</code> property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_OKCommand;
            this.m_OKCommand = null;
            // Raised after the field is null, so bound buttons read null and detach from the
            // command before it is disposed.
            this.RaisePropertyChanged("OKCommand");
            var disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ICommand m_OKCommand;

        /// <summary>
        /// Exposed to the UI for the Apply button.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Releases the <code>ApplyCommand</code> property.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            // Same ordering as the OK command: clear the field, notify, then dispose.
            this.RaisePropertyChanged("ApplyCommand");
            var disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ICommand m_ApplyCommand;

        /// <summary>
        /// Exposed to the UI for the Cancel button.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Releases the <code>CancelCommand</code> property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_CancelCommand;
            this.m_CancelCommand = null;
            // Same ordering as the OK command: clear the field, notify, then dispose.
            this.RaisePropertyChanged("CancelCommand");
            var disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ICommand m_CancelCommand;

        /// <summary>
        /// Exposed to the UI for the Help button.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Releases the <code>HelpCommand</code> property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_HelpCommand;
            this.m_HelpCommand = null;
            // Same ordering as the OK command: clear the field, notify, then dispose.
            this.RaisePropertyChanged("HelpCommand");
            var disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ICommand m_HelpCommand;

        /// <summary>
        /// Releases the resources held by the view model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each level in the hierarchy keeps its own private m_IsDisposed flag, and each flag
            // is set only on this explicit path.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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
    }
    

    /// <summary>
    /// Base ViewModel for dialogs that produce result geometry.
    /// </summary>
    public partial class ResultGeometryViewModel
        : DialogViewModel
    {
        /// <summary>
        /// Has the object been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Raises the PropertyChanged event for the property name.
        /// </summary>
        /// <param name='propertyName'>The name of the property that has changed.</param>
        public override void RaisePropertyChanged(string propertyName)
        {
            // call parent implementation
            base.RaisePropertyChanged(propertyName);
            
            // The list is rebuilt on every notification; add property names here to make them
            // refresh the grid-row properties too.
            var escalationList = new System.Collections.Generic.List<string>();
            
            escalationList.Add("DefaultGeomType");
            
            // Changing DefaultGeomType refreshes all three radio-button row properties; the nested
            // calls re-enter this override, but those names are not in the list, so the recursion
            // stops there.
            if (escalationList.Contains(propertyName))
            {
                RaisePropertyChanged("SolidRadioButtonGridRow");
                RaisePropertyChanged("SurfaceRadioButtonGridRow");
                RaisePropertyChanged("MeshRadioButtonGridRow");
            }
        }
        
        
        /// <summary>
        /// Sets the value of the result geometry type property.
        /// </summary>
        public System.Windows.Input.ICommand SetResultGeometryTypeCommand { get; set; }
        
        /// <summary>
        /// Reselect a base point.
        /// </summary>
        public System.Windows.Input.ICommand ReselectBasePointCommand { get; set; }
        
        /// <summary>
        /// Set the result axis direction.
        /// </summary>
        public System.Windows.Input.ICommand SetResultAxisDirectionCommand { get; set; }
        
        /// <summary>
        /// Prompt the direction line on UCS.
        /// </summary>
        public System.Windows.Input.ICommand DefineVectorCommand { get; set; }
        
        /// <summary>
        /// Handles the SetResultGeometryType command.
        /// </summary>
        private void OnSetResultGeometryTypeCommand(string value)
        {
            // Uses this class's own private flag, which is set only by Dispose(true), so commands
            // that fire after disposal are ignored.
            if (!this.m_IsDisposed) //this is needed since Control Binder does not properly dispose viewmodels
            {
                // Enum.Parse throws on null or unknown names; the string must match a GeometryType
                // member such as "Surface", or a number such as "1".
                ZENVEVEL.ViewModels.ResultGeometryViewModel.GeometryType type = (ZENVEVEL.ViewModels.ResultGeometryViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.ViewModels.ResultGeometryViewModel.GeometryType), value);
            
                this.ResultGeometryType = type;
            }
        }
        
        /// <summary>
        /// Handles the SetResultAxisDirection command.
        /// </summary>
        private void OnSetResultAxisDirectionCommand(string value)
        {
            // Same disposal guard as for the geometry type command.
            if (!this.m_IsDisposed) //this is needed since Control Binder does not properly dispose viewmodels
            {
                // The string must match an AxisDirection member such as "Vector", or a number such
                // as "3".
                ZENVEVEL.ViewModels.ResultGeometryViewModel.AxisDirection type = (ZENVEVEL.ViewModels.ResultGeometryViewModel.AxisDirection)Enum.Parse(typeof(ZENVEVEL.ViewModels.ResultGeometryViewModel.AxisDirection), value);
            
                this.ResultAxisDirection = type;
            }
        }

        /// <summary>
        /// Releases the resources held by the view model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only sets the flag that the command handlers above check before acting.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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

        /// <summary>
        /// The axis direction of the result.
        /// </summary>
        public enum AxisDirection : int
        {
            /// <summary>
            /// These numeric values may map to native or stored values, so keep them fixed.
            /// </summary>
            X = 0,
            Y = 1,
            Z = 2,
            Vector = 3,
        }

        /// <summary>
        /// The kind of geometry produced.
        /// </summary>
        public enum GeometryType : int
        {
            /// <summary>
            /// The values are fixed explicitly, so numeric command parameters such as "2" keep
            /// resolving to the same member.
            /// </summary>
            Solid = 0,
            Surface = 1,
            Mesh = 2,
        }
    }
    
    
}
