using System;
using System.Globalization;
using System.Reflection;
using ZENVEVEL.Interop;

// Does the host's part for a primitive dialog: makes the host's manager, opens the dialog through
// its Module1.Invoke* and hands it the manager, applies Name=value edits to the dialog's ViewModel
// as the view's bindings would, prints the manager's values, closes the dialog. WPF doesn't run
// here, so no view is built.
internal static unsafe class Program
{
	private const string Dialogs = "PrimitiveBlock, PrimitiveCone, PrimitiveCylinder, PrimitiveSphere, PrimitiveTorus";

	private static int Main(string[] args)
	{
		switch (args.Length == 0 ? null : args[0])
		{
			case "PrimitiveBlock":
				return Block(args);
			case "PrimitiveCone":
				return Cone(args);
			case "PrimitiveCylinder":
				return Cylinder(args);
			case "PrimitiveSphere":
				return Sphere(args);
			case "PrimitiveTorus":
				return Torus(args);
			case null:
				Console.Error.WriteLine("Usage: example <Dialog> [Name=value ...]; dialogs: " + Dialogs);
				return 2;
			default:
				Console.Error.WriteLine("Unknown dialog: " + args[0] + " (known: " + Dialogs + ")");
				return 2;
		}
	}

	private static int Block(string[] args)
	{
		IPrimitiveBlockManager* m = IPrimitiveBlockManager.Create();
		int result = Run(Module1.InvokeViewHandle93(null), m, args, new (string, Func<object>)[]
		{
			("Length", () => m->GetLength()->GetValue()),
			("Width", () => m->GetWidth()->GetValue()),
			("Height", () => m->GetHeight()->GetValue()),
			("RotationAngle", () => m->GetRotationAngle()->GetValue()),
			("DoNotCreateModelHistory", () => m->GetDoNotCreateModelHistory()->GetValue()),
			("PushPullBy", () => (PrimitiveBlockManagerViewModel.PushPullMethod)m->GetPushPullBy()->Value.GetValue()),
			("BlockOrigin", () => (PrimitiveBlockManagerViewModel.BlockOriginType)m->GetBlockOrigin()->GetValue()),
			("Direction", () => (PrimitiveBlockManagerViewModel.BlockDirection)m->GetDirection()->GetValue()),
			("ResultGeometryType", () => (GeometryResultViewModel2.GeometryType)m->GetResultGeometryType()->GetValue()),
			("ResultAxisDirection", () => (GeometryResultViewModel2.AxisDirection)m->GetResultAxisDirection()->GetValue()),
		});
		IPrimitiveBlockManager.Destroy(m);
		return result;
	}

	private static int Cone(string[] args)
	{
		IPrimitiveConeManager* m = IPrimitiveConeManager.Create();
		int result = Run(Module1.InvokeNativeHandleKh(null), m, args, new (string, Func<object>)[]
		{
			("RadiusBase", () => m->GetRadiusBase()->GetValue()),
			("Height", () => m->GetHeight()->GetValue()),
			("RadiusTop", () => m->GetRadiusTop()->GetValue()),
			("Angle", () => m->GetAngle()->GetValue()),
			("SweepAngleStart", () => m->GetSweepAngleStart()->GetValue()),
			("SweepAngleEnd", () => m->GetSweepAngleEnd()->GetValue()),
			("DoNotCreateModelHistory", () => m->GetDoNotCreateModelHistory()->GetValue()),
			("DefineConeTopBy", () => (PrimitiveConeManagerViewModel.ConeTopDefinition)m->GetDefineConeTopBy()->GetValue()),
			("Direction", () => (PrimitiveConeManagerViewModel.ConeDirection)m->GetDirection()->GetValue()),
			("ResultGeometryType", () => (ResultGeometryViewModelBase.GeometryType)m->GetResultGeometryType()->GetValue()),
			("ResultAxisDirection", () => (ResultGeometryViewModelBase.AxisDirection)m->GetResultAxisDirection()->GetValue()),
		});
		IPrimitiveConeManager.Destroy(m);
		return result;
	}

	private static int Cylinder(string[] args)
	{
		IPrimitiveCylinderManager* m = IPrimitiveCylinderManager.Create();
		int result = Run(Module1.InvokeViewHandle92(null), m, args, new (string, Func<object>)[]
		{
			("Radius", () => m->GetRadius()->GetValue()),
			("Height", () => m->GetHeight()->GetValue()),
			("SweepAngleStart", () => m->GetSweepAngleStart()->GetValue()),
			("SweepAngleEnd", () => m->GetSweepAngleEnd()->GetValue()),
			("DoNotCreateModelHistory", () => m->GetDoNotCreateModelHistory()->GetValue()),
			("PushPullBy", () => (PrimitiveCylinderManagerViewModel.PushPullMethod)m->GetPushPullBy()->Value.GetValue()),
			("PointDefinitionBy", () => (PrimitiveCylinderManagerViewModel.PointDefinitionMethod)m->GetPointDefinitionBy()->Value.GetValue()),
			("ArcText", () => m->GetArcText()->GetValue()),
			("Direction", () => (PrimitiveCylinderManagerViewModel.CylinderDirection)m->GetDirection()->GetValue()),
			("ResultGeometryType", () => (PrimitiveCylinderResultViewModel.GeometryType)m->GetResultGeometryType()->GetValue()),
			("ResultAxisDirection", () => (PrimitiveCylinderResultViewModel.AxisDirection)m->GetResultAxisDirection()->GetValue()),
		});
		IPrimitiveCylinderManager.Destroy(m);
		return result;
	}

