/*
 * Presents a native surface-from-solids manager as a dialog view model. The constructor wraps each
 * manager setting in its own editable child view model and builds two commands that call the
 * native model when executed. Every property setter registers a destroyer through the base class,
 * raises PropertyChanged and disposes the child it replaces, so setting a property to null
 * releases the previous child. Dispose marks the object and always hands off to the base class. A
 * nested view model wraps the attributes setting, and a nested enum has two values.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Security;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System.Windows.Input;


namespace ZENVEVEL.Interop
{
    public class SurfaceFromSolidsManagerViewModel :ZENVEVEL.Interop.DialogCommandsViewModel2
    {
        /// <summary>
        /// Set once by Dispose(true) and not read anywhere in this class.
        /// </summary>
        private Boolean m_IsDisposed;
        private ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.EditableAttributesMethodViewModel m_AttributesUsing;
        private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalSolid;
        private ManagedUI.Interop.EditableBoolViewModel m_PreprocessSolid;
        private ManagedUI.Interop.EditableBoolViewModel m_PlaceUntrimmedSurfacesOnNewLevel;
        private ManagedUI.Interop.EditableIntViewModel m_UntrimmedSurfacesLevel;
        private ICommand m_ReSelectAllCommand;
        private ICommand m_SelectLevelCommand;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceFromSolidsManagerViewModel(ISurfaceFromSolidsManager* manager)
            : base(manager)
        {
            // Each call hands a native value pointer to a child view model; the assignments go
            // through the private setters, so each child is registered for release.
            AttributesUsing = new EditableAttributesMethodViewModel(manager->GetAttributesUsing());
            KeepOriginalSolid = new EditableBoolViewModel(manager->GetKeepOriginalSolid());
            PreprocessSolid = new EditableBoolViewModel(manager->GetPreprocessSolid());
            PlaceUntrimmedSurfacesOnNewLevel = new EditableBoolViewModel(manager->GetPlaceUntrimmedSurfacesOnNewLevel());
            UntrimmedSurfacesLevel = new EditableIntViewModel(manager->GetUntrimmedSurfacesLevel());
            // The lambdas read RawNativeModel each time the command runs, not the pointer passed
            // to this constructor, and they ignore the command parameter.
            ReSelectAllCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReSelectAll());
            SelectLevelCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->SelectLevel());
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            try
            {
                // With disposing false only the base call below runs.
                if (true == disposing)
                {
                    {
                        if (false == this.m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                }
            }
            finally
            {
                // In finally so the base class releases its commands, children and native state
                // even if the block above throws.
                base.Dispose(disposing);
            }


        }

        #endregion

        #region Public API

        public EditableAttributesMethodViewModel AttributesUsing
        {
            get
            {
                return this.m_AttributesUsing;
            } // get

            private set
            {
                if (null != value)
                {
                    // Registers a setter that, called with null, clears this property and disposes
                    // the current child; each non-null assignment adds another such setter.
                    RegisterAttributesPropertyDestroyer( x => AttributesUsing = x );
                }
                EditableAttributesMethodViewModel former = m_AttributesUsing;
                EditableAttributesMethodViewModel latter = value;
                // Reference comparison: re-assigning the same child neither notifies nor disposes
                // it.
                if (former != latter )
                {
                    m_AttributesUsing = value;
                    RaisePropertyChanged("AttributesUsing");
                    // Disposed only after listeners have been told about the replacement, so
                    // bindings move off the old child first.
                    former?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }
        public EditableBoolViewModel KeepOriginalSolid
        {
            get
            {
                return this.m_KeepOriginalSolid;
            } // get

            private set
            {
                if (null != value)
                {
                    // Same register, compare, notify and dispose sequence as AttributesUsing,
                    // through the bool destroyer registration.
                    RegisterBoolPropertyDestroyer( x => KeepOriginalSolid = x );
                }
                EditableBoolViewModel former = m_KeepOriginalSolid;
                EditableBoolViewModel latter = value;
                if (former != latter )
                {
                    m_KeepOriginalSolid = value;
                    RaisePropertyChanged("KeepOriginalSolid");
                    former?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }
        public EditableBoolViewModel PreprocessSolid
        {
            get
            {
                return this.m_PreprocessSolid;
            } // get

            private set
            {
                if (null != value)
                {
                    // Same registration pattern as KeepOriginalSolid; a null assignment disposes
                    // the previous child.
                    RegisterBoolPropertyDestroyer( x => PreprocessSolid = x );
                }
                EditableBoolViewModel former = m_PreprocessSolid;
                EditableBoolViewModel latter = value;
                if (former != latter )
                {
                    m_PreprocessSolid = value;
                    RaisePropertyChanged("PreprocessSolid");
                    former?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }
        public EditableBoolViewModel PlaceUntrimmedSurfacesOnNewLevel
        {
            get
            {
                return this.m_PlaceUntrimmedSurfacesOnNewLevel;
            } // get

            private set
            {
                if (null != value)
                {
                    // Registers a setter that clears this property and disposes its child when
                    // called with null.
                    RegisterBoolPropertyDestroyer( x => PlaceUntrimmedSurfacesOnNewLevel = x );
                }
                EditableBoolViewModel former = m_PlaceUntrimmedSurfacesOnNewLevel;
                EditableBoolViewModel latter = value;
                if (former != latter )
                {
                    m_PlaceUntrimmedSurfacesOnNewLevel = value;
                    RaisePropertyChanged("PlaceUntrimmedSurfacesOnNewLevel");
                    former?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }
        public EditableIntViewModel UntrimmedSurfacesLevel
        {
            get
            {
                return this.m_UntrimmedSurfacesLevel;
            } // get

            private set
            {
                if (null != value)
                {
                    // Uses the int destroyer registration; otherwise it follows the same pattern
                    // as the bool properties.
                    RegisterIntPropertyDestroyer( x => UntrimmedSurfacesLevel = x );
                }
                EditableIntViewModel former = m_UntrimmedSurfacesLevel;
                EditableIntViewModel latter = value;
                if (former != latter )
                {
                    m_UntrimmedSurfacesLevel = value;
                    RaisePropertyChanged("UntrimmedSurfacesLevel");
                    former?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }

        [DisplayName("ReSelectAll")]
        public ICommand ReSelectAllCommand
        {
            get
            {
                return m_ReSelectAllCommand;
            } // get

            private set
            {
                if (null != value)
                {
                    // Registered through the shared command destroyer chain, so invoking that
                    // chain with null clears this command.
                    RegisterCommandDestroyer(x => ReSelectAllCommand = x);
                }
                ICommand former = m_ReSelectAllCommand;
                ICommand latter = value;
                if (former != latter )
                {
                    m_ReSelectAllCommand = value;
                    RaisePropertyChanged("ReSelectAllCommand");
                    (former as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }

        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            } // get

            private set
            {
                if (null != value)
                {
                    // Registered on the same command chain as ReSelectAllCommand.
                    RegisterCommandDestroyer(x => SelectLevelCommand = x);
                }
                ICommand former = m_SelectLevelCommand;
                ICommand latter = value;
                if (former != latter )
                {
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged("SelectLevelCommand");
                    (former as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            } // set
        }

        #endregion
        /// <summary>
        /// Passes the native attributes-method pointer straight to its base class.
        /// </summary>
        public class EditableAttributesMethodViewModel:ManagedUI.Interop.AssignValueViewModel4 {
            private Boolean m_IsDisposed;

            public unsafe EditableAttributesMethodViewModel(ISurfaceFromSolidsManager.IEditableAttributesMethod* value)
                : base(value)
            {
            }

            #region IDisposable Members

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(Boolean disposing)
            {
                try
                {
                    // The flag is set only on the disposing path; the finally block below runs the
                    // base in both cases.
                    if (true == disposing)
                    {
                        {
                            if (false == this.m_IsDisposed)
                            {
                                m_IsDisposed = true;
                            }
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }


            }

            #endregion

        }

        /// <summary>
        /// Members have explicit numbers, so parsing the text "1" gives Original and "0" gives
        /// Current.
        /// </summary>
        public enum AttributesMethod
        {
            Current = 0,
            Original = 1,
        }
    }
}
