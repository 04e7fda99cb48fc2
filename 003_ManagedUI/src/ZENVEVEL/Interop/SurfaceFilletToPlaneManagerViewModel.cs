/*
 * Exposes a native surface-fillet-to-plane manager to a data-bound dialog. The constructor wraps
 * each setting from the manager or its Options in an editable view model: bool, double, string, or
 * one of the two nested enum wrappers. It also creates an empty entity-reference collection and
 * plane selector, and binds every command to a parameterless call on the base's RawNativeModel.
 * Every property has a private setter of the same shape. It registers a destroyer callback with
 * the base for a non-null value, swaps the field, raises PropertyChanged, and then disposes the
 * value it replaced.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using MCCoreBase.Interop.Planes;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.Interop
{
	public partial class SurfaceFilletToPlaneManagerViewModel : DialogViewModel22
	{
		/// <summary>
		/// Set on the first disposing call. No other member of this class reads it.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Each backing field is written only through its property setter, which also disposes the
		/// value being replaced.
		/// </summary>
		private EntityReferenceViewModelCollection m_EntityReferences;

		private PlaneSelectionViewModel m_PlaneSelector;

		private SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel m_DirectionAs;

		private EditableDoubleViewModel m_Radius;

		private EditableStringViewModel m_MaxRadius;

		private EditableBoolViewModel m_CreateVariableFillet;

		private EditableDoubleViewModel m_DefaultRadius;

		private EditableBoolViewModel m_TrimSurface;

		private SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel m_OriginalSurfaceUsing;

		private EditableBoolViewModel m_JoinResults;

		private EditableDoubleViewModel m_JoinTolerance;

		private EditableBoolViewModel m_AutoPreview;

		private EditableBoolViewModel m_CreateFillet;

		private EditableBoolViewModel m_CreateCenter;

		private EditableBoolViewModel m_CreateRails;

		private EditableBoolViewModel m_FindMultiples;

		private EditableBoolViewModel m_RollOverEdges;

		private EditableBoolViewModel m_CreateChamfer;

		private EditableBoolViewModel m_DeleteUntrimmedSurfaces;

		/// <summary>
		/// Command fields hold the DelegateCommand&lt;object&gt; instances built in the
		/// constructor.
		/// </summary>
		private ICommand m_RemoveSurfacesCommand;

		private ICommand m_SelectSurfacesCommand;

		private ICommand m_ReselectSurfacesCommand;

		private ICommand m_ModifyNormalsCommand;

		private ICommand m_AnalyzeRadiusCommand;

		private ICommand m_MidpointCommand;

		private ICommand m_DynamicCommand;

		private ICommand m_ModifyCommand;

		private ICommand m_RemoveVertexCommand;

		private ICommand m_CycleCommand;

		private ICommand m_PreviewCommand;

		private ICommand m_ListGotFocusCommand;

		private ICommand m_ListLostFocusCommand;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// and each command asks the manager for a selection or an action.
		/// </summary>
		public unsafe SurfaceFilletToPlaneManagerViewModel(ISurfaceFilletToPlaneManager* manager)
			: base(manager)
		{
			// These two start empty rather than being built from a manager getter, unlike every
			// value below.
			this.EntityReferences = new EntityReferenceViewModelCollection();
			this.PlaneSelector = new PlaneSelectionViewModel();
			// Both enum settings come from the manager itself, not from Options, and use the
			// nested wrapper types. Assigning through the property setters means each one
			// registers a destroyer and raises PropertyChanged during construction.
			this.DirectionAs = new SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel(manager->GetDirectionMethod());
			this.OriginalSurfaceUsing = new SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel(manager->GetOriginalSurfaceMethod());
			// Radius, MaxRadius, JoinTolerance and most bools come from manager->Options.
			// CreateVariableFillet, DefaultRadius and DeleteUntrimmedSurfaces come from the
			// manager directly.
			this.Radius = new EditableDoubleViewModel(manager->Options.GetRadius());
			this.MaxRadius = new EditableStringViewModel(manager->Options.GetMaxRadius());
			this.CreateVariableFillet = new EditableBoolViewModel(manager->GetCreateVariableFillet());
			this.DefaultRadius = new EditableDoubleViewModel(manager->GetDefaultRadius());
			this.TrimSurface = new EditableBoolViewModel(manager->Options.GetTrimSurface());
			this.JoinResults = new EditableBoolViewModel(manager->Options.GetJoinResults());
			this.JoinTolerance = new EditableDoubleViewModel(manager->Options.GetJoinTolerance());
			this.AutoPreview = new EditableBoolViewModel(manager->Options.GetAutoPreview());
			this.CreateFillet = new EditableBoolViewModel(manager->Options.GetCreateFillet());
			this.CreateCenter = new EditableBoolViewModel(manager->Options.GetCreateCenter());
			this.CreateRails = new EditableBoolViewModel(manager->Options.GetCreateRails());
			this.FindMultiples = new EditableBoolViewModel(manager->Options.GetFindMultiples());
			this.RollOverEdges = new EditableBoolViewModel(manager->Options.GetRollOverEdges());
			this.CreateChamfer = new EditableBoolViewModel(manager->Options.GetCreateChamfer());
			this.DeleteUntrimmedSurfaces = new EditableBoolViewModel(manager->GetDeleteUntrimmedSurfaces());
			// Every command discards its parameter. Each reads RawNativeModel when it executes,
			// not the manager pointer passed to this constructor, so it calls whatever native
			// model the base holds at that time.
			this.RemoveSurfacesCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->RemoveSurfaces());
			this.SelectSurfacesCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->SelectSurfaces());
			this.ReselectSurfacesCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectSurfaces());
			this.ModifyNormalsCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ModifyNormals());
			this.AnalyzeRadiusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->AnalyzeRadius());
			this.MidpointCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Midpoint());
			this.DynamicCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Dynamic());
			this.ModifyCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Modify());
			this.RemoveVertexCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->RemoveVertex());
			this.CycleCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Cycle());
			this.PreviewCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->Preview());
			// The two focus commands are forwarded like the rest, so the native manager receives
			// each list focus change the view reports.
			this.ListGotFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ListGotFocus());
			this.ListLostFocusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ListLostFocus());
		}

		/// <summary>
		/// The setter keeps this order. A non-null value first registers a destroyer. Assigning the
		/// same reference changes nothing further. Otherwise the setter stores the value, notifies
		/// listeners, and only then disposes the old collection. Assigning null clears the field
		/// and disposes the old value without registering anything.
		/// </summary>
		public EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return this.m_EntityReferences;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterEntityReferenceDestroyer(new Action<EntityReferenceViewModelCollection>(newValue => this.EntityReferences = newValue));
				}
				EntityReferenceViewModelCollection entityReferences = this.m_EntityReferences;
				if (entityReferences != value)
				{
					EntityReferenceViewModelCollection entityReferenceViewModelCollection = entityReferences;
					this.m_EntityReferences = value;
					this.RaisePropertyChanged("EntityReferences");
					// This direct IDisposable cast throws InvalidCastException if the replaced
					// value does not implement IDisposable; the command setters use 'as' instead.
					if (entityReferenceViewModelCollection != null)
					{
						((IDisposable)entityReferenceViewModelCollection).Dispose();
					}
				}
				// Keeps this instance reachable until the setter returns, as in every setter
				// below.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Created empty in the constructor and registered through RegisterPlaneSelectionDestroyer.
		/// Otherwise it follows the same setter steps as EntityReferences.
		/// </summary>
		public PlaneSelectionViewModel PlaneSelector
		{
			get
			{
				return this.m_PlaneSelector;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterPlaneSelectionDestroyer(new Action<PlaneSelectionViewModel>(newValue => this.PlaneSelector = newValue));
				}
				PlaneSelectionViewModel planeSelector = this.m_PlaneSelector;
				if (planeSelector != value)
				{
					PlaneSelectionViewModel planeSelectionViewModel = planeSelector;
					this.m_PlaneSelector = value;
					this.RaisePropertyChanged("PlaneSelector");
					if (planeSelectionViewModel != null)
					{
						((IDisposable)planeSelectionViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Holds the nested EditableDirectionMethodViewModel over manager-&gt;GetDirectionMethod().
		/// Disposing a replaced instance runs that type's own Dispose, which then calls
		/// EditableEnumBaseViewModel.
		/// </summary>
		public SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel DirectionAs
		{
			get
			{
				return this.m_DirectionAs;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterDirectionMethodDestroyer(new Action<SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel>(newValue => this.DirectionAs = newValue));
				}
				SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel directionAs = this.m_DirectionAs;
				if (directionAs != value)
				{
					SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel editableDirectionMethodViewModel = directionAs;
					this.m_DirectionAs = value;
					this.RaisePropertyChanged("DirectionAs");
					if (editableDirectionMethodViewModel != null)
					{
						((IDisposable)editableDirectionMethodViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Double wrapper over Options.GetRadius(). Radius, DefaultRadius and JoinTolerance all use
		/// RegisterDoubleDestroyer, each with its own callback that assigns through its own setter.
		/// </summary>
		public EditableDoubleViewModel Radius
		{
			get
			{
				return this.m_Radius;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(newValue => this.Radius = newValue));
				}
				EditableDoubleViewModel radius = this.m_Radius;
				if (radius != value)
				{
					EditableDoubleViewModel editableDoubleViewModel = radius;
					this.m_Radius = value;
					this.RaisePropertyChanged("Radius");
					if (editableDoubleViewModel != null)
					{
						((IDisposable)editableDoubleViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The only string-typed setting, built over Options.GetMaxRadius() and registered through
		/// RegisterStringDestroyer.
		/// </summary>
		public EditableStringViewModel MaxRadius
		{
			get
			{
				return this.m_MaxRadius;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterStringDestroyer(new Action<EditableStringViewModel>(newValue => this.MaxRadius = newValue));
				}
				EditableStringViewModel maxRadius = this.m_MaxRadius;
				if (maxRadius != value)
				{
					EditableStringViewModel editableStringViewModel = maxRadius;
					this.m_MaxRadius = value;
					this.RaisePropertyChanged("MaxRadius");
					if (editableStringViewModel != null)
					{
						((IDisposable)editableStringViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool read from the manager itself rather than from Options, as are DefaultRadius and
		/// DeleteUntrimmedSurfaces.
		/// </summary>
		public EditableBoolViewModel CreateVariableFillet
		{
			get
			{
				return this.m_CreateVariableFillet;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.CreateVariableFillet = newValue));
				}
				EditableBoolViewModel createVariableFillet = this.m_CreateVariableFillet;
				if (createVariableFillet != value)
				{
					EditableBoolViewModel editableBoolViewModel = createVariableFillet;
					this.m_CreateVariableFillet = value;
					this.RaisePropertyChanged("CreateVariableFillet");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Double from manager-&gt;GetDefaultRadius(), not from Options, unlike Radius.
		/// </summary>
		public EditableDoubleViewModel DefaultRadius
		{
			get
			{
				return this.m_DefaultRadius;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(newValue => this.DefaultRadius = newValue));
				}
				EditableDoubleViewModel defaultRadius = this.m_DefaultRadius;
				if (defaultRadius != value)
				{
					EditableDoubleViewModel editableDoubleViewModel = defaultRadius;
					this.m_DefaultRadius = value;
					this.RaisePropertyChanged("DefaultRadius");
					if (editableDoubleViewModel != null)
					{
						((IDisposable)editableDoubleViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool over Options.GetTrimSurface(). Every bool setting registers through
		/// RegisterBoolDestroyer.
		/// </summary>
		public EditableBoolViewModel TrimSurface
		{
			get
			{
				return this.m_TrimSurface;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.TrimSurface = newValue));
				}
				EditableBoolViewModel trimSurface = this.m_TrimSurface;
				if (trimSurface != value)
				{
					EditableBoolViewModel editableBoolViewModel = trimSurface;
					this.m_TrimSurface = value;
					this.RaisePropertyChanged("TrimSurface");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Holds the nested wrapper over manager-&gt;GetOriginalSurfaceMethod(), which inherits
		/// AssignValueCommand and the typed Value from FilletToPlaneOriginalSurfaceMethodValue. For
		/// example, executing its AssignValueCommand with "Keep" sets the native value to 1.
		/// </summary>
		public SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel OriginalSurfaceUsing
		{
			get
			{
				return this.m_OriginalSurfaceUsing;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterOriginalSurfaceDestroyer(new Action<SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel>(newValue => this.OriginalSurfaceUsing = newValue));
				}
				SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel originalSurfaceUsing = this.m_OriginalSurfaceUsing;
				if (originalSurfaceUsing != value)
				{
					SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel editableOriginalSurfaceMethodViewModel = originalSurfaceUsing;
					this.m_OriginalSurfaceUsing = value;
					this.RaisePropertyChanged("OriginalSurfaceUsing");
					if (editableOriginalSurfaceMethodViewModel != null)
					{
						((IDisposable)editableOriginalSurfaceMethodViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetJoinResults(). JoinTolerance below is a double from the same
		/// Options.
		/// </summary>
		public EditableBoolViewModel JoinResults
		{
			get
			{
				return this.m_JoinResults;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.JoinResults = newValue));
				}
				EditableBoolViewModel joinResults = this.m_JoinResults;
				if (joinResults != value)
				{
					EditableBoolViewModel editableBoolViewModel = joinResults;
					this.m_JoinResults = value;
					this.RaisePropertyChanged("JoinResults");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Double from Options.GetJoinTolerance(), with the same setter steps as Radius.
		/// </summary>
		public EditableDoubleViewModel JoinTolerance
		{
			get
			{
				return this.m_JoinTolerance;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(newValue => this.JoinTolerance = newValue));
				}
				EditableDoubleViewModel joinTolerance = this.m_JoinTolerance;
				if (joinTolerance != value)
				{
					EditableDoubleViewModel editableDoubleViewModel = joinTolerance;
					this.m_JoinTolerance = value;
					this.RaisePropertyChanged("JoinTolerance");
					if (editableDoubleViewModel != null)
					{
						((IDisposable)editableDoubleViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetAutoPreview(). PreviewCommand below calls the manager's Preview
		/// whatever this flag holds, because its lambda does not check it.
		/// </summary>
		public EditableBoolViewModel AutoPreview
		{
			get
			{
				return this.m_AutoPreview;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.AutoPreview = newValue));
				}
				EditableBoolViewModel autoPreview = this.m_AutoPreview;
				if (autoPreview != value)
				{
					EditableBoolViewModel editableBoolViewModel = autoPreview;
					this.m_AutoPreview = value;
					this.RaisePropertyChanged("AutoPreview");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetCreateFillet().
		/// </summary>
		public EditableBoolViewModel CreateFillet
		{
			get
			{
				return this.m_CreateFillet;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.CreateFillet = newValue));
				}
				EditableBoolViewModel createFillet = this.m_CreateFillet;
				if (createFillet != value)
				{
					EditableBoolViewModel editableBoolViewModel = createFillet;
					this.m_CreateFillet = value;
					this.RaisePropertyChanged("CreateFillet");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetCreateCenter().
		/// </summary>
		public EditableBoolViewModel CreateCenter
		{
			get
			{
				return this.m_CreateCenter;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.CreateCenter = newValue));
				}
				EditableBoolViewModel createCenter = this.m_CreateCenter;
				if (createCenter != value)
				{
					EditableBoolViewModel editableBoolViewModel = createCenter;
					this.m_CreateCenter = value;
					this.RaisePropertyChanged("CreateCenter");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetCreateRails().
		/// </summary>
		public EditableBoolViewModel CreateRails
		{
			get
			{
				return this.m_CreateRails;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.CreateRails = newValue));
				}
				EditableBoolViewModel createRails = this.m_CreateRails;
				if (createRails != value)
				{
					EditableBoolViewModel editableBoolViewModel = createRails;
					this.m_CreateRails = value;
					this.RaisePropertyChanged("CreateRails");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetFindMultiples().
		/// </summary>
		public EditableBoolViewModel FindMultiples
		{
			get
			{
				return this.m_FindMultiples;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.FindMultiples = newValue));
				}
				EditableBoolViewModel findMultiples = this.m_FindMultiples;
				if (findMultiples != value)
				{
					EditableBoolViewModel editableBoolViewModel = findMultiples;
					this.m_FindMultiples = value;
					this.RaisePropertyChanged("FindMultiples");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetRollOverEdges().
		/// </summary>
		public EditableBoolViewModel RollOverEdges
		{
			get
			{
				return this.m_RollOverEdges;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.RollOverEdges = newValue));
				}
				EditableBoolViewModel rollOverEdges = this.m_RollOverEdges;
				if (rollOverEdges != value)
				{
					EditableBoolViewModel editableBoolViewModel = rollOverEdges;
					this.m_RollOverEdges = value;
					this.RaisePropertyChanged("RollOverEdges");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from Options.GetCreateChamfer().
		/// </summary>
		public EditableBoolViewModel CreateChamfer
		{
			get
			{
				return this.m_CreateChamfer;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.CreateChamfer = newValue));
				}
				EditableBoolViewModel createChamfer = this.m_CreateChamfer;
				if (createChamfer != value)
				{
					EditableBoolViewModel editableBoolViewModel = createChamfer;
					this.m_CreateChamfer = value;
					this.RaisePropertyChanged("CreateChamfer");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool from the manager's own GetDeleteUntrimmedSurfaces(), not from Options.
		/// </summary>
		public EditableBoolViewModel DeleteUntrimmedSurfaces
		{
			get
			{
				return this.m_DeleteUntrimmedSurfaces;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolDestroyer(new Action<EditableBoolViewModel>(newValue => this.DeleteUntrimmedSurfaces = newValue));
				}
				EditableBoolViewModel deleteUntrimmedSurfaces = this.m_DeleteUntrimmedSurfaces;
				if (deleteUntrimmedSurfaces != value)
				{
					EditableBoolViewModel editableBoolViewModel = deleteUntrimmedSurfaces;
					this.m_DeleteUntrimmedSurfaces = value;
					this.RaisePropertyChanged("DeleteUntrimmedSurfaces");
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Command setters differ from the view-model setters by testing with 'as IDisposable', so
		/// a replaced command that is not disposable is simply dropped. The DisplayName is the
		/// property name without its Command suffix.
		/// </summary>
		[DisplayName("RemoveSurfaces")]
		public ICommand RemoveSurfacesCommand
		{
			get
			{
				return this.m_RemoveSurfacesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveSurfacesCommand = command));
				}
				ICommand removeSurfacesCommand = this.m_RemoveSurfacesCommand;
				if (removeSurfacesCommand != value)
				{
					ICommand removeSurfacesCommand2 = removeSurfacesCommand;
					this.m_RemoveSurfacesCommand = value;
					this.RaisePropertyChanged("RemoveSurfacesCommand");
					IDisposable disposable = removeSurfacesCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;SelectSurfaces() and discards the command parameter.
		/// </summary>
		[DisplayName("SelectSurfaces")]
		public ICommand SelectSurfacesCommand
		{
			get
			{
				return this.m_SelectSurfacesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.SelectSurfacesCommand = command));
				}
				ICommand selectSurfacesCommand = this.m_SelectSurfacesCommand;
				if (selectSurfacesCommand != value)
				{
					ICommand selectSurfacesCommand2 = selectSurfacesCommand;
					this.m_SelectSurfacesCommand = value;
					this.RaisePropertyChanged("SelectSurfacesCommand");
					IDisposable disposable = selectSurfacesCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;ReselectSurfaces(). Re-assigning the same command
		/// instance registers another callback through RegisterCommandDestroyer but raises no
		/// PropertyChanged.
		/// </summary>
		[DisplayName("ReselectSurfaces")]
		public ICommand ReselectSurfacesCommand
		{
			get
			{
				return this.m_ReselectSurfacesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectSurfacesCommand = command));
				}
				ICommand reselectSurfacesCommand = this.m_ReselectSurfacesCommand;
				if (reselectSurfacesCommand != value)
				{
					ICommand reselectSurfacesCommand2 = reselectSurfacesCommand;
					this.m_ReselectSurfacesCommand = value;
					this.RaisePropertyChanged("ReselectSurfacesCommand");
					IDisposable disposable = reselectSurfacesCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;ModifyNormals().
		/// </summary>
		[DisplayName("ModifyNormals")]
		public ICommand ModifyNormalsCommand
		{
			get
			{
				return this.m_ModifyNormalsCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ModifyNormalsCommand = command));
				}
				ICommand modifyNormalsCommand = this.m_ModifyNormalsCommand;
				if (modifyNormalsCommand != value)
				{
					ICommand modifyNormalsCommand2 = modifyNormalsCommand;
					this.m_ModifyNormalsCommand = value;
					this.RaisePropertyChanged("ModifyNormalsCommand");
					IDisposable disposable = modifyNormalsCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;AnalyzeRadius(). The result stays on the native side,
		/// because the lambda returns nothing to the view.
		/// </summary>
		[DisplayName("AnalyzeRadius")]
		public ICommand AnalyzeRadiusCommand
		{
			get
			{
				return this.m_AnalyzeRadiusCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AnalyzeRadiusCommand = command));
				}
				ICommand analyzeRadiusCommand = this.m_AnalyzeRadiusCommand;
				if (analyzeRadiusCommand != value)
				{
					ICommand analyzeRadiusCommand2 = analyzeRadiusCommand;
					this.m_AnalyzeRadiusCommand = value;
					this.RaisePropertyChanged("AnalyzeRadiusCommand");
					IDisposable disposable = analyzeRadiusCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;Midpoint().
		/// </summary>
		[DisplayName("Midpoint")]
		public ICommand MidpointCommand
		{
			get
			{
				return this.m_MidpointCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.MidpointCommand = command));
				}
				ICommand midpointCommand = this.m_MidpointCommand;
				if (midpointCommand != value)
				{
					ICommand midpointCommand2 = midpointCommand;
					this.m_MidpointCommand = value;
					this.RaisePropertyChanged("MidpointCommand");
					IDisposable disposable = midpointCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;Dynamic().
		/// </summary>
		[DisplayName("Dynamic")]
		public ICommand DynamicCommand
		{
			get
			{
				return this.m_DynamicCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.DynamicCommand = command));
				}
				ICommand dynamicCommand = this.m_DynamicCommand;
				if (dynamicCommand != value)
				{
					ICommand dynamicCommand2 = dynamicCommand;
					this.m_DynamicCommand = value;
					this.RaisePropertyChanged("DynamicCommand");
					IDisposable disposable = dynamicCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;Modify().
		/// </summary>
		[DisplayName("Modify")]
		public ICommand ModifyCommand
		{
			get
			{
				return this.m_ModifyCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ModifyCommand = command));
				}
				ICommand modifyCommand = this.m_ModifyCommand;
				if (modifyCommand != value)
				{
					ICommand modifyCommand2 = modifyCommand;
					this.m_ModifyCommand = value;
					this.RaisePropertyChanged("ModifyCommand");
					IDisposable disposable = modifyCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;RemoveVertex().
		/// </summary>
		[DisplayName("RemoveVertex")]
		public ICommand RemoveVertexCommand
		{
			get
			{
				return this.m_RemoveVertexCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveVertexCommand = command));
				}
				ICommand removeVertexCommand = this.m_RemoveVertexCommand;
				if (removeVertexCommand != value)
				{
					ICommand removeVertexCommand2 = removeVertexCommand;
					this.m_RemoveVertexCommand = value;
					this.RaisePropertyChanged("RemoveVertexCommand");
					IDisposable disposable = removeVertexCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;Cycle().
		/// </summary>
		[DisplayName("Cycle")]
		public ICommand CycleCommand
		{
			get
			{
				return this.m_CycleCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.CycleCommand = command));
				}
				ICommand cycleCommand = this.m_CycleCommand;
				if (cycleCommand != value)
				{
					ICommand cycleCommand2 = cycleCommand;
					this.m_CycleCommand = value;
					this.RaisePropertyChanged("CycleCommand");
					IDisposable disposable = cycleCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;Preview() on every execution, independent of AutoPreview.
		/// </summary>
		[DisplayName("Preview")]
		public ICommand PreviewCommand
		{
			get
			{
				return this.m_PreviewCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PreviewCommand = command));
				}
				ICommand previewCommand = this.m_PreviewCommand;
				if (previewCommand != value)
				{
					ICommand previewCommand2 = previewCommand;
					this.m_PreviewCommand = value;
					this.RaisePropertyChanged("PreviewCommand");
					IDisposable disposable = previewCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;ListGotFocus(), paired with ListLostFocusCommand below.
		/// </summary>
		[DisplayName("ListGotFocus")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return this.m_ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListGotFocusCommand = command));
				}
				ICommand listGotFocusCommand = this.m_ListGotFocusCommand;
				if (listGotFocusCommand != value)
				{
					ICommand listGotFocusCommand2 = listGotFocusCommand;
					this.m_ListGotFocusCommand = value;
					this.RaisePropertyChanged("ListGotFocusCommand");
					IDisposable disposable = listGotFocusCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Forwards to RawNativeModel-&gt;ListLostFocus().
		/// </summary>
		[DisplayName("ListLostFocus")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return this.m_ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListLostFocusCommand = command));
				}
				ICommand listLostFocusCommand = this.m_ListLostFocusCommand;
				if (listLostFocusCommand != value)
				{
					ICommand listLostFocusCommand2 = listLostFocusCommand;
					this.m_ListLostFocusCommand = value;
					this.RaisePropertyChanged("ListLostFocusCommand");
					IDisposable disposable = listLostFocusCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the disposing path the flag is set inside try, so base.Dispose(true) still runs
			// in the finally block.
			if (disposing)
			{
				try
				{
					// A second disposing call leaves the flag as it is but still reaches the base.
					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			// The finalizer path has nothing of its own to release, so only the base runs.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Adds only disposal bookkeeping to EditableEnumBaseViewModel. The native direction-method
		/// pointer goes straight to the base.
		/// </summary>
		public class EditableDirectionMethodViewModel : EditableEnumBaseViewModel
		{
			private bool m_IsDisposed;

			public unsafe EditableDirectionMethodViewModel(ISurfaceFilletToPlaneManager.IEditableDirectionMethod* value)
				: base(value)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Same pattern as the outer Dispose: set the flag once, then always call the base
				// with the same flag.
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
					return;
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
		/// Makes the protected base constructor publicly reachable so the parent view model can
		/// build it. Value handling and AssignValueCommand come from
		/// FilletToPlaneOriginalSurfaceMethodValue.
		/// </summary>
		public class EditableOriginalSurfaceMethodViewModel : FilletToPlaneOriginalSurfaceMethodValue
		{
			private bool m_IsDisposed;

			public unsafe EditableOriginalSurfaceMethodViewModel(ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* value)
				: base(value)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Sets its own flag on the first disposing call, then hands off to the base in
				// finally.
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
					return;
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
		/// Members take their values by position: Defined is 0 and Opposite is 1.
		/// </summary>
		public enum DirectionMethod
		{
			Defined,
			Opposite
		}

		/// <summary>
		/// Delete is 0 and Keep is 1 by position. FilletToPlaneOriginalSurfaceMethodValue casts
		/// these to and from the host's int, so reordering the members changes what the host
		/// receives.
		/// </summary>
		public enum OriginalSurfaceMethod
		{
			Delete,
			Keep
		}
	}
}
