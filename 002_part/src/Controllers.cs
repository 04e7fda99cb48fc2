/*
 * Declares fieldless marker structs, each nested inside an internal static class and an inner
 * static class. A struct is identified by its full type path and carries no data. Every struct is
 * laid out sequentially with an explicit size of one byte. The static classes can't be
 * instantiated and serve only to group and name the structs. Groups from Controller01 through
 * Controller40, and from SurfaceEditController through ConeController, hold one struct each;
 * groups from Controller41 through RecordSetNineController hold two. Nothing here has members, so
 * there is no shared state and no call order.
 */
using System.Runtime.InteropServices;

namespace ManagedUI.Controllers
{
	// The controllers of the dialogs, in the order of their view factories. Each nests the scope
	// (a dialog function's captured state) that its Module1.Create*View factory takes; the
	// factories don't read it, so the scopes are empty.
	internal static class Controller01
	{
		/// <summary>
		/// Inner static class that adds a second naming level, so the struct is reached as
		/// Controller01.Scope01.BoundingBoxViewState.
		/// </summary>
		internal static class Scope01
		{
			/// <summary>
			/// Size = 1 pins the struct at one byte, the size C# already gives an empty struct, so
			/// sizeof and Marshal.SizeOf both report 1.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BoundingBoxViewState { }
		}
	}

	/// <summary>
	/// A static class can't be instantiated or derived from, so Controller02 only scopes the name
	/// of the type it nests.
	/// </summary>
	internal static class Controller02
	{
		internal static class Scope02
		{
			/// <summary>
			/// With no fields, every ControlPointerAcp value equals default(ControlPointerAcp); the
			/// type supplies identity, not data.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAcp { }
		}
	}

	/// <summary>
	/// Internal access limits these classes and structs to this assembly, so other assemblies can't
	/// name them.
	/// </summary>
	internal static class Controller03
	{
		internal static class Scope03
		{
			/// <summary>
			/// Sequential layout would keep any added fields in declaration order for unmanaged
			/// code; with none, only the one-byte size takes effect.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAcr { }
		}
	}

	/// <summary>
	/// Same two-level static nesting as the groups above, differing only in its names.
	/// </summary>
	internal static class Controller04
	{
		internal static class Scope04
		{
			/// <summary>
			/// Adding a field wider than one byte would make the struct grow to fit it, so the
			/// explicit size would no longer set its footprint.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAct { }
		}
	}

	internal static class Controller05
	{
		internal static class Scope05
		{
			/// <summary>
			/// As a value type it is stored inline; passing it copies one byte and allocates
			/// nothing unless it is boxed.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAcv { }
		}
	}

	internal static class Controller06
	{
		internal static class Scope06
		{
			/// <summary>
			/// Renaming this struct or either enclosing class changes its full type name, and
			/// anything that refers to it by type must change with it.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAcx { }
		}
	}

	internal static class Controller07
	{
		internal static class Scope07
		{
			/// <summary>
			/// Fieldless and one byte in size like its neighbours; only its full type name sets it
			/// apart.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAcz { }
		}
	}

	internal static class Controller08
	{
		internal static class Scope08
		{
			/// <summary>
			/// ValueType.Equals finds no fields to compare, so any two ControlPointerAdb values
			/// compare equal.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdb { }
		}
	}

	internal static class Controller09
	{
		internal static class Scope09
		{
			/// <summary>
			/// Another single-struct scope, where the attribute gives the same fixed one-byte size.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAde { }
		}
	}

	internal static class Controller10
	{
		internal static class Scope10
		{
			/// <summary>
			/// Holds no state, so creating one with new or with default gives the same value.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdg { }
		}
	}

	internal static class Controller11
	{
		internal static class Scope11
		{
			/// <summary>
			/// Each struct is its own type, so ControlPointerAdi and the structs around it can't be
			/// assigned to one another despite identical layout.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdi { }
		}
	}

