using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;

// Does the host's part for any dialog: makes the host's manager of the named dialog, opens the
// dialog through its Module1.Invoke* and hands it the manager, applies Name=value edits and runs
// commands on the dialog's ViewModel as the view's bindings and buttons would, prints the values
// the ViewModel reads from the manager, closes the dialog. WPF doesn't run here, so no view is built.
internal static unsafe class Program
{
	private delegate IManagedViewController* Entry();

	// Each dialog by its name, with the Module1 entry the host opens it through.
	private static readonly (string Name, Entry Open)[] Dialogs =
	{
		("BoundingBox", () => Module1.InvokeMarshalSlot01(null)),
		("SafetyZone", () => Module1.InvokeMarshalSlot02(null)),
		("WireframeLineEndpoints", () => Module1.InvokeMarshalSlot03(null)),
		("WireframeLineParallel", () => Module1.InvokeMarshalSlot04(null)),
		("WireframeLinePerpendicular", () => Module1.InvokeMarshalSlot05(null)),
		("WireframeLineBisect", () => Module1.InvokeMarshalSlot06(null)),
		("WireframeLineTangentThroughPoint", () => Module1.InvokeMarshalSlot07(null)),
		("WireframeLineNormalGrid", () => Module1.InvokeMarshalSlot08(null)),
		("WireframeLineNormalChain", () => Module1.InvokeMarshalSlot09(null)),
		("WireframeLineNormalPoint", () => Module1.InvokeMarshalSlot10(null)),
		("WireframeRectangle", () => Module1.InvokeMarshalSlot11(null)),
		("WireframeRectangularShapes", () => Module1.InvokeMarshalSlot12(null)),
		("WireframePointPosition", () => Module1.InvokeMarshalSlot13(null)),
		("WireframePointSegment", () => Module1.InvokeMarshalSlot14(null)),
		("WireframePointSmallArcs", () => Module1.InvokeMarshalSlot15(null)),
		("WireframePointDynamic", () => Module1.InvokeMarshalSlot16(null)),
		("WireframeArcEndpoints", () => Module1.InvokeMarshalSlot17(null)),
		("WireframeArcPolarEndpoints", () => Module1.InvokeMarshalSlot18(null)),
		("WireframeArcPolar", () => Module1.InvokeMarshalSlot19(null)),
		("WireframeArcTangent", () => Module1.InvokeMarshalSlot20(null)),
		("WireframeArcThreePoints", () => Module1.InvokeMarshalSlot21(null)),
		("WireframeCircleCenterpoint", () => Module1.InvokeMarshalSlot22(null)),
		("WireframeCircleEdgePoint", () => Module1.InvokeMarshalSlot23(null)),
		("WireframeChamferChains", () => Module1.InvokeMarshalSlot24(null)),
		("WireframeChamferEntities", () => Module1.InvokeMarshalSlot25(null)),
		("WireframeFilletChains", () => Module1.InvokeMarshalSlot26(null)),
		("WireframeFilletEntities", () => Module1.InvokeMarshalSlot27(null)),
		("WireframeSplineManual", () => Module1.InvokeMarshalSlot28(null)),
		("WireframeSplineAutomatic", () => Module1.InvokeMarshalSlot29(null)),
		("WireframeSplineCurves", () => Module1.InvokeMarshalSlot30(null)),
		("WireframeSplineBlended", () => Module1.InvokeMarshalSlot31(null)),
		("WireframeSplineModify", () => Module1.InvokeMarshalSlot32(null)),
		("WireframeSplineSimplify", () => Module1.InvokeMarshalSlot33(null)),
		("WireframeSplineEdit", () => Module1.InvokeMarshalSlot34(null)),
		("DraftingAlignNote", () => Module1.InvokeMarshalSlot35(null)),
		("DraftingSmartDimensions", () => Module1.InvokeMarshalSlot36(null)),
		("DraftingNote", () => Module1.InvokeMarshalSlot37(null)),
		("DraftingCrossHatch", () => Module1.InvokeNativeHandleJy(null)),
		("DraftingCheckAssociativity", () => Module1.InvokeNativeHandleJz(null)),
		("DraftingLeader", () => Module1.InvokeNativeHandleKa(null)),
		("DraftingHoleTable", () => Module1.InvokeNativeHandleKb(null)),
		("WireframeCurveCenter", () => Module1.InvokeNativeHandleKc(null)),
		("WireframeCurveOnOneEdge", () => Module1.InvokeNativeHandleKd(null)),
		("WireframeCurveOnAllEdges", () => Module1.InvokeNativeHandleKe(null)),
		("WireframeCurveConstantParameter", () => Module1.InvokeNativeHandleKf(null)),
		("WireframeCurveFlowline", () => Module1.InvokeNativeHandleKg(null)),
		("WireframeCurveDynamic", () => Module1.InvokeViewHandle47(null)),
		("WireframeCurveSlice", () => Module1.InvokeViewHandle48(null)),
		("WireframeCurvePartingLine", () => Module1.InvokeViewHandle49(null)),
		("WireframeCurveIntersection", () => Module1.InvokeViewHandle50(null)),
		("WireframeCurveSliceAlongCurve", () => Module1.InvokeViewHandle51(null)),
		("SurfaceRuledLofted", () => Module1.InvokeViewHandle52(null)),
		("SurfaceRevolved", () => Module1.InvokeViewHandle53(null)),
		("SurfaceOffset", () => Module1.InvokeViewHandle54(null)),
		("SurfaceSwept", () => Module1.InvokeViewHandle55(null)),
		("SurfaceNet", () => Module1.InvokeViewHandle56(null)),
		("SurfaceFence", () => Module1.InvokeViewHandle57(null)),
		("SurfaceTrimToSurfaces", () => Module1.InvokeViewHandle58(null)),
		("SurfaceTrimToCurves", () => Module1.InvokeViewHandle59(null)),
		("SurfaceTrimToPlane", () => Module1.InvokeViewHandle60(null)),
		("SurfaceTrimmedEdgeExtend", () => Module1.InvokeViewHandle61(null)),
		("SurfaceExtend", () => Module1.InvokeViewHandle62(null)),
		("SurfaceFromSolids", () => Module1.InvokeViewHandle63(null)),
		("SurfaceFlatBoundary", () => Module1.InvokeViewHandle64(null)),
		("SurfaceFillHoles", () => Module1.InvokeViewHandle65(null)),
		("SurfaceSplit", () => Module1.InvokeViewHandle66(null)),
		("SurfaceUntrim", () => Module1.InvokeViewHandle67(null)),
		("SurfaceDraft", () => Module1.InvokeViewHandle68(null)),
		("SurfaceExtrude", () => Module1.InvokeViewHandle69(null)),
		("SurfaceFilletToCurves", () => Module1.InvokeViewHandle70(null)),
		("SurfaceFilletToPlane", () => Module1.InvokeViewHandle71(null)),
		("SurfaceFilletToSurfaces", () => Module1.InvokeViewHandle72(null)),
		("SurfaceBlendThreeFillets", () => Module1.InvokeViewHandle73(null)),
		("SurfaceBlendTwoSurfaces", () => Module1.InvokeViewHandle74(null)),
		("SurfaceBlendThreeSurfaces", () => Module1.InvokeViewHandle75(null)),
		("SurfaceEdit", () => Module1.InvokeViewHandle76(null)),
		("SurfaceOverflowUV", () => Module1.InvokeViewHandle77(null)),
		("SurfaceReflowUV", () => Module1.InvokeViewHandle78(null)),
		("SurfaceEditUV", () => Module1.InvokeViewHandle79(null)),
		("SurfacePowerSurface", () => Module1.InvokeViewHandle80(null)),
		("WireframeEllipse", () => Module1.InvokeViewHandle81(null)),
		("WireframePolygon", () => Module1.InvokeViewHandle82(null)),
		("WireframeSpiral", () => Module1.InvokeViewHandle83(null)),
		("WireframeHelix", () => Module1.InvokeViewHandle84(null)),
		("WireframeBoltCircle", () => Module1.InvokeViewHandle85(null)),
		("WireframeTurnProfile", () => Module1.InvokeViewHandle86(null)),
		("WireframeSilhouetteBoundary", () => Module1.InvokeViewHandle87(null)),
		("WireframeCreateLetters", () => Module1.InvokeViewHandle88(null)),
		("MeshFromEntities", () => Module1.InvokeViewHandle89(null)),
		("PrimitiveTorus", () => Module1.InvokeViewHandle90(null)),
		("PrimitiveSphere", () => Module1.InvokeViewHandle91(null)),
		("PrimitiveCylinder", () => Module1.InvokeViewHandle92(null)),
		("PrimitiveBlock", () => Module1.InvokeViewHandle93(null)),
		("PrimitiveCone", () => Module1.InvokeNativeHandleKh(null)),
		("CADFacetSelection", () => Module1.InvokeViewHandle95(null))
	};

