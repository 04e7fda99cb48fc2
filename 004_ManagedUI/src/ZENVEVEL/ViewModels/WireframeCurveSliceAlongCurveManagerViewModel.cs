/*
 * Holds a slice-along-curve view model's child editors (doubles, an int, a string, bools, an
 * entity-reference collection and a spacing-method selector) and its commands, each in a private
 * field. Each Destroy...Property method tears one of them down in a fixed order: it sets the
 * inherited m_InPropertyDestroyer flag, copies and nulls the field, raises PropertyChanged for the
 * matching name, then disposes the old object if it implements IDisposable. Dispose marks this
 * level disposed and continues into DialogViewModel11's Dispose in a finally block.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCurveSliceAlongCurveManagerViewModel : DialogViewModel11
    {
        #region Fields

        /// <summary>
        /// Private, so it is separate from any m_IsDisposed in base classes or in the nested editor
        /// class.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// The child editors below are owned by this view model: each Destroy...Property method
        /// disposes the instance it clears from its field.
        /// </summary>
        private EditableDoubleViewModel m_SpacingDistance;
        private EditableIntViewModel m_SpacingNumber;
        private EditableDoubleViewModel m_ChordHeight;
        private EditableDoubleViewModel m_Margin1;
        private EditableDoubleViewModel m_Margin2;
        private EditableStringViewModel m_ChainName;
        private EntityReferenceViewModelCollection m_EntityReferences;
        private EditableBoolViewModel m_JoinCurvesIntoEntity;
        private EditableBoolViewModel m_CreatePoints;
        private EditableBoolViewModel m_CreatePlaneAtSlice;
        private EditableBoolViewModel m_FindMultipleSolutions;
        private EditableBoolViewModel m_AreMarginsLocked;
        /// <summary>
        /// Holds an instance of the nested editor declared at the end of this class, whose Value is
        /// a SpacingMethod.
        /// </summary>
        private EditableSpacingMethodViewModel m_SpacingBy;
        /// <summary>
        /// Commands are exposed through getter-only properties; each returns null once its
        /// Destroy...Property method has run, so a bound control can see a null command.
        /// </summary>
        private ICommand m_ChainNameGotFocusCommand;
        private ICommand m_ChainNameLostFocusCommand;
        private ICommand m_SelectGeometryCommand;
        private ICommand m_ReselectGeometryCommand;
        private ICommand m_RemoveGeometryCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_AlongChainCommand;
        private ICommand m_AddPlaneCommand;
        private ICommand m_RemoveCommand;
        private ICommand m_ResetCommand;
        #endregion Fields

        private void SynthesizedDestroy()
        {
            // Only flips this level's flag; no child editor or command is disposed by this method.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void SynthesizedCommands()
        {
        }

        #region DestroySpacingDistanceProperty

        /// <summary>
        /// Nulling the field before RaisePropertyChanged means a listener that re-reads
        /// SpacingDistance during the notification gets null rather than the editor about to be
        /// disposed.
        /// </summary>
        private void DestroySpacingDistanceProperty()
        {
            // Set first so that anything checking m_InPropertyDestroyer during the change
            // notification sees true; nothing here sets it back to false.
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel Destroy_SpacingDistance = m_SpacingDistance;
            m_SpacingDistance = null;
            RaisePropertyChanged("SpacingDistance");
            (Destroy_SpacingDistance as IDisposable)?.Dispose();
            // Keeps this view model reachable until the teardown steps above have finished.
            GC.KeepAlive(this);
        }

        #endregion DestroySpacingDistanceProperty

        #region DestroySpacingNumberProperty

        /// <summary>
        /// A second call copies null, raises the SpacingNumber notification again and disposes
        /// nothing, because the null-conditional skips the Dispose call.
        /// </summary>
        private void DestroySpacingNumberProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel Destroy_SpacingNumber = m_SpacingNumber;
            m_SpacingNumber = null;
            RaisePropertyChanged("SpacingNumber");
            (Destroy_SpacingNumber as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroySpacingNumberProperty

        #region DestroyChordHeightProperty

        /// <summary>
        /// Disposal comes after the notification, so listeners hear about the change while the old
        /// ChordHeight editor is still undisposed.
        /// </summary>
        private void DestroyChordHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel Destroy_ChordHeight = m_ChordHeight;
            m_ChordHeight = null;
            RaisePropertyChanged("ChordHeight");
            (Destroy_ChordHeight as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyChordHeightProperty

        #region DestroyMargin1Property

        /// <summary>
        /// Same four-step teardown for Margin1; the as IDisposable test means an object that does
        /// not implement IDisposable is released without any dispose call.
        /// </summary>
        private void DestroyMargin1Property()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel Destroy_Margin1 = m_Margin1;
            m_Margin1 = null;
            RaisePropertyChanged("Margin1");
            (Destroy_Margin1 as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyMargin1Property

        #region DestroyMargin2Property

        /// <summary>
        /// Margin2 is torn down on its own; nothing here keeps the two margin editors or
        /// AreMarginsLocked in step.
        /// </summary>
        private void DestroyMargin2Property()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel Destroy_Margin2 = m_Margin2;
            m_Margin2 = null;
            RaisePropertyChanged("Margin2");
            (Destroy_Margin2 as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyMargin2Property

        #region DestroyChainNameProperty

        /// <summary>
        /// Teardown for the chain-name text editor; the name passed to RaisePropertyChanged must
        /// match the property name for bindings to refresh.
        /// </summary>
        private void DestroyChainNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel Destroy_ChainName = m_ChainName;
            m_ChainName = null;
            RaisePropertyChanged("ChainName");
            (Destroy_ChainName as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyChainNameProperty

        #region EntityReferences value property

        /// <summary>
        /// Gets the entityReferences attribute.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            // Returns the current collection, or null once DestroyEntityReferencesProperty has
            // run; with no setter, only this class can replace it.
            get
            {
                return m_EntityReferences;
            }
        }
        #endregion EntityReferences property

        #region DestroyEntityReferencesProperty

        /// <summary>
        /// A bound list is told the property changed to null before the old collection is disposed.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection Destroy_EntityReferences = m_EntityReferences;
            m_EntityReferences = null;
            RaisePropertyChanged("EntityReferences");
            (Destroy_EntityReferences as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyEntityReferencesProperty

        #region DestroyJoinCurvesIntoEntityProperty

        /// <summary>
        /// Same teardown for JoinCurvesIntoEntity; the local copy is what gets disposed, since the
        /// field is already null by then.
        /// </summary>
        private void DestroyJoinCurvesIntoEntityProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel Destroy_JoinCurvesIntoEntity = m_JoinCurvesIntoEntity;
            m_JoinCurvesIntoEntity = null;
            RaisePropertyChanged("JoinCurvesIntoEntity");
            (Destroy_JoinCurvesIntoEntity as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyJoinCurvesIntoEntityProperty

        #region DestroyCreatePointsProperty

        /// <summary>
        /// Teardown for CreatePoints, in the same flag, null, notify, dispose order as the other
        /// editors.
        /// </summary>
        private void DestroyCreatePointsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel Destroy_CreatePoints = m_CreatePoints;
            m_CreatePoints = null;
            RaisePropertyChanged("CreatePoints");
            (Destroy_CreatePoints as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyCreatePointsProperty

        #region DestroyCreatePlaneAtSliceProperty

        /// <summary>
        /// For CreatePlaneAtSlice; once the field is nulled, the local copy is the only reference
        /// this class still holds when Dispose is called.
        /// </summary>
        private void DestroyCreatePlaneAtSliceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel Destroy_CreatePlaneAtSlice = m_CreatePlaneAtSlice;
            m_CreatePlaneAtSlice = null;
            RaisePropertyChanged("CreatePlaneAtSlice");
            (Destroy_CreatePlaneAtSlice as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyCreatePlaneAtSliceProperty

        #region DestroyFindMultipleSolutionsProperty

        /// <summary>
        /// For FindMultipleSolutions; if the field is already null, the notification is still
        /// raised and no dispose call is made.
        /// </summary>
        private void DestroyFindMultipleSolutionsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel Destroy_FindMultipleSolutions = m_FindMultipleSolutions;
            m_FindMultipleSolutions = null;
            RaisePropertyChanged("FindMultipleSolutions");
            (Destroy_FindMultipleSolutions as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyFindMultipleSolutionsProperty

        #region DestroyAreMarginsLockedProperty

        /// <summary>
        /// For AreMarginsLocked; clearing it does not touch Margin1 or Margin2.
        /// </summary>
        private void DestroyAreMarginsLockedProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel Destroy_AreMarginsLocked = m_AreMarginsLocked;
            m_AreMarginsLocked = null;
            RaisePropertyChanged("AreMarginsLocked");
            (Destroy_AreMarginsLocked as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyAreMarginsLockedProperty

        #region DestroySpacingByProperty

        /// <summary>
        /// The disposed object is the nested EditableSpacingMethodViewModel, whose Dispose(true)
        /// passes through EditableEnumViewModel6 down to EditableEnumViewModelBase4, where the two
        /// native observers are detached and their handles disposed.
        /// </summary>
        private void DestroySpacingByProperty()
        {
            m_InPropertyDestroyer = true;
            EditableSpacingMethodViewModel Destroy_SpacingBy = m_SpacingBy;
            m_SpacingBy = null;
            RaisePropertyChanged("SpacingBy");
            (Destroy_SpacingBy as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroySpacingByProperty

        #region ChainNameGotFocusCommand command property

        /// <summary>
        /// Gets the ChainNameGotFocusCommand command.
        /// </summary>
        [DisplayName("ChainNameGotFocusCommand")]
        public ICommand ChainNameGotFocusCommand { get { return m_ChainNameGotFocusCommand; } }
        #endregion ChainNameGotFocusCommand property

        #region DestroyChainNameGotFocusCommandProperty

        /// <summary>
        /// Command teardown mirrors the editor teardown; a command that is not IDisposable is only
        /// released, not disposed.
        /// </summary>
        private void DestroyChainNameGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ChainNameGotFocusCommand = m_ChainNameGotFocusCommand;
            m_ChainNameGotFocusCommand = null;
            RaisePropertyChanged("ChainNameGotFocusCommand");
            (Destroy_ChainNameGotFocusCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyChainNameGotFocusCommandProperty

        #region ChainNameLostFocusCommand command property

        /// <summary>
        /// Gets the ChainNameLostFocusCommand command.
        /// </summary>
        [DisplayName("ChainNameLostFocusCommand")]
        public ICommand ChainNameLostFocusCommand { get { return m_ChainNameLostFocusCommand; } }
        #endregion ChainNameLostFocusCommand property

        #region DestroyChainNameLostFocusCommandProperty

        /// <summary>
        /// For ChainNameLostFocusCommand; after this its getter returns null.
        /// </summary>
        private void DestroyChainNameLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ChainNameLostFocusCommand = m_ChainNameLostFocusCommand;
            m_ChainNameLostFocusCommand = null;
            RaisePropertyChanged("ChainNameLostFocusCommand");
            (Destroy_ChainNameLostFocusCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyChainNameLostFocusCommandProperty

        #region SelectGeometryCommand command property

        /// <summary>
        /// Gets the SelectGeometryCommand command.
        /// </summary>
        [DisplayName("SelectGeometryCommand")]
        public ICommand SelectGeometryCommand { get { return m_SelectGeometryCommand; } }
        #endregion SelectGeometryCommand property

        #region DestroySelectGeometryCommandProperty

        /// <summary>
        /// For SelectGeometryCommand, in the same order: flag, copy, null, notify, dispose.
        /// </summary>
        private void DestroySelectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_SelectGeometryCommand = m_SelectGeometryCommand;
            m_SelectGeometryCommand = null;
            RaisePropertyChanged("SelectGeometryCommand");
            (Destroy_SelectGeometryCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroySelectGeometryCommandProperty

        #region ReselectGeometryCommand command property

        /// <summary>
        /// Gets the ReselectGeometryCommand command.
        /// </summary>
        [DisplayName("ReselectGeometryCommand")]
        public ICommand ReselectGeometryCommand { get { return m_ReselectGeometryCommand; } }
        #endregion ReselectGeometryCommand property

        #region DestroyReselectGeometryCommandProperty

        /// <summary>
        /// For ReselectGeometryCommand; SelectGeometryCommand keeps its own field and is not
        /// affected.
        /// </summary>
        private void DestroyReselectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ReselectGeometryCommand = m_ReselectGeometryCommand;
            m_ReselectGeometryCommand = null;
            RaisePropertyChanged("ReselectGeometryCommand");
            (Destroy_ReselectGeometryCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyReselectGeometryCommandProperty

        #region RemoveGeometryCommand command property

        /// <summary>
        /// Gets the RemoveGeometryCommand command.
        /// </summary>
        [DisplayName("RemoveGeometryCommand")]
        public ICommand RemoveGeometryCommand { get { return m_RemoveGeometryCommand; } }
        #endregion RemoveGeometryCommand property

        #region DestroyRemoveGeometryCommandProperty

        /// <summary>
        /// For RemoveGeometryCommand; a repeated call raises the notification again with nothing to
        /// dispose.
        /// </summary>
        private void DestroyRemoveGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_RemoveGeometryCommand = m_RemoveGeometryCommand;
            m_RemoveGeometryCommand = null;
            RaisePropertyChanged("RemoveGeometryCommand");
            (Destroy_RemoveGeometryCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyRemoveGeometryCommandProperty

        #region ListGotFocusCommand command property

        /// <summary>
        /// Gets the ListGotFocusCommand command.
        /// </summary>
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }
        #endregion ListGotFocusCommand property

        #region DestroyListGotFocusCommandProperty

        /// <summary>
        /// For ListGotFocusCommand; the DisplayName on its getter and the notification raised here
        /// use the same string.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ListGotFocusCommand = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            (Destroy_ListGotFocusCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyListGotFocusCommandProperty

        #region ListLostFocusCommand command property

        /// <summary>
        /// Gets the ListLostFocusCommand command.
        /// </summary>
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }
        #endregion ListLostFocusCommand property

        #region DestroyListLostFocusCommandProperty

        /// <summary>
        /// For ListLostFocusCommand, torn down separately from ListGotFocusCommand.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ListLostFocusCommand = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            (Destroy_ListLostFocusCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyListLostFocusCommandProperty

        #region AlongChainCommand command property

        /// <summary>
        /// Gets the AlongChainCommand command.
        /// </summary>
        [DisplayName("AlongChainCommand")]
        public ICommand AlongChainCommand { get { return m_AlongChainCommand; } }
        #endregion AlongChainCommand property

        #region DestroyAlongChainCommandProperty

        /// <summary>
        /// For AlongChainCommand; GC.KeepAlive at the end keeps this object alive until the old
        /// command's Dispose has returned.
        /// </summary>
        private void DestroyAlongChainCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_AlongChainCommand = m_AlongChainCommand;
            m_AlongChainCommand = null;
            RaisePropertyChanged("AlongChainCommand");
            (Destroy_AlongChainCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyAlongChainCommandProperty

        #region AddPlaneCommand command property

        /// <summary>
        /// Gets the AddPlaneCommand command.
        /// </summary>
        [DisplayName("AddPlaneCommand")]
        public ICommand AddPlaneCommand { get { return m_AddPlaneCommand; } }
        #endregion AddPlaneCommand property

        #region DestroyAddPlaneCommandProperty

        /// <summary>
        /// For AddPlaneCommand, following the same pattern.
        /// </summary>
        private void DestroyAddPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_AddPlaneCommand = m_AddPlaneCommand;
            m_AddPlaneCommand = null;
            RaisePropertyChanged("AddPlaneCommand");
            (Destroy_AddPlaneCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyAddPlaneCommandProperty

        #region RemoveCommand command property

        /// <summary>
        /// Gets the RemoveCommand command.
        /// </summary>
        [DisplayName("RemoveCommand")]
        public ICommand RemoveCommand { get { return m_RemoveCommand; } }
        #endregion RemoveCommand property

        #region DestroyRemoveCommandProperty

        /// <summary>
        /// For RemoveCommand, a separate field from RemoveGeometryCommand.
        /// </summary>
        private void DestroyRemoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_RemoveCommand = m_RemoveCommand;
            m_RemoveCommand = null;
            RaisePropertyChanged("RemoveCommand");
            (Destroy_RemoveCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyRemoveCommandProperty

        #region ResetCommand command property

        /// <summary>
        /// Gets the ResetCommand command.
        /// </summary>
        [DisplayName("ResetCommand")]
        public ICommand ResetCommand { get { return m_ResetCommand; } }
        #endregion ResetCommand property

        #region DestroyResetCommandProperty

        /// <summary>
        /// For ResetCommand, with the same ordering rules as the other command teardowns.
        /// </summary>
        private void DestroyResetCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_ResetCommand = m_ResetCommand;
            m_ResetCommand = null;
            RaisePropertyChanged("ResetCommand");
            (Destroy_ResetCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyResetCommandProperty

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Derived-first teardown: this level marks itself disposed only when disposing is
            // true, and base.Dispose runs in finally even if that step throws.
            try
            {
                if (disposing)
                {
                    SynthesizedDestroy();
                }
            }
            finally
            {
                // Runs when disposing is false as well, so the base class still gets its
                // finalizer-path call although this level does nothing then.
                base.Dispose(disposing);
            }
        }

        #region EditableSpacingMethodViewModel sub-item viewmodel class

        public partial class EditableSpacingMethodViewModel : EditableEnumViewModel6
        {
            #region Fields
            /// <summary>
            /// The nested spacing-method editor adds one more level above EditableEnumViewModel6;
            /// this private flag is separate from the outer class's flag and from the flags of its
            /// bases.
            /// </summary>
            private bool m_IsDisposed;
            #endregion Fields

            /// <summary>
            /// Sets only this level's flag; the native observer teardown happens further down the
            /// chain in EditableEnumViewModelBase4.
            /// </summary>
            private void SynthesizedDestroy()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            private void SynthesizedCommands()
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Marks this level first, then hands off to EditableEnumViewModel6.Dispose, which
                // in turn reaches the base enum editor.
                try
                {
                    if (disposing)
                    {
                        SynthesizedDestroy();
                    }
                }
                finally
                {
                    // In finally, so the base chain runs on both the disposing and finalizer paths
                    // even if the step above throws.
                    base.Dispose(disposing);
                }
            }
        }

        #endregion EditableSpacingMethodViewModel sub-item viewmodel class
    }
}
