/*
 * Holds the state of a mesh-from-entities manager view model built on ManagedViewModelBase. That
 * state is editable sub view models for original-entity handling, the combine flag, mesh
 * tolerance, selection type, new attribute level and color, plus an entity reference collection, a
 * modal content stack and seven commands. Each member has a private destroy method that clears the
 * field, raises PropertyChanged under the member's name and then disposes the old value.
 * Dispose(bool) at every level, including the two nested editable enum wrappers, sets a local
 * disposed flag and passes the same disposing value to its base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.ViewModels
{
    public class MeshFromEntitiesManagerViewModel : ManagedViewModelBase
    {
        /// <summary>
        /// Private to this level; the nested classes keep separate flags with the same name.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Typed to the nested wrapper declared below, whose Dispose override records disposal
        /// before forwarding to OriginalEntityValue.
        /// </summary>
        private EditableOriginalEntityMethodViewModel m_OriginalEntity;

        /// <summary>
        /// EditableBoolViewModel is also used for the two new-attribute flags; each has its own
        /// field and destroy method.
        /// </summary>
        private EditableBoolViewModel m_CombineEntities;

        private EditableDoubleViewModel m_MeshTolerance;

        /// <summary>
        /// Backs the read-only EntityReferences property and is cleared by
        /// DestroyEntityReferencesProperty.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;

        private EditableSelectionTypeViewModel m_SelectionTypeAs;

        /// <summary>
        /// Backs ModalContentStack; like the other members, it is nulled before it is disposed.
        /// </summary>
        private ModalContentBaseViewModelStack m_ModalContentStack;

        private EditableBoolViewModel m_UseNewAttributeLevel;

        private EditableBoolViewModel m_UseNewAttributeColor;

        private EditableIntViewModel m_Level;

        private EditableColorViewModel m_ResultColor;

        /// <summary>
        /// The seven command fields below are each exposed through a read-only property whose
        /// DisplayName matches its own name.
        /// </summary>
        private ICommand m_SelectColorCommand;

        private ICommand m_SelectLevelCommand;

        private ICommand m_SelectGeometryCommand;

        private ICommand m_ReselectGeometryCommand;

        private ICommand m_RemoveGeometryCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        /// <summary>
        /// Only disposing true touches m_IsDisposed. Either way the base Dispose runs with the same disposing
        /// value, because the finally block executes even after the return.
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
                    // Forwards true whatever the flag held, so every Dispose(true) call reaches
                    // the base.
                    base.Dispose(true);
                }
            }
            // Only disposing false gets here, because the disposing branch always returns through
            // its finally.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Members take default values: Keep is 0 and Delete is 1.
        /// </summary>
        public enum OriginalEntityMethod
        {
            Keep,
            Delete
        }

        /// <summary>
        /// Entities is 0 and Facets is 1.
        /// </summary>
        public enum SelectionType
        {
            Entities,
            Facets
        }

        /// <summary>
        /// Nested wrapper over OriginalEntityValue that adds only a disposed flag and a Dispose
        /// override.
        /// </summary>
        public class EditableOriginalEntityMethodViewModel : OriginalEntityValue
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // The finally sends base.Dispose(true) even after the return. A second call also
                // reaches the base, because only the flag update is guarded.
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

        /// <summary>
        /// Same shape as EditableOriginalEntityMethodViewModel, over SelectionTypeValue.
        /// </summary>
        public class EditableSelectionTypeViewModel : SelectionTypeValue
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Disposing true records the flag, then forwards true through the finally.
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
                // Disposing false skips the flag and forwards false to SelectionTypeValue.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void DestroyOriginalEntityProperty()
        {
            // Set first and never cleared by any destroy method, so it stays true once any member
            // has been torn down.
            m_InPropertyDestroyer = true;
            EditableOriginalEntityMethodViewModel originalEntity = m_OriginalEntity;
            // Clearing before the notification means a listener that reads the field gets null,
            // not an object about to be disposed.
            m_OriginalEntity = null;
            RaisePropertyChanged("OriginalEntity");
            // A second call finds null, still raises OriginalEntity and disposes nothing.
            if (originalEntity != null)
            {
                ((IDisposable)originalEntity).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyCombineEntitiesProperty()
        {
            m_InPropertyDestroyer = true;
            // Same clear, notify, dispose order as DestroyOriginalEntityProperty.
            EditableBoolViewModel combineEntities = m_CombineEntities;
            m_CombineEntities = null;
            RaisePropertyChanged("CombineEntities");
            if (combineEntities != null)
            {
                ((IDisposable)combineEntities).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyMeshToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            // The tolerance wrapper follows the same order, so disposal happens after listeners
            // have seen the change.
            EditableDoubleViewModel meshTolerance = m_MeshTolerance;
            m_MeshTolerance = null;
            RaisePropertyChanged("MeshTolerance");
            if (meshTolerance != null)
            {
                ((IDisposable)meshTolerance).Dispose();
            }
            GC.KeepAlive(this);
        }

        public EntityReferenceViewModelCollection EntityReferences => m_EntityReferences;

        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            // The collection is detached first, so its Dispose runs after this view model no
            // longer refers to it.
            EntityReferenceViewModelCollection entityReferences = m_EntityReferences;
            m_EntityReferences = null;
            RaisePropertyChanged("EntityReferences");
            // The null check lets a repeated call pass without disposing anything.
            if (entityReferences != null)
            {
                ((IDisposable)entityReferences).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroySelectionTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            // Uses the nested selection-type wrapper, so its Dispose override sets that wrapper's
            // own flag.
            EditableSelectionTypeViewModel selectionTypeAs = m_SelectionTypeAs;
            m_SelectionTypeAs = null;
            RaisePropertyChanged("SelectionTypeAs");
            if (selectionTypeAs != null)
            {
                ((IDisposable)selectionTypeAs).Dispose();
            }
            GC.KeepAlive(this);
        }

        public ModalContentBaseViewModelStack ModalContentStack => m_ModalContentStack;

        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;
            // The stack is detached, announced, then disposed.
            ModalContentBaseViewModelStack modalContentStack = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");
            if (modalContentStack != null)
            {
                ((IDisposable)modalContentStack).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            // The attribute level and color flags are torn down separately, each with its own
            // notification name.
            EditableBoolViewModel useNewAttributeLevel = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");
            if (useNewAttributeLevel != null)
            {
                ((IDisposable)useNewAttributeLevel).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel useNewAttributeColor = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");
            if (useNewAttributeColor != null)
            {
                ((IDisposable)useNewAttributeColor).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            // The level wrapper follows the same order; a null field is announced but not
            // disposed.
            EditableIntViewModel level = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            if (level != null)
            {
                ((IDisposable)level).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            // The color wrapper follows the same order as the other editable members.
            EditableColorViewModel resultColor = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            if (resultColor != null)
            {
                ((IDisposable)resultColor).Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand => m_SelectColorCommand;

        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand selectColorCommand = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            // The editable members above are cast straight to IDisposable, but commands go through
            // as. A command without IDisposable is dropped instead of raising
            // InvalidCastException.
            IDisposable disposable = selectColorCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand => m_SelectLevelCommand;

        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Same command teardown as DestroySelectColorCommandProperty.
            ICommand selectLevelCommand = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            IDisposable disposable = selectLevelCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectGeometryCommand")]
        public ICommand SelectGeometryCommand => m_SelectGeometryCommand;

        private void DestroySelectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The select, reselect and remove geometry commands each have their own destroy method
            // with this same order.
            ICommand selectGeometryCommand = m_SelectGeometryCommand;
            m_SelectGeometryCommand = null;
            RaisePropertyChanged("SelectGeometryCommand");
            IDisposable disposable = selectGeometryCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectGeometryCommand")]
        public ICommand ReselectGeometryCommand => m_ReselectGeometryCommand;

        private void DestroyReselectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand reselectGeometryCommand = m_ReselectGeometryCommand;
            m_ReselectGeometryCommand = null;
            RaisePropertyChanged("ReselectGeometryCommand");
            IDisposable disposable = reselectGeometryCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveGeometryCommand")]
        public ICommand RemoveGeometryCommand => m_RemoveGeometryCommand;

        private void DestroyRemoveGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand removeGeometryCommand = m_RemoveGeometryCommand;
            m_RemoveGeometryCommand = null;
            RaisePropertyChanged("RemoveGeometryCommand");
            IDisposable disposable = removeGeometryCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand => m_ListGotFocusCommand;

        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand listGotFocusCommand = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disposable = listGotFocusCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand => m_ListLostFocusCommand;

        private void DestroyListLostFocusCommandProperty()
        {
            // Last destroy method; same clear, notify, dispose-if-IDisposable order.
            m_InPropertyDestroyer = true;
            ICommand listLostFocusCommand = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disposable = listLostFocusCommand as IDisposable;
            // A command that is not IDisposable is released only by dropping the reference.
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
