/*
 * View model for trimming one set of surfaces against another. It holds two surface reference
 * collections, a trim-method editor and four Boolean option editors. It also has select, reselect,
 * remove and keep-side commands for each set, plus focus commands for the two lists. Every owned
 * member has a destroyer that clears its field, raises PropertyChanged and then disposes the old
 * object. Dispose runs all destroyers once, in the reverse of the field order, before the
 * TrimDialogViewModel base cleanup.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceTrimToSurfacesManagerViewModel
        : TrimDialogViewModel
    {
        #region TrimMethod enum
        /// <summary>
        /// Members take the default underlying values Both = 0, First = 1, Second = 2. Inserting or
        /// reordering members shifts those numbers.
        /// </summary>
        public enum TrimMethod
        {
            Both,
            First,
            Second
        }
        #endregion
        #region EditableTrimMethodViewModel class
        /// <summary>
        /// Concrete editable value type for the TrimOptionAs field. It adds only its own disposal
        /// flag to EditableEnumViewModel5.
        /// </summary>
        public class EditableTrimMethodViewModel
            : EditableEnumViewModel5
        {
            #region Dispose impl
            /// <summary>
            /// Calls the base in finally, so the observer release in EditableValueViewModelBase2
            /// and the native cleanup in NativeViewModelBase6 still happen.
            /// </summary>
            protected override void Dispose(Boolean disposing)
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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            #endregion
            #region Private Members
            /// <summary>
            /// Independent of the private m_IsDisposed fields in the base classes.
            /// </summary>
            private Boolean m_IsDisposed;
            #endregion
        }
        #endregion
        #region PropertyDestroyers
        #region SurfaceSet1
        /// <summary>
        /// Has no setter, so callers cannot replace the collection.
        /// </summary>
        public EntityReferenceViewModelCollection SurfaceSet1
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_SurfaceSet1; } }
        /// <summary>
        /// Clears the field before raising PropertyChanged, so a handler that reads SurfaceSet1
        /// sees null rather than a collection about to be disposed. Disposal comes last.
        /// </summary>
        private void DestroySurfaceSet1Property()
        {
            m_InPropertyDestroyer = true;

            EntityReferenceViewModelCollection oldValue = m_SurfaceSet1;
            m_SurfaceSet1 = null;

            this.RaisePropertyChanged("SurfaceSet1");

            // Unlike the command destroyers, which test with as, these destroyers cast directly.
            // The stored object must therefore implement IDisposable at run time.
            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion SurfaceSet1
        #region SurfaceSet2
        public EntityReferenceViewModelCollection SurfaceSet2
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_SurfaceSet2; } }
        private void DestroySurfaceSet2Property()
        {
            m_InPropertyDestroyer = true;

            EntityReferenceViewModelCollection oldValue = m_SurfaceSet2;
            m_SurfaceSet2 = null;

            this.RaisePropertyChanged("SurfaceSet2");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion SurfaceSet2
        #region TrimOptionAs
        /// <summary>
        /// Disposing the editor runs the whole EditableTrimMethodViewModel chain. That chain ends
        /// by releasing the native observers and model held in its base classes.
        /// </summary>
        private void DestroyTrimOptionAsProperty()
        {
            m_InPropertyDestroyer = true;

            EditableTrimMethodViewModel oldValue = m_TrimOptionAs;
            m_TrimOptionAs = null;

            this.RaisePropertyChanged("TrimOptionAs");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion TrimOptionAs
        #region ExtendCurvesToEdge
        /// <summary>
        /// This destroyer and the next three follow the same null, notify, dispose order for their
        /// EditableBoolViewModel fields.
        /// </summary>
        private void DestroyExtendCurvesToEdgeProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel oldValue = m_ExtendCurvesToEdge;
            m_ExtendCurvesToEdge = null;

            this.RaisePropertyChanged("ExtendCurvesToEdge");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion ExtendCurvesToEdge
        #region SplitModel
        private void DestroySplitModelProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel oldValue = m_SplitModel;
            m_SplitModel = null;

            this.RaisePropertyChanged("SplitModel");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion SplitModel
        #region UseCurrentAttributes
        private void DestroyUseCurrentAttributesProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel oldValue = m_UseCurrentAttributes;
            m_UseCurrentAttributes = null;

            this.RaisePropertyChanged("UseCurrentAttributes");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion UseCurrentAttributes
        #region KeepOriginalSurface
        private void DestroyKeepOriginalSurfaceProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel oldValue = m_KeepOriginalSurface;
            m_KeepOriginalSurface = null;

            this.RaisePropertyChanged("KeepOriginalSurface");

            if (oldValue != null)
                ((global::System.IDisposable)oldValue).Dispose();
        }
        #endregion KeepOriginalSurface
        #region RemoveSurfaces1Command
        /// <summary>
        /// Each command property has only a getter, and its DisplayName equals the property name.
        /// </summary>
        [DisplayName("RemoveSurfaces1Command")]
        public ICommand RemoveSurfaces1Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_RemoveSurfaces1Command; } }
        private void DestroyRemoveSurfaces1CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_RemoveSurfaces1Command;
            m_RemoveSurfaces1Command = null;

            this.RaisePropertyChanged("RemoveSurfaces1Command");

            // A command need not be disposable; for one that is not, as yields null and the old
            // reference is simply dropped.
            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion RemoveSurfaces1Command
        #region KeepSideSurfaces1Command
        [DisplayName("KeepSideSurfaces1Command")]
        public ICommand KeepSideSurfaces1Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_KeepSideSurfaces1Command; } }
        private void DestroyKeepSideSurfaces1CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_KeepSideSurfaces1Command;
            m_KeepSideSurfaces1Command = null;

            this.RaisePropertyChanged("KeepSideSurfaces1Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion KeepSideSurfaces1Command
        #region SelectSurfaces1Command
        /// <summary>
        /// Each command for the first set has its own field and destroyer, so one can be null while
        /// the others are still live.
        /// </summary>
        [DisplayName("SelectSurfaces1Command")]
        public ICommand SelectSurfaces1Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_SelectSurfaces1Command; } }
        private void DestroySelectSurfaces1CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_SelectSurfaces1Command;
            m_SelectSurfaces1Command = null;

            this.RaisePropertyChanged("SelectSurfaces1Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion SelectSurfaces1Command
        #region ReselectSurfaces1Command
        [DisplayName("ReselectSurfaces1Command")]
        public ICommand ReselectSurfaces1Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_ReselectSurfaces1Command; } }
        private void DestroyReselectSurfaces1CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_ReselectSurfaces1Command;
            m_ReselectSurfaces1Command = null;

            this.RaisePropertyChanged("ReselectSurfaces1Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion ReselectSurfaces1Command
        #region RemoveSurfaces2Command
        /// <summary>
        /// These commands for the second set follow the same shape as the first set's commands.
        /// </summary>
        [DisplayName("RemoveSurfaces2Command")]
        public ICommand RemoveSurfaces2Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_RemoveSurfaces2Command; } }
        private void DestroyRemoveSurfaces2CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_RemoveSurfaces2Command;
            m_RemoveSurfaces2Command = null;

            this.RaisePropertyChanged("RemoveSurfaces2Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion RemoveSurfaces2Command
        #region KeepSideSurfaces2Command
        [DisplayName("KeepSideSurfaces2Command")]
        public ICommand KeepSideSurfaces2Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_KeepSideSurfaces2Command; } }
        private void DestroyKeepSideSurfaces2CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_KeepSideSurfaces2Command;
            m_KeepSideSurfaces2Command = null;

            this.RaisePropertyChanged("KeepSideSurfaces2Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion KeepSideSurfaces2Command
        #region SelectSurfaces2Command
        [DisplayName("SelectSurfaces2Command")]
        public ICommand SelectSurfaces2Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_SelectSurfaces2Command; } }
        private void DestroySelectSurfaces2CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_SelectSurfaces2Command;
            m_SelectSurfaces2Command = null;

            this.RaisePropertyChanged("SelectSurfaces2Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion SelectSurfaces2Command
        #region ReselectSurfaces2Command
        [DisplayName("ReselectSurfaces2Command")]
        public ICommand ReselectSurfaces2Command
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_ReselectSurfaces2Command; } }
        private void DestroyReselectSurfaces2CommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_ReselectSurfaces2Command;
            m_ReselectSurfaces2Command = null;

            this.RaisePropertyChanged("ReselectSurfaces2Command");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion ReselectSurfaces2Command
        #region List1GotFocusCommand
        /// <summary>
        /// The focus commands for both lists use the same destroyer shape as the surface commands.
        /// </summary>
        [DisplayName("List1GotFocusCommand")]
        public ICommand List1GotFocusCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_List1GotFocusCommand; } }
        private void DestroyList1GotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_List1GotFocusCommand;
            m_List1GotFocusCommand = null;

            this.RaisePropertyChanged("List1GotFocusCommand");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion List1GotFocusCommand
        #region List1LostFocusCommand
        [DisplayName("List1LostFocusCommand")]
        public ICommand List1LostFocusCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_List1LostFocusCommand; } }
        private void DestroyList1LostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_List1LostFocusCommand;
            m_List1LostFocusCommand = null;

            this.RaisePropertyChanged("List1LostFocusCommand");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion List1LostFocusCommand
        #region List2GotFocusCommand
        [DisplayName("List2GotFocusCommand")]
        public ICommand List2GotFocusCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_List2GotFocusCommand; } }
        private void DestroyList2GotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_List2GotFocusCommand;
            m_List2GotFocusCommand = null;

            this.RaisePropertyChanged("List2GotFocusCommand");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion List2GotFocusCommand
        #region List2LostFocusCommand
        [DisplayName("List2LostFocusCommand")]
        public ICommand List2LostFocusCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_List2LostFocusCommand; } }
        private void DestroyList2LostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_List2LostFocusCommand;
            m_List2LostFocusCommand = null;

            this.RaisePropertyChanged("List2LostFocusCommand");

            IDisposable d = oldValue as IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion List2LostFocusCommand
        #endregion PropertyDestroyers
        #region Dispose impl
        /// <summary>
        /// Runs the nineteen destroyers only on the first call. A repeat call skips them but still
        /// reaches base.Dispose(true).
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        // The flag is set before the destroyers run. A Dispose call made from a
                        // PropertyChanged handler during teardown therefore does not run them
                        // twice.
                        m_IsDisposed = true;
                        // Destroyers run in the reverse of the field declaration order, and each
                        // raises PropertyChanged with its own name.
                        DestroyList2LostFocusCommandProperty();
                        DestroyList2GotFocusCommandProperty();
                        DestroyList1LostFocusCommandProperty();
                        DestroyList1GotFocusCommandProperty();
                        DestroyReselectSurfaces2CommandProperty();
                        DestroySelectSurfaces2CommandProperty();
                        DestroyKeepSideSurfaces2CommandProperty();
                        DestroyRemoveSurfaces2CommandProperty();
                        DestroyReselectSurfaces1CommandProperty();
                        DestroySelectSurfaces1CommandProperty();
                        DestroyKeepSideSurfaces1CommandProperty();
                        DestroyRemoveSurfaces1CommandProperty();
                        DestroyKeepOriginalSurfaceProperty();
                        DestroyUseCurrentAttributesProperty();
                        DestroySplitModelProperty();
                        DestroyExtendCurvesToEdgeProperty();
                        DestroyTrimOptionAsProperty();
                        DestroySurfaceSet2Property();
                        // SurfaceSet1 goes last, after the trim and Boolean editors have already
                        // been disposed.
                        DestroySurfaceSet1Property();
                    }
                }
                finally
                {
                    // Base cleanup runs even if a destroyer throws, but the destroyers after the
                    // throwing one are skipped.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path no owned member is touched; only the base is called, with
                // disposing false.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
        #region Private Members
        private Boolean m_IsDisposed;
        /// <summary>
        /// Owned by this view model: its destroyer disposes any non-null value.
        /// </summary>
        private EntityReferenceViewModelCollection m_SurfaceSet1;
        private EntityReferenceViewModelCollection m_SurfaceSet2;
        private EditableTrimMethodViewModel m_TrimOptionAs;
        private EditableBoolViewModel m_ExtendCurvesToEdge;
        private EditableBoolViewModel m_SplitModel;
        private EditableBoolViewModel m_UseCurrentAttributes;
        private EditableBoolViewModel m_KeepOriginalSurface;
        /// <summary>
        /// Each field is typed as ICommand; whether it gets disposed is decided at run time by the
        /// as test in its destroyer.
        /// </summary>
        private ICommand m_RemoveSurfaces1Command;
        private ICommand m_KeepSideSurfaces1Command;
        private ICommand m_SelectSurfaces1Command;
        private ICommand m_ReselectSurfaces1Command;
        private ICommand m_RemoveSurfaces2Command;
        private ICommand m_KeepSideSurfaces2Command;
        private ICommand m_SelectSurfaces2Command;
        private ICommand m_ReselectSurfaces2Command;
        /// <summary>
        /// The four focus commands are the first members destroyed during Dispose.
        /// </summary>
        private ICommand m_List1GotFocusCommand;
        private ICommand m_List1LostFocusCommand;
        private ICommand m_List2GotFocusCommand;
        private ICommand m_List2LostFocusCommand;
        #endregion
    }
}
