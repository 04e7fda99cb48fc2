/*
 * Holds the bindable state of a dialog with two entity lists, flow surfaces and target surfaces.
 * It has commands to add, remove and reselect entries in each list and to track list focus, plus a
 * projection mode command, a preview command, editable boolean, integer and double parameters, two
 * entity reference collections and a geometry type value. Every member has a destroy method with
 * the same steps: mark m_InPropertyDestroyer, take the old value, null the field, raise
 * PropertyChanged with the member's name, then dispose the old value. Commands are disposed only
 * when they implement IDisposable, while every other member is cast to IDisposable whenever it is
 * non-null. Disposal sets a local flag and then hands over to CommandDialogViewModel2.
 */
using System;
using ManagedUI.Interop;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using MCCoreBase.ViewModels;
using MCCoreBase.Utils;
using CNCSoftware.MVVM;
using MCCoreBase.ViewModels.Entity;


namespace ZENVEVEL.ViewModels
{
    #region SurfaceOverflowUVManagerViewModel

	public partial class SurfaceOverflowUVManagerViewModel : CommandDialogViewModel2
	{
        #region Constructors

		#endregion


		#region Commands

        #region AddFlowSurfaceCommand

        /// <summary>
        /// Bindings can read this field through a getter only, and
        /// DestroyAddFlowSurfaceCommandProperty sets it back to null.
        /// </summary>
        private ICommand m_AddFlowSurfaceCommand;

        [DisplayName("AddFlowSurfaceCommand")]
        public ICommand AddFlowSurfaceCommand
        {
            get
            { 
                return m_AddFlowSurfaceCommand;
            }
        }
        
        /// <summary>
        /// The field is cleared before RaisePropertyChanged, so a binding that re-reads
        /// AddFlowSurfaceCommand gets null and lets go of the old command before that command is
        /// disposed.
        /// </summary>
        private void DestroyAddFlowSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_AddFlowSurfaceCommand; 
            m_AddFlowSurfaceCommand = null; 
            RaisePropertyChanged("AddFlowSurfaceCommand"); 
            // The is-test is false for null, so a command that was never assigned passes through
            // without a dispose call.
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region RemoveFlowSurfaceCommand

        /// <summary>
        /// Fields start as null and go back to null after their destroy method runs, so the getter
        /// can return null at either end of the view model's life.
        /// </summary>
        private ICommand m_RemoveFlowSurfaceCommand;

        [DisplayName("RemoveFlowSurfaceCommand")]
        public ICommand RemoveFlowSurfaceCommand
        {
            get
            { 
                return m_RemoveFlowSurfaceCommand;
            }
        }
        