	private static int Sphere(string[] args)
	{
		IPrimitiveSphereManager* m = IPrimitiveSphereManager.Create();
		int result = Run(Module1.InvokeViewHandle91(null), m, args, new (string, Func<object>)[]
		{
			("Radius", () => m->GetRadius()->GetValue()),
			("SweepAngleStart", () => m->GetSweepAngleStart()->GetValue()),
			("SweepAngleEnd", () => m->GetSweepAngleEnd()->GetValue()),
			("DoNotCreateModelHistory", () => m->GetDoNotCreateModelHistory()->GetValue()),
			("ResultGeometryType", () => (GeometryResultViewModel.GeometryType)m->GetResultGeometryType()->GetValue()),
			("ResultAxisDirection", () => (GeometryResultViewModel.AxisDirection)m->GetResultAxisDirection()->GetValue()),
		});
		IPrimitiveSphereManager.Destroy(m);
		return result;
	}

	private static int Torus(string[] args)
	{
		IPrimitiveTorusManager* m = IPrimitiveTorusManager.Create();
		int result = Run(Module1.InvokeViewHandle90(null), m, args, new (string, Func<object>)[]
		{
			("RadiusInside", () => m->GetRadiusInside()->GetValue()),
			("RadiusOutside", () => m->GetRadiusOutside()->GetValue()),
			("SweepAngleStart", () => m->GetSweepAngleStart()->GetValue()),
			("SweepAngleEnd", () => m->GetSweepAngleEnd()->GetValue()),
			("DoNotCreateModelHistory", () => m->GetDoNotCreateModelHistory()->GetValue()),
			("ResultGeometryType", () => (ResultGeometryViewModel.GeometryType)m->GetResultGeometryType()->GetValue()),
			("ResultAxisDirection", () => (ResultGeometryViewModel.AxisDirection)m->GetResultAxisDirection()->GetValue()),
		});
		IPrimitiveTorusManager.Destroy(m);
		return result;
	}

	/// <summary>
	/// Opens the dialog on the manager, applies the edits (args after the dialog name) and, when
	/// all of them apply, prints the manager's values; 0 then, 1 at the first edit that doesn't.
	/// </summary>
	private static int Run(IManagedViewController* controller, void* manager, string[] args, (string Name, Func<object> Read)[] values)
	{
		controller->SetManager(manager);
		object viewModel = controller->GetViewModel();
		bool applied = true;
		for (int i = 1; i < args.Length && applied; i++)
		{
			applied = Apply(viewModel, args[i]);
		}
		if (applied)
		{
			foreach ((string Name, Func<object> Read) value in values)
			{
				Console.WriteLine(value.Name + " = " + Convert.ToString(value.Read(), CultureInfo.InvariantCulture));
			}
		}
		controller->Close();
		return applied ? 0 : 1;
	}

	/// <summary>
	/// Sets one value as its control's binding would: an editable value's Value, or an enum
	/// property by member name.
	/// </summary>
	private static bool Apply(object viewModel, string edit)
	{
		int equals = edit.IndexOf('=');
		if (equals < 0)
		{
			Console.Error.WriteLine("Not a Name=value edit: " + edit);
			return false;
		}
		string name = edit.Substring(0, equals);
		string text = edit.Substring(equals + 1);
		object target = viewModel;
		PropertyInfo property = viewModel.GetType().GetProperty(name);
		if (property != null && !property.PropertyType.IsEnum)
		{
			target = property.GetValue(viewModel);
			property = property.PropertyType.GetProperty("Value");
		}
		if (property == null || !property.CanWrite)
		{
			Console.Error.WriteLine("Unknown value name: " + name);
			return false;
		}
		Type type = property.PropertyType;
		object value = text;
		if (type == typeof(double))
		{
			if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
			{
				Console.Error.WriteLine(name + ": not a number: " + text);
				return false;
			}
			value = number;
		}
		else if (type == typeof(bool))
		{
			if (!bool.TryParse(text, out bool flag))
			{
				Console.Error.WriteLine(name + ": not true or false: " + text);
				return false;
			}
			value = flag;
		}
		else if (type.IsEnum)
		{
			if (!Enum.IsDefined(type, text))
			{
				Console.Error.WriteLine(name + ": not one of " + string.Join(", ", Enum.GetNames(type)) + ": " + text);
				return false;
			}
			value = Enum.Parse(type, text);
		}
		property.SetValue(target, value);
		return true;
	}
}