	internal static class Controller12
	{
		internal static class Scope12
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdk { }
		}
	}

	internal static class Controller13
	{
		internal static class Scope13
		{
			/// <summary>
			/// One-byte marker struct with nothing in it to set or read.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdm { }
		}
	}

	internal static class Controller14
	{
		internal static class Scope14
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdo { }
		}
	}

	internal static class Controller15
	{
		internal static class Scope15
		{
			/// <summary>
			/// Because both enclosing classes are static, no instance of Controller15 or Scope15
			/// ever exists; only the struct type can be used as a value.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdq { }
		}
	}

	internal static class Controller16
	{
		internal static class Scope16
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAds { }
		}
	}

	internal static class Controller17
	{
		internal static class Scope17
		{
			/// <summary>
			/// Same fieldless, one-byte layout as every struct in the numbered run.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdu { }
		}
	}

	internal static class Controller18
	{
		internal static class Scope18
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdw { }
		}
	}

	internal static class Controller19
	{
		internal static class Scope19
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAdy { }
		}
	}

	internal static class Controller20
	{
		internal static class Scope20
		{
			/// <summary>
			/// Marker struct with no members beyond those every struct inherits from ValueType.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAea { }
		}
	}

	internal static class Controller21
	{
		internal static class Scope21
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAec { }
		}
	}

	internal static class Controller22
	{
		internal static class Scope22
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAee { }
		}
	}

	internal static class Controller23
	{
		internal static class Scope23
		{
			/// <summary>
			/// Sequential layout and Size = 1 together give this type a stable unmanaged size of
			/// one byte.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAeg { }
		}
	}

	internal static class Controller24
	{
		internal static class Scope24
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAei { }
		}
	}

	internal static class Controller25
	{
		internal static class Scope25
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAek { }
		}
	}

	internal static class Controller26
	{
		internal static class Scope26
		{
			/// <summary>
			/// No constructor or field is declared, so only the implicit parameterless value
			/// exists.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAem { }
		}
	}

	internal static class Controller27
	{
		internal static class Scope27
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAeo { }
		}
	}

	internal static class Controller28
	{
		internal static class Scope28
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAeq { }
		}
	}

	internal static class Controller29
	{
		internal static class Scope29
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAes { }
		}
	}

	internal static class Controller30
	{
		internal static class Scope30
		{
			/// <summary>
			/// Like the others in this run, the scope nests exactly one struct.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAeu { }
		}
	}

	internal static class Controller31
	{
		internal static class Scope31
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAew { }
		}
	}

	internal static class Controller32
	{
		internal static class Scope32
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAey { }
		}
	}

	internal static class Controller33
	{
		internal static class Scope33
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfa { }
		}
	}

	internal static class Controller34
	{
		internal static class Scope34
		{
			/// <summary>
			/// Last numbered group before AlignNoteController, which keeps the same one-struct
			/// shape under descriptive names.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfc { }
		}
	}

	/// <summary>
	/// Descriptive names replace the numbered pattern here, but the nesting and the one-byte struct
	/// are unchanged.
	/// </summary>
	internal static class AlignNoteController
	{
		internal static class AlignNoteLayout
		{
			/// <summary>
			/// Despite its name, AlignNoteState holds no fields and so stores nothing.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct AlignNoteState { }
		}
	}

	internal static class Controller36
	{
		internal static class Scope36
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfg { }
		}
	}

	internal static class Controller37
	{
		/// <summary>
		/// The inner class here is NoteLayout rather than a numbered scope, while the struct it
		/// nests keeps the usual ControlPointer naming.
		/// </summary>
		internal static class NoteLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfi { }
		}
	}

	internal static class Controller38
	{
		internal static class CrossHatchLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfk { }
		}
	}

	/// <summary>
	/// Named group like AlignNoteController; its one struct is just as empty and just as one byte
	/// in size.
	/// </summary>
	internal static class CheckAssociativityController
	{
		internal static class CheckAssociativityLayout
		{
			/// <summary>
			/// CheckAssociativityState carries no fields, so every instance is the same value.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct CheckAssociativityState { }
		}
	}

	internal static class Controller40
	{
		internal static class LeaderLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfo { }
		}
	}

	internal static class Controller41
	{
		/// <summary>
		/// First group with two structs; from here through RecordSetNineController every inner
		/// class nests a pair.
		/// </summary>
		internal static class HoleTableLayout
		{
			/// <summary>
			/// Each struct in the pair is a separate type with the same one-byte layout.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfq { }

			/// <summary>
			/// ControlPointerAfr can't stand in for ControlPointerAfq, since distinct struct types
			/// don't convert into each other.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfr { }
		}
	}

	internal static class Controller42
	{
		internal static class CurveCenterLayout
		{
			/// <summary>
			/// Both structs in CurveCenterLayout are declared identically, and their order inside
			/// the class doesn't affect either one's size.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfs { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAft { }
		}
	}

	internal static class Controller43
	{
		internal static class CurveOnOneEdgeLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfu { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfv { }
		}
	}

	internal static class Controller44
	{
		internal static class CurveOnAllEdgesLayout
		{
			/// <summary>
			/// Another pair of empty one-byte structs under a single inner class.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfw { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfx { }
		}
	}

	internal static class Controller45
	{
		internal static class CurveConstantParameterLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfy { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAfz { }
		}
	}

	internal static class Controller46
	{
		internal static class CurveFlowlineLayout
		{
			/// <summary>
			/// Paired structs, like all others here, have no constructors, fields or methods of
			/// their own.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAga { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgb { }
		}
	}

	internal static class Controller47
	{
		internal static class CurveDynamicLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgc { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgd { }
		}
	}

	internal static class Controller48
	{
		internal static class CurveSliceLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAge { }

			/// <summary>
			/// Adding a field to one struct of a pair would leave the other's size at one byte.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgf { }
		}
	}

	internal static class Controller49
	{
		internal static class CurvePartingLineLayout
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgg { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgh { }
		}
	}

	internal static class Controller50
	{
		internal static class CurveIntersectionLayout
		{
			/// <summary>
			/// Same paired layout; the two structs differ only in the final letter of their names.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgi { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControlPointerAgj { }
		}
	}

	internal static class Controller51
	{
		internal static class CurveSliceAlongCurveLayout
		{
			/// <summary>
			/// From here through RecordSetSixController, the two structs of each pair end in SlotA
			/// and SlotB, and their layouts match.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup01SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup01SlotB { }
		}
	}

	internal static class Controller52
	{
		/// <summary>
		/// Numbered scope classes return from Scope52 on, each still nesting a pair.
		/// </summary>
		internal static class Scope52
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup02SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup02SlotB { }
		}
	}

	internal static class Controller53
	{
		internal static class Scope53
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup03SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup03SlotB { }
		}
	}

	internal static class Controller54
	{
		internal static class Scope54
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup04SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup04SlotB { }
		}
	}

	internal static class Controller55
	{
		internal static class Scope55
		{
			/// <summary>
			/// Two fieldless structs again; neither has any value other than its default.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup05SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup05SlotB { }
		}
	}

	internal static class Controller56
	{
		internal static class Scope56
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup06SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup06SlotB { }
		}
	}

	internal static class Controller57
	{
		internal static class Scope57
		{
			/// <summary>
			/// Struct names carry a group number that rises with the class: ControllerGroup07 sits
			/// in Controller57, fifty below the class number, as ControllerGroup01 does in
			/// Controller51.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup07SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup07SlotB { }
		}
	}

	internal static class Controller58
	{
		internal static class Scope58
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup08SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup08SlotB { }
		}
	}

	internal static class Controller59
	{
		internal static class Scope59
		{
			/// <summary>
			/// Identical one-byte layout keeps both structs of the pair the same size.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup09SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup09SlotB { }
		}
	}

	internal static class Controller60
	{
		internal static class Scope60
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup10SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup10SlotB { }
		}
	}

	internal static class Controller61
	{
		internal static class Scope61
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup11SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup11SlotB { }
		}
	}

	internal static class Controller62
	{
		internal static class Scope62
		{
			/// <summary>
			/// Another SlotA/SlotB pair, empty and fixed at one byte each.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup12SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup12SlotB { }
		}
	}

	internal static class Controller63
	{
		internal static class Scope63
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup13SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup13SlotB { }
		}
	}

	internal static class Controller64
	{
		internal static class Scope64
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup14SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup14SlotB { }
		}
	}

	internal static class Controller65
	{
		internal static class Scope65
		{
			/// <summary>
			/// Neither struct in the pair can hold state, so every instance of each is its default
			/// value.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup15SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup15SlotB { }
		}
	}

	internal static class Controller66
	{
		internal static class Scope66
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup16SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup16SlotB { }
		}
	}

	/// <summary>
	/// Named groups resume here, keeping the SlotA/SlotB pairs and continuing the group numbering
	/// at 17.
	/// </summary>
	internal static class RecordSetOneController
	{
		internal static class RecordSetOneHandles
		{
			/// <summary>
			/// ControllerGroup17SlotA continues the numbering after ControllerGroup16SlotB, even
			/// though the enclosing class is named rather than numbered.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup17SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup17SlotB { }
		}
	}

	internal static class RecordSetTwoController
	{
		internal static class RecordSetTwoHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup18SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup18SlotB { }
		}
	}

	internal static class RecordSetThreeController
	{
		internal static class RecordSetThreeHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup19SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup19SlotB { }
		}
	}

	internal static class RecordSetFourController
	{
		internal static class RecordSetFourHandles
		{
			/// <summary>
			/// Same paired one-byte layout as the numbered groups before it.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup20SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup20SlotB { }
		}
	}

	internal static class RecordSetFiveController
	{
		internal static class RecordSetFiveHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup21SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup21SlotB { }
		}
	}

	internal static class RecordSetSixController
	{
		internal static class RecordSetSixHandles
		{
			/// <summary>
			/// Last group to use SlotA/SlotB names; the next three pair HandleA and HandleB structs
			/// instead.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup22SlotA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup22SlotB { }
		}
	}

	internal static class RecordSetSevenController
	{
		internal static class RecordSetSevenHandles
		{
			/// <summary>
			/// HandleA and HandleB form a pair exactly like the SlotA/SlotB structs: empty,
			/// separate types, one byte each.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendThreeFilletsHandleA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendThreeFilletsHandleB { }
		}
	}

	internal static class RecordSetEightController
	{
		internal static class RecordSetEightHandles
		{
			/// <summary>
			/// Another HandleA/HandleB pair with no fields, whose size stays at one byte.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendTwoSurfacesHandleA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendTwoSurfacesHandleB { }
		}
	}

	internal static class RecordSetNineController
	{
		internal static class RecordSetNineHandles
		{
			/// <summary>
			/// Last paired group; every group after it nests a single struct.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendThreeSurfacesHandleA { }

			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlendThreeSurfacesHandleB { }
		}
	}

	/// <summary>
	/// From here through CylinderController, each inner class holds one struct whose name ends in
	/// SlotB.
	/// </summary>
	internal static class SurfaceEditController
	{
		internal static class SurfaceEditHandles
		{
			/// <summary>
			/// One-byte empty struct, with the group number continuing at 26.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup26SlotB { }
		}
	}

	internal static class SurfaceOverflowUVController
	{
		/// <summary>
		/// Inner class holding one marker struct under this group's name.
		/// </summary>
		internal static class SurfaceOverflowUVHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup27SlotB { }
		}
	}

	internal static class SurfaceReflowUVController
	{
		internal static class SurfaceReflowUVHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup28SlotB { }
		}
	}

	internal static class SurfaceEditUVController
	{
		internal static class SurfaceEditUVHandles
		{
			/// <summary>
			/// Static grouping again: only the struct type can be used as a value, never the
			/// classes.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup29SlotB { }
		}
	}

	internal static class SurfacePowerSurfaceController
	{
		internal static class SurfacePowerSurfaceHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup30SlotB { }
		}
	}

	internal static class WireframeEllipseController
	{
		internal static class WireframeEllipseHandles
		{
			/// <summary>
			/// Single fieldless struct, so any two of its values are equal.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup31SlotB { }
		}
	}

	internal static class WireframePolygonController
	{
		internal static class WireframePolygonHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup32SlotB { }
		}
	}

	internal static class WireframeSpiralController
	{
		internal static class WireframeSpiralHandles
		{
			/// <summary>
			/// Like its neighbours, this struct reports a size of one byte under both sizeof and
			/// Marshal.SizeOf.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup33SlotB { }
		}
	}

	internal static class WireframeHelixController
	{
		internal static class WireframeHelixHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup34SlotB { }
		}
	}

	internal static class WireframeBoltCircleController
	{
		internal static class WireframeBoltCircleHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup35SlotB { }
		}
	}

	internal static class WireframeTurnProfileController
	{
		internal static class WireframeTurnProfileHandles
		{
			/// <summary>
			/// Its only distinguishing feature is its full type name, nested two static classes
			/// deep.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup36SlotB { }
		}
	}

	internal static class WireframeSilhouetteBoundaryController
	{
		internal static class WireframeSilhouetteBoundaryHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup37SlotB { }
		}
	}

	internal static class WireframeCreateLettersController
	{
		internal static class WireframeCreateLettersHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup38SlotB { }
		}
	}

	internal static class MeshFromEntitiesController
	{
		internal static class MeshFromEntitiesHandles
		{
			/// <summary>
			/// Single empty struct; renaming either enclosing class renames its full type as well.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup39SlotB { }
		}
	}

	internal static class TorusController
	{
		internal static class TorusHandles
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup40SlotB { }
		}
	}

	internal static class SphereController
	{
		internal static class SphereHandles
		{
			/// <summary>
			/// One-byte, fieldless struct like the others in the single-struct run.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup41SlotB { }
		}
	}

	internal static class CylinderController
	{
		internal static class CylinderHandles
		{
			/// <summary>
			/// Last struct to carry a group-numbered SlotB name.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ControllerGroup42SlotB { }
		}
	}

	/// <summary>
	/// The final two groups each nest one struct named with a Primary suffix instead.
	/// </summary>
	internal static class BlockController
	{
		internal static class BlockHandles
		{
			/// <summary>
			/// Empty and fixed at one byte, so it holds no data.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct BlockPrimary { }
		}
	}

	/// <summary>
	/// Same shape as BlockController: one static inner class and one empty struct.
	/// </summary>
	internal static class ConeController
	{
		internal static class ConeHandles
		{
			/// <summary>
			/// Last marker struct; like all before it, it is one byte in size and has no fields.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct ConePrimary { }
		}
	}
}
