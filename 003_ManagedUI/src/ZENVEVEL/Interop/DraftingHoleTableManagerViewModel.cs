/*
 * Exposes a hole table manager's commands and editable settings as bindable properties. Every
 * property setter follows one pattern. A non-null value registers a destroyer that later assigns
 * null back to the property. A changed value is stored, a change notification with the property
 * name is raised, and the replaced instance is disposed. Running a destroyer therefore clears the
 * field, notifies bindings and disposes the last instance. Three handlers parse a string into a
 * LabelAlignment, SizeDimension or ListMethod value and store it in the matching setting. Dispose
 * marks this object and always passes on to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
    public partial class DraftingHoleTableManagerViewModel : HoleTableCommandViewModel
    {
        /// <summary>
        /// Set by the first Dispose(true) call and left true afterwards.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Command models behind the ICommand properties below; each is replaced only through its
        /// private setter, which disposes the old one when it implements IDisposable.
        /// </summary>
        private ICommand m_RemoveCommand;
        private ICommand m_ReverseCommand;
        private ICommand m_MoveCommand;
        private ICommand m_ReverseAllCommand;
        private ICommand m_RemoveAllCommand;
        private ICommand m_DeleteCommand;
        private ICommand m_CreateActiveReportsCommand;
        private ICommand m_HolesListGotFocusCommand;
        private ICommand m_HolesListLostFocusCommand;
        private ICommand m_EnumAlignLabelToCommand;
        private ICommand m_EnumDisplaySizeAsCommand;
        private ICommand m_EnumGenerateListByCommand;

        /// <summary>
        /// Editable value models for the selection and display options; their setters dispose the
        /// replaced instance directly rather than through an IDisposable cast.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_SelectWireframe;
        private ManagedUI.Interop.EditableBoolViewModel m_SelectFaces;
        private ManagedUI.Interop.EditableBoolViewModel m_SelectEdges;
        private ManagedUI.Interop.EditableBoolViewModel m_SelectBodies;
        private ManagedUI.Interop.EditableBoolViewModel m_RelativeToOrigin;
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayAs2D;
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayTable;
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayArrows;
        private ManagedUI.Interop.EditableDoubleViewModel m_TextHeight;
        private ManagedUI.Interop.EditableDoubleViewModel m_PercentageOfDiameter;
        private ManagedUI.Interop.EditableDoubleViewModel m_MaximumHeight;
        /// <summary>
        /// Collection model for the hole references, cleared at teardown through the entity
        /// collection destroyer its setter registers.
        /// </summary>
        private ManagedUI.Interop.EntityReferenceViewModelCollection m_Holes;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block runs base.Dispose even if the local step throws, so the base
                // teardown, including any registered destroyers it runs, is not skipped.
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // With disposing false no state of this class is touched; only the base class is
                // called.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// The Remove command model
        /// </summary>
        [DisplayName("Remove")]
        public ICommand RemoveCommand
        {
            get { return m_RemoveCommand; }
            // Private, so every replacement of the command goes through the registration and
            // disposal steps below.
            private set
            {
                // Registration happens for each non-null assignment and before the equality check,
                // so assigning the same command twice registers two destroyers; the second one to
                // run finds the field already null and does nothing.
                if (value != null)
                {
                    // The lambda ignores its argument and re-enters this setter with null: nothing
                    // new is registered, the field is cleared, the RemoveCommand notification is
                    // raised and the previous command is disposed.
                    RegisterCommandDestroyer(obj => { RemoveCommand = null; });
                }

                // Reference comparison: assigning the instance already held raises no notification
                // and disposes nothing.
                if (m_RemoveCommand != value)
                {
                    ICommand oldValue = m_RemoveCommand;
                    m_RemoveCommand = value;
                    // The notification fires while the old command is still undisposed, so
                    // handlers reading the property already see the new value before the old one
                    // is torn down.
                    RaisePropertyChanged("RemoveCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                // Keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The Reverse command model
        /// </summary>
        [DisplayName("Reverse")]
        public ICommand ReverseCommand
        {
            get { return m_ReverseCommand; }
            private set
            {
                if (value != null)
                {
                    // The lambda captures this instance and resets ReverseCommand through its own
                    // setter, so teardown follows the same path as an ordinary assignment of null.
                    RegisterCommandDestroyer(obj => { ReverseCommand = null; });
                }

                if (m_ReverseCommand != value)
                {
                    ICommand oldValue = m_ReverseCommand;
                    m_ReverseCommand = value;
                    // The name passed matches the property exactly; bindings on ReverseCommand
                    // refresh only for this exact name.
                    RaisePropertyChanged("ReverseCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The Move command model
        /// </summary>
        [DisplayName("Move")]
        public ICommand MoveCommand
        {
            get { return m_MoveCommand; }
            private set
            {
                if (value != null)
                {
                    // Example: assigning command A and then command B registers two destroyers and
                    // disposes A when B is stored; at teardown the first destroyer clears B and
                    // disposes it, and the second finds null and stops.
                    RegisterCommandDestroyer(obj => { MoveCommand = null; });
                }

                if (m_MoveCommand != value)
                {
                    // Captured before the field is overwritten so it can still be disposed after
                    // the notification.
                    ICommand oldValue = m_MoveCommand;
                    m_MoveCommand = value;
                    RaisePropertyChanged("MoveCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The ReverseAll command model
        /// </summary>
        [DisplayName("ReverseAll")]
        public ICommand ReverseAllCommand
        {
            get { return m_ReverseAllCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(obj => { ReverseAllCommand = null; });
                }

                if (m_ReverseAllCommand != value)
                {
                    ICommand oldValue = m_ReverseAllCommand;
                    m_ReverseAllCommand = value;
                    // Notification first, disposal second; a handler that throws here stops the
                    // setter before the old command is disposed.
                    RaisePropertyChanged("ReverseAllCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The RemoveAll command model
        /// </summary>
        [DisplayName("RemoveAll")]
        public ICommand RemoveAllCommand
        {
            get { return m_RemoveAllCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(obj => { RemoveAllCommand = null; });
                }

                if (m_RemoveAllCommand != value)
                {
                    ICommand oldValue = m_RemoveAllCommand;
                    m_RemoveAllCommand = value;
                    // After this notification the old command is disposed only if it implements
                    // IDisposable; other ICommand implementations are simply dropped.
                    RaisePropertyChanged("RemoveAllCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The Delete command model
        /// </summary>
        [DisplayName("Delete")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(obj => { DeleteCommand = null; });
                }

                // When a destroyer runs on a property that is already null, this check fails, so
                // no notification is raised and nothing is disposed.
                if (m_DeleteCommand != value)
                {
                    ICommand oldValue = m_DeleteCommand;
                    m_DeleteCommand = value;
                    RaisePropertyChanged("DeleteCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The CreateActiveReports command model
        /// </summary>
        [DisplayName("CreateActiveReports")]
        public ICommand CreateActiveReportsCommand
        {
            get { return m_CreateActiveReportsCommand; }
            private set
            {
                if (value != null)
                {
                    // Each non-null assignment adds another destroyer; the property stays
                    // registered for teardown even after it has been set back to null by other
                    // code in this class.
                    RegisterCommandDestroyer(obj => { CreateActiveReportsCommand = null; });
                }

                if (m_CreateActiveReportsCommand != value)
                {
                    ICommand oldValue = m_CreateActiveReportsCommand;
                    m_CreateActiveReportsCommand = value;
                    RaisePropertyChanged("CreateActiveReportsCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The HolesListGotFocus command model
        /// </summary>
        [DisplayName("HolesListGotFocus")]
        public ICommand HolesListGotFocusCommand
        {
            // Returns null until a command has been assigned and again after a destroyer has
            // cleared it.
            get { return m_HolesListGotFocusCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(obj => { HolesListGotFocusCommand = null; });
                }

                if (m_HolesListGotFocusCommand != value)
                {
                    ICommand oldValue = m_HolesListGotFocusCommand;
                    m_HolesListGotFocusCommand = value;
                    RaisePropertyChanged("HolesListGotFocusCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The HolesListLostFocus command model
        /// </summary>
        [DisplayName("HolesListLostFocus")]
        public ICommand HolesListLostFocusCommand
        {
            get { return m_HolesListLostFocusCommand; }
            private set
            {
                if (value != null)
                {
                    // Same destroyer pattern as the other commands; assigning null directly also
                    // disposes the current command, but registers nothing.
                    RegisterCommandDestroyer(obj => { HolesListLostFocusCommand = null; });
                }

                if (m_HolesListLostFocusCommand != value)
                {
                    ICommand oldValue = m_HolesListLostFocusCommand;
                    m_HolesListLostFocusCommand = value;
                    RaisePropertyChanged("HolesListLostFocusCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The EnumAlignLabelTo command model
        /// </summary>
        [DisplayName("EnumAlignLabelTo")]
        public ICommand EnumAlignLabelToCommand
        {
            get { return m_EnumAlignLabelToCommand; }
            private set
            {
                // The command for the label alignment setting is torn down like the others;
                // OnEnumAlignLabelToCommand below does the string parsing for that setting.
                if (value != null)
                {
                    RegisterCommandDestroyer(obj => { EnumAlignLabelToCommand = null; });
                }

                if (m_EnumAlignLabelToCommand != value)
                {
                    ICommand oldValue = m_EnumAlignLabelToCommand;
                    m_EnumAlignLabelToCommand = value;
                    RaisePropertyChanged("EnumAlignLabelToCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The EnumDisplaySizeAs command model
        /// </summary>
        [DisplayName("EnumDisplaySizeAs")]
        public ICommand EnumDisplaySizeAsCommand
        {
            get { return m_EnumDisplaySizeAsCommand; }
            private set
            {
                if (value != null)
                {
                    // Registered only for non-null commands, so a setter call with null never
                    // leaves an extra destroyer behind.
                    RegisterCommandDestroyer(obj => { EnumDisplaySizeAsCommand = null; });
                }

                if (m_EnumDisplaySizeAsCommand != value)
                {
                    ICommand oldValue = m_EnumDisplaySizeAsCommand;
                    m_EnumDisplaySizeAsCommand = value;
                    RaisePropertyChanged("EnumDisplaySizeAsCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The EnumGenerateListBy command model
        /// </summary>
        [DisplayName("EnumGenerateListBy")]
        public ICommand EnumGenerateListByCommand
        {
            get { return m_EnumGenerateListByCommand; }
            private set
            {
                if (value != null)
                {
                    // The lambda closes over no local state, only this instance, so every
                    // registered copy clears the same field.
                    RegisterCommandDestroyer(obj => { EnumGenerateListByCommand = null; });
                }

                if (m_EnumGenerateListByCommand != value)
                {
                    ICommand oldValue = m_EnumGenerateListByCommand;
                    m_EnumGenerateListByCommand = value;
                    RaisePropertyChanged("EnumGenerateListByCommand");

                    // Destroy the old value
                    (oldValue as IDisposable)?.Dispose();                    

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The SelectWireframe value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SelectWireframe
        {
            get { return m_SelectWireframe; }
            private set
            {
                // Value models register through RegisterBoolDestroyer rather than the command
                // destroyer; the lambda clears SelectWireframe through this setter at teardown.
                if (value != null)
                {
                    RegisterBoolDestroyer(obj => { SelectWireframe = null; });
                }

                if (m_SelectWireframe != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_SelectWireframe;
                    m_SelectWireframe = value;
                    // The old EditableBoolViewModel is disposed directly once it is non-null,
                    // after listeners have seen the new value.
                    RaisePropertyChanged("SelectWireframe");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The SelectFaces value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SelectFaces
        {
            get { return m_SelectFaces; }
            private set
            {
                if (value != null)
                {
                    // Repeated non-null assignments of the same model register repeated
                    // destroyers; only the first to run changes anything.
                    RegisterBoolDestroyer(obj => { SelectFaces = null; });
                }

                if (m_SelectFaces != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_SelectFaces;
                    m_SelectFaces = value;
                    RaisePropertyChanged("SelectFaces");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The SelectEdges value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SelectEdges
        {
            get { return m_SelectEdges; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(obj => { SelectEdges = null; });
                }

                // A different instance replaces and disposes the previous one, so a caller must
                // not keep using a model after assigning a new one here.
                if (m_SelectEdges != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_SelectEdges;
                    m_SelectEdges = value;
                    RaisePropertyChanged("SelectEdges");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The SelectBodies value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SelectBodies
        {
            get { return m_SelectBodies; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(obj => { SelectBodies = null; });
                }

                if (m_SelectBodies != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_SelectBodies;
                    m_SelectBodies = value;
                    RaisePropertyChanged("SelectBodies");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The RelativeToOrigin value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel RelativeToOrigin
        {
            get { return m_RelativeToOrigin; }
            private set
            {
                if (value != null)
                {
                    // At teardown the destroyer assigns null, which raises RelativeToOrigin and
                    // disposes the last model held.
                    RegisterBoolDestroyer(obj => { RelativeToOrigin = null; });
                }

                if (m_RelativeToOrigin != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_RelativeToOrigin;
                    m_RelativeToOrigin = value;
                    RaisePropertyChanged("RelativeToOrigin");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The DisplayAs2D value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel DisplayAs2D
        {
            get { return m_DisplayAs2D; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(obj => { DisplayAs2D = null; });
                }

                // Equal references skip both the notification and the disposal, so reassigning the
                // held model never disposes it.
                if (m_DisplayAs2D != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayAs2D;
                    m_DisplayAs2D = value;
                    RaisePropertyChanged("DisplayAs2D");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The DisplayTable value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel DisplayTable
        {
            get { return m_DisplayTable; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(obj => { DisplayTable = null; });
                }

                if (m_DisplayTable != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayTable;
                    m_DisplayTable = value;
                    RaisePropertyChanged("DisplayTable");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The DisplayArrows value model
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel DisplayArrows
        {
            get { return m_DisplayArrows; }
            private set
            {
                if (value != null)
                {
                    // Same bool-model pattern; the event name must stay equal to the property name
                    // for bindings to refresh.
                    RegisterBoolDestroyer(obj => { DisplayArrows = null; });
                }

                if (m_DisplayArrows != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayArrows;
                    m_DisplayArrows = value;
                    RaisePropertyChanged("DisplayArrows");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The TextHeight value model
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel TextHeight
        {
            get { return m_TextHeight; }
            private set
            {
                if (value != null)
                {
                    // Double-valued models register through RegisterDoubleDestroyer; otherwise the
                    // setter behaves like the bool ones.
                    RegisterDoubleDestroyer(obj => { TextHeight = null; });
                }

                if (m_TextHeight != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel oldValue = m_TextHeight;
                    m_TextHeight = value;
                    RaisePropertyChanged("TextHeight");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The PercentageOfDiameter value model
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel PercentageOfDiameter
        {
            get { return m_PercentageOfDiameter; }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(obj => { PercentageOfDiameter = null; });
                }

                // Old value swapped out first, then the notification, then disposal of the
                // replaced instance if it is non-null.
                if (m_PercentageOfDiameter != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel oldValue = m_PercentageOfDiameter;
                    m_PercentageOfDiameter = value;
                    RaisePropertyChanged("PercentageOfDiameter");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The MaximumHeight value model
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel MaximumHeight
        {
            get { return m_MaximumHeight; }
            private set
            {
                if (value != null)
                {
                    // A null assignment clears and disposes the current model without registering
                    // anything.
                    RegisterDoubleDestroyer(obj => { MaximumHeight = null; });
                }

                if (m_MaximumHeight != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel oldValue = m_MaximumHeight;
                    m_MaximumHeight = value;
                    RaisePropertyChanged("MaximumHeight");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The Holes value model
        /// </summary>
        public ManagedUI.Interop.EntityReferenceViewModelCollection Holes
        {
            get { return m_Holes; }
            private set
            {
                if (value != null)
                {
                    // The hole collection registers through RegisterEntityCollectionDestroyer; at
                    // teardown the lambda assigns null, which raises the Holes notification and
                    // disposes the collection.
                    RegisterEntityCollectionDestroyer(obj => { Holes = null; });
                }

                if (m_Holes != value)
                {
                    ManagedUI.Interop.EntityReferenceViewModelCollection oldValue = m_Holes;
                    m_Holes = value;
                    // Bindings see the new collection here, before the old one is disposed below.
                    RaisePropertyChanged("Holes");

                    // destroy the older instance
                    if (oldValue != null)
                        oldValue.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Member names are the strings OnEnumAlignLabelToCommand accepts; without explicit values
        /// Center is 0, Endpoint 1 and Midpoint 2, and Center is the default of an unset field.
        /// </summary>
        public enum LabelAlignment
        {
            Center,
            Endpoint,
            Midpoint,
        }

        /// <summary>
        /// Diameter is 0 and Radius 1; OnEnumDisplaySizeAsCommand parses these names.
        /// </summary>
        public enum SizeDimension
        {
            Diameter,
            Radius,
        }

        /// <summary>
        /// Values run from Count at 0 to LocationsRelativeToWorld at 4; OnEnumGenerateListByCommand
        /// parses these names.
        /// </summary>
        public enum ListMethod
        {
            Count,
            LocationsRelativeToCPlane,
            LocationsRelativeToTPlane,
            LocationsRelativeToWCS,
            LocationsRelativeToWorld,
        }
        
        private void OnEnumAlignLabelToCommand(string value)
        {
            // LabelAlignment.Center.GetType() is typeof(LabelAlignment). Enum.Parse is
            // case-sensitive here: "Midpoint" gives Midpoint, "midpoint" throws ArgumentException,
            // null throws ArgumentNullException, and a numeric string such as "7" gives the
            // undefined value 7 without an error.
            AlignLabelTo = (LabelAlignment)Enum.Parse(LabelAlignment.Center.GetType(), value);
			GC.KeepAlive(this);
        }

        private void OnEnumDisplaySizeAsCommand(string value)
        {
            // Example: "Radius" gives SizeDimension.Radius, and "1" also gives Radius because
            // Enum.Parse accepts the underlying number.
            DisplaySizeAs = (SizeDimension)Enum.Parse(SizeDimension.Diameter.GetType(), value);
			GC.KeepAlive(this);
        }

        private void OnEnumGenerateListByCommand(string value)
        {
            // The parse runs before the assignment, so an exception from Enum.Parse leaves
            // GenerateListBy unchanged.
            GenerateListBy = (ListMethod)Enum.Parse(ListMethod.Count.GetType(), value);
			GC.KeepAlive(this);
        }
    }
}
