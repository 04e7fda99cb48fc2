using System;
using System.Runtime.InteropServices;
using NativeLayouts;

internal partial class Module1
{
	private static readonly object InitThreadLock = new object();

	/// <summary>
	/// Frees a block from AllocateBytes; _Bytes must be the size it was allocated with, as it
	/// selects the aligned path the same way.
	/// </summary>
	internal unsafe static void DeallocateBytes(void* _Ptr, ulong _Bytes)
	{
		if (_Bytes >= 4096L)
		{
			NativeMemory.AlignedFree(_Ptr);
			return;
		}
		ReleaseMemory(_Ptr, _Bytes);
	}

	internal unsafe static void Deallocate(void* _Ptr, ulong _Bytes)
	{
		DeallocateBytes(_Ptr, _Bytes);
	}

	internal unsafe static void* AllocateAlignedBytes(ulong _Bytes)
	{
		return NativeMemory.AlignedAlloc((nuint)_Bytes, 32);
	}

	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException();
	}

	/// <summary>
	/// FNV-1a over the bytes, the hash the tables here use.
	/// </summary>
	internal unsafe static ulong HashBytes(byte* _First, ulong _Count)
	{
		ulong hash = 14695981039346656037UL;
		for (ulong i = 0; i < _Count; i++)
		{
			hash ^= _First[i];
			hash *= 1099511628211UL;
		}
		return hash;
	}

	internal unsafe static char* GetStringChars(StringValue* t)
	{
		// Capacity 7 still fits in the 8 chars of the inline buffer with its terminator.
		return t->Capacity > 7 ? t->Bx.Ptr : (char*)&t->Bx;
	}

	internal unsafe static ulong HashKeyValue(KeyValue* _Keyval)
	{
		StringValue* key = (StringValue*)_Keyval;
		return HashBytes((byte*)GetStringChars(key), key->Size * 2);
	}

	internal unsafe static ulong ComputeKeyHash(KeyHasher* t, KeyValue* _Keyval)
	{
		return HashKeyValue(_Keyval);
	}

	internal unsafe static ulong HashModelPointer(IObservableModel** _Keyval)
	{
		// The pointer's own 8 bytes, not the model they point to.
		return HashBytes((byte*)_Keyval, 8);
	}

	internal unsafe static ulong ComputeObservableModelHash(ObservableModelSet* t, IObservableModel** _Keyval)
	{
		return HashModelPointer(_Keyval);
	}

	internal unsafe static void FreeStorage(StorageBlock* t)
	{
		if (t->First != null)
		{
			Deallocate(t->First, (ulong)(t->End - t->First));
		}
		t->First = null;
		t->Last = null;
		t->End = null;
	}

	internal unsafe static void DestroyPointerVector(PointerVector* t)
	{
		if (t->First != null)
		{
			DeallocateNodeList(null, t->First, (ulong)(t->End - t->First));
		}
		t->First = null;
		t->Last = null;
		t->End = null;
	}

	/// <summary>
	/// Frees every node but the head, which is left linked to itself.
	/// </summary>
	internal unsafe static void ClearList(NodeList* t)
	{
		IteratorPointer* head = t->Head;
		IteratorPointer* node = head->Next;
		while (node != head)
		{
			IteratorPointer* next = node->Next;
			DeallocateIteratorNode(null, node);
			node = next;
		}
		head->Next = head;
		head->Prev = head;
		t->Size = 0;
	}

	internal unsafe static void FreeList(NodeList* t)
	{
		ClearList(t);
		DeallocateIteratorNode(null, t->Head);
		t->Head = null;
	}

	internal unsafe static void DestroyListStorage(ListStorage* t)
	{
		FreeList((NodeList*)t);
	}

	internal unsafe static void FreeNode(NodeHolder* t)
	{
		if (t->Node != null)
		{
			DeallocateIteratorNode(null, t->Node);
			t->Node = null;
		}
	}

	internal unsafe static void DestroyNodeTable(NodeTable* t)
	{
		FreeList(&t->List);
		DestroyPointerVector(&t->Buckets);
	}

	internal unsafe static void DestroyHashMapStorageA(HashMapA* map)
	{
		DestroyNodeTable((NodeTable*)map);
	}

	internal unsafe static void DestroyHashMapStorageB(HashMapB* map)
	{
		DestroyNodeTable((NodeTable*)map);
	}

	/// <summary>
	/// Empties the table at that address: frees its nodes and points every bucket at the list's
	/// head, the empty bucket.
	/// </summary>
	internal unsafe static void ClearHashTable(ulong _Table)
	{
		NodeTable* table = (NodeTable*)_Table;
		ClearList(&table->List);
		for (NodeListPointer* bucket = table->Buckets.First; bucket != table->Buckets.Last; bucket++)
		{
			*(IteratorPointer**)bucket = table->List.Head;
		}
	}
}
