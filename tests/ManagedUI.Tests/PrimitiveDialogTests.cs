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
			viewModel.RadiusInside.Value = 12.5;
			Assert.Equal(12.5, manager->GetRadiusInside()->GetValue());
			Assert.PropertyChanged(viewModel.SweepAngleEnd, "Value", () => manager->GetSweepAngleEnd()->SetValue(90));
			controller->Close();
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
			viewModel.PushPullBy.Value = PrimitiveCylinderManagerViewModel.PushPullMethod.Absolute;
			Assert.Equal(30, manager->GetHeight()->GetValue());
			Assert.Equal(1, manager->GetPushPullBy()->GetValue());
			Assert.PropertyChanged(viewModel.ArcText, "Value", () => manager->GetArcText()->SetValue("R5"));
			Assert.PropertyChanged(viewModel, "Direction", () => manager->GetDirection()->SetValue(2));
			controller->Close();
			IPrimitiveCylinderManager.Destroy(manager);
		}

		[Fact]
		public void CommandsCallTheManagerAndEnumCommandsParseAsEnumParse()
		{
			IPrimitiveCylinderManager* manager = IPrimitiveCylinderManager.Create();
			IManagedViewController* controller = Module1.InvokeViewHandle92(null);
			controller->SetManager(manager);
			PrimitiveCylinderManagerViewModel viewModel = (PrimitiveCylinderManagerViewModel)controller->GetViewModel();
			viewModel.SelectRadiusCommand.Execute(null);
			Assert.Equal(IPrimitiveCylinderManager.Selection.Radius, manager->LastSelection);
			viewModel.EnumDirectionCommand.Execute("OppositeSide");
			viewModel.SetResultAxisDirectionCommand.Execute("Vector");
			Assert.Equal(1, manager->GetDirection()->GetValue());
			Assert.Equal(3, manager->GetResultAxisDirection()->GetValue());
			Assert.Throws<ArgumentException>(() => viewModel.EnumDirectionCommand.Execute("Sideways"));
			Assert.Throws<ArgumentException>(() => viewModel.SetResultGeometryTypeCommand.Execute("solid"));
			controller->Close();
			IPrimitiveCylinderManager.Destroy(manager);
		}

		[Fact]
		public void CloseDetachesEveryObserverAndReleasesTheHandles()
		{
			IPrimitiveTorusManager* torus = IPrimitiveTorusManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle90(null), torus, () => Observers(torus));
			IPrimitiveTorusManager.Destroy(torus);
			IPrimitiveSphereManager* sphere = IPrimitiveSphereManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle91(null), sphere, () => Observers(sphere));
			IPrimitiveSphereManager.Destroy(sphere);
			IPrimitiveCylinderManager* cylinder = IPrimitiveCylinderManager.Create();
			CloseReleasesAll(Module1.InvokeViewHandle92(null), cylinder, () => Observers(cylinder));
			IPrimitiveCylinderManager.Destroy(cylinder);
		}

		private static void CloseReleasesAll(IManagedViewController* controller, void* manager, Func<int> observers)
		{
			controller->SetManager(manager);
			object viewModel = controller->GetViewModel();
			Assert.NotEqual(0, observers());
			controller->Close();
			Assert.Equal(0, observers());
			Assert.True(HandleReleased(viewModel, "m_spNativeModel"));
			Assert.True(HandleReleased(viewModel, "m_spModelObserverImpl"));
		}

		// A released handle has freed its native block.
		private static bool HandleReleased(object viewModel, string name)
		{
			Type type = viewModel.GetType();
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
			{
				type = type.BaseType;
			}
			object handle = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewModel);
			return Pointer.Unbox(handle.GetType().GetField("pPtr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(handle)) == null;
		}

		private static int Observers(IPrimitiveTorusManager* m)
		{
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
			return m->Model.ObserverCount + m->GetRadius()->Model.ObserverCount + m->GetHeight()->Model.ObserverCount
				+ m->GetSweepAngleStart()->Model.ObserverCount + m->GetSweepAngleEnd()->Model.ObserverCount
				+ m->GetDoNotCreateModelHistory()->Model.ObserverCount + m->GetPushPullBy()->Model.ObserverCount
				+ m->GetPointDefinitionBy()->Model.ObserverCount + m->GetArcText()->Model.ObserverCount
				+ m->GetDirection()->Model.ObserverCount + m->GetResultGeometryType()->Model.ObserverCount
				+ m->GetResultAxisDirection()->Model.ObserverCount;
		}
	}
}
