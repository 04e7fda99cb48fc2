/*
 * Wraps a pointer to a native block in a managed handle. The constructor and op_Assign each
 * allocate a 16-byte block initialized from the given pointer, Target reads the pointer stored at
 * that block's start, and Dispose hands cleanup to DestroyNative.
 */
using System;
using System.Runtime.CompilerServices;

public sealed partial class NativeHandle : IDisposable
{
	/// <summary>
	/// Assignment-style member. It replaces pPtr with a newly created block and releases the
	/// current one. If allocation fails, pPtr becomes null.
	/// </summary>
	[SpecialName]
    public unsafe NativeHandle op_Assign(NativeLayouts.NativeBlock* ptr)
	{
		// The new block is built before DestroyNative runs, so an initializer that throws leaves
		// the current block in place.
		NativeLayouts.Block16Part96* block = CreateBlock(ptr);
		DestroyNative();
		this.pPtr = block;
		GC.KeepAlive(this);
		return this;
	}
	public unsafe NativeLayouts.NativeBlock* Target()
	{
		NativeLayouts.NativeBlock* result = *(NativeLayouts.NativeBlock**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}
	public unsafe NativeHandle(NativeLayouts.NativeBlock* ptr)
	{
		this.pPtr = CreateBlock(ptr);
		GC.KeepAlive(this);
	}
	private static unsafe NativeLayouts.Block16Part96* CreateBlock(NativeLayouts.NativeBlock* ptr)
	{
		NativeLayouts.Block16Part96* block = (NativeLayouts.Block16Part96*)Module1.@new(16uL);
		if (block == null)
		{
			return null;
		}
		bool constructed = false;
		try
		{
			NativeLayouts.Block16Part96* result = Module1.InitializeBlock(block, ptr);
			constructed = true;
			return result;
		}
		finally
		{
			// The 16 bytes are freed only when InitializeBlock throws; the exception then
			// propagates to the caller.
			if (!constructed)
			{
				Module1.delete(block, 16uL);
			}
		}
	}
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	private unsafe NativeLayouts.Block16Part96* pPtr;
}
