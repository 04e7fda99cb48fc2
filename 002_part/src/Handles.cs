/*
 * Declares 95 empty one-byte value types, and their declaration order is the factory order 1 to
 * 95. The order runs MarshalSlot01 to MarshalSlot37, then nine NativeHandle types for 38 to 46,
 * then ViewHandle47 to ViewHandle93, then NativeHandleKh for 94, and ViewHandle95 last. Each has
 * no fields, so a value of any of them carries nothing. The Size = 1 layout fixes the unmanaged
 * size at one byte, the same size C# gives any empty struct. The name alone tells two entries
 * apart.
 */
using System.Runtime.InteropServices;

namespace m.__l2
{
	// The arguments of the host's entries Module1.Invoke*: each type selects one entry, and no entry
	// reads it, so each is empty.
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot01 { }

	/// <summary>
	/// MarshalSlot02 matches CreateMarshalSlot02Controller by name, which opens the safety-zone
	/// manager view. Like every type here it has no fields, so sizeof gives 1 and there is nothing
	/// to set before a value is passed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot02 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot03 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot04 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot05 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot06 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot07 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot08 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot09 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot10 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot11 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot12 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot13 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot14 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot15 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot16 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot17 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot18 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot19 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot20 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot21 { }

	/// <summary>
	/// MarshalSlot21 matches CreateMarshalSlot21Controller by name. It is one of three controllers
	/// opened with a null ViewModel factory; the other two are MarshalSlot35 and ViewHandle86.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot22 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot23 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot24 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot25 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot26 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot27 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot28 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot29 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot30 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot31 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot32 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot33 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot34 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot35 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot36 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct MarshalSlot37 { }

	/// <summary>
	/// NativeHandleJy is the 38th type in declaration order and matches
	/// CreateNativeHandleJyController, the cross-hatch dialog. The nine NativeHandle types from
	/// here to NativeHandleKg fill 38 to 46 in alphabetical order: Jy, Jz, then Ka to Kg, so Kc is
	/// 38 + 4 = 42.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleJy { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleJz { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKa { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKb { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKc { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKd { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKe { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKf { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKg { }

	/// <summary>
	/// Numbering follows the name again from here. ViewHandle47 is the 47th type, directly after
	/// NativeHandleKg at 46, and each ViewHandleNN up to ViewHandle93 is the NN-th.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle47 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle48 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle49 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle50 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle51 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle52 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle53 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle54 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle55 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle56 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle57 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle58 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle59 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle60 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle61 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle62 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle63 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle64 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle65 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle66 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle67 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle68 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle69 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle70 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle71 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle72 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle73 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle74 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle75 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle76 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle77 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle78 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle79 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle80 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle81 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle82 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle83 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle84 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle85 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle86 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle87 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle88 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle89 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle90 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle91 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle92 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle93 { }

	/// <summary>
	/// NativeHandleKh takes number 94, the one gap in the ViewHandle run, so it sits between
	/// ViewHandle93 and ViewHandle95. It continues the alphabetical order after Kg and matches
	/// CreateNativeHandleKhController, the cone primitive.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NativeHandleKh { }

	/// <summary>
	/// ViewHandle95 is the last of the 95 types. Its controller is the only one whose view factory
	/// is called with no argument rather than with null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ViewHandle95 { }
}
