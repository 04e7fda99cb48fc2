/*
 * Drives the torus, sphere, cylinder, block and cone dialogs against real native managers and
 * checks that values flow both ways. A view model write must show up in the manager's getter, and
 * a native SetValue must raise PropertyChanged on the matching view model object. Each test
 * creates a manager, gets a controller from Module1, attaches the manager with SetManager and
 * casts GetViewModel to that dialog's view model. It then calls Close before Destroy, so the
 * dialog lets go of the manager first. The last test closes all five dialogs and counts the
 * manager's observers and the view model's freed m_sp handles to prove Close undoes SetManager.
 */
using System;
using System.Reflection;
using ZENVEVEL.Interop;
using Xunit;

namespace ManagedUI.Tests
{
	// The five primitive dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class PrimitiveDialogTests
	{
		[Fact]
		public void Torus()
		{
			IPrimitiveTorusManager* manager = IPrimitiveTorusManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle90(null);
			controller->SetManager(manager);
			PrimitiveTorusManagerViewModel viewModel = (PrimitiveTorusManagerViewModel)controller->GetViewModel();
			// Writing through the view model's parameter object must reach the native side at
			// once, so the very next getter already reads 12.5.
			viewModel.RadiusInside.Value = 12.5;
			Assert.Equal(12.5, manager->GetRadiusInside()->GetValue());
			// This checks the reverse direction: a native SetValue on the sweep end angle must
			// raise PropertyChanged for "Value" on the view model's SweepAngleEnd object, not on
			// the view model itself.
			Assert.PropertyChanged(viewModel.SweepAngleEnd, "Value", () => manager->GetSweepAngleEnd()->SetValue(90));
			controller->Close();
			// A second Dispose of the closed dialog does nothing.
			viewModel.Dispose();
			IPrimitiveTorusManager.Destroy(manager);
		}

		[Fact]
		public void Sphere()
		{
			IPrimitiveSphereManager* manager = IPrimitiveSphereManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle91(null);
			controller->SetManager(manager);
			PrimitiveSphereManagerViewModel viewModel = (PrimitiveSphereManagerViewModel)controller->GetViewModel();
			viewModel.Radius.Value = 4;
			Assert.Equal(4, manager->GetRadius()->GetValue());
			// A boolean parameter notifies the same way as the numeric ones: native true raises
			// "Value" on DoNotCreateModelHistory.
			Assert.PropertyChanged(viewModel.DoNotCreateModelHistory, "Value", () => manager->GetDoNotCreateModelHistory()->SetValue(true));
			controller->Close();
			IPrimitiveSphereManager.Destroy(manager);
		}

		[Fact]
		public void Cylinder()
		{
			IPrimitiveCylinderManager* manager = IPrimitiveCylinderManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle92(null);
			controller->SetManager(manager);
			PrimitiveCylinderManagerViewModel viewModel = (PrimitiveCylinderManagerViewModel)controller->GetViewModel();
			viewModel.Height.Value = 30;
			// PushPullBy's native parameter is wrapped, so the test reads it through ->Value and
			// expects Absolute to arrive as 1.
			viewModel.PushPullBy.Value = PrimitiveCylinderManagerViewModel.PushPullMethod.Absolute;
			Assert.Equal(30, manager->GetHeight()->GetValue());
			Assert.Equal(1, manager->GetPushPullBy()->Value.GetValue());
			Assert.PropertyChanged(viewModel.ArcText, "Value", () => manager->GetArcText()->SetValue("R5"));
			// Direction is a plain view model property, so its change is raised on the view model
			// under the name "Direction" when native 2 is written.
			Assert.PropertyChanged(viewModel, "Direction", () => manager->GetDirection()->SetValue(2));
			controller->Close();
			IPrimitiveCylinderManager.Destroy(manager);
		}

		[Fact]
		public void Block()
		{
			IPrimitiveBlockManager* manager = IPrimitiveBlockManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle93(null);
			controller->SetManager(manager);
			PrimitiveBlockManagerViewModel viewModel = (PrimitiveBlockManagerViewModel)controller->GetViewModel();
			viewModel.Length.Value = 20;
			viewModel.PushPullBy.Value = PrimitiveBlockManagerViewModel.PushPullMethod.Absolute;
			// BlockOrigin is assigned as a plain property, not through a Value object, yet it
			// still lands in the manager, where CenterCenter reads back as 4.
			viewModel.BlockOrigin = PrimitiveBlockManagerViewModel.BlockOriginType.CenterCenter;
			Assert.Equal(20, manager->GetLength()->GetValue());
			Assert.Equal(1, manager->GetPushPullBy()->Value.GetValue());
			Assert.Equal(4, manager->GetBlockOrigin()->GetValue());
			Assert.PropertyChanged(viewModel.Width, "Value", () => manager->GetWidth()->SetValue(8));
			controller->Close();
			IPrimitiveBlockManager.Destroy(manager);
		}

		[Fact]
		public void Cone()
		{
			IPrimitiveConeManager* manager = IPrimitiveConeManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleKh(null);
			controller->SetManager(manager);
			PrimitiveConeManagerViewModel viewModel = (PrimitiveConeManagerViewModel)controller->GetViewModel();
			viewModel.RadiusTop.Value = 2.5;
			// DefineConeTopBy is likewise a direct property; Angle reaches the manager as 1.
			viewModel.DefineConeTopBy = PrimitiveConeManagerViewModel.ConeTopDefinition.Angle;
			Assert.Equal(2.5, manager->GetRadiusTop()->GetValue());
			Assert.Equal(1, manager->GetDefineConeTopBy()->GetValue());
			Assert.PropertyChanged(viewModel.Angle, "Value", () => manager->GetAngle()->SetValue(30));
			controller->Close();
			IPrimitiveConeManager.Destroy(manager);
		}

		[Fact]
		public void CommandsCallTheManagerAndEnumCommandsParseAsEnumParse()
		{
			IPrimitiveCylinderManager* manager = IPrimitiveCylinderManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle92(null);
			controller->SetManager(manager);
			PrimitiveCylinderManagerViewModel viewModel = (PrimitiveCylinderManagerViewModel)controller->GetViewModel();
			// A selection command takes no argument and reports which control asked for a pick by
			// recording Selection.Radius as the manager's LastSelection.
			viewModel.SelectRadiusCommand.Execute(null);
			Assert.Equal(IPrimitiveCylinderManager.Selection.Radius, manager->LastSelection);
			// Enum commands take the member name as a string: "OppositeSide" stores 1 in Direction
			// and "Vector" stores 3 in ResultAxisDirection.
			viewModel.EnumDirectionCommand.Execute("OppositeSide");
			viewModel.SetResultAxisDirectionCommand.Execute("Vector");
			Assert.Equal(1, manager->GetDirection()->GetValue());
			Assert.Equal(3, manager->GetResultAxisDirection()->GetValue());
			// Names are parsed the way Enum.Parse parses them, so a name that is not an exact
			// member, such as "Sideways" or lower-case "solid", throws ArgumentException.
			Assert.Throws<ArgumentException>(() => viewModel.EnumDirectionCommand.Execute("Sideways"));
			Assert.Throws<ArgumentException>(() => viewModel.SetResultGeometryTypeCommand.Execute("solid"));
			controller->Close();
			IPrimitiveCylinderManager.Destroy(manager);
		}

		[Fact]
		public void CloseDetachesEveryObserverAndReleasesTheHandles()
		{
			IPrimitiveTorusManager* torus = IPrimitiveTorusManager.Create();
			// Each dialog gets a fresh manager and controller. The lambda lets the shared helper
			// count observers on the typed manager, which the helper itself sees only as void*.
			CloseReleasesAll(Module1.InvokeViewHandle90(null), torus, () => Observers(torus));
			IPrimitiveTorusManager.Destroy(torus);
			IPrimitiveSphereManager* sphere = IPrimitiveSphereManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle91(null), sphere, () => Observers(sphere));
			IPrimitiveSphereManager.Destroy(sphere);
			IPrimitiveCylinderManager* cylinder = IPrimitiveCylinderManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle92(null), cylinder, () => Observers(cylinder));
			IPrimitiveCylinderManager.Destroy(cylinder);
			IPrimitiveBlockManager* block = IPrimitiveBlockManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle93(null), block, () => Observers(block));
			IPrimitiveBlockManager.Destroy(block);
			IPrimitiveConeManager* cone = IPrimitiveConeManager.Create();
			CloseReleasesAll(Module1.InvokeNativeHandleKh(null), cone, () => Observers(cone));
			IPrimitiveConeManager.Destroy(cone);
		}

		/// <summary>
		/// Takes the manager as void*, so any of the five manager pointer types converts to it
		/// implicitly; the typed counting is left to the observers delegate.
		/// </summary>
		private static void CloseReleasesAll(IManagedViewController* controller, void* manager, Func<int> observers)
		{
			controller->SetManager(manager);
			object viewModel = controller->GetViewModel();
			// A nonzero count before Close proves SetManager attached observers, so the zero
			// checked after Close is not vacuous.
			Assert.NotEqual(0, observers());
			controller->Close();
			Assert.Equal(0, observers());
			// The count is taken right after Close while viewModel is still referenced, so the
			// handles must have been freed by Close itself and not by a later finalizer.
			Assert.Equal(2, ReleasedHandles(viewModel));
		}

		// The handles (m_sp*: the manager's and the observer's) that have freed their native block.
		private static int ReleasedHandles(object viewModel)
		{
			int released = 0;
			// With DeclaredOnly, GetFields returns only each type's own fields, and private fields
			// of a base class appear only when that base type is asked directly, so the loop walks
			// BaseType up to the root.
			for (Type type = viewModel.GetType(); type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					// Fields are matched by name prefix. Each matched field must hold a non-null
					// handle object, since handle.GetType() is called on it.
					if (field.Name.StartsWith("m_sp"))
					{
						object handle = field.GetValue(viewModel);
						// The handle's private pPtr field is read by reflection and comes back
						// boxed as a Pointer. Pointer.Unbox gives the raw address: null counts as
						// one released handle, any other address as zero.
						released += Pointer.Unbox(handle.GetType().GetField("pPtr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(handle)) == null ? 1 : 0;
					}
				}
			}
			return released;
		}

		private static int Observers(IPrimitiveTorusManager* m)
		{
			// Sums the observer counts of the manager's own model and of each parameter the torus
			// dialog binds; a parameter not listed here goes unchecked.
			return m->Model.ObserverCount + m->GetRadiusInside()->Model.ObserverCount + m->GetRadiusOutside()->Model.ObserverCount
				+ m->GetSweepAngleStart()->Model.ObserverCount + m->GetSweepAngleEnd()->Model.ObserverCount
				+ m->GetDoNotCreateModelHistory()->Model.ObserverCount + m->GetResultGeometryType()->Model.ObserverCount
				+ m->GetResultAxisDirection()->Model.ObserverCount;
		}

		private static int Observers(IPrimitiveSphereManager* m)
		{
			return m->Model.ObserverCount + m->GetRadius()->Model.ObserverCount + m->GetSweepAngleStart()->Model.ObserverCount
				+ m->GetSweepAngleEnd()->Model.ObserverCount + m->GetDoNotCreateModelHistory()->Model.ObserverCount
				+ m->GetResultGeometryType()->Model.ObserverCount + m->GetResultAxisDirection()->Model.ObserverCount;
		}

		private static int Observers(IPrimitiveCylinderManager* m)
		{
			// PushPullBy and PointDefinitionBy are wrapped parameters, so their models are reached
			// through ->Value, matching how the other tests read them.
			return m->Model.ObserverCount + m->GetRadius()->Model.ObserverCount + m->GetHeight()->Model.ObserverCount
				+ m->GetSweepAngleStart()->Model.ObserverCount + m->GetSweepAngleEnd()->Model.ObserverCount
				+ m->GetDoNotCreateModelHistory()->Model.ObserverCount + m->GetPushPullBy()->Value.Model.ObserverCount
				+ m->GetPointDefinitionBy()->Value.Model.ObserverCount + m->GetArcText()->Model.ObserverCount
				+ m->GetDirection()->Model.ObserverCount + m->GetResultGeometryType()->Model.ObserverCount
				+ m->GetResultAxisDirection()->Model.ObserverCount;
		}

		private static int Observers(IPrimitiveBlockManager* m)
		{
			return m->Model.ObserverCount + m->GetLength()->Model.ObserverCount + m->GetWidth()->Model.ObserverCount
				+ m->GetHeight()->Model.ObserverCount + m->GetRotationAngle()->Model.ObserverCount
				+ m->GetDoNotCreateModelHistory()->Model.ObserverCount + m->GetPushPullBy()->Value.Model.ObserverCount
				+ m->GetBlockOrigin()->Model.ObserverCount + m->GetDirection()->Model.ObserverCount
				+ m->GetResultGeometryType()->Model.ObserverCount + m->GetResultAxisDirection()->Model.ObserverCount;
		}

		private static int Observers(IPrimitiveConeManager* m)
		{
			return m->Model.ObserverCount + m->GetRadiusBase()->Model.ObserverCount + m->GetHeight()->Model.ObserverCount
				+ m->GetRadiusTop()->Model.ObserverCount + m->GetAngle()->Model.ObserverCount
				+ m->GetSweepAngleStart()->Model.ObserverCount + m->GetSweepAngleEnd()->Model.ObserverCount
				+ m->GetDoNotCreateModelHistory()->Model.ObserverCount + m->GetDefineConeTopBy()->Model.ObserverCount
				+ m->GetDirection()->Model.ObserverCount + m->GetResultGeometryType()->Model.ObserverCount
				+ m->GetResultAxisDirection()->Model.ObserverCount;
		}
	}
}
