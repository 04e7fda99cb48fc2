/*
 * Moves and copies fixed-size native blocks by raw bytes, with each typed wrapper passing its
 * struct's sizeof to one of two shared helpers. Every Move and MoveAssign wrapper goes to
 * MoveBlockBytes, which copies the source into the destination and then zeroes the source. Every
 * Copy wrapper goes to CopyBlockBytes, which copies without touching the source. No destructor,
 * release or reference count runs on either side, so whatever a block's fields point to passes
 * along with the bytes. Both helpers do nothing when the two pointers are equal.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The moves and copies of this part's native blocks (smart pointers and their pairs): a move hands
/// the block's contents to a new block and leaves the old one empty; a copy duplicates them.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Copies size bytes from other into self, then zeroes other, so any pointer the source held is
    /// null there afterwards and only self refers to it. For example, with size 16 and other
    /// holding (p, q), self ends up holding (p, q) and other holds (0, 0).
    /// </summary>
    private static unsafe void MoveBlockBytes(void* self, void* other, nuint size)
    {
        // Without this check, a block moved onto itself would be copied and then cleared, losing
        // its contents.
        if (self != other)
        {
            // Buffer.MemoryCopy takes the source first. Its third argument is the room at the
            // destination, here the same size because both blocks have one type.
            Buffer.MemoryCopy(other, self, size, size);
            // The clear must come after the copy; in the other order self would receive zeros.
            NativeMemory.Clear(other, size);
        }
    }

    /// <summary>
    /// Duplicates other's bytes into self and leaves other unchanged, so afterwards both blocks
    /// hold the same pointer values.
    /// </summary>
    private static unsafe void CopyBlockBytes(void* self, void* other, nuint size)
    {
        if (self != other)
        {
            // Skipped when self and other are the same block, since the bytes are already in
            // place.
            Buffer.MemoryCopy(other, self, size, size);
        }
    }

    /// <summary>
    /// The sizeof of the struct type decides how many bytes move, so a change to the struct's
    /// layout changes the copy along with it.
    /// </summary>
    internal static unsafe void MoveBlock16BW(NativeInterop.Block16BW* self, NativeInterop.Block16BW* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16BW));
    }

    internal static unsafe void MoveBlock16BX(NativeInterop.Block16BX* self, NativeInterop.Block16BX* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16BX));
    }

    internal static unsafe void MoveBlock16BY(NativeInterop.Block16BY* self, NativeInterop.Block16BY* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16BY));
    }

    internal static unsafe void MoveBlock16BZ(NativeInterop.Block16BZ* self, NativeInterop.Block16BZ* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16BZ));
    }

    internal static unsafe void MoveBlock16CA(NativeInterop.Block16CA* self, NativeInterop.Block16CA* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16CA));
    }

    internal static unsafe void MoveBlock16CB(NativeInterop.Block16CB* self, NativeInterop.Block16CB* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.Block16CB));
    }

    internal static unsafe void MoveNativeBlock74(NativeInterop.NativeBlock74* self, NativeInterop.NativeBlock74* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock74));
    }

    internal static unsafe void MoveNativeBlock75(NativeInterop.NativeBlock75* self, NativeInterop.NativeBlock75* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock75));
    }

    internal static unsafe void MoveNativeBlock76(NativeInterop.NativeBlock76* self, NativeInterop.NativeBlock76* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock76));
    }

    internal static unsafe void MoveSizedBlock025(NativeInterop.SizedBlock025* self, NativeInterop.SizedBlock025* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock025));
    }

    internal static unsafe void MoveSizedBlock026(NativeInterop.SizedBlock026* self, NativeInterop.SizedBlock026* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock026));
    }

    internal static unsafe void MoveSizedBlock027(NativeInterop.SizedBlock027* self, NativeInterop.SizedBlock027* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock027));
    }

    internal static unsafe void MoveSizedBlock028(NativeInterop.SizedBlock028* self, NativeInterop.SizedBlock028* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock028));
    }

    internal static unsafe void MoveSizedBlock029(NativeInterop.SizedBlock029* self, NativeInterop.SizedBlock029* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock029));
    }

    internal static unsafe void MoveSizedBlock030(NativeInterop.SizedBlock030* self, NativeInterop.SizedBlock030* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock030));
    }

    /// <summary>
    /// The Copy wrappers share this pattern, with CopyBlockBytes as their only work.
    /// </summary>
    internal static unsafe void CopyNativeBlock04(NativeInterop.NativeBlock04* self, NativeInterop.NativeBlock04* _Other)
    {
        CopyBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock04));
    }

    internal static unsafe void CopyNativeBlock05(NativeInterop.NativeBlock05* self, NativeInterop.NativeBlock05* _Other)
    {
        CopyBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock05));
    }

    internal static unsafe void CopyNativeBlock1102(NativeInterop.NativeBlock1102* self, NativeInterop.NativeBlock1102* _Other)
    {
        CopyBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock1102));
    }

    internal static unsafe void CopySizedBlock120(NativeInterop.SizedBlock120* self, NativeInterop.SizedBlock120* _Other)
    {
        CopyBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock120));
    }

    internal static unsafe void CopySizedBlock121(NativeInterop.SizedBlock121* self, NativeInterop.SizedBlock121* _Other)
    {
        CopyBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock121));
    }

    /// <summary>
    /// The MoveAssign wrappers route to the same MoveBlockBytes as the Move wrappers, so they
    /// behave the same way.
    /// </summary>
    internal static unsafe void MoveAssignBlock036(NativeInterop.SizedBlock036* self, NativeInterop.SizedBlock036* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock036));
    }

    internal static unsafe void MoveAssignBlock037(NativeInterop.SizedBlock037* self, NativeInterop.SizedBlock037* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.SizedBlock037));
    }

    internal static unsafe void MoveAssignBlock053(NativeInterop.NativeBlock053* self, NativeInterop.NativeBlock053* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock053));
    }

    internal static unsafe void MoveAssignBlock054(NativeInterop.NativeBlock054* self, NativeInterop.NativeBlock054* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock054));
    }

    /// <summary>
    /// Like the other move wrappers, this leaves _Other zeroed unless it is the same block as self.
    /// </summary>
    internal static unsafe void MoveAssignBlock77(NativeInterop.NativeBlock77* self, NativeInterop.NativeBlock77* _Other)
    {
        MoveBlockBytes(self, _Other, (nuint)sizeof(NativeInterop.NativeBlock77));
    }
}
