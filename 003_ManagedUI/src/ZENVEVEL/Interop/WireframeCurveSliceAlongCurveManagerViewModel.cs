/*
 * Binds a native curve-slice-along-curve manager to a dialog. The constructor reads each setting
 * from the manager into an editable view model and wraps each manager action in a command that
 * ignores its parameter. Each property has a private setter that registers a destroyer lambda when
 * given a non-null value, swaps the field, raises PropertyChanged and then disposes the replaced
 * object. A destroyer later called with null therefore runs back through the same setter, clearing
 * its property and disposing what it held. Dispose sets a local flag and always hands on to the
 * base class, on both the disposing and non-disposing paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop.Planes;
using MCCoreBase.ViewModels.Entity;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Represents a WireframeCurveSliceAlongCurveManagerViewModel.
    /// </summary>
    public class WireframeCurveSliceAlongCurveManagerViewModel : DialogViewModelBase8
    {
        #region Constructor(s) & Destructor(s)

        /// <summary>
        /// This flag is used to indicate whether or not the
        /// WireframeCurveSliceAlongCurveManagerViewModel is disposed.
        /// </summary>
        private Boolean m_IsDisposed = false;

        /// <summary>
        /// The spacing distance.
        /// </summary>
        private EditableDoubleViewModel m_SpacingDistance = null;

        /// <summary>
        /// The NoSlices.
        /// </summary>
        private EditableIntViewModel m_SpacingNumber = null;

        /// <summary>
        /// The chord height.
        /// </summary>
        private EditableDoubleViewModel m_ChordHeight = null;

        /// <summary>
        /// The margin1.
        /// </summary>
        private EditableDoubleViewModel m_Margin1 = null;

        /// <summary>
        /// The margin2.
        /// </summary>
        private EditableDoubleViewModel m_Margin2 = null;

        /// <summary>
        /// The ChainName.
        /// </summary>
        private EditableStringViewModel m_ChainName = null;

        /// <summary>
        /// The EntityReferences.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences = null;

        /// <summary>
        /// The Join.
        /// </summary>
        private EditableBoolViewModel m_JoinCurvesIntoEntity = null;

        /// <summary>
        /// Create points.
        /// </summary>
        private EditableBoolViewModel m_CreatePoints;

        /// <summary>
        /// Create planes.
        /// </summary>
        private EditableBoolViewModel m_CreatePlaneAtSlice;

        /// <summary>
        /// Find multiple solutions checked.
        /// </summary>
        private EditableBoolViewModel m_FindMultipleSolutions;

        /// <summary>
        /// Locked margins.
        /// </summary>
        private EditableBoolViewModel m_AreMarginsLocked;

        /// <summary>
        /// The spacing method.
        /// </summary>
        private EditableSpacingMethodViewModel m_SpacingBy = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// ChainNameGotFocus event.
        /// </summary>
        private ICommand m_ChainNameGotFocusCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// ChainNameLostFocus event.
        /// </summary>
        private ICommand m_ChainNameLostFocusCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// SelectGeometry event.
        /// </summary>
        private ICommand m_SelectGeometryCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// ReselectGeometry event.
        /// </summary>
        private ICommand m_ReselectGeometryCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// RemoveGeometry event.
        /// </summary>
        private ICommand m_RemoveGeometryCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// ListGotFocus event.
        /// </summary>
        private ICommand m_ListGotFocusCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// ListLostFocus event.
        /// </summary>
        private ICommand m_ListLostFocusCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// AlongChain event.
        /// </summary>
        private ICommand m_AlongChainCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// AddPlane event.
        /// </summary>
        private ICommand m_AddPlaneCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// Remove event.
        /// </summary>
        private ICommand m_RemoveCommand = null;

        /// <summary>
        /// The <see cref="ICommand"/> used to respond to the 
        /// Reset event.
        /// </summary>
        private ICommand m_ResetCommand = null;

        /// <summary>
        /// The integer values are set explicitly, so each member keeps its number whatever the
        /// member order: Distance is 0 and Points is 3.
        /// </summary>
        public enum SpacingMethod
        {
            Distance = 0,
            Number = 1,
            ChordHeight = 2,
            Points = 3
        }//SpacingMethod;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// The entity list starts empty.
        /// </summary>
        public unsafe WireframeCurveSliceAlongCurveManagerViewModel(IWireframeCurveSliceAlongCurveManager* manager)
            : base(manager)
        {
            // Each assignment goes through the private setter rather than the field, so each one
            // registers a destroyer and raises PropertyChanged; the fields start null, so the
            // reference check passes and nothing is disposed here.
            SpacingDistance = new EditableDoubleViewModel(manager->GetSpacingDistance());
            // The slice count uses EditableIntViewModel, so its setter registers through the int
            // destroyer rather than the double one used for distances.
            SpacingNumber = new EditableIntViewModel(manager->GetSpacingNumber());
            ChordHeight = new EditableDoubleViewModel(manager->GetChordHeight());
            Margin1 = new EditableDoubleViewModel(manager->GetMargin1());
            Margin2 = new EditableDoubleViewModel(manager->GetMargin2());
            // The chain name is the only string setting and registers through the string
            // destroyer.
            ChainName = new EditableStringViewModel(manager->GetChainName());
            // Unlike every other property, the entity list is not read from the manager; it starts
            // as a new empty collection.
            EntityReferences = new EntityReferenceViewModelCollection();
            // The five flags from here on are each wrapped in their own EditableBoolViewModel,
            // read separately from the manager.
            JoinCurvesIntoEntity = new EditableBoolViewModel(manager->GetJoinCurvesIntoEntity());
            CreatePoints = new EditableBoolViewModel(manager->GetCreatePoints());
            CreatePlaneAtSlice = new EditableBoolViewModel(manager->GetCreatePlaneAtSlice());
            FindMultipleSolutions = new EditableBoolViewModel(manager->GetFindMultipleSolutions());
            AreMarginsLocked = new EditableBoolViewModel(manager->GetAreMarginsLocked());
            // The spacing method comes from the manager as its editable spacing-method object,
            // wrapped in the nested EditableSpacingMethodViewModel declared below.
            SpacingBy = new EditableSpacingMethodViewModel(manager->GetSpacingBy());
            // Each command dereferences RawNativeModel at the moment it runs instead of capturing
            // the constructor's manager pointer, and discards the command parameter.
            ChainNameGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainNameGotFocus());
            ChainNameLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainNameLostFocus());
            SelectGeometryCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectGeometry());
            ReselectGeometryCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectGeometry());
            RemoveGeometryCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveGeometry());
            ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListGotFocus());
            ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListLostFocus());
            AlongChainCommand = new DelegateCommand<object>(parameter => RawNativeModel->AlongChain());
            AddPlaneCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddPlane());
            RemoveCommand = new DelegateCommand<object>(parameter => RawNativeModel->Remove());
            // Reset is created last; like the other commands it forwards straight to the manager
            // with no argument from the view.
            ResetCommand = new DelegateCommand<object>(parameter => RawNativeModel->Reset());
        }//WireframeCurveSliceAlongCurveManagerViewModel

        #endregion

        #region Properties

        /// <summary>
        /// Gets the SpacingDistance.
        /// </summary>
        public EditableDoubleViewModel SpacingDistance
        {
            // Returns null before the constructor assigns it and again after a destroyer has
            // cleared it.
            get { return m_SpacingDistance; }
            private set
            {
                // Only a non-null value registers a destroyer, so the null a destroyer passes in
                // clears the property without registering yet another one.
                if (value != null)
                    RegisterDoublePropertyDestroyer(n => this.SpacingDistance = n);

                // Captured before the field is overwritten so the replaced wrapper can still be
                // disposed after listeners are told.
                var oldValue = m_SpacingDistance;
                // Assigning the same instance again raises no event and disposes nothing, but the
                // registration above has already run, so it still adds one more destroyer.
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SpacingDistance = value;
                    // Raised before the old value is disposed, so handlers already see the new
                    // wrapper while the old one is still intact.
                    RaisePropertyChanged(nameof(SpacingDistance));

                    // Null-conditional because the first assignment replaces null and has nothing
                    // to dispose.
                    oldValue?.Dispose();
                }
                // Keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }//SpacingDistance

        /// <summary>
        /// Gets the NoSlices.
        /// </summary>
        public EditableIntViewModel SpacingNumber
        {
            get { return m_SpacingNumber; }
            private set
            {
                // Same pattern as SpacingDistance but through the int destroyer, since the slice
                // count is an EditableIntViewModel.
                if (value != null)
                    RegisterIntPropertyDestroyer(n => this.SpacingNumber = n);

                var oldValue = m_SpacingNumber;
                // Example: a destroyer called with null arrives with value null, so no
                // registration happens; oldValue is the constructor's wrapper, the field becomes
                // null, PropertyChanged for SpacingNumber fires, then the old wrapper is disposed.
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SpacingNumber = value;
                    RaisePropertyChanged(nameof(SpacingNumber));

                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//SpacingNumber

        /// <summary>
        /// Gets the ChordHeight.
        /// </summary>
        public EditableDoubleViewModel ChordHeight
        {
            get { return m_ChordHeight; }
            private set
            {
                // Chord height shares the double destroyer with spacing distance and both margins;
                // each lambda still writes back through its own setter.
                if (value != null)
                    RegisterDoublePropertyDestroyer(n => this.ChordHeight = n);

                var oldValue = m_ChordHeight;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ChordHeight = value;
                    RaisePropertyChanged(nameof(ChordHeight));

                    // The replaced chord-height wrapper is disposed last, after the field and the
                    // notification.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ChordHeight

        /// <summary>
        /// Gets the Margin1.
        /// </summary>
        public EditableDoubleViewModel Margin1
        {
            get { return m_Margin1; }
            private set
            {
                // The lambda assigns through the Margin1 property itself, not the field, so a
                // later null runs this whole setter again.
                if (value != null)
                    RegisterDoublePropertyDestroyer(n => Margin1 = n);

                var oldValue = m_Margin1;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_Margin1 = value;
                    // Listeners learn of the change to Margin1 only when the reference actually
                    // differs.
                    RaisePropertyChanged(nameof(Margin1));
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//Margin1

        /// <summary>
        /// Gets the Margin2.
        /// </summary>
        public EditableDoubleViewModel Margin2
        {
            get { return m_Margin2; }
            private set
            {
                // Margin2 follows the Margin1 pattern exactly, with its own registration.
                if (value != null)
                    RegisterDoublePropertyDestroyer(n => Margin2 = n);

                var oldValue = m_Margin2;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_Margin2 = value;
                    RaisePropertyChanged(nameof(Margin2));
                    // The old Margin2 wrapper is disposed only after the notification has gone
                    // out.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//Margin2

        /// <summary>
        /// Gets the ChainName.
        /// </summary>
        public EditableStringViewModel ChainName
        {
            get { return m_ChainName; }
            private set
            {
                // Registered through the string destroyer, matching the EditableStringViewModel
                // type of the chain name.
                if (value != null)
                    RegisterStringPropertyDestroyer(n => this.ChainName = n);

                var oldValue = m_ChainName;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ChainName = value;
                    RaisePropertyChanged(nameof(ChainName));
                    // The previous chain-name wrapper is disposed only after the notification has
                    // gone out.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ChainName

        /// <summary>
        /// Gets the EntityReferences.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            get { return m_EntityReferences; }
            private set
            {
                // The entity list registers through the entity-collection destroyer; its destroyer
                // clears the list the same way a null assignment would.
                if (value != null)
                    RegisterEntityCollectionDestroyer(n => this.EntityReferences = n);

                var oldValue = m_EntityReferences;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_EntityReferences = value;
                    RaisePropertyChanged(nameof(EntityReferences));
                    // Replacing the collection disposes the old one, so nothing should keep using
                    // it after the swap.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//EntityReferences

        /// <summary>
        /// Gets the Join.
        /// </summary>
        public EditableBoolViewModel JoinCurvesIntoEntity
        {
            get { return m_JoinCurvesIntoEntity; }
            private set
            {
                // The bool properties from here on register through the bool destroyer, one lambda
                // per flag.
                if (value != null)
                    RegisterBoolPropertyDestroyer(n => JoinCurvesIntoEntity = n);

                var oldValue = m_JoinCurvesIntoEntity;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_JoinCurvesIntoEntity = value;
                    RaisePropertyChanged(nameof(JoinCurvesIntoEntity));
                    // Disposes the replaced join flag wrapper after listeners have seen the new
                    // one.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//JoinCurvesIntoEntity

        /// <summary>
        /// Gets the CreatePoints.
        /// </summary>
        public EditableBoolViewModel CreatePoints
        {
            get { return m_CreatePoints; }
            private set
            {
                // Example: the constructor passes a new wrapper; a destroyer is registered,
                // oldValue is null, the field takes the wrapper, PropertyChanged for CreatePoints
                // fires and nothing is disposed.
                if (value != null)
                    RegisterBoolPropertyDestroyer(n => CreatePoints = n);

                var oldValue = m_CreatePoints;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_CreatePoints = value;
                    RaisePropertyChanged(nameof(CreatePoints));
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//CreatePoints

        /// <summary>
        /// Gets the CreatePlanes.
        /// </summary>
        public EditableBoolViewModel CreatePlaneAtSlice
        {
            get { return m_CreatePlaneAtSlice; }
            private set
            {
                // Same flag pattern, backing the option read from the manager's
                // create-plane-at-slice value.
                if (value != null)
                    RegisterBoolPropertyDestroyer(n => CreatePlaneAtSlice = n);

                var oldValue = m_CreatePlaneAtSlice;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_CreatePlaneAtSlice = value;
                    RaisePropertyChanged(nameof(CreatePlaneAtSlice));
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//CreatePlaneAtSlice

        /// <summary>
        /// Gets the find multiple solutions.
        /// </summary>
        public EditableBoolViewModel FindMultipleSolutions
        {
            get { return m_FindMultipleSolutions; }
            private set
            {
                // Registration comes before the reference check, so even a repeated assignment of
                // the same wrapper adds a destroyer.
                if (value != null)
                    RegisterBoolPropertyDestroyer(n => FindMultipleSolutions = n);

                var oldValue = m_FindMultipleSolutions;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_FindMultipleSolutions = value;
                    RaisePropertyChanged(nameof(FindMultipleSolutions));
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//FindMultipleSolutions

        /// <summary>
        /// Gets the AreMarginsLocked.
        /// </summary>
        public EditableBoolViewModel AreMarginsLocked
        {
            get { return m_AreMarginsLocked; }
            private set
            {
                // The margin-lock flag follows the same pattern as the other bool properties.
                if (value != null)
                    RegisterBoolPropertyDestroyer(n => AreMarginsLocked = n);

                var oldValue = m_AreMarginsLocked;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_AreMarginsLocked = value;
                    RaisePropertyChanged(nameof(AreMarginsLocked));
                    // The old margin-lock wrapper is disposed after the notification.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//AreMarginsLocked

        /// <summary>
        /// Gets the spacing method.
        /// </summary>
        public EditableSpacingMethodViewModel SpacingBy
        {
            get { return m_SpacingBy; }
            private set
            {
                // Registered through the spacing-method destroyer, matching the nested
                // EditableSpacingMethodViewModel type.
                if (value != null)
                    RegisterSpacingMethodDestroyer(n => SpacingBy = n);

                var oldValue = m_SpacingBy;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SpacingBy = value;
                    RaisePropertyChanged(nameof(SpacingBy));
                    // Disposing the old wrapper runs its own Dispose override, which sets its flag
                    // and then calls its base.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//SpacingBy

        /// <summary>
        /// Gets the TextBox ChainName GotFocus <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("ChainNameGotFocus")]
        public ICommand ChainNameGotFocusCommand
        {
            get { return m_ChainNameGotFocusCommand; }
            private set
            {
                // Commands register through RegisterCommandDestroyer instead of a per-type
                // destroyer, but the lambda still writes back through this setter.
                if (value != null)
                    RegisterCommandDestroyer(n => ChainNameGotFocusCommand = n);

                var oldValue = m_ChainNameGotFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ChainNameGotFocusCommand = value;
                    // ICommand does not require IDisposable, so the old command is disposed
                    // afterwards only when it implements it; otherwise it is simply dropped.
                    RaisePropertyChanged(nameof(ChainNameGotFocusCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ChainNameGotFocusCommand

        /// <summary>
        /// Gets the TextBox ChainName LostFocus <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("ChainNameLostFocus")]
        public ICommand ChainNameLostFocusCommand
        {
            get { return m_ChainNameLostFocusCommand; }
            private set
            {
                // The lost-focus command uses the same registration and replacement steps as the
                // got-focus command.
                if (value != null)
                    RegisterCommandDestroyer(n => ChainNameLostFocusCommand = n);

                var oldValue = m_ChainNameLostFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ChainNameLostFocusCommand = value;
                    RaisePropertyChanged(nameof(ChainNameLostFocusCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ChainNameLostFocusCommand

        /// <summary>
        /// Gets the Select Geometry <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("SelectGeometry")]
        public ICommand SelectGeometryCommand
        {
            get { return m_SelectGeometryCommand; }
            private set
            {
                // Example: when the constructor assigns the select-geometry command, a destroyer
                // is registered, oldValue is null, the field takes the command and PropertyChanged
                // fires with nothing to dispose.
                if (value != null)
                    RegisterCommandDestroyer(n => SelectGeometryCommand = n);

                var oldValue = m_SelectGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SelectGeometryCommand = value;
                    RaisePropertyChanged(nameof(SelectGeometryCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//SelectGeometryCommand

        /// <summary>
        /// Gets the Reselect Geometry <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("ReselectGeometry")]
        public ICommand ReselectGeometryCommand
        {
            get { return m_ReselectGeometryCommand; }
            private set
            {
                // Same command pattern; each command property keeps its own field and its own
                // destroyer.
                if (value != null)
                    RegisterCommandDestroyer(n => ReselectGeometryCommand = n);

                var oldValue = m_ReselectGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ReselectGeometryCommand = value;
                    RaisePropertyChanged(nameof(ReselectGeometryCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ReselectGeometryCommand

        /// <summary>
        /// Gets the Remove Geometry <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("RemoveGeometry")]
        public ICommand RemoveGeometryCommand
        {
            get { return m_RemoveGeometryCommand; }
            private set
            {
                // A null passed by the destroyer clears the command and disposes the old one if it
                // is disposable.
                if (value != null)
                    RegisterCommandDestroyer(n => RemoveGeometryCommand = n);

                var oldValue = m_RemoveGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_RemoveGeometryCommand = value;
                    RaisePropertyChanged(nameof(RemoveGeometryCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//RemoveGeometryCommand

        /// <summary>
        /// Gets the List GotFocus <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get { return m_ListGotFocusCommand; }
            private set
            {
                // The list got-focus command follows the same pattern as the chain-name focus
                // commands.
                if (value != null)
                    RegisterCommandDestroyer(n => ListGotFocusCommand = n);

                var oldValue = m_ListGotFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged(nameof(ListGotFocusCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ListGotFocusCommand

        /// <summary>
        /// Gets the List LostFocus <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get { return m_ListLostFocusCommand; }
            private set
            {
                // Same registration step as the other commands, so a repeated assignment of the
                // same command adds one more destroyer.
                if (value != null)
                    RegisterCommandDestroyer(n => ListLostFocusCommand = n);

                var oldValue = m_ListLostFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged(nameof(ListLostFocusCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ListLostFocusCommand

        /// <summary>
        /// Gets the AlongChain <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("AlongChain")]
        public ICommand AlongChainCommand
        {
            get { return m_AlongChainCommand; }
            private set
            {
                // The along-chain command follows the shared command setter pattern.
                if (value != null)
                    RegisterCommandDestroyer(n => AlongChainCommand = n);

                var oldValue = m_AlongChainCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_AlongChainCommand = value;
                    RaisePropertyChanged(nameof(AlongChainCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//AlongChainCommand

        /// <summary>
        /// Gets the ADDPLANE <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("AddPlane")]
        public ICommand AddPlaneCommand
        {
            get { return m_AddPlaneCommand; }
            private set
            {
                // The add-plane command follows the shared command setter pattern.
                if (value != null)
                    RegisterCommandDestroyer(n => AddPlaneCommand = n);

                var oldValue = m_AddPlaneCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_AddPlaneCommand = value;
                    RaisePropertyChanged(nameof(AddPlaneCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//AddPlaneCommand

        /// <summary>
        /// Gets the REMOVE <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("Remove")]
        public ICommand RemoveCommand
        {
            get { return m_RemoveCommand; }
            private set
            {
                // The remove command follows the shared command setter pattern.
                if (value != null)
                    RegisterCommandDestroyer(n => RemoveCommand = n);

                var oldValue = m_RemoveCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_RemoveCommand = value;
                    RaisePropertyChanged(nameof(RemoveCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//RemoveCommand

        /// <summary>
        /// Gets the RESET <see cref="ICommand"/>.
        /// </summary>
        [DisplayName("Reset")]
        public ICommand ResetCommand
        {
            get { return m_ResetCommand; }
            private set
            {
                // The reset command follows the shared command setter pattern.
                if (value != null)
                    RegisterCommandDestroyer(n => ResetCommand = n);

                var oldValue = m_ResetCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ResetCommand = value;
                    RaisePropertyChanged(nameof(ResetCommand));

                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }//ResetCommand

        #endregion


        #region Destructor(s)

        /// <summary>
        /// Releases the resources used by the WireframeCurveSliceAlongCurveManagerViewModel instance.
        /// </summary>
        /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources, <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            // True on an explicit Dispose and false on the finalizer path; both branches end by
            // passing the same flag to the base Dispose.
            if (disposing)
            {
                // The base call sits in finally so it still runs if the local step throws.
                try
                {
                    // A second Dispose(true) finds the flag already set and skips straight to the
                    // base call, so the base may be reached more than once.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }//if
                }
                finally
                {
                    base.Dispose(true);
                }//try-finally
            }
            else
            {
                // Nothing local is released when not disposing; the empty try keeps the same shape
                // as the disposing branch.
                try
                {
                }
                finally
                {
                    // Hands false on unchanged so the base follows its own non-disposing path.
                    base.Dispose(false);
                }//try-finally
            }//if-else
        }//Dispose

        #endregion


        #region Inner Class(es)

        /// <summary>
        /// Represents a SpacingMethod.
        /// </summary>
        public class EditableSpacingMethodViewModel : SpacingMethodViewModel
        {
            #region Constructor(s) & Destructor(s)

            /// <summary>
            /// This flag is used to indicate whether or not the EditableSpacingMethodViewModel is disposed.
            /// </summary>
            private Boolean m_IsDisposed = false;

            /// <summary>
            /// Passes the native editable spacing-method pointer straight to the
            /// SpacingMethodViewModel base; apart from the disposed flag this class adds no state
            /// of its own.
            /// </summary>
            public unsafe EditableSpacingMethodViewModel(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* value)
                : base(value)
            {
            }//EditableSpacingMethodViewModel

            /// <summary>
            /// Releases the resources used by the EditableSpacingMethodViewModel instance.
            /// </summary>
            /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources, <c>false</c> to release only unmanaged resources.</param>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(Boolean disposing)
            {
                // Mirrors the outer view model: true from an explicit Dispose, including the one
                // run when SpacingBy replaces this wrapper.
                if (disposing)
                {
                    try
                    {
                        // The flag is set only once; later disposing calls go straight on to the
                        // base.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }//if
                    }
                    finally
                    {
                        // In finally, so the base is always disposed even if the local step
                        // throws.
                        base.Dispose(true);
                    }//try-finally
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // The non-disposing path does no local work and only forwards false to the
                        // base.
                        base.Dispose(false);
                    }//try-finally
                }//if-else
            }//Dispose

            #endregion
        }//EditableSpacingMethodViewModel
        #endregion

    }//WireframeCurveSliceAlongCurveManagerViewModel
}//ZENVEVEL.Interop