	private static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("Usage: example <Dialog> [Name=value | Command[=argument] ...]");
			return 2;
		}
		Entry open = Array.Find(Dialogs, dialog => dialog.Name == args[0]).Open;
		if (open == null)
		{
			Console.Error.WriteLine("Unknown dialog: " + args[0]);
			return 2;
		}
		// The host's manager of the dialog, I<Dialog>Manager (or I<Dialog>, as the facet selection),
		// made and released as the host does.
		Type managerType = typeof(IObservableModel).Assembly.GetType("I" + args[0] + "Manager") ?? typeof(IObservableModel).Assembly.GetType("I" + args[0]);
		MethodInfo create = managerType?.GetMethod("Create");
		if (create == null)
		{
			Console.Error.WriteLine(args[0] + " is not joined to its manager yet");
			return 3;
		}
		void* manager = Pointer.Unbox(create.Invoke(null, null));
		int result = Run(open(), manager, managerType, args);
		managerType.GetMethod("Destroy").Invoke(null, new object[] { Pointer.Box(manager, managerType.MakePointerType()) });
		return result;
	}

	/// <summary>
	/// Opens the dialog on the manager, applies the edits and commands (args after the dialog
	/// name) and, when all of them apply, prints the values; 0 then, 1 at the first that doesn't,
	/// 3 when the dialog has no ViewModel.
	/// </summary>
	private static int Run(IManagedViewController* controller, void* manager, Type managerType, string[] args)
	{
		controller->SetManager(manager);
		object viewModel = controller->GetViewModel();
		if (viewModel == null)
		{
			controller->Close();
			Console.Error.WriteLine(args[0] + " is not joined to its manager yet");
			return 3;
		}
		bool applied = true;
		for (int i = 1; i < args.Length && applied; i++)
		{
			applied = Apply(viewModel, args[i]);
		}
		if (applied)
		{
			Print(viewModel, manager, managerType);
		}
		controller->Close();
		return applied ? 0 : 1;
	}

	/// <summary>
	/// Each editable value and enum property of the ViewModel, then the selection or action the
	/// manager recorded last, where it keeps one.
	/// </summary>
	private static void Print(object viewModel, void* manager, Type managerType)
	{
		PrintValues(viewModel, string.Empty);
		FieldInfo selection = managerType.GetField("LastSelection");
		if (selection != null)
		{
			// A copy of the manager as it lies in memory, read with its own (managed) layout.
			object copy = typeof(Unsafe).GetMethod("Read").MakeGenericMethod(managerType).Invoke(null, new object[] { Pointer.Box(manager, typeof(void*)) });
			Console.WriteLine("LastSelection = " + selection.GetValue(copy));
		}
	}

	/// <summary>
	/// Each editable value and enum property of a ViewModel and, named Holder.Name, those of each
	/// ViewModel it holds (one end's condition, one entity's parameters).
	/// </summary>
	private static void PrintValues(object viewModel, string prefix)
	{
		foreach (PropertyInfo property in viewModel.GetType().GetProperties())
		{
			if (property.GetIndexParameters().Length > 0)
			{
				continue;
			}
			if (property.PropertyType.IsEnum)
			{
				Console.WriteLine(prefix + property.Name + " = " + property.GetValue(viewModel));
				continue;
			}
			PropertyInfo value = property.PropertyType.GetProperty("Value");
			object editable = value == null || property.PropertyType == typeof(string) ? null : property.GetValue(viewModel);
			if (editable != null)
			{
				Console.WriteLine(prefix + property.Name + " = " + Convert.ToString(value.GetValue(editable), CultureInfo.InvariantCulture));
			}
			else if (value == null && prefix.Length == 0 && typeof(INotifyPropertyChanged).IsAssignableFrom(property.PropertyType) && !typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
			{
				object held = property.GetValue(viewModel);
				if (held != null)
				{
					PrintValues(held, property.Name + ".");
				}
			}
		}
	}

	/// <summary>
	/// Runs a command (Command, or Command=argument) as its button would, or sets one value as
	/// its control's binding would: an editable value's Value, or an enum, bool, number or text
	/// property itself. Holder.Name reaches the command or value of a ViewModel the dialog holds.
	/// </summary>
	private static bool Apply(object viewModel, string edit)
	{
		int equals = edit.IndexOf('=');
		string name = equals < 0 ? edit : edit.Substring(0, equals);
		string text = equals < 0 ? null : edit.Substring(equals + 1);
		int dot = name.IndexOf('.');
		if (dot > 0)
		{
			object held = viewModel.GetType().GetProperty(name.Substring(0, dot))?.GetValue(viewModel);
			if (held == null)
			{
				Console.Error.WriteLine("Unknown value name: " + name);
				return false;
			}
			return Apply(held, edit.Substring(dot + 1));
		}
		PropertyInfo property = viewModel.GetType().GetProperty(name);
		if (property != null && typeof(ICommand).IsAssignableFrom(property.PropertyType))
		{
			ICommand command = (ICommand)property.GetValue(viewModel);
			if (command == null)
			{
				Console.Error.WriteLine("Command not available: " + name);
				return false;
			}
			try
			{
				command.Execute(text);
			}
			catch (ArgumentException e)
			{
				Console.Error.WriteLine(name + ": " + e.Message);
				return false;
			}
			return true;
		}
		if (equals < 0)
		{
			Console.Error.WriteLine(property == null ? "Unknown command: " + name : "Not a Name=value edit: " + edit);
			return false;
		}
		object target = viewModel;
		if (property != null && !IsPlain(property.PropertyType))
		{
			target = property.GetValue(viewModel);
			property = target == null ? null : property.PropertyType.GetProperty("Value");
		}
		if (property == null || !property.CanWrite)
		{
			Console.Error.WriteLine("Unknown value name: " + name);
			return false;
		}
		object value = Parse(property.PropertyType, text);
		if (value == null)
		{
			Console.Error.WriteLine(name + ": not " + Expected(property.PropertyType) + ": " + text);
			return false;
		}
		property.SetValue(target, value);
		return true;
	}

	private static bool IsPlain(Type type)
	{
		return type.IsEnum || type.IsPrimitive || type == typeof(string);
	}

	/// <summary>
	/// The text as the type's value, or null when it doesn't parse.
	/// </summary>
	private static object Parse(Type type, string text)
	{
		if (type == typeof(string))
		{
			return text;
		}
		if (type.IsEnum)
		{
			return Enum.IsDefined(type, text) ? Enum.Parse(type, text) : null;
		}
		if (type == typeof(bool))
		{
			return bool.TryParse(text, out bool flag) ? flag : null;
		}
		if (type == typeof(int))
		{
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int whole) ? whole : null;
		}
		return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? Convert.ChangeType(number, type, CultureInfo.InvariantCulture) : null;
	}

	private static string Expected(Type type)
	{
		if (type.IsEnum)
		{
			return "one of " + string.Join(", ", Enum.GetNames(type));
		}
		return type == typeof(bool) ? "true or false" : type == typeof(int) ? "a whole number" : "a number";
	}
}
