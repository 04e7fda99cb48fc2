/*
 * Dialog view-model that holds two reference collections (surfaces and chains), a
 * projection-method editor, a double value, four bool values, and commands to select, reselect and
 * remove items in each list and to react to list focus changes. Every field has a private
 * destroyer that detaches it, raises PropertyChanged under the matching name so bindings see null,
 * and then disposes the old object. The nested EditableProjectMethodViewModel and the outer class
 * each mark themselves disposed and then hand off to their bases. ProjectMethod fixes the numeric
 * values of the two projection choices.
 */
using MCCoreBase.ViewModels.Entity;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    #region SurfaceTrimToCurvesManagerViewModel
    public class SurfaceTrimToCurvesManagerViewModel : DialogViewModel9
    {
        #region Constants

        #endregion

        #region Types

        /// <summary>
        /// Editor for the projection method, built on AssignableProjectMethodEditor; it adds only a
        /// disposed flag and a Dispose override.
        /// </summary>
        public class EditableProjectMethodViewModel : AssignableProjectMethodEditor
        {
            #region Constants

            #endregion

            #region Types

            #endregion

            #region Constructors

            #endregion

            #region Fields

            private bool m_IsDisposed;

            #endregion

            #region Events

            #endregion

            #region Properties

            #endregion

            #region Methods

            /// <summary>
            /// Both branches call the base exactly once with the disposing value they received; the
            /// flag is set only on the explicit path.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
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
        }

        /// <summary>
        /// Values are set explicitly, so ConstructionPlane is 0 and Normal is 1 regardless of
        /// member order; code that stores or compares them as integers depends on these numbers.
        /// </summary>
        public enum ProjectMethod
        {
            ConstructionPlane = 0,
            Normal = 1,
        }

        #endregion

        #region Constructors

        #endregion

        #region Fields

        /// <summary>
        /// Separate from the nested editor's m_IsDisposed; each class tracks its own disposal.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Owned by this view-model: its destroyer disposes it directly.
        /// </summary>
        private EntityReferenceViewModelCollection m_SurfaceEntityReferences;

        private EntityReferenceViewModelCollection m_ChainReferences;

        private EditableProjectMethodViewModel m_ProjectCurvesUsing;

        private EditableDoubleViewModel m_Normal;

        private EditableBoolViewModel m_ExtendCurvesToEdge;

        private EditableBoolViewModel m_SplitModel;

        private EditableBoolViewModel m_UseCurrentAttributes;

        private EditableBoolViewModel m_KeepOriginalSurface;

        /// <summary>
        /// Command fields are typed as ICommand, so their destroyers test for IDisposable instead
        /// of calling Dispose directly, unlike the view-model fields above.
        /// </summary>
        private ICommand m_RemoveSurfacesCommand;

        private ICommand m_KeepSideCommand;

        private ICommand m_SelectSurfacesCommand;

        private ICommand m_ReselectSurfacesCommand;

        private ICommand m_RemoveChainsCommand;

        private ICommand m_SelectChainsCommand;

        private ICommand m_ReselectChainsCommand;

        private ICommand m_SurfaceListGotFocusCommand;

        private ICommand m_SurfaceListLostFocusCommand;

        private ICommand m_ChainListGotFocusCommand;

        private ICommand m_ChainListLostFocusCommand;

        #endregion

        #region Events

        #endregion

        #region Properties

        public EntityReferenceViewModelCollection SurfaceEntityReferences
        {
            // Returns the field as is, so after DestroySurfaceEntityReferencesProperty runs it
            // returns null.
            get => m_SurfaceEntityReferences;
        }

        private void DestroySurfaceEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            // Held in a local so the field can be cleared before listeners are told, with the
            // collection disposed only afterwards.
            EntityReferenceViewModelCollection t_EntityReferenceViewModelCollection = m_SurfaceEntityReferences;
            m_SurfaceEntityReferences = null;
            RaisePropertyChanged("SurfaceEntityReferences");
            // Handles a second call: once the destroyer has run, the local is null, the change is
            // raised again and nothing is disposed.
            if (t_EntityReferenceViewModelCollection != null)
            {
                t_EntityReferenceViewModelCollection.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EntityReferenceViewModelCollection ChainReferences
        {
            get => m_ChainReferences;
        }

        /// <summary>
        /// Same sequence as the surface collection, applied to ChainReferences.
        /// </summary>
        private void DestroyChainReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection t_EntityReferenceViewModelCollection = m_ChainReferences;
            m_ChainReferences = null;
            RaisePropertyChanged("ChainReferences");
            if (t_EntityReferenceViewModelCollection != null)
            {
                t_EntityReferenceViewModelCollection.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyProjectCurvesUsingProperty()
        {
            m_InPropertyDestroyer = true;
            // The projection-method editor is released like the collections; its own Dispose
            // override then forwards to AssignableProjectMethodEditor.
            EditableProjectMethodViewModel t_EditableProjectMethodViewModel = m_ProjectCurvesUsing;
            m_ProjectCurvesUsing = null;
            // Listeners bound by name to ProjectCurvesUsing receive this change with the field
            // already null.
            RaisePropertyChanged("ProjectCurvesUsing");
            if (t_EditableProjectMethodViewModel != null)
            {
                t_EditableProjectMethodViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyNormalProperty()
        {
            m_InPropertyDestroyer = true;
            // EditableDoubleViewModel is disposed directly because its type is known; a null field
            // is skipped.
            EditableDoubleViewModel t_EditableDoubleViewModel = m_Normal;
            m_Normal = null;
            RaisePropertyChanged("Normal");
            if (t_EditableDoubleViewModel != null)
            {
                t_EditableDoubleViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyExtendCurvesToEdgeProperty()
        {
            m_InPropertyDestroyer = true;
            // Each of the four bool destroyers (ExtendCurvesToEdge, SplitModel,
            // UseCurrentAttributes, KeepOriginalSurface) follows this order: set the flag, detach,
            // notify, dispose.
            EditableBoolViewModel t_EditableBoolViewModel = m_ExtendCurvesToEdge;
            m_ExtendCurvesToEdge = null;
            RaisePropertyChanged("ExtendCurvesToEdge");
            if (t_EditableBoolViewModel != null)
            {
                t_EditableBoolViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroySplitModelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel t_EditableBoolViewModel = m_SplitModel;
            m_SplitModel = null;
            // The string must match the binding name exactly, because PropertyChangedEventArgs
            // carries no link to the field.
            RaisePropertyChanged("SplitModel");
            if (t_EditableBoolViewModel != null)
            {
                t_EditableBoolViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyUseCurrentAttributesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel t_EditableBoolViewModel = m_UseCurrentAttributes;
            m_UseCurrentAttributes = null;
            RaisePropertyChanged("UseCurrentAttributes");
            if (t_EditableBoolViewModel != null)
            {
                t_EditableBoolViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyKeepOriginalSurfaceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel t_EditableBoolViewModel = m_KeepOriginalSurface;
            m_KeepOriginalSurface = null;
            RaisePropertyChanged("KeepOriginalSurface");
            if (t_EditableBoolViewModel != null)
            {
                t_EditableBoolViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayName supplies the label that property grids show; here it matches the property
        /// name.
        /// </summary>
        [DisplayName("RemoveSurfacesCommand")]
        public ICommand RemoveSurfacesCommand
        {
            get => m_RemoveSurfacesCommand;
        }

        private void DestroyRemoveSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_RemoveSurfacesCommand;
            m_RemoveSurfacesCommand = null;
            RaisePropertyChanged("RemoveSurfacesCommand");
            // The as cast yields null both for commands that don't implement IDisposable and for a
            // field already cleared, and both cases skip disposal.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("KeepSideCommand")]
        public ICommand KeepSideCommand
        {
            get => m_KeepSideCommand;
        }

        private void DestroyKeepSideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Example: with a disposable command assigned, the first call nulls the field, raises
            // KeepSideCommand and disposes the command; a second call raises the change again but
            // disposes nothing.
            ICommand command = m_KeepSideCommand;
            m_KeepSideCommand = null;
            RaisePropertyChanged("KeepSideCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectSurfacesCommand")]
        public ICommand SelectSurfacesCommand
        {
            get => m_SelectSurfacesCommand;
        }

        private void DestroySelectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectSurfacesCommand;
            m_SelectSurfacesCommand = null;
            RaisePropertyChanged("SelectSurfacesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectSurfacesCommand")]
        public ICommand ReselectSurfacesCommand
        {
            get => m_ReselectSurfacesCommand;
        }

        private void DestroyReselectSurfacesCommandProperty()
        {
            // The select and reselect commands for surfaces are torn down independently, so
            // destroying one leaves the other field set.
            m_InPropertyDestroyer = true;
            ICommand command = m_ReselectSurfacesCommand;
            m_ReselectSurfacesCommand = null;
            RaisePropertyChanged("ReselectSurfacesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveChainsCommand")]
        public ICommand RemoveChainsCommand
        {
            get => m_RemoveChainsCommand;
        }

        private void DestroyRemoveChainsCommandProperty()
        {
            // Chain commands mirror the surface commands: remove, select and reselect each have
            // their own field and destroyer.
            m_InPropertyDestroyer = true;
            ICommand command = m_RemoveChainsCommand;
            m_RemoveChainsCommand = null;
            RaisePropertyChanged("RemoveChainsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectChainsCommand")]
        public ICommand SelectChainsCommand
        {
            get => m_SelectChainsCommand;
        }

        private void DestroySelectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Listeners are notified with the field already null, before the old command is
            // disposed.
            ICommand command = m_SelectChainsCommand;
            m_SelectChainsCommand = null;
            RaisePropertyChanged("SelectChainsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectChainsCommand")]
        public ICommand ReselectChainsCommand
        {
            get => m_ReselectChainsCommand;
        }

        private void DestroyReselectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ReselectChainsCommand;
            m_ReselectChainsCommand = null;
            RaisePropertyChanged("ReselectChainsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Focus commands come in got/lost pairs for both lists, each in its own field, so tearing
        /// down one side of a pair leaves the other bound.
        /// </summary>
        [DisplayName("SurfaceListGotFocusCommand")]
        public ICommand SurfaceListGotFocusCommand
        {
            get => m_SurfaceListGotFocusCommand;
        }

        private void DestroySurfaceListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SurfaceListGotFocusCommand;
            m_SurfaceListGotFocusCommand = null;
            RaisePropertyChanged("SurfaceListGotFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // KeepAlive comes after Dispose, so this view-model stays reachable for the whole
            // teardown.
            GC.KeepAlive(this);
        }

        [DisplayName("SurfaceListLostFocusCommand")]
        public ICommand SurfaceListLostFocusCommand
        {
            get => m_SurfaceListLostFocusCommand;
        }

        private void DestroySurfaceListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SurfaceListLostFocusCommand;
            m_SurfaceListLostFocusCommand = null;
            RaisePropertyChanged("SurfaceListLostFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ChainListGotFocusCommand")]
        public ICommand ChainListGotFocusCommand
        {
            get => m_ChainListGotFocusCommand;
        }

        private void DestroyChainListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ChainListGotFocusCommand;
            m_ChainListGotFocusCommand = null;
            // Named after the property, so a binding to ChainListGotFocusCommand reads it again
            // and gets null.
            RaisePropertyChanged("ChainListGotFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ChainListLostFocusCommand")]
        public ICommand ChainListLostFocusCommand
        {
            get => m_ChainListLostFocusCommand;
        }

        private void DestroyChainListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ChainListLostFocusCommand;
            m_ChainListLostFocusCommand = null;
            RaisePropertyChanged("ChainListLostFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same shape as the nested editor: the flag is set only on the explicit path, and
        /// base.Dispose runs in a finally with the value received.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // A repeated Dispose(true) skips the assignment but still reaches
                    // base.Dispose(true), so repeat calls are passed on to the base.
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
                // On the finalizer path no state here changes; only base.Dispose(false) runs.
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
    }
    #endregion
}
