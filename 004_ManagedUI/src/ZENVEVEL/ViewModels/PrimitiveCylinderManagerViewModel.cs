namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using global::ManagedUI.Interop;
    
    
    /// <summary>
    /// The default ZENVEVEL.ViewModels ViewModel
    /// </summary>
    public partial class PrimitiveCylinderManagerViewModel
        : GeometryResultViewModel
    {
        /// <summary>
        /// Has the object been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Exposed to the UI for the DefinitionCenterPointButton.
        /// </summary>
        [DisplayName("DefinitionCenterPointCommand")]
        public ICommand DefinitionCenterPointCommand
        {
            get
            {
                return this.m_DefinitionCenterPointCommand;
            }
        }

        /// <summary>
        /// Releases the <code>DefinitionCenterPointCommand</code> property.
        /// </summary>
        private void DestroyDefinitionCenterPointCommandProperty()
        {
            // Notify after clearing, then dispose, as with the dialog commands.
            this.m_InPropertyDestroyer = true;
            var value = this.m_DefinitionCenterPointCommand;
            this.m_DefinitionCenterPointCommand = null;
            this.RaisePropertyChanged("DefinitionCenterPointCommand");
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
        private ICommand m_DefinitionCenterPointCommand;

        /// <summary>
        /// Exposed to the UI for the DefinitionTwoEdgesButton.
        /// </summary>
        [DisplayName("DefinitionTwoEdgesCommand")]
        public ICommand DefinitionTwoEdgesCommand
        {
            get
            {
                return this.m_DefinitionTwoEdgesCommand;
            }
        }

        /// <summary>
        /// Releases the <code>DefinitionTwoEdgesCommand</code> property.
        /// </summary>
        private void DestroyDefinitionTwoEdgesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_DefinitionTwoEdgesCommand;
            this.m_DefinitionTwoEdgesCommand = null;
            this.RaisePropertyChanged("DefinitionTwoEdgesCommand");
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
        private ICommand m_DefinitionTwoEdgesCommand;

        /// <summary>
        /// Exposed to the UI for the DefinitionThreeEdgesButton.
        /// </summary>
        [DisplayName("DefinitionThreeEdgesCommand")]
        public ICommand DefinitionThreeEdgesCommand
        {
            get
            {
                return this.m_DefinitionThreeEdgesCommand;
            }
        }

        /// <summary>
        /// Releases the <code>DefinitionThreeEdgesCommand</code> property.
        /// </summary>
        private void DestroyDefinitionThreeEdgesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_DefinitionThreeEdgesCommand;
            this.m_DefinitionThreeEdgesCommand = null;
            this.RaisePropertyChanged("DefinitionThreeEdgesCommand");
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
        private ICommand m_DefinitionThreeEdgesCommand;

        /// <summary>
        /// Exposed to the UI for the DefinitionEndpointsButton.
        /// </summary>
        [DisplayName("DefinitionEndpointsCommand")]
        public ICommand DefinitionEndpointsCommand
        {
            get
            {
                return this.m_DefinitionEndpointsCommand;
            }
        }

        /// <summary>
        /// Releases the <code>DefinitionEndpointsCommand</code> property.
        /// </summary>
        private void DestroyDefinitionEndpointsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_DefinitionEndpointsCommand;
            this.m_DefinitionEndpointsCommand = null;
            this.RaisePropertyChanged("DefinitionEndpointsCommand");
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
        private ICommand m_DefinitionEndpointsCommand;

        /// <summary>
        /// Exposed to the UI for the DefinitionGeometryButton.
        /// </summary>
        [DisplayName("DefinitionGeometryCommand")]
        public ICommand DefinitionGeometryCommand
        {
            get
            {
                return this.m_DefinitionGeometryCommand;
            }
        }

        /// <summary>
        /// Releases the <code>DefinitionGeometryCommand</code> property.
        /// </summary>
        private void DestroyDefinitionGeometryCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_DefinitionGeometryCommand;
            this.m_DefinitionGeometryCommand = null;
            this.RaisePropertyChanged("DefinitionGeometryCommand");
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
        private ICommand m_DefinitionGeometryCommand;

        /// <summary>
        /// Exposed to the UI for the SelectRadiusButton.
        /// </summary>
        [DisplayName("SelectRadiusCommand")]
        public ICommand SelectRadiusCommand
        {
            get
            {
                return this.m_SelectRadiusCommand;
            }
        }

        /// <summary>
        /// Releases the <code>SelectRadiusCommand</code> property.
        /// </summary>
        private void DestroySelectRadiusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_SelectRadiusCommand;
            this.m_SelectRadiusCommand = null;
            this.RaisePropertyChanged("SelectRadiusCommand");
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
        private ICommand m_SelectRadiusCommand;

        /// <summary>
        /// Exposed to the UI for the SelectHeightButton.
        /// </summary>
        [DisplayName("SelectHeightCommand")]
        public ICommand SelectHeightCommand
        {
            get
            {
                return this.m_SelectHeightCommand;
            }
        }

        /// <summary>
        /// Releases the <code>SelectHeightCommand</code> property.
        /// </summary>
        private void DestroySelectHeightCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_SelectHeightCommand;
            this.m_SelectHeightCommand = null;
            this.RaisePropertyChanged("SelectHeightCommand");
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
        private ICommand m_SelectHeightCommand;

        /// <summary>
        /// Exposed to the UI for the EnumDirection.
        /// </summary>
        [DisplayName("EnumDirectionCommand")]
        public ICommand EnumDirectionCommand
        {
            get
            {
                return this.m_EnumDirectionCommand;
            }
        }

        /// <summary>
        /// Releases the <code>EnumDirectionCommand</code> property.
        /// </summary>
        private void DestroyEnumDirectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_EnumDirectionCommand;
            this.m_EnumDirectionCommand = null;
            this.RaisePropertyChanged("EnumDirectionCommand");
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
        private ICommand m_EnumDirectionCommand;
        
        /// <summary>
        /// Releases the <code>Radius</code> property.
        /// </summary>
        private void DestroyRadiusProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_Radius;
            this.m_Radius = null;
            this.RaisePropertyChanged("Radius");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        
        /// <summary>
        /// Releases the <code>Height</code> property.
        /// </summary>
        private void DestroyHeightProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_Height;
            this.m_Height = null;
            this.RaisePropertyChanged("Height");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Height;
        
        /// <summary>
        /// Releases the <code>SweepAngleStart</code> property.
        /// </summary>
        private void DestroySweepAngleStartProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_SweepAngleStart;
            this.m_SweepAngleStart = null;
            this.RaisePropertyChanged("SweepAngleStart");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_SweepAngleStart;
        
        /// <summary>
        /// Releases the <code>SweepAngleEnd</code> property.
        /// </summary>
        private void DestroySweepAngleEndProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_SweepAngleEnd;
            this.m_SweepAngleEnd = null;
            this.RaisePropertyChanged("SweepAngleEnd");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_SweepAngleEnd;
        
        /// <summary>
        /// Releases the <code>DoNotCreateModelHistory</code> property.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_DoNotCreateModelHistory;
            this.m_DoNotCreateModelHistory = null;
            this.RaisePropertyChanged("DoNotCreateModelHistory");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
        
        /// <summary>
        /// Releases the <code>PushPullBy</code> property.
        /// </summary>
        private void DestroyPushPullByProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The nested push/pull view model is disposed through its own Dispose chain once
            // bindings have been told it is gone.
            var value = this.m_PushPullBy;
            this.m_PushPullBy = null;
            this.RaisePropertyChanged("PushPullBy");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private PrimitiveCylinderManagerViewModel.EditablePushPullMethodViewModel m_PushPullBy;
        
        /// <summary>
        /// Releases the <code>PointDefinitionBy</code> property.
        /// </summary>
        private void DestroyPointDefinitionByProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The nested point-definition view model is released the same way, once bindings have
            // dropped it.
            var value = this.m_PointDefinitionBy;
            this.m_PointDefinitionBy = null;
            this.RaisePropertyChanged("PointDefinitionBy");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private PrimitiveCylinderManagerViewModel.EditablePointDefinitionMethodViewModel m_PointDefinitionBy;
        
        /// <summary>
        /// Releases the <code>ArcText</code> property.
        /// </summary>
        private void DestroyArcTextProperty()
        {
            this.m_InPropertyDestroyer = true;
            var value = this.m_ArcText;
            this.m_ArcText = null;
            this.RaisePropertyChanged("ArcText");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ManagedUI.Interop.EditableStringViewModel m_ArcText;
        
        
        /// <summary>
        /// Handles the EnumDirection command.
        /// </summary>
        private void OnEnumDirectionCommand(string value)
        {
            // This handler has no disposal guard, unlike the handlers in ResultGeometryViewModel;
            // the string must name a CylinderDirection member or its number, or Enum.Parse throws.
            ZENVEVEL.ViewModels.PrimitiveCylinderManagerViewModel.CylinderDirection type = (ZENVEVEL.ViewModels.PrimitiveCylinderManagerViewModel.CylinderDirection)Enum.Parse(typeof(ZENVEVEL.ViewModels.PrimitiveCylinderManagerViewModel.CylinderDirection), value);
            
            this.Direction = type;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases the resources held by the view model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each class in the hierarchy marks its own flag and then hands off to its base class
            // inside finally.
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

        /// <summary>
        /// Editable view model for the push/pull method.
        /// </summary>
        public class EditablePushPullMethodViewModel : ManagedUI.Interop.IncrementalPushPullMethodModel
        {
            /// <summary>
            /// Has the object been disposed.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Releases the resources held by the view model.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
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
                        // Always reaches the base class, so the wrapped native model is released
                        // even if this level fails.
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
        /// Editable view model for the point definition method.
        /// </summary>
        public class EditablePointDefinitionMethodViewModel : ManagedUI.Interop.EditableEnumViewModel2
        {
            /// <summary>
            /// Has the object been disposed.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Releases the resources held by the view model.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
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
                        // Reaches EditableEnumViewModel2.Dispose, which continues up to the base
                        // class.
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
        /// The side on which the cylinder is created.
        /// </summary>
        public enum CylinderDirection : int
        {
            /// <summary>
            /// The command parameter strings sent to EnumDirectionCommand must use these exact
            /// member names, or their numbers.
            /// </summary>
            SelectedSide = 0,
            OppositeSide = 1,
            BothSides = 2,
        }

        /// <summary>
        /// How the base point is defined.
        /// </summary>
        public enum PointDefinitionMethod : int
        {
            /// <summary>
            /// AssignValueCommand on EditableEnumViewModel2 parses its parameter into one of these
            /// names.
            /// </summary>
            Manual = 0,
            Tangent = 1,
        }

        /// <summary>
        /// How the push/pull distance is applied.
        /// </summary>
        public enum PushPullMethod : int
        {
            /// <summary>
            /// These numeric values are set explicitly, so numeric parameters keep resolving to the
            /// same member.
            /// </summary>
            Incremental = 0,
            Absolute = 1,
        }
    }
}
