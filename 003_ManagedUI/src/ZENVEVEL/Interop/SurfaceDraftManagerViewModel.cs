/*
 * View model for the surface draft dialog. The constructor wraps each value the native draft
 * manager exposes in an editable sub-view model. It also builds five commands that call the
 * manager's chain and list-focus methods when executed. Every property uses the same
 * private-setter protocol. A non-null value registers a destroyer that assigns back through that
 * setter. A changed value is stored and announced by name, and the replaced value is disposed
 * afterwards. Calling a destroyer with null therefore drops and disposes the held object without
 * registering again.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using MCCoreBase.Interop.Planes;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// ViewModel standing proxy.
    /// </summary>
    public class SurfaceDraftManagerViewModel : DialogViewModel5
    {
        /// <summary>
        /// Set by Dispose(true). It is not read in the shown code.
        /// </summary>
        bool m_IsDisposed;
        #region Private Member Variables

        /// <summary>
        /// Backing fields for the properties below. Assign them only through the private setters,
        /// so that registration, notification and disposal of the old value all take place.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;
        private PlaneSelectionViewModel m_PlaneSelector;
        private EditableDraftDirectionViewModel m_DraftDirectionAs;
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        private EditableDraftMethodViewModel m_DraftMethodAs;
        private EditableDoubleViewModel m_Length;
        private EditableDoubleViewModel m_RunningLength;
        private EditableDoubleViewModel m_Angle;
        private EditableBoolViewModel m_SplitDraft;
        private ICommand m_SelectChainsCommand;
        private ICommand m_ReselectChainsCommand;
        private ICommand m_RemoveChainsCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

        #endregion

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for its selection.
        /// </summary>
        public unsafe SurfaceDraftManagerViewModel( ISurfaceDraftManager* manager )
            : base( manager )
        {
            // EntityReferences and PlaneSelector start out as fresh, empty objects.
            EntityReferences = new EntityReferenceViewModelCollection();
            PlaneSelector = new PlaneSelectionViewModel();
            // Each manager getter is called once, here, and its pointer goes straight into the
            // wrapper. A replacement wrapper would need a new pointer fetched from the manager.
            DraftDirectionAs = new EditableDraftDirectionViewModel( manager->GetDraftDirection() );
            GeometryTypeAs = new EditableGeometryTypeViewModel( manager->GetGeometryType() );
            DraftMethodAs = new EditableDraftMethodViewModel( manager->GetDraftMethod() );
            Length = new EditableDoubleViewModel( manager->GetLength() );
            RunningLength = new EditableDoubleViewModel( manager->GetRunningLength() );
            Angle = new EditableDoubleViewModel( manager->GetAngle() );
            SplitDraft = new EditableBoolViewModel( manager->GetSplitDraft() );
            // The commands ignore their parameter and read RawNativeModel when executed, not when
            // built, so each call uses the pointer held at that moment.
            SelectChainsCommand = new DelegateCommand<object>( parameter => RawNativeModel->SelectChains() );
            ReselectChainsCommand = new DelegateCommand<object>( parameter => RawNativeModel->ReselectChains() );
            RemoveChainsCommand = new DelegateCommand<object>( parameter => RawNativeModel->RemoveChains() );
            ListGotFocusCommand = new DelegateCommand<object>( parameter => RawNativeModel->ListGotFocus() );
            ListLostFocusCommand = new DelegateCommand<object>( parameter => RawNativeModel->ListLostFocus() );
        }

        #region Public Enums

        /// <summary>
        /// Values follow declaration order: Defined 0, Opposite 1, Both 2. Inserting or reordering
        /// members changes these numbers wherever the enum is converted to or from int.
        /// </summary>
        public enum DraftDirection
        {
            Defined,
            Opposite,
            Both,
        }
        /// <summary>
        /// Length is 0 and Plane is 1, by declaration order.
        /// </summary>
        public enum DraftMethod
        {
            Length,
            Plane,
        }
        /// <summary>
        /// Surface is 0, Sheet is 1 and Mesh is 2, by declaration order.
        /// </summary>
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh,
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// References to the picked entities
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            get { return m_EntityReferences; }
            private set
            {
                // Each non-null assignment registers another destroyer, even when value is the
                // current collection, so assigning the same instance twice leaves two destroyers.
                // Null assignments register nothing.
                if ( value != null )
                    RegisterEntityReferenceCollectionDestroyer( delegate( EntityReferenceViewModelCollection v ) { this.EntityReferences = v; } );

                var _oldValue = m_EntityReferences;
                // Only a different value is stored, announced and causes the old one to be
                // disposed. Reassigning the current instance changes nothing here.
                if ( _oldValue != value )
                {
                    m_EntityReferences = value;
                    // PropertyChanged fires before the old collection is disposed, so handlers run
                    // while the old instance is still intact.
                    RaisePropertyChanged( "EntityReferences" );

                    // Worked example: the constructor's assignment finds null, so nothing is
                    // disposed. A later destroyer call with null stores null, raises
                    // EntityReferences and disposes the collection.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the plane selection.
        /// </summary>
        public PlaneSelectionViewModel PlaneSelector
        {
            get { return m_PlaneSelector; }
            private set
            {
                // Same protocol as EntityReferences, registered through the plane selection
                // overload. The captured delegate ignores which object triggers it and always
                // assigns to PlaneSelector.
                if ( value != null )
                    RegisterPlaneSelectionDestroyer( delegate( PlaneSelectionViewModel v ) { this.PlaneSelector = v; } );

                var _oldValue = m_PlaneSelector;
                if ( _oldValue != value )
                {
                    m_PlaneSelector = value;
                    RaisePropertyChanged( "PlaneSelector" );

                    // The replaced selector is disposed only after the new one is stored and
                    // announced.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the draft direction.
        /// </summary>
        public EditableDraftDirectionViewModel DraftDirectionAs
        {
            get { return m_DraftDirectionAs; }
            private set
            {
                // Registered through the draft direction overload. The delegate passes its
                // argument straight to this setter, so a null argument clears DraftDirectionAs.
                if ( value != null )
                    RegisterDraftDirectionDestroyer( delegate( EditableDraftDirectionViewModel v ) { this.DraftDirectionAs = v; } );

                var _oldValue = m_DraftDirectionAs;
                if ( _oldValue != value )
                {
                    m_DraftDirectionAs = value;
                    // The announced name must match the property name exactly, or bindings to
                    // DraftDirectionAs will not refresh.
                    RaisePropertyChanged( "DraftDirectionAs" );

                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the type of geometry to draft.
        /// </summary>
        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get { return m_GeometryTypeAs; }
            private set
            {
                // Same protocol, with the geometry type overload.
                if ( value != null )
                    RegisterGeometryTypeDestroyer( delegate( EditableGeometryTypeViewModel v ) { this.GeometryTypeAs = v; } );

                var _oldValue = m_GeometryTypeAs;
                if ( _oldValue != value )
                {
                    m_GeometryTypeAs = value;
                    RaisePropertyChanged( "GeometryTypeAs" );

                    // Disposing the old wrapper runs EditableGeometryTypeViewModel.Dispose, which
                    // marks the wrapper and then defers to GeometryTypeEditor.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the draft method.
        /// </summary>
        public EditableDraftMethodViewModel DraftMethodAs
        {
            get { return m_DraftMethodAs; }
            private set
            {
                // Same protocol, with the draft method overload.
                if ( value != null )
                    RegisterDraftMethodDestroyer( delegate( EditableDraftMethodViewModel v ) { this.DraftMethodAs = v; } );

                var _oldValue = m_DraftMethodAs;
                if ( _oldValue != value )
                {
                    m_DraftMethodAs = value;
                    RaisePropertyChanged( "DraftMethodAs" );

                    // The old wrapper's Dispose marks it as disposed and passes the call on to
                    // AssignValueViewModel.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the draft length.
        /// </summary>
        public EditableDoubleViewModel Length
        {
            get { return m_Length; }
            private set
            {
                // Length shares RegisterDoublePropertyDestroyer with RunningLength and Angle. Each
                // registration captures its own setter, so running this entry with null clears
                // only Length.
                if ( value != null )
                    RegisterDoublePropertyDestroyer( delegate( EditableDoubleViewModel v ) { this.Length = v; } );

                var _oldValue = m_Length;
                if ( _oldValue != value )
                {
                    m_Length = value;
                    RaisePropertyChanged( "Length" );

                    // Worked example: replacing Length with a new wrapper stores it, raises
                    // "Length" and only then disposes the previous wrapper.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the running length.
        /// </summary>
        public EditableDoubleViewModel RunningLength
        {
            get { return m_RunningLength; }
            private set
            {
                // Same double overload as Length. Its delegate writes to RunningLength only.
                if ( value != null )
                    RegisterDoublePropertyDestroyer( delegate( EditableDoubleViewModel v ) { this.RunningLength = v; } );

                var _oldValue = m_RunningLength;
                if ( _oldValue != value )
                {
                    m_RunningLength = value;
                    RaisePropertyChanged( "RunningLength" );

                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the draft angle.
        /// </summary>
        public EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
            private set
            {
                // Same double overload. Its delegate writes to Angle only.
                if ( value != null )
                    RegisterDoublePropertyDestroyer( delegate( EditableDoubleViewModel v ) { this.Angle = v; } );

                var _oldValue = m_Angle;
                if ( _oldValue != value )
                {
                    m_Angle = value;
                    RaisePropertyChanged( "Angle" );

                    // A null assignment from the destroyer takes this branch when an Angle wrapper
                    // is present, so that wrapper is disposed exactly once.
                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the option to split the draft.
        /// </summary>
        public EditableBoolViewModel SplitDraft
        {
            get { return m_SplitDraft; }
            private set
            {
                // Uses the bool overload. Passing null through the delegate clears SplitDraft and
                // disposes the held wrapper.
                if ( value != null )
                    RegisterBoolPropertyDestroyer( delegate( EditableBoolViewModel v ) { this.SplitDraft = v; } );

                var _oldValue = m_SplitDraft;
                if ( _oldValue != value )
                {
                    m_SplitDraft = value;
                    RaisePropertyChanged( "SplitDraft" );

                    if ( _oldValue != null )
                        _oldValue.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the 'SelectChains' command.
        /// </summary>
        [DisplayName("SelectChains")]
        public ICommand SelectChainsCommand
        {
            get { return m_SelectChainsCommand; }
            private set
            {
                // The delegate ignores its ICommand argument and always assigns null. It is
                // combined into the multicast command destroyer, so one call clears every command
                // registered this way.
                if ( value != null )
                    RegisterCommandDestroyer( (System.Action<ICommand>)delegate { this.SelectChainsCommand = (ICommand)null ; } );

                var _oldValue = m_SelectChainsCommand;
                if ( _oldValue != value )
                {
                    m_SelectChainsCommand = value;
                    RaisePropertyChanged( "SelectChainsCommand" );

                    // The old command is disposed only if it implements IDisposable. Otherwise it
                    // is simply dropped.
                    var _disposable = _oldValue as IDisposable;
                    if ( _disposable != null )
                        _disposable.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the 'ReselectChains' command.
        /// </summary>
        [DisplayName("ReselectChains")]
        public ICommand ReselectChainsCommand
        {
            get { return m_ReselectChainsCommand; }
            private set
            {
                // Same command protocol as SelectChainsCommand. Each non-null assignment adds one
                // more delegate to the multicast.
                if ( value != null )
                    RegisterCommandDestroyer( (System.Action<ICommand>)delegate { this.ReselectChainsCommand = (ICommand)null ; } );

                var _oldValue = m_ReselectChainsCommand;
                if ( _oldValue != value )
                {
                    m_ReselectChainsCommand = value;
                    RaisePropertyChanged( "ReselectChainsCommand" );

                    // Disposal depends on the runtime type of the old command.
                    var _disposable = _oldValue as IDisposable;
                    if ( _disposable != null )
                        _disposable.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the 'RemoveChains' command.
        /// </summary>
        [DisplayName("RemoveChains")]
        public ICommand RemoveChainsCommand
        {
            get { return m_RemoveChainsCommand; }
            private set
            {
                // Same command protocol. Setting null later raises "RemoveChainsCommand" with a
                // null value.
                if ( value != null )
                    RegisterCommandDestroyer( (System.Action<ICommand>)delegate { this.RemoveChainsCommand = (ICommand)null ; } );

                var _oldValue = m_RemoveChainsCommand;
                if ( _oldValue != value )
                {
                    m_RemoveChainsCommand = value;
                    RaisePropertyChanged( "RemoveChainsCommand" );

                    var _disposable = _oldValue as IDisposable;
                    if ( _disposable != null )
                        _disposable.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the 'ListGotFocus' command.
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get { return m_ListGotFocusCommand; }
            private set
            {
                // Same command protocol, registered for ListGotFocusCommand.
                if ( value != null )
                    RegisterCommandDestroyer( (System.Action<ICommand>)delegate { this.ListGotFocusCommand = (ICommand)null ; } );

                var _oldValue = m_ListGotFocusCommand;
                if ( _oldValue != value )
                {
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged( "ListGotFocusCommand" );

                    var _disposable = _oldValue as IDisposable;
                    if ( _disposable != null )
                        _disposable.Dispose();

                }
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// Standing proxy of the 'ListLostFocus' command.
        /// </summary>
        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get { return m_ListLostFocusCommand; }
            private set
            {
                // Same command protocol, registered for ListLostFocusCommand.
                if ( value != null )
                    RegisterCommandDestroyer( (System.Action<ICommand>)delegate { this.ListLostFocusCommand = (ICommand)null ; } );

                var _oldValue = m_ListLostFocusCommand;
                if ( _oldValue != value )
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged( "ListLostFocusCommand" );

                    var _disposable = _oldValue as IDisposable;
                    if ( _disposable != null )
                        _disposable.Dispose();

                }
                GC.KeepAlive( this );
            }
        }


        #endregion

        /// <summary>
        /// Only records disposal here. The finally block makes sure base disposal always runs.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            try
            {
                if ( disposing )
                {
                    if ( !m_IsDisposed )
                        m_IsDisposed = true;
                }
            }
            finally
            {
                base.Dispose( disposing);
            }
        }

        #region Derived Classes

        /// <summary>
        /// Thin wrapper: the native pointer is passed to AssignValueViewModel unchanged. Its
        /// Dispose repeats the mark-then-defer pattern used above.
        /// </summary>
        public class EditableDraftMethodViewModel : AssignValueViewModel
        {
            bool m_IsDisposed;

            public unsafe EditableDraftMethodViewModel( ISurfaceDraftManager.IEditableDraftMethod* value )
                : base( value )
            {
            }

            protected override void Dispose( bool disposing)
            {
                try
                {
                    if ( disposing )
                    {
                        if ( !m_IsDisposed )
                            m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose( disposing);
                }
            }
        }

        /// <summary>
        /// Thin wrapper over DraftDirectionEditor. Construction passes the pointer unchanged, and
        /// disposal marks the wrapper before base disposal.
        /// </summary>
        public class EditableDraftDirectionViewModel : DraftDirectionEditor
        {
            bool m_IsDisposed;

            public unsafe EditableDraftDirectionViewModel( ISurfaceDraftManager.IEditableDraftDirection* value )
                : base( value )
            {
            }

            protected override void Dispose( bool disposing)
            {
                try
                {
                    if ( disposing )
                    {
                        if ( !m_IsDisposed )
                            m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose( disposing);
                }
            }
        }

        /// <summary>
        /// Thin wrapper over GeometryTypeEditor. It has the same construction and disposal pattern
        /// as the other nested wrappers.
        /// </summary>
        public class EditableGeometryTypeViewModel : GeometryTypeEditor
        {
            bool m_IsDisposed;

            public unsafe EditableGeometryTypeViewModel( ISurfaceDraftManager.IEditableGeometryType* value )
                : base( value )
            {
            }

            protected override void Dispose( bool disposing)
            {
                try
                {
                    if ( disposing )
                    {
                        if ( !m_IsDisposed )
                            m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Base disposal always runs, even though the flag above is only set when
                    // disposing is true.
                    base.Dispose( disposing);
                }
            }
        }
        #endregion
    }
}
