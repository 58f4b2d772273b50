// A stand-in for the C runtime's operator new, operator delete and memmove, which the 32-bit
// module took from the C runtime. The module keeps pointers in 32-bit words and reads them back
// sign-extended, so every block handed out here lies in one region below 2 GiB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private const nint HeapBase = 0x10000000;
    private const int HeapSize = 0x10000000;
    private static readonly object heapLock = new object();
    private static readonly Dictionary<uint, Stack<nint>> freeBlocks = new Dictionary<uint, Stack<nint>>();
    private static nint heapNext;
    private static nint heapEnd;

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    /// <summary>
    /// Hands out an 8-byte aligned block of at least size bytes, led by its size, reusing a freed
    /// block of that size first.
    /// </summary>
    internal static void* @new(uint size)
    {
        uint rounded = (size + 7u) & ~7u;
        lock (heapLock)
        {
            if (freeBlocks.TryGetValue(rounded, out Stack<nint> blocks) && blocks.Count != 0)
            {
                return (void*)blocks.Pop();
            }
            if (heapEnd == 0)
            {
                // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE.
                nint region = mmap(HeapBase, HeapSize, 3, 0x02 | 0x20 | 0x100000, -1, 0);
                if (region != HeapBase)
                {
                    throw new OutOfMemoryException("The module's heap could not be had below 2 GiB.");
                }
                heapNext = region;
                heapEnd = region + HeapSize;
            }
            if (heapEnd - heapNext < rounded + 8)
            {
                throw new OutOfMemoryException("The module's heap is full.");
            }
            nint block = heapNext;
            heapNext = heapNext + (nint)rounded + 8;
            *(uint*)block = rounded;
            return (void*)(block + 8);
        }
    }
    internal static void delete(void* p)
    {
        if (p != null)
        {
            lock (heapLock)
            {
                uint size = *(uint*)((nint)p - 8);
                if (!freeBlocks.TryGetValue(size, out Stack<nint> blocks))
                {
                    blocks = new Stack<nint>();
                    freeBlocks[size] = blocks;
                }
                blocks.Push((nint)p);
            }
        }
    }
    /// <summary>
    /// The placement form, called when a construction in place throws: there is nothing to free.
    /// </summary>
    internal static void delete(void* p, void* where)
    {
    }
    internal static void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }
}
