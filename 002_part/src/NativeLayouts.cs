using System.Runtime.InteropServices;

namespace NativeLayouts
{
	/// <summary>
	/// A UTF-16 string: up to 7 chars (and the terminator) inside Bx, longer ones in a heap buffer of
	/// Capacity + 1 chars that Bx points to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal unsafe struct StringValue
	{
		public _Bxty Bx;

		public ulong Size;

		public ulong Capacity;

		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty
		{
			public char* Ptr;
		}
	}

	/// <summary>
	/// A node of a doubly linked list; its value starts at offset 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal unsafe struct IteratorPointer
	{
		public IteratorPointer* Next;

		public IteratorPointer* Prev;
	}

	/// <summary>
	/// A doubly linked list: a sentinel head node, whose Next is the first node and whose Prev is the
	/// last, and the count of nodes besides it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal unsafe struct NodeList
	{
		public IteratorPointer* Head;

		public ulong Size;
	}

	/// <summary>
	/// A hash table's buckets: the first, last and end of an array of node pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct PointerVector
	{
		public NodeListPointer* First;

		public NodeListPointer* Last;

		public NodeListPointer* End;
	}

	/// <summary>
	/// A hash table: its maximum load factor, the list of all its nodes, and the buckets pointing
	/// into that list.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct NodeTable
	{
		public float MaxLoadFactor;

		public NodeList List;

		public PointerVector Buckets;

		public ulong Mask;

		public ulong MaxIndex;
	}

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct ModelHashTable
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct _Clear_guard { }
	}

	/// <summary>
	/// An owned byte buffer: its first, last and end addresses.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct StorageBlock
	{
		public byte* First;

		public byte* Last;

		public byte* End;
	}

	/// <summary>
	/// Holds a list node not yet linked into its list; the node is freed with the holder unless
	/// taken.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct NodeHolder
	{
		public IteratorPointer* Node;
	}

	/// <summary>
	/// A list node whose value is 96 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	internal struct VectorHeader { }

	// Node pointers and iterators: the node's address at offset 0.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct type_index { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeIndexNode { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeIndexEntry { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeIndexPointer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ConstListIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ListIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ListCursor { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeCursor { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PointerArrayBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeListPointer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VectorHeaderPointer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TreeIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TreeConstIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VectorIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModelSlot { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ElementSlot { }

	// Node values, at offset 16 of their node.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeValue { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeIndexSource { }

	// Allocators, hashers, comparers and tags: no state.
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AllocatorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AllocatorFs { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AllocatorTag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct BlockAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CharBufferAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ElementAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct IteratorAllocatorTag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct VectorHeaderAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct TreeNodeBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AarNodeBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ListTag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct KeyComparer { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct HashFunction { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct KeyHashCompare { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ModelHashCompare { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct TypeIndexHasher { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct KeyHasher { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ModelHasher { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct KeyHasherStorage { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Zero_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct HashMapTraitsA { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct HashMapTraitsB { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct NodeListHead { }

	// A maximum load factor, the float at offset 0.
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct FloatBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct FloatStorage { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HashSettings { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct KeyHasherLoadFactorPair { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ModelHasherLoadFactorPair { }

	// Laid out as StringValue.
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct StringBase { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct KeyValue { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct KeyValueSource { }

	// Laid out as NodeList.
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ListStorage { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ListHolder { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ListContainer { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock27 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TreeContainer { }

	// Laid out as NodeTable.
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct HashMapA { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct HashMapB { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct HashMapBaseA { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct HashMapBaseB { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ObservableModelSet { }

	// Laid out as StorageBlock or PointerVector.
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BufferOwner { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct PointerArrayOwner { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AllocatorOwner { }

	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct TreeNode { }

	// Records of the C runtime.
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct type_info { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct __std_type_info_data { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct __std_exception_data { }
	[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct _s__ThrowInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _EXCEPTION_POINTERS { }
}

namespace b
{
	internal enum Progress
	{
	}
}
