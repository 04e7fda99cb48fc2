/*
 * Connects a native drafting hole-table manager to a bindable UI.
 * DraftingHoleTableManagerViewModel turns the manager's actions into commands and its values into
 * bool and double view models, and registers one destroyer for each property. Each destroyer
 * clears its property, announces the change and then disposes it. Three string commands parse an
 * enum name or number and set the label, size or list option. The handle classes hold a pointer to
 * a native block, read the interface pointer stored in its first slot, and release it differently
 * for explicit disposal and finalization. FacetSelectionViewModel and EditableBrushViewModel pair
 * such a handle with an observer handle, locked event accessors and a destroyer list, and dispose
 * the view model, then the observer, then the native model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.ViewModels
{
public partial class DraftingHoleTableManagerViewModel : HoleTableButtonCommandsViewModel
{
    /// <summary>
    /// Becomes true on the first Dispose(true) or DisposeFields call. Both check it first, so
    /// neither repeats its work.
    /// </summary>
    bool m_IsDisposed;
    /// <summary>
    /// The values are explicit ints. OnEnumAlignLabelToCommand accepts either a member name or its
    /// number as text, so "Endpoint" and "1" give the same member.
    /// </summary>
    public enum LabelAlignment : int
        {
            Center = 0,

            Endpoint = 1,

            Midpoint = 2,

        }

        /// <summary>
        /// OnEnumGenerateListByCommand parses into this type. Only 0 to 4 are defined members, and
        /// Count is 0.
        /// </summary>
        public enum ListMethod : int
        {
            Count = 0,

            LocationsRelativeToCPlane = 1,

            LocationsRelativeToTPlane = 2,

            LocationsRelativeToWCS = 3,

            LocationsRelativeToWorld = 4,

        }

        /// <summary>
        /// OnEnumDisplaySizeAsCommand parses into this type. Diameter is 0 and Radius is 1.
        /// </summary>
        public enum SizeDimension : int
        {
            Diameter = 0,

            Radius = 1,

        }

        /// <summary>
        /// Each command field is created once in the constructor and set to null by its own
        /// Destroy...Property method. Its getter returns null after that.
        /// </summary>
        ICommand m_RemoveCommand;
        ICommand m_ReverseCommand;
        ICommand m_MoveCommand;
        ICommand m_ReverseAllCommand;
        ICommand m_RemoveAllCommand;
        ICommand m_DeleteCommand;
        ICommand m_CreateActiveReportsCommand;
        ICommand m_HolesListGotFocusCommand;
        ICommand m_HolesListLostFocusCommand;
        ICommand m_EnumAlignLabelToCommand;
        ICommand m_EnumDisplaySizeAsCommand;
        ICommand m_EnumGenerateListByCommand;
        /// <summary>
        /// These wrap the manager's bool and double values. Each is created from a manager getter,
        /// then nulled and disposed by its destroyer.
        /// </summary>
        EditableBoolViewModel m_SelectWireframe;
        EditableBoolViewModel m_SelectFaces;
        EditableBoolViewModel m_SelectEdges;
        EditableBoolViewModel m_SelectBodies;
        EditableBoolViewModel m_RelativeToOrigin;
        EditableBoolViewModel m_DisplayAs2D;
        EditableBoolViewModel m_DisplayTable;
        EditableBoolViewModel m_DisplayArrows;
        EditableDoubleViewModel m_TextHeight;
        EditableDoubleViewModel m_PercentageOfDiameter;
        EditableDoubleViewModel m_MaximumHeight;
        /// <summary>
        /// This collection is not built from the manager, unlike the fields above.
        /// </summary>
        EntityReferenceViewModelCollection m_Holes;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// Each property registers its destroyer, which clears it, announces it and disposes it.
        /// </summary>
        public unsafe DraftingHoleTableManagerViewModel(IDraftingHoleTableManager* manager)
            : base(manager)
        {
            // Each lambda reads RawNativeModel when the command executes, not when it is created,
            // and ignores its parameter. Each command is built before its destroyer is registered,
            // so a destroyer always has a field to clear.
            m_RemoveCommand = new DelegateCommand<object>(parameter => RawNativeModel->Remove());
            RegisterPropertyDestroyer(DestroyRemoveCommandProperty);
            m_ReverseCommand = new DelegateCommand<object>(parameter => RawNativeModel->Reverse());
            RegisterPropertyDestroyer(DestroyReverseCommandProperty);
            m_MoveCommand = new DelegateCommand<object>(parameter => RawNativeModel->Move());
            RegisterPropertyDestroyer(DestroyMoveCommandProperty);
            m_ReverseAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReverseAll());
            RegisterPropertyDestroyer(DestroyReverseAllCommandProperty);
            m_RemoveAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveAll());
            RegisterPropertyDestroyer(DestroyRemoveAllCommandProperty);
            m_DeleteCommand = new DelegateCommand<object>(parameter => RawNativeModel->Delete());
            RegisterPropertyDestroyer(DestroyDeleteCommandProperty);
            m_CreateActiveReportsCommand = new DelegateCommand<object>(parameter => RawNativeModel->CreateActiveReports());
            RegisterPropertyDestroyer(DestroyCreateActiveReportsCommandProperty);
            m_HolesListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->HolesListGotFocus());
            RegisterPropertyDestroyer(DestroyHolesListGotFocusCommandProperty);
            m_HolesListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->HolesListLostFocus());
            RegisterPropertyDestroyer(DestroyHolesListLostFocusCommandProperty);
            // These three commands take a string, an enum member name or number, and pass it to
            // the matching OnEnum... handler.
            m_EnumAlignLabelToCommand = new DelegateCommand<string>(OnEnumAlignLabelToCommand);
            RegisterPropertyDestroyer(DestroyEnumAlignLabelToCommandProperty);
            m_EnumDisplaySizeAsCommand = new DelegateCommand<string>(OnEnumDisplaySizeAsCommand);
            RegisterPropertyDestroyer(DestroyEnumDisplaySizeAsCommandProperty);
            m_EnumGenerateListByCommand = new DelegateCommand<string>(OnEnumGenerateListByCommand);
            RegisterPropertyDestroyer(DestroyEnumGenerateListByCommandProperty);
            // Each getter's result is wrapped immediately, and the next line registers the
            // destroyer that will later release the wrapper.
            m_SelectWireframe = new EditableBoolViewModel(manager->GetSelectWireframe());
            RegisterPropertyDestroyer(DestroySelectWireframeProperty);
            m_SelectFaces = new EditableBoolViewModel(manager->GetSelectFaces());
            RegisterPropertyDestroyer(DestroySelectFacesProperty);
            m_SelectEdges = new EditableBoolViewModel(manager->GetSelectEdges());
            RegisterPropertyDestroyer(DestroySelectEdgesProperty);
            m_SelectBodies = new EditableBoolViewModel(manager->GetSelectBodies());
            RegisterPropertyDestroyer(DestroySelectBodiesProperty);
            m_RelativeToOrigin = new EditableBoolViewModel(manager->GetRelativeToOrigin());
            RegisterPropertyDestroyer(DestroyRelativeToOriginProperty);
            m_DisplayAs2D = new EditableBoolViewModel(manager->GetDisplayAs2D());
            RegisterPropertyDestroyer(DestroyDisplayAs2DProperty);
            m_DisplayTable = new EditableBoolViewModel(manager->GetDisplayTable());
            RegisterPropertyDestroyer(DestroyDisplayTableProperty);
            m_DisplayArrows = new EditableBoolViewModel(manager->GetDisplayArrows());
            RegisterPropertyDestroyer(DestroyDisplayArrowsProperty);
            m_TextHeight = new EditableDoubleViewModel(manager->GetTextHeight());
            RegisterPropertyDestroyer(DestroyTextHeightProperty);
            m_PercentageOfDiameter = new EditableDoubleViewModel(manager->GetPercentageOfDiameter());
            RegisterPropertyDestroyer(DestroyPercentageOfDiameterProperty);
            m_MaximumHeight = new EditableDoubleViewModel(manager->GetMaximumHeight());
            RegisterPropertyDestroyer(DestroyMaximumHeightProperty);
            // The collection starts empty. Nothing in the constructor fills it.
            m_Holes = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyHolesProperty);
            // This is called last, so every field above is assigned and every destroyer registered
            // before it runs.
            ObserveEnumValues(manager);
        }

        /// <summary>
        /// Sets the flag the first time only. A second call finds it true and does nothing.
        /// </summary>
        private void DisposeFields()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void DetachFromEvents()
        {
        }

        /// <summary>
        /// DisplayName repeats the property name, which is also the string its destroyer passes to
        /// RaisePropertyChanged.
        /// </summary>
        [DisplayName("RemoveCommand")]
        public ICommand RemoveCommand
        {
            get { return m_RemoveCommand; }
        }

        /// <summary>
        /// Every Destroy...Property method follows the same four steps in the same order: mark the
        /// destroyer flag, clear the field, announce the change, dispose the old value.
        /// </summary>
        private void DestroyRemoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The local keeps the old command so it can still be disposed after the field is
            // cleared.
            var localvalue = m_RemoveCommand;
            m_RemoveCommand = null;
            // The event is raised after the field is nulled but before disposal. A binding that
            // re-reads RemoveCommand therefore gets null, not an object about to be disposed.
            RaisePropertyChanged("RemoveCommand");
            // The field is typed ICommand, so the command is disposed only if its runtime object
            // implements IDisposable. A null field also fails the is-test, so a second call
            // disposes nothing.
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            // Keeps this instance reachable until this point, so it cannot be collected while the
            // method is still running.
            GC.KeepAlive(this);
        }

        [DisplayName("ReverseCommand")]
        public ICommand ReverseCommand
        {
            get { return m_ReverseCommand; }
        }

        /// <summary>
        /// Same steps as DestroyRemoveCommandProperty, applied to ReverseCommand.
        /// </summary>
        private void DestroyReverseCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_ReverseCommand;
            m_ReverseCommand = null;
            RaisePropertyChanged("ReverseCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("MoveCommand")]
        public ICommand MoveCommand
        {
            get { return m_MoveCommand; }
        }

        private void DestroyMoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_MoveCommand;
            m_MoveCommand = null;
            RaisePropertyChanged("MoveCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReverseAllCommand")]
        public ICommand ReverseAllCommand
        {
            get { return m_ReverseAllCommand; }
        }

        private void DestroyReverseAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_ReverseAllCommand;
            m_ReverseAllCommand = null;
            RaisePropertyChanged("ReverseAllCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveAllCommand")]
        public ICommand RemoveAllCommand
        {
            get { return m_RemoveAllCommand; }
        }

        private void DestroyRemoveAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_RemoveAllCommand;
            m_RemoveAllCommand = null;
            RaisePropertyChanged("RemoveAllCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        private void DestroyDeleteCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_DeleteCommand;
            m_DeleteCommand = null;
            RaisePropertyChanged("DeleteCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CreateActiveReportsCommand")]
        public ICommand CreateActiveReportsCommand
        {
            get { return m_CreateActiveReportsCommand; }
        }

        private void DestroyCreateActiveReportsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_CreateActiveReportsCommand;
            m_CreateActiveReportsCommand = null;
            RaisePropertyChanged("CreateActiveReportsCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HolesListGotFocusCommand")]
        public ICommand HolesListGotFocusCommand
        {
            get { return m_HolesListGotFocusCommand; }
        }

        private void DestroyHolesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_HolesListGotFocusCommand;
            m_HolesListGotFocusCommand = null;
            RaisePropertyChanged("HolesListGotFocusCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HolesListLostFocusCommand")]
        public ICommand HolesListLostFocusCommand
        {
            get { return m_HolesListLostFocusCommand; }
        }

        private void DestroyHolesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_HolesListLostFocusCommand;
            m_HolesListLostFocusCommand = null;
            RaisePropertyChanged("HolesListLostFocusCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumAlignLabelToCommand")]
        public ICommand EnumAlignLabelToCommand
        {
            get { return m_EnumAlignLabelToCommand; }
        }

        /// <summary>
        /// This clears the command that routes label-alignment strings to
        /// OnEnumAlignLabelToCommand. After it runs, the binding sees null and the handler can no
        /// longer be reached through it.
        /// </summary>
        private void DestroyEnumAlignLabelToCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_EnumAlignLabelToCommand;
            m_EnumAlignLabelToCommand = null;
            RaisePropertyChanged("EnumAlignLabelToCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumDisplaySizeAsCommand")]
        public ICommand EnumDisplaySizeAsCommand
        {
            get { return m_EnumDisplaySizeAsCommand; }
        }

        private void DestroyEnumDisplaySizeAsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_EnumDisplaySizeAsCommand;
            m_EnumDisplaySizeAsCommand = null;
            RaisePropertyChanged("EnumDisplaySizeAsCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumGenerateListByCommand")]
        public ICommand EnumGenerateListByCommand
        {
            get { return m_EnumGenerateListByCommand; }
        }

        private void DestroyEnumGenerateListByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_EnumGenerateListByCommand;
            m_EnumGenerateListByCommand = null;
            RaisePropertyChanged("EnumGenerateListByCommand");
            if (localvalue is IDisposable)
                (localvalue as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This returns null once DestroySelectWireframeProperty has run. A binding is told through
        /// the PropertyChanged event raised in that method.
        /// </summary>
        public EditableBoolViewModel SelectWireframe
        {
            get { return m_SelectWireframe; }
        }

        /// <summary>
        /// Same order as the command destroyers. The field's static type is disposable, so a plain
        /// null check replaces the is-test.
        /// </summary>
        private void DestroySelectWireframeProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_SelectWireframe;
            m_SelectWireframe = null;
            RaisePropertyChanged("SelectWireframe");
            // A repeated call finds the field already null and skips Dispose, so the wrapper is
            // disposed at most once by this path.
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel SelectFaces
        {
            get { return m_SelectFaces; }
        }

        private void DestroySelectFacesProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_SelectFaces;
            m_SelectFaces = null;
            RaisePropertyChanged("SelectFaces");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel SelectEdges
        {
            get { return m_SelectEdges; }
        }

        private void DestroySelectEdgesProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_SelectEdges;
            m_SelectEdges = null;
            RaisePropertyChanged("SelectEdges");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel SelectBodies
        {
            get { return m_SelectBodies; }
        }

        private void DestroySelectBodiesProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_SelectBodies;
            m_SelectBodies = null;
            RaisePropertyChanged("SelectBodies");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel RelativeToOrigin
        {
            get { return m_RelativeToOrigin; }
        }

        private void DestroyRelativeToOriginProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_RelativeToOrigin;
            m_RelativeToOrigin = null;
            RaisePropertyChanged("RelativeToOrigin");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel DisplayAs2D
        {
            get { return m_DisplayAs2D; }
        }

        private void DestroyDisplayAs2DProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_DisplayAs2D;
            m_DisplayAs2D = null;
            RaisePropertyChanged("DisplayAs2D");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel DisplayTable
        {
            get { return m_DisplayTable; }
        }

        private void DestroyDisplayTableProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_DisplayTable;
            m_DisplayTable = null;
            RaisePropertyChanged("DisplayTable");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel DisplayArrows
        {
            get { return m_DisplayArrows; }
        }

        private void DestroyDisplayArrowsProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_DisplayArrows;
            m_DisplayArrows = null;
            RaisePropertyChanged("DisplayArrows");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The double wrappers follow the same rules as the bool ones: null after their destroyer
        /// runs, disposed once.
        /// </summary>
        public EditableDoubleViewModel TextHeight
        {
            get { return m_TextHeight; }
        }

        private void DestroyTextHeightProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_TextHeight;
            m_TextHeight = null;
            RaisePropertyChanged("TextHeight");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableDoubleViewModel PercentageOfDiameter
        {
            get { return m_PercentageOfDiameter; }
        }

        private void DestroyPercentageOfDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_PercentageOfDiameter;
            m_PercentageOfDiameter = null;
            RaisePropertyChanged("PercentageOfDiameter");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        public EditableDoubleViewModel MaximumHeight
        {
            get { return m_MaximumHeight; }
        }

        private void DestroyMaximumHeightProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_MaximumHeight;
            m_MaximumHeight = null;
            RaisePropertyChanged("MaximumHeight");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Starts as the empty collection created in the constructor and becomes null once
        /// DestroyHolesProperty runs.
        /// </summary>
        public EntityReferenceViewModelCollection Holes
        {
            get { return m_Holes; }
        }

        /// <summary>
        /// The collection is disposed after the null is announced, so bound lists stop reading it
        /// before it is torn down.
        /// </summary>
        private void DestroyHolesProperty()
        {
            m_InPropertyDestroyer = true;
            var localvalue = m_Holes;
            m_Holes = null;
            RaisePropertyChanged("Holes");
            if (localvalue != null)
                localvalue.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// On explicit disposal, this sets the flag and then always calls base.Dispose(true) from
        /// the finally. On the finalizer path it only calls base.Dispose(false).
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
                }
                finally
                {
                    // Because this call is in a finally, the base class's cleanup runs even if the
                    // guarded block throws.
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

        /// <summary>
        /// The command's string parameter is parsed into LabelAlignment and assigned to
        /// AlignLabelTo.
        /// </summary>
        private void OnEnumAlignLabelToCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Midpoint" and "2" both give Midpoint. "midpoint"
            // throws ArgumentException, and null throws ArgumentNullException. A numeric string
            // such as "9" parses without error to an undefined value 9.
            AlignLabelTo = (LabelAlignment)Enum.Parse(typeof(LabelAlignment), value);
            // Keeps this view model reachable until the property setter has returned.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Parses the same way as OnEnumAlignLabelToCommand. "Radius" and "1" both give
        /// SizeDimension.Radius.
        /// </summary>
        private void OnEnumDisplaySizeAsCommand(string value)
        {
            DisplaySizeAs = (SizeDimension)Enum.Parse(typeof(SizeDimension), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "LocationsRelativeToWCS" and "3" both give the same ListMethod member. Unknown names
        /// throw before GenerateListBy is touched.
        /// </summary>
        private void OnEnumGenerateListByCommand(string value)
        {
            GenerateListBy = (ListMethod)Enum.Parse(typeof(ListMethod), value);
            GC.KeepAlive(this);
        }
}
}

public sealed partial class FacetSelectionHandle : IDisposable
{
    /// <summary>
    /// Points at a native block. The first pointer-sized slot of that block holds the
    /// ICADFacetSelection pointer.
    /// </summary>
    private unsafe NativeInterop.OpaqueBlock26* pPtr;
    /// <summary>
    /// Reads the first slot again on every call instead of keeping a copy, so each call returns
    /// whatever the slot holds at that moment.
    /// </summary>
    public unsafe ICADFacetSelection* GetNativeFacetSelection()
    {
        var result = *(ICADFacetSelection**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Does the same read as GetNativeFacetSelection. Both methods return the same pointer.
    /// </summary>
    public unsafe ICADFacetSelection* @op_MemberSelection()
    {
        var result = *(ICADFacetSelection**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Releases the native block through Module1. Pointers obtained earlier from this handle
    /// must not be used afterwards.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetFacetSelectionPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// disposing true, the Dispose() path, runs DestroyHandle. false, the finalizer path, runs
    /// FinalizeHandle instead.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Called after DestroyHandle has run, so the runtime skips finalization and FinalizeHandle
        // is not run for this object afterwards.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverHandle16 : IDisposable
{
    /// <summary>
    /// Pointer to a native observer record. No accessor exposes it; it is used only by reset and
    /// the disposal helpers.
    /// </summary>
    private unsafe NativeInterop.NativeRecord103* pPtr;
    /// <summary>
    /// Passes the record pointer to Module1.ResetModelObserverPointer, then keeps the handle
    /// reachable until that call returns.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Same split as FacetSelectionHandle: DestroyHandle for explicit disposal, FinalizeHandle for
    /// finalization.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class FacetSelectionViewModel : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Public static strings: a property name and three severity labels. Both view model
        /// classes below declare identical copies.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";
        /// <summary>
        /// The backing delegate for PropertyChanged, replaced as a whole by the add and remove
        /// accessors.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the native facet-selection handle. RawNativeModel reads through it, and
        /// Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::FacetSelectionHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// The observer handle, disposed before m_spNativeModel during Dispose(true).
        /// </summary>
        private readonly global::ModelObserverHandle16 m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast list of destroyers, appended in registration order by
        /// RegisterPropertyDestroyer, with duplicates refused.
        /// </summary>
        private Action m_PropertyDestroyer;

        private void InitializeFields()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks the instance. Concurrent add and remove
            // calls therefore cannot interleave their read-combine-write steps and lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local means a remove on another thread, which may set the field to
            // null, cannot make the check and the call see different values.
            var eventCopy = m_PropertyChanged;
            if (eventCopy != null)
            {
                eventCopy(sender, args);
            }
        }

        /// <summary>
        /// Wraps the name in PropertyChangedEventArgs and raises it with this instance as the
        /// sender.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            var eventCopy = m_ErrorsChanged;
            if (eventCopy != null)
            {
                eventCopy(sender, args);
            }
        }

        /// <summary>
        /// Browsable(false) keeps the raw pointer out of property grids. The class-level
        /// ExpandableObjectConverter lets a grid expand the other properties.
        /// </summary>
        [Browsable(false)]
        public unsafe ICADFacetSelection* RawNativeModel
        {
            get
            {
                // Goes through the handle on each access, so the result follows the handle's
                // current first slot.
                var result = m_spNativeModel.GetNativeFacetSelection();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Adds a destroyer to m_PropertyDestroyer unless it is already in the list.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares the target and the method. Registering A, B, then A again
            // leaves A followed by B, and the second A is ignored. Each call scans the whole list.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Delegate.Combine appends to the end, so invocation order follows the order of
                // first registration.
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, it tears down in a fixed order: DestroyViewModel, then the observer
        /// handle, then the native model handle. With disposing false it does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs first, while both handles are still alive.
                    DestroyViewModel();
                }
                finally
                {
                    // Nesting each step in the previous step's finally means the observer and then
                    // the native model are disposed even if an earlier step throws.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // Disposed last, after the observer has been released.
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the full Dispose(true) sequence, then suppresses finalization so the false path
        /// does not run afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Wraps the name in DataErrorsChangedEventArgs and raises ErrorsChanged with this instance
        /// as the sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}

public sealed partial class BrushTypeHandle : IDisposable
{
    /// <summary>
    /// The first slot of this native block holds an ICADFacetSelection.IEditableBrushType pointer.
    /// </summary>
    private unsafe NativeInterop.OpaqueBlock25* pPtr;
    /// <summary>
    /// Re-reads that slot on each call. op_MemberSelection below returns the same pointer.
    /// </summary>
    public unsafe ICADFacetSelection.IEditableBrushType* GetNativeBrushType()
    {
        var result = *(ICADFacetSelection.IEditableBrushType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    public unsafe ICADFacetSelection.IEditableBrushType* @op_MemberSelection()
    {
        var result = *(ICADFacetSelection.IEditableBrushType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Hands pBlock's pointer to Module1.ResetBrushTypePointer and keeps the handle reachable until
    /// that call returns.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetBrushTypePointer(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class BrushTypeObserverHandle : IDisposable
{
    /// <summary>
    /// Pointer to a native observer record, used only by reset and the disposal helpers.
    /// </summary>
    private unsafe NativeInterop.NativeRecord102* pPtr;
    public unsafe void reset()
    {
        Module1.ResetBrushTypeObserverPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// DestroyHandle runs on explicit disposal and FinalizeHandle on the finalizer path, as in the
    /// other handles.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableBrushViewModel : IViewModelBase, IDisposable
    {
        /// <summary>
        /// This class has the same shape as FacetSelectionViewModel, but over an IEditableBrushType
        /// handle. It adds get-only HasErrors and IsInvalid.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the brush-type handle. Dispose(true) disposes it after the observer handle.
        /// </summary>
        protected readonly global::BrushTypeHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::BrushTypeObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        private void InitializeFields()
        {
        }

        /// <summary>
        /// Locked on the instance for the same reason as FacetSelectionViewModel's accessors:
        /// concurrent add and remove calls cannot lose handlers.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copies the delegate to a local before the null check, so a concurrent removal cannot
            // cause a null invocation.
            var eventCopy = m_PropertyChanged;
            if (eventCopy != null)
            {
                eventCopy(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A get-only auto-property, so it can be assigned only during construction. The U1
        /// attribute marshals the bool as a single byte.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]get;
        }

        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            var eventCopy = m_ErrorsChanged;
            if (eventCopy != null)
            {
                eventCopy(sender, args);
            }
        }
        /// <summary>
        /// Raises ErrorsChanged for the given property name, with this instance as the sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Also get-only and marshalled as one byte. Its name matches the IsInvalidPropertyName
        /// string declared above.
        /// </summary>
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]get;
        }

        /// <summary>
        /// Reads the brush-type pointer through m_spNativeModel on each access and is hidden from
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public unsafe ICADFacetSelection.IEditableBrushType* RawNativeModel
        {
            get
            {
                var result = m_spNativeModel.GetNativeBrushType();
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Same duplicate check as FacetSelectionViewModel: a destroyer already in the list is not
        /// appended again.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The same nested-finally order applies: view model first, then the observer handle, then
        /// the brush-type handle.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyViewModel();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs Dispose(true), then suppresses finalization so the disposing-false path is not
        /// taken later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}

public sealed partial class SelectionElementHandle : IDisposable
{
    /// <summary>
    /// Pointer to a native record whose first pointer-sized slot holds a NativeBlockSmall05
    /// pointer.
    /// </summary>
    private unsafe NativeInterop.NativeRecord029* pPtr;
    /// <summary>
    /// This is the handle's only accessor. It reads the first slot on every call, with no named
    /// getter alongside it.
    /// </summary>
    public unsafe ManagedUI.Interop.NativeBlockSmall05* @op_MemberSelection()
    {
        var result = *(ManagedUI.Interop.NativeBlockSmall05**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Hands the record pointer to Module1.ResetSelectionElementPointer and keeps the handle
    /// reachable until that call returns.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetSelectionElementPointer(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    /// <summary>
    /// Runs DestroyHandle through Dispose(true), then suppresses finalization so FinalizeHandle is
    /// not also run for this handle.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