        /// <summary>
        /// Uses the same order as the add command: flag, snapshot, clear, notify, dispose. If
        /// notify came before clear, handlers would still read the old command.
        /// </summary>
        private void DestroyRemoveFlowSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_RemoveFlowSurfaceCommand; 
            m_RemoveFlowSurfaceCommand = null; 
            RaisePropertyChanged("RemoveFlowSurfaceCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region ReselectAllFlowSurfacesCommand

        private ICommand m_ReselectAllFlowSurfacesCommand;

        [DisplayName("ReselectAllFlowSurfacesCommand")]
        public ICommand ReselectAllFlowSurfacesCommand
        {
            get
            { 
                return m_ReselectAllFlowSurfacesCommand;
            }
        }
        
        /// <summary>
        /// The event carries the literal name ReselectAllFlowSurfacesCommand. It must match the
        /// property name exactly for WPF bindings to refresh.
        /// </summary>
        private void DestroyReselectAllFlowSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_ReselectAllFlowSurfacesCommand; 
            m_ReselectAllFlowSurfacesCommand = null; 
            RaisePropertyChanged("ReselectAllFlowSurfacesCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region FlowSurfacesListGotFocusCommand

        private ICommand m_FlowSurfacesListGotFocusCommand;

        [DisplayName("FlowSurfacesListGotFocusCommand")]
        public ICommand FlowSurfacesListGotFocusCommand
        {
            get
            { 
                return m_FlowSurfacesListGotFocusCommand;
            }
        }
        
        /// <summary>
        /// Focus commands are torn down the same way as action commands, and the dispose call is
        /// skipped when the command is not IDisposable.
        /// </summary>
        private void DestroyFlowSurfacesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_FlowSurfacesListGotFocusCommand; 
            m_FlowSurfacesListGotFocusCommand = null; 
            RaisePropertyChanged("FlowSurfacesListGotFocusCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region FlowSurfacesListLostFocusCommand

        private ICommand m_FlowSurfacesListLostFocusCommand;

        [DisplayName("FlowSurfacesListLostFocusCommand")]
        public ICommand FlowSurfacesListLostFocusCommand
        {
            get
            { 
                return m_FlowSurfacesListLostFocusCommand;
            }
        }
        
        /// <summary>
        /// After the field is nulled, a second call finds oldValue null, raises the event again and
        /// disposes nothing.
        /// </summary>
        private void DestroyFlowSurfacesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_FlowSurfacesListLostFocusCommand; 
            m_FlowSurfacesListLostFocusCommand = null; 
            RaisePropertyChanged("FlowSurfacesListLostFocusCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region AddTargetSurfaceCommand

        private ICommand m_AddTargetSurfaceCommand;

        [DisplayName("AddTargetSurfaceCommand")]
        public ICommand AddTargetSurfaceCommand
        {
            get
            { 
                return m_AddTargetSurfaceCommand;
            }
        }
        
        /// <summary>
        /// The target-surface commands mirror the flow-surface ones one for one, each with its own
        /// field, getter and destroy method.
        /// </summary>
        private void DestroyAddTargetSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_AddTargetSurfaceCommand; 
            m_AddTargetSurfaceCommand = null; 
            RaisePropertyChanged("AddTargetSurfaceCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region RemoveTargetSurfaceCommand

        private ICommand m_RemoveTargetSurfaceCommand;

        [DisplayName("RemoveTargetSurfaceCommand")]
        public ICommand RemoveTargetSurfaceCommand
        {
            get
            { 
                return m_RemoveTargetSurfaceCommand;
            }
        }
        
        /// <summary>
        /// Like every destroy method here, this raises PropertyChanged even when the field was
        /// already null.
        /// </summary>
        private void DestroyRemoveTargetSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_RemoveTargetSurfaceCommand; 
            m_RemoveTargetSurfaceCommand = null; 
            RaisePropertyChanged("RemoveTargetSurfaceCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region ReselectAllTargetSurfacesCommand

        private ICommand m_ReselectAllTargetSurfacesCommand;

        [DisplayName("ReselectAllTargetSurfacesCommand")]
        public ICommand ReselectAllTargetSurfacesCommand
        {
            get
            { 
                return m_ReselectAllTargetSurfacesCommand;
            }
        }
        
        /// <summary>
        /// The KeepAlive call keeps this view model reachable until the old command's disposal has
        /// returned.
        /// </summary>
        private void DestroyReselectAllTargetSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_ReselectAllTargetSurfacesCommand; 
            m_ReselectAllTargetSurfacesCommand = null; 
            RaisePropertyChanged("ReselectAllTargetSurfacesCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region TargetSurfacesListGotFocusCommand

        private ICommand m_TargetSurfacesListGotFocusCommand;

        [DisplayName("TargetSurfacesListGotFocusCommand")]
        public ICommand TargetSurfacesListGotFocusCommand
        {
            get
            { 
                return m_TargetSurfacesListGotFocusCommand;
            }
        }
        
        /// <summary>
        /// The property name in the event matches TargetSurfacesListGotFocusCommand. A typo there
        /// would leave bindings showing the old command.
        /// </summary>
        private void DestroyTargetSurfacesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_TargetSurfacesListGotFocusCommand; 
            m_TargetSurfacesListGotFocusCommand = null; 
            RaisePropertyChanged("TargetSurfacesListGotFocusCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region TargetSurfacesListLostFocusCommand

        private ICommand m_TargetSurfacesListLostFocusCommand;

        [DisplayName("TargetSurfacesListLostFocusCommand")]
        public ICommand TargetSurfacesListLostFocusCommand
        {
            get
            { 
                return m_TargetSurfacesListLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Follows the same five steps as the other destroy methods, with
        /// m_TargetSurfacesListLostFocusCommand as the field.
        /// </summary>
        private void DestroyTargetSurfacesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_TargetSurfacesListLostFocusCommand; 
            m_TargetSurfacesListLostFocusCommand = null; 
            RaisePropertyChanged("TargetSurfacesListLostFocusCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region EnumProjectionByCommand

        private ICommand m_EnumProjectionByCommand;

        [DisplayName("EnumProjectionByCommand")]
        public ICommand EnumProjectionByCommand
        {
            get
            { 
                return m_EnumProjectionByCommand;
            }
        }
        
        private void DestroyEnumProjectionByCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_EnumProjectionByCommand; 
            m_EnumProjectionByCommand = null; 
            RaisePropertyChanged("EnumProjectionByCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }

/// <summary>
/// Turns a string into a ProjectionMode and stores it in ProjectionBy. For example, "Normal" gives
/// ProjectionMode.Normal and "Cplane" gives ProjectionMode.Cplane.
/// </summary>
void OnEnumProjectionByCommand(string value)
            {
                // ProjectionMode.Cplane.GetType() only supplies typeof(ProjectionMode). Enum.Parse
                // is case-sensitive here, so "normal" throws ArgumentException, as does any name
                // outside the enum, and null throws ArgumentNullException. A numeric string such
                // as "1" parses to Normal.
                ProjectionBy = (ProjectionMode)Enum.Parse(ProjectionMode.Cplane.GetType(), value);
                GC.KeepAlive(this);
            }



        #endregion


        #region PreviewCommand

        private ICommand m_PreviewCommand;

        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            { 
                return m_PreviewCommand;
            }
        }
        
        /// <summary>
        /// Uses the same teardown as the other commands, so after it runs PreviewCommand reads null
        /// until the field is set again.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true; 
            ICommand oldValue = m_PreviewCommand; 
            m_PreviewCommand = null; 
            RaisePropertyChanged("PreviewCommand"); 
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion

        #endregion


        #region AdditionalParameters

        #region TrimTargetSurfaces

        private EditableBoolViewModel m_TrimTargetSurfaces;

        /// <summary>
        /// Parameter view models are disposed whenever they are non-null, through a direct cast to
        /// IDisposable rather than an is-test.
        /// </summary>
        private void DestroyTrimTargetSurfacesProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableBoolViewModel oldValue = m_TrimTargetSurfaces; 
            m_TrimTargetSurfaces = null; 
            RaisePropertyChanged("TrimTargetSurfaces"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region DisplayUFlowlines

        private EditableBoolViewModel m_DisplayUFlowlines;

        /// <summary>
        /// The event name DisplayUFlowlines must match whatever property is bound to this field,
        /// because listeners get only the string.
        /// </summary>
        private void DestroyDisplayUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableBoolViewModel oldValue = m_DisplayUFlowlines; 
            m_DisplayUFlowlines = null; 
            RaisePropertyChanged("DisplayUFlowlines"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region DisplayVFlowlines

        private EditableBoolViewModel m_DisplayVFlowlines;

        /// <summary>
        /// Mirrors the U flag's teardown; the two flags are cleared and disposed on their own.
        /// </summary>
        private void DestroyDisplayVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableBoolViewModel oldValue = m_DisplayVFlowlines; 
            m_DisplayVFlowlines = null; 
            RaisePropertyChanged("DisplayVFlowlines"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region UFlowlines

        /// <summary>
        /// UFlowlines and VFlowlines hold EditableIntViewModel values, while the display flags hold
        /// EditableBoolViewModel values.
        /// </summary>
        private EditableIntViewModel m_UFlowlines;

        private void DestroyUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableIntViewModel oldValue = m_UFlowlines; 
            m_UFlowlines = null; 
            RaisePropertyChanged("UFlowlines"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region VFlowlines

        private EditableIntViewModel m_VFlowlines;

        /// <summary>
        /// The old integer view model is disposed after the notification, so a handler that runs
        /// during the event can still use it.
        /// </summary>
        private void DestroyVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableIntViewModel oldValue = m_VFlowlines; 
            m_VFlowlines = null; 
            RaisePropertyChanged("VFlowlines"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region MaximumDeviationTolerance

        /// <summary>
        /// The three deviation values share EditableDoubleViewModel, and each has its own field and
        /// destroy method.
        /// </summary>
        private EditableDoubleViewModel m_MaximumDeviationTolerance;

        private void DestroyMaximumDeviationToleranceProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableDoubleViewModel oldValue = m_MaximumDeviationTolerance; 
            m_MaximumDeviationTolerance = null; 
            RaisePropertyChanged("MaximumDeviationTolerance"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region LargestDeviationFound

        private EditableDoubleViewModel m_LargestDeviationFound;

        /// <summary>
        /// Has the same shape as the tolerance destroyer; only the field and the event name differ.
        /// </summary>
        private void DestroyLargestDeviationFoundProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableDoubleViewModel oldValue = m_LargestDeviationFound; 
            m_LargestDeviationFound = null; 
            RaisePropertyChanged("LargestDeviationFound"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region AverageDeviationFound

        private EditableDoubleViewModel m_AverageDeviationFound;

        /// <summary>
        /// Nulling the field before the event stops a handler from reaching the view model that is
        /// about to be disposed through AverageDeviationFound.
        /// </summary>
        private void DestroyAverageDeviationFoundProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableDoubleViewModel oldValue = m_AverageDeviationFound; 
            m_AverageDeviationFound = null; 
            RaisePropertyChanged("AverageDeviationFound"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region FlowSurfaces

        private EntityReferenceViewModelCollection m_FlowSurfaces;

        /// <summary>
        /// Exposed through a getter only, so code outside this class cannot replace the collection
        /// instance.
        /// </summary>
        public EntityReferenceViewModelCollection FlowSurfaces
        {
            get
            { 
                return m_FlowSurfaces;
            }
        }
        
        /// <summary>
        /// Bindings to FlowSurfaces get null through the event before the collection is disposed,
        /// so a binding that re-reads the property moves off it first.
        /// </summary>
        private void DestroyFlowSurfacesProperty()
        {
            m_InPropertyDestroyer = true; 
            EntityReferenceViewModelCollection oldValue = m_FlowSurfaces; 
            m_FlowSurfaces = null; 
            RaisePropertyChanged("FlowSurfaces"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion


        #region TargetSurfaces

        private EntityReferenceViewModelCollection m_TargetSurfaces;

        public EntityReferenceViewModelCollection TargetSurfaces
        {
            get
            { 
                return m_TargetSurfaces;
            }
        }
        
        /// <summary>
        /// Tears down the target collection the same way as the flow collection; the two are
        /// cleared separately.
        /// </summary>
        private void DestroyTargetSurfacesProperty()
        {
            m_InPropertyDestroyer = true; 
            EntityReferenceViewModelCollection oldValue = m_TargetSurfaces; 
            m_TargetSurfaces = null; 
            RaisePropertyChanged("TargetSurfaces"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion

        #endregion

        #region GeometryTypeAs

        private EditableGeometryTypeViewModel m_GeometryTypeAs;

        /// <summary>
        /// m_GeometryTypeAs holds the nested EditableGeometryTypeViewModel. Disposing it sets that
        /// class's own flag and then runs the disposal of AssignableGeometryTypeValue.
        /// </summary>
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true; 
            EditableGeometryTypeViewModel oldValue = m_GeometryTypeAs; 
            m_GeometryTypeAs = null; 
            RaisePropertyChanged("GeometryTypeAs"); 
            if (oldValue != null)
            { ((IDisposable)oldValue).Dispose(); } 
            GC.KeepAlive(this); 
        }



        #endregion
	}


	#endregion


    #region SurfaceOverflowUVManagerViewModel

    public partial class SurfaceOverflowUVManagerViewModel
    {
        #region Disposal

        /// <summary>
        /// This flag belongs to this class only and is separate from the private flags in its base
        /// classes.
        /// </summary>
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing) 
        {
            if (bDisposing)
            {
                try
                {
                    // The check makes the flag a one-way switch. Repeated Dispose calls still
                    // reach the base each time.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in finally, so the base disposal runs even if the code above throws.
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
                    // On the false path nothing local is touched, and the flag passes straight to
                    // the base.
                    base.Dispose(false);
                }
            }
        }

		#endregion
	}

	#endregion
}
