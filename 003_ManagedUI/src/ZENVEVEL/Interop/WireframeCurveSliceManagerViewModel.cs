/*
 * Exposes a native manager's spacing, offset, plane name and three bool options as editable view
 * models. It also exposes an entity list, a plane selector and fourteen commands, each of which
 * calls one manager method. CreateManagedMembers builds every value once, from the manager's state
 * at construction. Each property has a private setter that registers a clearing delegate for
 * non-null values, swaps the field, raises PropertyChanged and disposes the replaced value.
 * Disposal marks the object disposed and leaves the rest to the base class, whose Dispose runs on
 * every path.
 */
using System;
using System.ComponentModel;
using ManagedUI.Interop;
using MCCoreBase.Interop.Planes;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
	public class WireframeCurveSliceManagerViewModel:DialogViewModel13
	{
		/// <summary>
		/// Set to true once DisposeMembers or the disposing path of Dispose runs; it never goes
		/// back to false.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Backing fields change only through their private setters. Every assignment therefore
		/// goes through registration, notification and disposal of the old value.
		/// </summary>
		private ManagedUI.Interop.EditableDoubleViewModel m_Spacing;
		private ManagedUI.Interop.EditableDoubleViewModel m_Offset;
		private ManagedUI.Interop.EditableStringViewModel m_PlaneName;
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;
		private ManagedUI.Interop.EditableBoolViewModel m_JoinCurvesIntoEntity;
		private ManagedUI.Interop.EditableBoolViewModel m_CreatePlaneAtSlice;
		private ManagedUI.Interop.EditableBoolViewModel m_FindMultipleSolutions;
		private MCCoreBase.Interop.Planes.PlaneSelectionViewModel m_PlaneSelector;
		/// <summary>
		/// Command fields. Their setters register with RegisterCommandDestroyer rather than with
		/// the per-type property registrations.
		/// </summary>
		private System.Windows.Input.ICommand m_PlaneNameGotFocusCommand;
		private System.Windows.Input.ICommand m_PlaneNameLostFocusCommand;
		private System.Windows.Input.ICommand m_SelectGeometryCommand;
		private System.Windows.Input.ICommand m_ReselectGeometryCommand;
		private System.Windows.Input.ICommand m_RemoveGeometryCommand;
		private System.Windows.Input.ICommand m_ListGotFocusCommand;
		private System.Windows.Input.ICommand m_ListLostFocusCommand;
		private System.Windows.Input.ICommand m_AlongAxisCommand;
		private System.Windows.Input.ICommand m_DynamicCommand;
		private System.Windows.Input.ICommand m_LineCommand;
		private System.Windows.Input.ICommand m_ThreePointsCommand;
		private System.Windows.Input.ICommand m_EntitiesCommand;
		private System.Windows.Input.ICommand m_NormalCommand;
		private System.Windows.Input.ICommand m_ListCommand;

		/// <summary>
		/// Only sets the flag; it releases none of the members.
		/// </summary>
		private void DisposeMembers()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed=true;
			}
		}

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe WireframeCurveSliceManagerViewModel(IWireframeCurveSliceManager* manager)
			: base(manager)
		{
			// Must follow the base constructor, because CreateManagedMembers reads the manager
			// through RawNativeModel.
			CreateManagedMembers();
		}

		/// <summary>
		/// The entity list and the plane selector start empty.
		/// </summary>
		private unsafe void CreateManagedMembers()
		{
			// This pointer serves only the initial reads below. The command lambdas read
			// RawNativeModel again each time they run.
			IWireframeCurveSliceManager* manager = RawNativeModel;
			// Each editable view model is built from the value its getter returns at this moment.
			Spacing=new ManagedUI.Interop.EditableDoubleViewModel(manager->GetSpacing());
			Offset=new ManagedUI.Interop.EditableDoubleViewModel(manager->GetOffset());
			PlaneName=new ManagedUI.Interop.EditableStringViewModel(manager->GetPlaneName());
			EntityReferences=new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
			JoinCurvesIntoEntity=new ManagedUI.Interop.EditableBoolViewModel(manager->GetJoinCurvesIntoEntity());
			CreatePlaneAtSlice=new ManagedUI.Interop.EditableBoolViewModel(manager->GetCreatePlaneAtSlice());
			FindMultipleSolutions=new ManagedUI.Interop.EditableBoolViewModel(manager->GetFindMultipleSolutions());
			PlaneSelector=new PlaneSelectionViewModel();
			// Each command ignores its parameter and calls one manager method; only an execute
			// action is passed.
			PlaneNameGotFocusCommand=new DelegateCommand<object>(parameter => RawNativeModel->PlaneNameGotFocus());
			PlaneNameLostFocusCommand=new DelegateCommand<object>(parameter => RawNativeModel->PlaneNameLostFocus());
			SelectGeometryCommand=new DelegateCommand<object>(parameter => RawNativeModel->SelectGeometry());
			ReselectGeometryCommand=new DelegateCommand<object>(parameter => RawNativeModel->ReselectGeometry());
			RemoveGeometryCommand=new DelegateCommand<object>(parameter => RawNativeModel->RemoveGeometry());
			ListGotFocusCommand=new DelegateCommand<object>(parameter => RawNativeModel->ListGotFocus());
			ListLostFocusCommand=new DelegateCommand<object>(parameter => RawNativeModel->ListLostFocus());
			AlongAxisCommand=new DelegateCommand<object>(parameter => RawNativeModel->AlongAxis());
			DynamicCommand=new DelegateCommand<object>(parameter => RawNativeModel->Dynamic());
			LineCommand=new DelegateCommand<object>(parameter => RawNativeModel->Line());
			ThreePointsCommand=new DelegateCommand<object>(parameter => RawNativeModel->ThreePoints());
			EntitiesCommand=new DelegateCommand<object>(parameter => RawNativeModel->Entities());
			NormalCommand=new DelegateCommand<object>(parameter => RawNativeModel->Normal());
			// The commands are created in this order, which is also the order their setters
			// register with the command destroyer.
			ListCommand=new DelegateCommand<object>(parameter => RawNativeModel->List());
		}

		public ManagedUI.Interop.EditableDoubleViewModel Spacing
		{
			get
			{
				return m_Spacing;
			}
			// A non-null value registers a delegate that assigns back to this property; null
			// itself is never registered. For example, assigning A and then B leaves two
			// delegates, and A is disposed when B replaces it. At teardown the first delegate sets
			// null and disposes B. The second finds the field already null and stops at the
			// comparison.
			private set
			{
				if (value!= null)
				{
					RegisterDoubleProperty(delegate(ManagedUI.Interop.EditableDoubleViewModel setter)
					{
						// Assigns through the property rather than the field, so a null here goes
						// through the same compare, notify and dispose steps.
						Spacing=setter;
					});
				}
				ManagedUI.Interop.EditableDoubleViewModel field=m_Spacing;
				// Assigning the same instance again raises nothing and disposes nothing, although
				// a delegate was still registered above.
				if (field!=value)
				{
					field=m_Spacing;
					m_Spacing=value;
					// Listeners hear of the new value before the old one is disposed.
					RaisePropertyChanged("Spacing");
					// Null on the first assignment, when the field had no value yet.
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableDoubleViewModel Offset
		{
			get
			{
				return m_Offset;
			}
			// Follows the same rules as Spacing's setter. Replacing the value raises
			// PropertyChanged named Offset and disposes the previous view model if it implements
			// IDisposable.
			private set
			{
				if (value!= null)
				{
					RegisterDoubleProperty(delegate(ManagedUI.Interop.EditableDoubleViewModel setter)
					{
						Offset=setter;
					});
				}
				ManagedUI.Interop.EditableDoubleViewModel field=m_Offset;
				if (field!=value)
				{
					field=m_Offset;
					m_Offset=value;
					RaisePropertyChanged("Offset");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableStringViewModel PlaneName
		{
			get
			{
				return m_PlaneName;
			}
			// Follows Spacing's setter but registers through RegisterStringProperty, so teardown
			// passes it a null string view model.
			private set
			{
				if (value!= null)
				{
					RegisterStringProperty(delegate(ManagedUI.Interop.EditableStringViewModel setter)
					{
						PlaneName=setter;
					});
				}
				ManagedUI.Interop.EditableStringViewModel field=m_PlaneName;
				if (field!=value)
				{
					field=m_PlaneName;
					m_PlaneName=value;
					RaisePropertyChanged("PlaneName");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return m_EntityReferences;
			}
			// Registers through RegisterEntityReferencesProperty. The old collection is disposed
			// only if it implements IDisposable.
			private set
			{
				if (value!= null)
				{
					RegisterEntityReferencesProperty(delegate(MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection setter)
					{
						EntityReferences=setter;
					});
				}
				MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection field=m_EntityReferences;
				if (field!=value)
				{
					field=m_EntityReferences;
					m_EntityReferences=value;
					RaisePropertyChanged("EntityReferences");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableBoolViewModel JoinCurvesIntoEntity
		{
			get
			{
				return m_JoinCurvesIntoEntity;
			}
			// The three bool options share one register method, but each still adds its own
			// delegate.
			private set
			{
				if (value!= null)
				{
					// The anonymous delegate calls this property, so whatever holds the registered
					// delegate keeps this view model reachable.
					RegisterBoolProperty(delegate(ManagedUI.Interop.EditableBoolViewModel setter)
					{
						JoinCurvesIntoEntity=setter;
					});
				}
				ManagedUI.Interop.EditableBoolViewModel field=m_JoinCurvesIntoEntity;
				if (field!=value)
				{
					field=m_JoinCurvesIntoEntity;
					m_JoinCurvesIntoEntity=value;
					RaisePropertyChanged("JoinCurvesIntoEntity");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableBoolViewModel CreatePlaneAtSlice
		{
			get
			{
				return m_CreatePlaneAtSlice;
			}
			private set
			{
				if (value!= null)
				{
					RegisterBoolProperty(delegate(ManagedUI.Interop.EditableBoolViewModel setter)
					{
						CreatePlaneAtSlice=setter;
					});
				}
				ManagedUI.Interop.EditableBoolViewModel field=m_CreatePlaneAtSlice;
				if (field!=value)
				{
					field=m_CreatePlaneAtSlice;
					m_CreatePlaneAtSlice=value;
					RaisePropertyChanged("CreatePlaneAtSlice");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableBoolViewModel FindMultipleSolutions
		{
			get
			{
				return m_FindMultipleSolutions;
			}
			// The field is read before the comparison, so the value disposed is the one being
			// replaced.
			private set
			{
				if (value!= null)
				{
					RegisterBoolProperty(delegate(ManagedUI.Interop.EditableBoolViewModel setter)
					{
						FindMultipleSolutions=setter;
					});
				}
				ManagedUI.Interop.EditableBoolViewModel field=m_FindMultipleSolutions;
				if (field!=value)
				{
					field=m_FindMultipleSolutions;
					m_FindMultipleSolutions=value;
					RaisePropertyChanged("FindMultipleSolutions");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}
		public PlaneSelectionViewModel PlaneSelector
		{
			get
			{
				return m_PlaneSelector;
			}
			// Registers through RegisterPlaneSelectionProperty; the selector is replaced and
			// disposed the same way as the editable values.
			private set
			{
				if (value!= null)
				{
					RegisterPlaneSelectionProperty(delegate(PlaneSelectionViewModel setter)
					{
						PlaneSelector=setter;
					});
				}
				PlaneSelectionViewModel field=m_PlaneSelector;
				if (field!=value)
				{
					field=m_PlaneSelector;
					m_PlaneSelector=value;
					RaisePropertyChanged("PlaneSelector");
					if (field!= null)
					{
						System.IDisposable vp = field as System.IDisposable;
						vp?.Dispose();
					}
				}

				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// DisplayName drops the Command suffix for anything that reads names through property
		/// descriptors.
		/// </summary>
		[DisplayName("PlaneNameGotFocus")]
		public System.Windows.Input.ICommand PlaneNameGotFocusCommand
		{
			get
			{
				return m_PlaneNameGotFocusCommand;
			}
			// Registers into the single command destroyer delegate instead of a property list.
			// Teardown calls that delegate once with null, which runs every command setter in
			// registration order.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						PlaneNameGotFocusCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_PlaneNameGotFocusCommand;
				if (field!=value)
				{
					field=m_PlaneNameGotFocusCommand;
					m_PlaneNameGotFocusCommand=value;
					RaisePropertyChanged("PlaneNameGotFocusCommand");
					// No null check is needed here: as on null yields null, and the call is then
					// skipped.
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("PlaneNameLostFocus")]
		public System.Windows.Input.ICommand PlaneNameLostFocusCommand
		{
			get
			{
				return m_PlaneNameLostFocusCommand;
			}
			// Each command is built once in CreateManagedMembers, so its setter sees a non-null
			// value there and null only when the destroyer runs.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						PlaneNameLostFocusCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_PlaneNameLostFocusCommand;
				if (field!=value)
				{
					field=m_PlaneNameLostFocusCommand;
					m_PlaneNameLostFocusCommand=value;
					RaisePropertyChanged("PlaneNameLostFocusCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("SelectGeometry")]
		public System.Windows.Input.ICommand SelectGeometryCommand
		{
			get
			{
				return m_SelectGeometryCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						SelectGeometryCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_SelectGeometryCommand;
				if (field!=value)
				{
					field=m_SelectGeometryCommand;
					m_SelectGeometryCommand=value;
					RaisePropertyChanged("SelectGeometryCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("ReselectGeometry")]
		public System.Windows.Input.ICommand ReselectGeometryCommand
		{
			get
			{
				return m_ReselectGeometryCommand;
			}
			// The replaced command is disposed only when it implements IDisposable; otherwise it
			// is just dropped.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						ReselectGeometryCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_ReselectGeometryCommand;
				if (field!=value)
				{
					field=m_ReselectGeometryCommand;
					m_ReselectGeometryCommand=value;
					RaisePropertyChanged("ReselectGeometryCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("RemoveGeometry")]
		public System.Windows.Input.ICommand RemoveGeometryCommand
		{
			get
			{
				return m_RemoveGeometryCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						RemoveGeometryCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_RemoveGeometryCommand;
				if (field!=value)
				{
					field=m_RemoveGeometryCommand;
					m_RemoveGeometryCommand=value;
					RaisePropertyChanged("RemoveGeometryCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("ListGotFocus")]
		public System.Windows.Input.ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
			// When the destroyer is called with null, it clears PlaneNameGotFocusCommand first and
			// ListCommand last, raising one PropertyChanged per command.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						ListGotFocusCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_ListGotFocusCommand;
				if (field!=value)
				{
					field=m_ListGotFocusCommand;
					m_ListGotFocusCommand=value;
					RaisePropertyChanged("ListGotFocusCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("ListLostFocus")]
		public System.Windows.Input.ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						ListLostFocusCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_ListLostFocusCommand;
				if (field!=value)
				{
					field=m_ListLostFocusCommand;
					m_ListLostFocusCommand=value;
					RaisePropertyChanged("ListLostFocusCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("AlongAxis")]
		public System.Windows.Input.ICommand AlongAxisCommand
		{
			get
			{
				return m_AlongAxisCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						AlongAxisCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_AlongAxisCommand;
				if (field!=value)
				{
					field=m_AlongAxisCommand;
					m_AlongAxisCommand=value;
					RaisePropertyChanged("AlongAxisCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("Dynamic")]
		public System.Windows.Input.ICommand DynamicCommand
		{
			get
			{
				return m_DynamicCommand;
			}
			// Registration happens before the equality check, so even a reassignment of the same
			// command adds to the destroyer delegate.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						DynamicCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_DynamicCommand;
				if (field!=value)
				{
					field=m_DynamicCommand;
					m_DynamicCommand=value;
					RaisePropertyChanged("DynamicCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("Line")]
		public System.Windows.Input.ICommand LineCommand
		{
			get
			{
				return m_LineCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						LineCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_LineCommand;
				if (field!=value)
				{
					field=m_LineCommand;
					m_LineCommand=value;
					RaisePropertyChanged("LineCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("ThreePoints")]
		public System.Windows.Input.ICommand ThreePointsCommand
		{
			get
			{
				return m_ThreePointsCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						ThreePointsCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_ThreePointsCommand;
				if (field!=value)
				{
					field=m_ThreePointsCommand;
					m_ThreePointsCommand=value;
					RaisePropertyChanged("ThreePointsCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("Entities")]
		public System.Windows.Input.ICommand EntitiesCommand
		{
			get
			{
				return m_EntitiesCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						EntitiesCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_EntitiesCommand;
				if (field!=value)
				{
					field=m_EntitiesCommand;
					m_EntitiesCommand=value;
					RaisePropertyChanged("EntitiesCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("Normal")]
		public System.Windows.Input.ICommand NormalCommand
		{
			get
			{
				return m_NormalCommand;
			}
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						NormalCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_NormalCommand;
				if (field!=value)
				{
					field=m_NormalCommand;
					m_NormalCommand=value;
					RaisePropertyChanged("NormalCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}
		[DisplayName("List")]
		public System.Windows.Input.ICommand ListCommand
		{
			get
			{
				return m_ListCommand;
			}
			// Registered last by CreateManagedMembers, so its delegate runs after the other
			// thirteen in the combined destroyer.
			private set
			{
				if (value!= null)
				{
					RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter)
					{
						ListCommand=setter;
					});
				}
				System.Windows.Input.ICommand field=m_ListCommand;
				if (field!=value)
				{
					field=m_ListCommand;
					m_ListCommand=value;
					RaisePropertyChanged("ListCommand");
					System.IDisposable vp = field as System.IDisposable;
					vp?.Dispose();
				}

				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Both branches call base.Dispose from a finally, so the base class's cleanup runs
		/// whichever value disposing has. Only the disposing path marks this view model disposed.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed=true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
				// Keeps the disposing path from reaching the second base.Dispose call below.
				return;
			}
			// When disposing is false, the managed members are left alone and only the base class
			// is called.
			try
			{
			}
			finally
			{
				base.Dispose(disposing);
			}

		}
	}
}
