/*
 * Binds the reflow-UV dialog to a native ISurfaceReflowUVManager. Editable view models wrap the
 * manager's target name, flowline toggles and counts, and rotation angle. Commands either call a
 * manager action through RawNativeModel or parse a string into the ResultMethod or ReflowMethod
 * enum. CreateResultBy and ReflowBy hold no field; they read and write the manager's enum values
 * as ints. Ten action commands have private setters that register a destroy delegate, so a null
 * passed to that delegate runs back through the setter, raising PropertyChanged and disposing the
 * old command. Dispose(true) disposes the six editable view models in Dispose_Model first, then
 * hands over to the base class.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.Interop
{
	public partial class SurfaceReflowUVManagerViewModel : global::ZENVEVEL.Interop.DialogViewModel8
	{
		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// and each command asks the manager for a selection or an action, or sets an enum value by
		/// name; the surface and curve lists start empty.
		/// </summary>
		public unsafe SurfaceReflowUVManagerViewModel(ISurfaceReflowUVManager* manager)
			: base(manager)
		{
			// The enum commands take a member name as their string parameter; parsing happens in
			// the handler, so an unknown name fails only when the command runs.
			this.EnumCreateResultByCommand = new DelegateCommand<string>(this.OnEnumCreateResultByCommand);
			// Each action lambda ignores its parameter and reads RawNativeModel when the command
			// runs, not at construction; ReselectTargetSurfaceCommand goes through a plain public
			// setter, so unlike the next ten it registers no destroyer.
			this.ReselectTargetSurfaceCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectTargetSurface());
			// Assigning through the private setter registers this command's destroy delegate and
			// raises PropertyChanged, since the field starts null.
			this.AdjacentSurfacesRemoveCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AdjacentSurfacesRemove());
			this.AdjacentSurfacesAddSelectionCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AdjacentSurfacesAddSelection());
			this.AdjacentSurfacesReselectAllCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AdjacentSurfacesReselectAll());
			this.BoundaryCurvesRemoveCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->BoundaryCurvesRemove());
			this.BoundaryCurvesAddChainCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->BoundaryCurvesAddChain());
			this.BoundaryCurvesRechainAllCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->BoundaryCurvesRechainAll());
			this.AdjacentSurfacesListGotFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AdjacentSurfacesListGotFocus());
			this.AdjacentSurfacesListLostFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AdjacentSurfacesListLostFocus());
			this.BoundaryCurvesListGotFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->BoundaryCurvesListGotFocus());
			this.BoundaryCurvesListLostFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->BoundaryCurvesListLostFocus());
			this.EnumReflowByCommand = new DelegateCommand<string>(this.OnEnumReflowByCommand);
			// Each editable view model is built from the value the manager returns at
			// construction; Dispose_Model later disposes all six of them.
			this.TargetSurfaceName = new EditableStringViewModel(manager->GetTargetSurfaceName());
			// The flowline members come from the manager's Flowlines member rather than from the
			// manager itself.
			this.DisplayUFlowlines = new EditableBoolViewModel(manager->Flowlines.GetDisplayUFlowlines());
			this.DisplayVFlowlines = new EditableBoolViewModel(manager->Flowlines.GetDisplayVFlowlines());
			this.UFlowlines = new EditableIntViewModel(manager->Flowlines.GetUFlowlines());
			this.VFlowlines = new EditableIntViewModel(manager->Flowlines.GetVFlowlines());
			this.RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
			// Both lists start as new empty collections; the private setter registers a destroyer
			// for each and raises PropertyChanged.
			this.AdjacentSurfaces = new EntityReferenceViewModelCollection();
			this.BoundaryCurves = new EntityReferenceViewModelCollection();
		}

		#region Methods

		/// <summary>
		/// Declaration order fixes the ints exchanged with the manager: Modify is 0 and Copy is 1,
		/// so reordering the members changes what CreateResultBy writes.
		/// </summary>
		public enum ResultMethod

		{

			Modify,
			Copy,
		}


		/// <summary>
		/// RotationAngle is 0, AdjacentSurfaces 1 and BoundaryCurves 2; ReflowBy casts these to and
		/// from the manager's int.
		/// </summary>
		public enum ReflowMethod

		{

			RotationAngle,
			AdjacentSurfaces,
			BoundaryCurves,
		}


		#region Command Delegate Methods

		#endregion

		#endregion

		#region Properties

		#region Commands

		#region  EnumCreateResultBy


		private ICommand m_EnumCreateResultByCommand;

		/// <summary>
		/// Plain storage with no notification and no destroyer, so nothing in this class clears it
		/// on disposal.
		/// </summary>
		public ICommand EnumCreateResultByCommand

		{
			get

			{
				return m_EnumCreateResultByCommand;
			}
			set

			{
				m_EnumCreateResultByCommand = value;
			}
		}

		private void OnEnumCreateResultByCommand(
			string value)
		{
			// Enum.Parse here is case-sensitive and also accepts a numeric string: "Copy" and "1"
			// both set CreateResultBy to Copy (1), while an unknown name or null throws before the
			// manager is touched.
			this.CreateResultBy = (SurfaceReflowUVManagerViewModel.ResultMethod)Enum.Parse((Type)typeof(SurfaceReflowUVManagerViewModel.ResultMethod), value);
		}
		#endregion


		#region  ReselectTargetSurface


		private ICommand m_ReselectTargetSurfaceCommand;

		/// <summary>
		/// Public setter with no notification and no destroyer registration, unlike the ten
		/// private-setter commands that follow.
		/// </summary>
		public ICommand ReselectTargetSurfaceCommand

		{
			get

			{
				return m_ReselectTargetSurfaceCommand;
			}
			set

			{
				m_ReselectTargetSurfaceCommand = value;
			}
		}


		#endregion


		#region  AdjacentSurfacesRemove


		private ICommand m_AdjacentSurfacesRemoveCommand;

		[DisplayName("AdjacentSurfacesRemove")]
		public ICommand AdjacentSurfacesRemoveCommand

		{
			get

			{
				return m_AdjacentSurfacesRemoveCommand;
			}
			// The ten private setters below share this pattern; this one is described in full.
			private set

			{
				// Registration comes before the equality check, so assigning the same non-null
				// command twice registers the destroy delegate twice; when the delegates later run
				// with null, the first clears the field and the rest find null equal to null and
				// do nothing.
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_AdjacentSurfacesRemoveCommand);
				}

				ICommand command = this.m_AdjacentSurfacesRemoveCommand;
				// Reference comparison: reassigning the current instance raises nothing and
				// disposes nothing.
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_AdjacentSurfacesRemoveCommand = value;
					// Listeners hear of the change while the old command is still undisposed; it
					// is then disposed only if it implements IDisposable.
					this.RaisePropertyChanged("AdjacentSurfacesRemoveCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  AdjacentSurfacesAddSelection


		private ICommand m_AdjacentSurfacesAddSelectionCommand;

		[DisplayName("AdjacentSurfacesAddSelection")]
		public ICommand AdjacentSurfacesAddSelectionCommand

		{
			get

			{
				return m_AdjacentSurfacesAddSelectionCommand;
			}
			private set

			{
				if ((value != null))
				{
					// Same register, compare, notify and dispose order as
					// AdjacentSurfacesRemoveCommand.
					this.RegisterCommandDestroyer(destroyDelegate_m_AdjacentSurfacesAddSelectionCommand);
				}

				ICommand command = this.m_AdjacentSurfacesAddSelectionCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_AdjacentSurfacesAddSelectionCommand = value;
					this.RaisePropertyChanged("AdjacentSurfacesAddSelectionCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  AdjacentSurfacesReselectAll


		private ICommand m_AdjacentSurfacesReselectAllCommand;

		[DisplayName("AdjacentSurfacesReselectAll")]
		public ICommand AdjacentSurfacesReselectAllCommand

		{
			get

			{
				return m_AdjacentSurfacesReselectAllCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_AdjacentSurfacesReselectAllCommand);
				}

				ICommand command = this.m_AdjacentSurfacesReselectAllCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_AdjacentSurfacesReselectAllCommand = value;
					this.RaisePropertyChanged("AdjacentSurfacesReselectAllCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  BoundaryCurvesRemove


		private ICommand m_BoundaryCurvesRemoveCommand;

		[DisplayName("BoundaryCurvesRemove")]
		public ICommand BoundaryCurvesRemoveCommand

		{
			get

			{
				return m_BoundaryCurvesRemoveCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_BoundaryCurvesRemoveCommand);
				}

				ICommand command = this.m_BoundaryCurvesRemoveCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_BoundaryCurvesRemoveCommand = value;
					this.RaisePropertyChanged("BoundaryCurvesRemoveCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  BoundaryCurvesAddChain


		private ICommand m_BoundaryCurvesAddChainCommand;

		[DisplayName("BoundaryCurvesAddChain")]
		public ICommand BoundaryCurvesAddChainCommand

		{
			get

			{
				return m_BoundaryCurvesAddChainCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_BoundaryCurvesAddChainCommand);
				}

				ICommand command = this.m_BoundaryCurvesAddChainCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_BoundaryCurvesAddChainCommand = value;
					this.RaisePropertyChanged("BoundaryCurvesAddChainCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  BoundaryCurvesRechainAll


		private ICommand m_BoundaryCurvesRechainAllCommand;

		[DisplayName("BoundaryCurvesRechainAll")]
		public ICommand BoundaryCurvesRechainAllCommand

		{
			get

			{
				return m_BoundaryCurvesRechainAllCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_BoundaryCurvesRechainAllCommand);
				}

				ICommand command = this.m_BoundaryCurvesRechainAllCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_BoundaryCurvesRechainAllCommand = value;
					this.RaisePropertyChanged("BoundaryCurvesRechainAllCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  AdjacentSurfacesListGotFocus


		private ICommand m_AdjacentSurfacesListGotFocusCommand;

		[DisplayName("AdjacentSurfacesListGotFocus")]
		public ICommand AdjacentSurfacesListGotFocusCommand

		{
			get

			{
				return m_AdjacentSurfacesListGotFocusCommand;
			}
			private set

			{
				// The four focus commands follow the same order: register, compare by reference,
				// notify, then dispose the old command.
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_AdjacentSurfacesListGotFocusCommand);
				}

				ICommand command = this.m_AdjacentSurfacesListGotFocusCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_AdjacentSurfacesListGotFocusCommand = value;
					this.RaisePropertyChanged("AdjacentSurfacesListGotFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  AdjacentSurfacesListLostFocus


		private ICommand m_AdjacentSurfacesListLostFocusCommand;

		[DisplayName("AdjacentSurfacesListLostFocus")]
		public ICommand AdjacentSurfacesListLostFocusCommand

		{
			get

			{
				return m_AdjacentSurfacesListLostFocusCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_AdjacentSurfacesListLostFocusCommand);
				}

				ICommand command = this.m_AdjacentSurfacesListLostFocusCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_AdjacentSurfacesListLostFocusCommand = value;
					this.RaisePropertyChanged("AdjacentSurfacesListLostFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  BoundaryCurvesListGotFocus


		private ICommand m_BoundaryCurvesListGotFocusCommand;

		[DisplayName("BoundaryCurvesListGotFocus")]
		public ICommand BoundaryCurvesListGotFocusCommand

		{
			get

			{
				return m_BoundaryCurvesListGotFocusCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_BoundaryCurvesListGotFocusCommand);
				}

				ICommand command = this.m_BoundaryCurvesListGotFocusCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_BoundaryCurvesListGotFocusCommand = value;
					this.RaisePropertyChanged("BoundaryCurvesListGotFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		#endregion


		#region  BoundaryCurvesListLostFocus


		private ICommand m_BoundaryCurvesListLostFocusCommand;

		[DisplayName("BoundaryCurvesListLostFocus")]
		public ICommand BoundaryCurvesListLostFocusCommand

		{
			get

			{
				return m_BoundaryCurvesListLostFocusCommand;
			}
			private set

			{
				if ((value != null))
				{
					this.RegisterCommandDestroyer(destroyDelegate_m_BoundaryCurvesListLostFocusCommand);
				}

				ICommand command = this.m_BoundaryCurvesListLostFocusCommand;
				if ((command != value))
				{
					ICommand oldValue = command;
					this.m_BoundaryCurvesListLostFocusCommand = value;
					this.RaisePropertyChanged("BoundaryCurvesListLostFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}
		#endregion


		#region  EnumReflowBy


		private ICommand m_EnumReflowByCommand;

		/// <summary>
		/// Like EnumCreateResultByCommand, a plain public property with no destroyer.
		/// </summary>
		public ICommand EnumReflowByCommand

		{
			get

			{
				return m_EnumReflowByCommand;
			}
			set

			{
				m_EnumReflowByCommand = value;
			}
		}

		/// <summary>
		/// Wired to EnumReflowByCommand in the constructor; receives the command parameter string
		/// unchanged.
		/// </summary>
		private void OnEnumReflowByCommand(
			string value)
		{
			// Same parse rules as CreateResultBy: "BoundaryCurves" or "2" yields BoundaryCurves,
			// which ReflowBy writes to the manager as 2.
			SurfaceReflowUVManagerViewModel.ReflowMethod reflowMethod = (SurfaceReflowUVManagerViewModel.ReflowMethod)Enum.Parse((Type)typeof(SurfaceReflowUVManagerViewModel.ReflowMethod), value);
			ReflowBy = reflowMethod;
		}
		#endregion

		#endregion


		#region  EditableMember TargetSurfaceName


		private EditableStringViewModel m_TargetSurfaceName;

		/// <summary>
		/// The editable members have plain setters with no notification or destroyer; Dispose_Model
		/// disposes their instances directly instead.
		/// </summary>
		public EditableStringViewModel TargetSurfaceName
		{
			get
			{
				return m_TargetSurfaceName;
			}
			set
			{
				m_TargetSurfaceName = value;
			}
		}
		#endregion


		#region  EditableMember DisplayUFlowlines


		private EditableBoolViewModel m_DisplayUFlowlines;

		public EditableBoolViewModel DisplayUFlowlines
		{
			get
			{
				return m_DisplayUFlowlines;
			}
			set
			{
				m_DisplayUFlowlines = value;
			}
		}
		#endregion


		#region  EditableMember DisplayVFlowlines


		private EditableBoolViewModel m_DisplayVFlowlines;

		public EditableBoolViewModel DisplayVFlowlines
		{
			get
			{
				return m_DisplayVFlowlines;
			}
			set
			{
				m_DisplayVFlowlines = value;
			}
		}
		#endregion


		#region  EditableMember UFlowlines


		private EditableIntViewModel m_UFlowlines;

		public EditableIntViewModel UFlowlines
		{
			get
			{
				return m_UFlowlines;
			}
			set
			{
				m_UFlowlines = value;
			}
		}
		#endregion


		#region  EditableMember VFlowlines


		private EditableIntViewModel m_VFlowlines;

		public EditableIntViewModel VFlowlines
		{
			get
			{
				return m_VFlowlines;
			}
			set
			{
				m_VFlowlines = value;
			}
		}
		#endregion


		#region  EditableMember RotationAngle


		private EditableDoubleViewModel m_RotationAngle;

		public EditableDoubleViewModel RotationAngle
		{
			get
			{
				return m_RotationAngle;
			}
			set
			{
				m_RotationAngle = value;
			}
		}
		#endregion


		#region  CollectionMember AdjacentSurfaces


		private EntityReferenceViewModelCollection m_AdjacentSurfaces;

		public EntityReferenceViewModelCollection AdjacentSurfaces
		{
			get
			{
				return m_AdjacentSurfaces;
			}

			// Unlike the commands, the destroyer here is a local function that calls this setter
			// again, so passing null through it clears the field, raises PropertyChanged and
			// disposes the current collection.
			private set
			{
				void setterMethod(EntityReferenceViewModelCollection item) => this.AdjacentSurfaces = item;

				// Null is not registered, so clearing through setterMethod adds no further
				// destroyer.
				if ((value != null))
				{
					RegisterPropertyDestroyer(setterMethod);
				}

				EntityReferenceViewModelCollection collection = this.m_AdjacentSurfaces;
				if ((collection != value))
				{
					EntityReferenceViewModelCollection oldValue = collection;
					this.m_AdjacentSurfaces = value;
					this.RaisePropertyChanged("AdjacentSurfaces");
					// The old collection is disposed only after listeners are notified; on the
					// constructor's first assignment it is null, so nothing is disposed.
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}

			}
		}
		#endregion


		#region  CollectionMember BoundaryCurves


		private EntityReferenceViewModelCollection m_BoundaryCurves;

		public EntityReferenceViewModelCollection BoundaryCurves
		{
			get
			{
				return m_BoundaryCurves;
			}

			private set
			{
				// Same destroyer scheme as AdjacentSurfaces, bound to BoundaryCurves.
				void setterMethod(EntityReferenceViewModelCollection item) => this.BoundaryCurves = item;

				if ((value != null))
				{
					RegisterPropertyDestroyer(setterMethod);
				}

				EntityReferenceViewModelCollection collection = this.m_BoundaryCurves;
				if ((collection != value))
				{
					EntityReferenceViewModelCollection oldValue = collection;
					this.m_BoundaryCurves = value;
					this.RaisePropertyChanged("BoundaryCurves");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}

			}
		}
		#endregion

		#endregion

		#region IDisposable interface

		private bool m_IsDisposed = false;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)

		{
			// The disposing path runs Dispose_Model before the base, since the editable view
			// models are managed objects that may already be finalized when the call comes from a
			// finalizer.
			if ((disposing))
			{
				try
				{
					Dispose_Model();
				}
				finally
				{
					// finally makes the base release its state even if disposing an editable view
					// model throws; because the base runs last, this class's members are disposed
					// before anything the base releases.
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path leaves Dispose_Model out and passes false straight to the
				// base.
				base.Dispose(false);
			}
		}


		private void Dispose_Model()

		{
			// The flag is set before any member is disposed, so it reads true even if one of the
			// Dispose calls below throws.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}

			// Each member is read into a local and null-checked, so a member already set to null
			// through its public setter is skipped.
			EditableIntViewModel uFlowlines = this.m_UFlowlines;
			if (uFlowlines != null)
			{
				((IDisposable)uFlowlines).Dispose();
			}

			EditableIntViewModel vFlowlines = this.m_VFlowlines;
			if (vFlowlines != null)
			{
				((IDisposable)vFlowlines).Dispose();
			}

			EditableStringViewModel targetSurfaceName = this.m_TargetSurfaceName;
			if (targetSurfaceName != null)
			{
				((IDisposable)targetSurfaceName).Dispose();
			}

			EditableBoolViewModel displayUFlowlines = this.m_DisplayUFlowlines;
			if (displayUFlowlines != null)
			{
				((IDisposable)displayUFlowlines).Dispose();
			}

			EditableBoolViewModel displayVFlowlines = this.m_DisplayVFlowlines;
			if (displayVFlowlines != null)
			{
				((IDisposable)displayVFlowlines).Dispose();
			}

			EditableDoubleViewModel rotationAngle = this.m_RotationAngle;
			if (rotationAngle != null)
			{
				((IDisposable)rotationAngle).Dispose();
			}
			// Keeps this object reachable until the disposals above finish, so a finalizer cannot
			// run on it partway through.
			System.GC.KeepAlive(this);
		}
		#endregion


		#region Destroy Command Delegates

		// destroy delegates for commands
		private void destroyDelegate_m_AdjacentSurfacesRemoveCommand(
			ICommand command)
		{
			// Called with null during disposal, this goes through the private setter, which skips
			// registration and disposes the command it replaces.
			this.AdjacentSurfacesRemoveCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_AdjacentSurfacesAddSelectionCommand(
			ICommand command)
		{
			this.AdjacentSurfacesAddSelectionCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_AdjacentSurfacesReselectAllCommand(
			ICommand command)
		{
			this.AdjacentSurfacesReselectAllCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_BoundaryCurvesRemoveCommand(
			ICommand command)
		{
			this.BoundaryCurvesRemoveCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_BoundaryCurvesAddChainCommand(
			ICommand command)
		{
			this.BoundaryCurvesAddChainCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_BoundaryCurvesRechainAllCommand(
			ICommand command)
		{
			this.BoundaryCurvesRechainAllCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_AdjacentSurfacesListGotFocusCommand(
			ICommand command)
		{
			this.AdjacentSurfacesListGotFocusCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_AdjacentSurfacesListLostFocusCommand(
			ICommand command)
		{
			this.AdjacentSurfacesListLostFocusCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_BoundaryCurvesListGotFocusCommand(
			ICommand command)
		{
			this.BoundaryCurvesListGotFocusCommand = command;
		}

		// destroy delegates for commands
		private void destroyDelegate_m_BoundaryCurvesListLostFocusCommand(
			ICommand command)
		{
			// As with the other nine, a non-null argument here would register the delegate again.
			this.BoundaryCurvesListLostFocusCommand = command;
		}
		#endregion

		/// <summary>
		/// Backed by no field: each get and set goes through RawNativeModel to the manager's
		/// CreateResultBy value, so a value changed natively shows on the next get.
		/// </summary>
		public unsafe ResultMethod CreateResultBy
		{
			get
			{
				// The native int is cast without a range check, so a value such as 2 yields an
				// unnamed ResultMethod rather than an exception.
				return (ResultMethod)RawNativeModel->GetCreateResultBy()->GetValue();
			}
			set
			{
				// Writes the manager first, then notifies, so bindings that re-read CreateResultBy
				// see the new value; it notifies even when the value is unchanged.
				RawNativeModel->GetCreateResultBy()->SetValue((int)value);
				RaisePropertyChanged("CreateResultBy");
			}
		}

		public unsafe ReflowMethod ReflowBy
		{
			get
			{
				// Same cast as CreateResultBy: 0 through 2 map to named members, and any other int
				// comes back as an unnamed value.
				return (ReflowMethod)RawNativeModel->GetReflowBy()->GetValue();
			}
			set
			{
				// Set from OnEnumReflowByCommand or a binding; the manager is written before
				// PropertyChanged fires.
				RawNativeModel->GetReflowBy()->SetValue((int)value);
				RaisePropertyChanged("ReflowBy");
			}
		}
	}
}
