/*
 * Implements the element operations behind growable lists of ints, point records and face records,
 * all addressed through 32-bit pointers. An int list is three words at offsets 0, 4 and 8: its
 * first element, one past its last element, and one past its capacity. A point record is 28 bytes,
 * with three floats followed by such a list at offset 12, and a face keeps 68 bytes of data
 * followed by a list. Construct and ConstructValue build copies in raw memory, the Destroy and
 * Delete methods release an embedded list's block and zero its words, and GrowIntList reallocates
 * through MoveInts and UninitializedCopy. Partitioning, heap sorting, insertion sorting and
 * cycle-based rotation work in place on int and point ranges.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

internal unsafe partial class Module1
{
    /// <summary>
    /// Releases a point's index list, which starts 12 bytes in, after the three floats. A nonzero
    /// first word means a block exists, so it goes to delete. The three words are zeroed either
    /// way, which leaves an empty list, so a second call frees nothing.
    /// </summary>
    internal static void DestroyPoint(Point3D* point)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)point + 12);
        if (*(int*)indices != 0)
        {
            // biw has an empty body, so this call changes nothing before the block is freed.
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Makes the face's index list at offset 68 empty by zeroing its three words. The 68 bytes of
    /// face data before it are not touched.
    /// </summary>
    internal static Face* ConstructFace(Face* face)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)face + 68);
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
        return face;
    }
    /// <summary>
    /// Copy-constructs the face: its 68 bytes of face data, then its own copy of the index list.
    /// </summary>
    internal static Face* ConstructFace(Face* target, Face* source)
    {
        // The face data is copied bit for bit. The list at 68 is not copied that way: both faces
        // would then hold one block, and both destroys would pass it to delete. ConstructIntList
        // gives the target its own block instead.
        memmove((void*)target, (void*)source, 68u);
        ConstructIntList((std.ey*)((nint)target + 68), (std.ey*)((nint)source + 68));
        return target;
    }
    /// <summary>
    /// Same release as DestroyPoint, but the list lives at offset 68, after the face data.
    /// </summary>
    internal static void DestroyFace(Face* face)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)face + 68);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Copy-assigns a point. The floats are copied directly, and the list goes through
    /// AssignIntList, which reuses the target's block when it is big enough.
    /// </summary>
    internal static Point3D* AssignPoint(Point3D* target, Point3D* source)
    {
        (*(float*)target) = (*(float*)source);
        (*(float*)((nint)(target) + 4)) = (*(float*)((nint)(source) + 4));
        (*(float*)((nint)(target) + 8)) = (*(float*)((nint)(source) + 8));
        AssignIntList((std.ey*)((nint)target + 12), (std.ey*)((nint)source + 12));
        return target;
    }
    /// <summary>
    /// The target's old block is freed, and the source's three words pass to it, so the source ends
    /// empty. Assigning a list to itself changes nothing, because MoveIntList checks for it.
    /// </summary>
    internal static std.ey* MoveAssignIntList(std.ey* target, std.ey* _Right)
    {
        MoveIntList(target, _Right);
        return target;
    }
    /// <summary>
    /// Has an empty body: the records in [first, last) are not walked and their lists are not
    /// released here.
    /// </summary>
    internal static void DestroyPoints(std.point_list* vector, Point3D* first, Point3D* last)
    {
    }
    /// <summary>
    /// An int iterator is a single 32-bit word holding an element address. This stores _Right
    /// there, and IntIteratorPointer reads it back.
    /// </summary>
    internal static std.int_iterator* MakeIntIterator(std.int_iterator* iterator, int* _Right)
    {
        (*(int*)iterator) = (int)_Right;
        return iterator;
    }
    internal static int* IntIteratorPointer(std.int_iterator* iterator)
    {
        return (int*)(*(int*)iterator);
    }
    /// <summary>
    /// Hands _Right's block over to target. Self-moves are skipped, because freeing target first
    /// would free the block about to be taken. Otherwise target's block is freed and its words
    /// zeroed, then the three words are copied and the source is zeroed, so exactly one list owns
    /// the block.
    /// </summary>
    internal static void MoveIntList(std.ey* target, std.ey* _Right)
    {
        if (target != _Right)
        {
            if (*(int*)target != 0)
            {
                biw((std._Container_base0*)target);
                delete((void*)(*(int*)target));
            }
            (*(int*)target) = 0;
            (*(int*)((std.ey*)((nint)(target) + 4))) = 0;
            (*(int*)((std.ey*)((nint)(target) + 8))) = 0;
            // bix has an empty body; the word copies below do the whole transfer.
            bix((std._Container_base0*)target, (std._Container_base0*)_Right);
            (*(int*)target) = (*(int*)_Right);
            (*(int*)((std.ey*)((nint)(target) + 4))) = (*(int*)((std.ey*)((nint)(_Right) + 4)));
            (*(int*)((std.ey*)((nint)(target) + 8))) = (*(int*)((std.ey*)((nint)(_Right) + 8)));
            (*(int*)_Right) = 0;
            (*(int*)((std.ey*)((nint)(_Right) + 4))) = 0;
            (*(int*)((std.ey*)((nint)(_Right) + 8))) = 0;
        }
    }
    /// <summary>
    /// Appends *_Val, growing the list first when it is full. _Val may point into the list itself,
    /// and GrowIntList frees the old block, so an inside value is handled by index in a separate
    /// branch.
    /// </summary>
    internal static void AppendInt(std.ey* vector, int* _Val)
    {
        uint last;
        bool inside;
        last = (uint)(*(int*)((nint)vector + 4));
        // The value is inside when its address lies in [first, last), compared unsigned. With
        // first 4096 and last 4112, address 4108 is inside and 4112 is not.
        inside = (nuint)(nint)_Val < last && !((uint)(*(int*)vector) > (nuint)(nint)_Val);
        if (inside)
        {
            // The element's index is kept instead of its address, so the value is read from
            // wherever the storage is after GrowIntList runs. Index 3 lies 12 bytes past first.
            nint index = ((nint)_Val - *(int*)vector) >> 2;
            // The list is full when last equals end-of-capacity; only then is GrowIntList asked for
            // one more slot.
            if ((int)last == *(int*)((nint)vector + 8))
            {
                GrowIntList(vector, 1u);
            }
            // Computed after any growth, so this points into the current block and not the freed
            // one.
            int* source = (int*)(index * 4 + *(int*)vector);
            // The new element goes at last, which the capacity check above guarantees is still
            // within the block.
            int* slot = (int*)(*(int*)((nint)vector + 4));
            int* original = slot;
            bool constructed = false;
            // constructed stays false only if the copy throws. The finally block then passes the
            // slot to the two-argument delete while the exception continues.
            try
            {
                if (slot != null)
                {
                    *slot = *source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)original, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else
        {
            // A value outside the list is not moved by growth, so it can be read through _Val
            // directly after this check.
            if ((int)last == *(int*)((nint)vector + 8))
            {
                GrowIntList(vector, 1u);
            }
            int* slot = (int*)(*(int*)((nint)vector + 4));
            int* original = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *slot = *_Val;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)original, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    /// <summary>
    /// Returns the allocator argument unchanged; the list is not read.
    /// </summary>
    internal static std.int_allocator* GetIntAllocator(std.ey* vector, std.int_allocator* allocator)
    {
        return allocator;
    }
    /// <summary>
    /// Copy-constructs the points of [_First, _Last) at _Ptr, using the allocator word at offset
    /// 12, and returns one past the last record written. The nonscalar tag selects the
    /// element-by-element overload, because a byte copy would leave two points sharing one list
    /// block.
    /// </summary>
    internal static Point3D* CopyPoints(std.point_list* vector, std.point_iterator _First, std.point_iterator _Last, Point3D* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.point_iterator last;
        last = _Last;
        std.point_iterator first;
        first = _First;
        return UninitializedCopy(first, last, _Ptr, (std.point_allocator*)((nint)vector + 12), tag);
    }
    /// <summary>
    /// Rotates the range so the record at _Mid comes first, and returns where the old first record
    /// now sits. With 5 records and _Mid at index 2, the return is _First plus 3 records, 84 bytes.
    /// If either half is empty, nothing moves and _First is returned.
    /// </summary>
    internal static Point3D* RotatePoints(Point3D* _First, Point3D* _Mid, Point3D* _Last)
    {
        if (_First != _Mid && _Mid != _Last)
        {
            RotatePointsByCycles(_First, _Mid, _Last, null, null);
            _First = (Point3D*)(((nint)_Last - (nint)_Mid) / 28 * 28 + (nint)_First);
        }
        return _First;
    }
    /// <summary>
    /// Copies ints one at a time into raw storage at _Ptr through ConstructValue. The source block
    /// is left intact; GrowIntList frees it afterwards.
    /// </summary>
    internal static int* MoveInts(std.ey* vector, std.int_iterator _First, std.int_iterator _Last, int* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.int_iterator last;
        last = _Last;
        std.int_iterator first;
        first = _First;
        return UninitializedCopy(first, last, _Ptr, (std.int_allocator*)((nint)vector + 12), tag);
    }
    /// <summary>
    /// Same as RotatePoints, for ints: with 5 ints and _Mid at index 2, the return is _First plus 3
    /// ints, 12 bytes.
    /// </summary>
    internal static int* RotateInts(int* _First, int* _Mid, int* _Last)
    {
        if (_First != _Mid && _Mid != _Last)
        {
            RotateIntsByCycles(_First, _Mid, _Last, null, null);
            _First = (int*)(((nint)_Last - (nint)_Mid >> 2) * 4 + (nint)_First);
        }
        return _First;
    }
    /// <summary>
    /// Partitions [_First, _Last) around a pivot chosen by Median into three parts: less values, a
    /// run equal to the pivot, and greater values. It writes the run's bounds into result as two
    /// words, the first equal element and one past the last. At least one int is required, since
    /// the element before _Last is read.
    /// </summary>
    internal static std.int_pointer_pair* PartitionInts(std.int_pointer_pair* result, int* _First, int* _Last)
    {
        // The middle element: for 9 ints, 9 / 2 = 4, so it is 16 bytes past _First.
        int* mid = (int*)(((nint)_Last - (nint)_First >> 2) / 2 * 4 + (nint)_First);
        // The last argument is _Last - 4: Median treats its third pointer as the last element,
        // not one past it.
        Median(_First, mid, (int*)((nint)_Last - 4));
        // [pivotFirst, pivotLast) is the run equal to the pivot; it starts as the single middle
        // element.
        int* pivotFirst = mid;
        int* pivotLast = (int*)((nint)mid + 4);
        // The run widens over neighbours equal to the pivot, where equal means neither value is
        // less than the other.
        while (_First < pivotFirst)
        {
            int before = *(pivotFirst - 1);
            int current = *pivotFirst;
            if (before < current || current < before)
            {
                break;
            }
            pivotFirst = pivotFirst - 1;
        }
        while (pivotLast < _Last)
        {
            int current = *pivotLast;
            int pivot = *pivotFirst;
            if (current < pivot || pivot < current)
            {
                break;
            }
            pivotLast = pivotLast + 1;
        }
        // Invariant: [pivotLast, greaterFirst) holds values greater than the pivot, and [lessLast,
        // pivotFirst) holds smaller ones. The two scans extend these zones outward.
        int* greaterFirst = pivotLast;
        int* lessLast = pivotFirst;
        while (true)
        {
            // Greater values are skipped. An equal value is swapped to the run's right end, which
            // grows the run. The scan stops on a smaller value or at _Last.
            for (; greaterFirst < _Last; greaterFirst = greaterFirst + 1)
            {
                int value = *greaterFirst;
                int pivot = *pivotFirst;
                if (pivot < value)
                {
                    continue;
                }
                if (value < pivot)
                {
                    break;
                }
                int displaced = *pivotLast;
                *pivotLast = value;
                *greaterFirst = displaced;
                pivotLast = pivotLast + 1;
            }
            // Mirror scan leftwards. Smaller values are skipped, an equal one joins the run at its
            // left end, and a greater one stops the scan.
            for (; _First < lessLast; lessLast = lessLast - 1)
            {
                int value = *(lessLast - 1);
                int pivot = *pivotFirst;
                if (value < pivot)
                {
                    continue;
                }
                if (pivot < value)
                {
                    break;
                }
                pivotFirst = pivotFirst - 1;
                int displaced = *pivotFirst;
                *pivotFirst = *(lessLast - 1);
                *(lessLast - 1) = displaced;
            }
            // With the left side done and a smaller value waiting at greaterFirst, the run shifts
            // one place right. The first greater value moves to the run's far end, and the smaller
            // value drops into the slot the run left.
            if (lessLast == _First)
            {
                // Both scans have reached their ends, so every value is placed.
                if (greaterFirst == _Last)
                {
                    break;
                }
                if (pivotLast != greaterFirst)
                {
                    int displaced = *pivotFirst;
                    *pivotFirst = *pivotLast;
                    *pivotLast = displaced;
                }
                pivotLast = pivotLast + 1;
                int held = *pivotFirst;
                *pivotFirst = *greaterFirst;
                *greaterFirst = held;
                pivotFirst = pivotFirst + 1;
                greaterFirst = greaterFirst + 1;
            }
            else if (greaterFirst == _Last)
            {
                // With the right side done and a greater value at lessLast - 1, the run shifts one
                // place left, and that value lands just after it.
                lessLast = lessLast - 1;
                pivotFirst = pivotFirst - 1;
                if (lessLast != pivotFirst)
                {
                    int displaced = *lessLast;
                    *lessLast = *pivotFirst;
                    *pivotFirst = displaced;
                }
                pivotLast = pivotLast - 1;
                int held = *pivotFirst;
                *pivotFirst = *pivotLast;
                *pivotLast = held;
            }
            else
            {
                // Both scans stopped on misplaced values, a smaller one on the right and a greater
                // one on the left. One swap fixes both, and the right scan steps past.
                lessLast = lessLast - 1;
                int held = *greaterFirst;
                *greaterFirst = *lessLast;
                *lessLast = held;
                greaterFirst = greaterFirst + 1;
            }
        }
        *(int*)result = (int)pivotFirst;
        *(int*)((nint)result + 4) = (int)pivotLast;
        return result;
    }
    /// <summary>
    /// Heapifies only two or more ints. The byte length masked to a multiple of four is 4 or less
    /// exactly when the range holds zero or one int.
    /// </summary>
    internal static void MakeHeap(int* _First, int* _Last)
    {
        if (!(((uint)((_Last - _First) * 4) & 4294967292) <= 4))
        {
            BuildMaxHeap(_First, _Last, null, null);
        }
    }
    /// <summary>
    /// Expects [_First, _Last) to already be a max-heap, as MakeHeap leaves it.
    /// </summary>
    internal static void SortHeap(int* _First, int* _Last)
    {
        SortMaxHeap(_First, _Last);
    }
    internal static void InsertionSort(int* _First, int* _Last)
    {
        InsertionSortInts(_First, _Last, null);
    }
    /// <summary>
    /// For ints a single memmove does the copy. The byte count is the int count times four, and the
    /// result is _Dest advanced by that many bytes: 5 ints copy 20 bytes and return _Dest + 5.
    /// </summary>
    internal static int* UninitializedCopy(int* _First, int* _Last, int* _Dest, std.int_allocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount;
        byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    /// <summary>
    /// Copy-constructs a camera in place. A null destination is skipped but still counts as
    /// constructed. If ConstructCamera throws, the finally block passes the slot to the
    /// two-argument delete.
    /// </summary>
    internal static void ConstructValue(std.camera_allocator* _Alval, Camera* _Pdest, Camera* _Src)
    {
        Camera* original;
        original = (Camera*)_Pdest;
        bool constructed;
        constructed = false;
        try
        {
            if (_Pdest != null)
            {
                ConstructCamera(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Camera destruction goes to DestroyCamera, which has an empty body.
    /// </summary>
    internal static void DestroyValue(std.camera_allocator* _Alval, Camera* _Pdest)
    {
        DestroyCamera(_Pdest);
    }
    /// <summary>
    /// The floats are copied first, then ConstructIntList gives the new point its own list block,
    /// so the copy never shares the source's block.
    /// </summary>
    internal static void ConstructValue(std.point_allocator* _Alval, Point3D* _Pdest, Point3D* _Src)
    {
        Point3D* original;
        original = (Point3D*)_Pdest;
        bool constructed;
        constructed = false;
        try
        {
            if (_Pdest != null)
            {
                (*(float*)_Pdest) = (*(float*)_Src);
                (*(float*)((nint)(_Pdest) + 4)) = (*(float*)((nint)(_Src) + 4));
                (*(float*)((nint)(_Pdest) + 8)) = (*(float*)((nint)(_Src) + 8));
                ConstructIntList((std.ey*)((nint)_Pdest + 12), (std.ey*)((nint)_Src + 12));
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Frees the point's list block at offset 12, if there is one, and zeroes its three words.
    /// </summary>
    internal static void DestroyValue(std.point_allocator* _Alval, Point3D* _Pdest)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Pdest + 12);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Empty body: nothing is released for a vertex.
    /// </summary>
    internal static void DestroyValue(std.vertex_allocator* _Alval, Vertex* _Pdest)
    {
    }
    /// <summary>
    /// Same pattern as the camera overload, with ConstructFace making the copy and its separate
    /// list.
    /// </summary>
    internal static void ConstructValue(std.face_allocator* _Alval, Face* _Pdest, Face* _Src)
    {
        Face* original;
        original = (Face*)_Pdest;
        bool constructed;
        constructed = false;
        try
        {
            if (_Pdest != null)
            {
                ConstructFace(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Frees the face's list block at offset 68, if there is one, and zeroes its words.
    /// </summary>
    internal static void DestroyValue(std.face_allocator* _Alval, Face* _Pdest)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Pdest + 68);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Move-constructs a list: the source's block passes to the destination, and the source is left
    /// empty.
    /// </summary>
    internal static void ConstructValue(std.int_list_allocator* _Alval, std.ey* _Pdest, std.ey* _Src)
    {
        std.ey* original;
        original = (std.ey*)_Pdest;
        bool constructed;
        constructed = false;
        try
        {
            // The destination is raw memory; its three words are zeroed first, so MoveIntList's
            // release step sees an empty list and frees nothing.
            if (_Pdest != null)
            {
                (*(int*)_Pdest) = 0;
                (*(int*)((std.ey*)((nint)(_Pdest) + 4))) = 0;
                (*(int*)((std.ey*)((nint)(_Pdest) + 8))) = 0;
                MoveIntList(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Frees the block when the first word is nonzero, then zeroes all three words.
    /// </summary>
    internal static void DestroyValue(std.int_list_allocator* _Alval, std.ey* _Pdest)
    {
        if (*(int*)_Pdest != 0)
        {
            biw((std._Container_base0*)_Pdest);
            delete((void*)(*(int*)_Pdest));
        }
        (*(int*)_Pdest) = 0;
        (*(int*)((std.ey*)((nint)(_Pdest) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(_Pdest) + 8))) = 0;
    }
    /// <summary>
    /// Returns _Arg unchanged; bcf, bcg, bch and bci below do the same for their own types.
    /// </summary>
    internal static Camera* bce(Camera* _Arg)
    {
        return _Arg;
    }
    internal static Point3D* bcf(Point3D* _Arg)
    {
        return _Arg;
    }
    internal static Vertex* bcg(Vertex* _Arg)
    {
        return _Arg;
    }
    internal static Face* bch(Face* _Arg)
    {
        return _Arg;
    }
    internal static std.ey* bci(std.ey* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Ignores its argument and returns null.
    /// </summary>
    internal static int* bcj(int* value)
    {
        return null;
    }
    /// <summary>
    /// The same memmove as the scalar UninitializedCopy. For ints, moving is copying, so the source
    /// is unchanged.
    /// </summary>
    internal static int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.int_allocator* _Al, int* valueTag, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount;
        byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    internal static std.ey* bcq(std.ey* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Always false, so any two int allocators are treated as interchangeable. The result is
    /// marshalled as a one-byte value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntAllocatorsDiffer(std.int_allocator* _Left, std.int_allocator* _Right)
    {
        return false;
    }
    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static int* bcs(int* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Copies one int into a raw slot. It uses the same null-skip and the same delete-on-throw as
    /// the other ConstructValue overloads.
    /// </summary>
    internal static void ConstructValue(std.int_allocator* _Alval, int* _Pdest, int* _Src)
    {
        int* original;
        original = (int*)_Pdest;
        bool constructed;
        constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Same as ConstructValue for ints, under the allocator's Construct name.
    /// </summary>
    internal static void Construct(std.int_allocator* allocator, int* _Ptr, int* _Val)
    {
        int* original;
        original = (int*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Camera copy with the usual null-skip and cleanup on throw.
    /// </summary>
    internal static void Construct(std.camera_allocator* allocator, Camera* _Ptr, Camera* _Val)
    {
        Camera* original;
        original = (Camera*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ConstructCamera(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Forwards to DestroyCamera, so nothing is freed.
    /// </summary>
    internal static void Destroy(std.camera_allocator* allocator, Camera* _Ptr)
    {
        DestroyCamera(_Ptr);
    }
    /// <summary>
    /// Copies the floats, then gives the new point its own list block through ConstructIntList.
    /// </summary>
    internal static void Construct(std.point_allocator* allocator, Point3D* _Ptr, Point3D* _Val)
    {
        Point3D* original;
        original = (Point3D*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                (*(float*)_Ptr) = (*(float*)_Val);
                (*(float*)((nint)(_Ptr) + 4)) = (*(float*)((nint)(_Val) + 4));
                (*(float*)((nint)(_Ptr) + 8)) = (*(float*)((nint)(_Val) + 8));
                ConstructIntList((std.ey*)((nint)_Ptr + 12), (std.ey*)((nint)_Val + 12));
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Releases the list at offset 12 and leaves it empty.
    /// </summary>
    internal static void Destroy(std.point_allocator* allocator, Point3D* _Ptr)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Ptr + 12);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Empty body; a vertex has nothing to release here.
    /// </summary>
    internal static void Destroy(std.vertex_allocator* allocator, Vertex* _Ptr)
    {
    }
    /// <summary>
    /// Copies the face with ConstructFace, under the same null-skip and cleanup on throw.
    /// </summary>
    internal static void Construct(std.face_allocator* allocator, Face* _Ptr, Face* _Val)
    {
        Face* original;
        original = (Face*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ConstructFace(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Releases the list at offset 68 and leaves it empty.
    /// </summary>
    internal static void Destroy(std.face_allocator* allocator, Face* _Ptr)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Ptr + 68);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Zeroes the raw destination so that MoveIntList frees nothing, then takes over the source's
    /// block.
    /// </summary>
    internal static void Construct(std.int_list_allocator* allocator, std.ey* _Ptr, std.ey* _Val)
    {
        std.ey* original;
        original = (std.ey*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                (*(int*)_Ptr) = 0;
                (*(int*)((std.ey*)((nint)(_Ptr) + 4))) = 0;
                (*(int*)((std.ey*)((nint)(_Ptr) + 8))) = 0;
                MoveIntList(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Frees the list's block when present and zeroes its words.
    /// </summary>
    internal static void Destroy(std.int_list_allocator* allocator, std.ey* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            biw((std._Container_base0*)_Ptr);
            delete((void*)(*(int*)_Ptr));
        }
        (*(int*)_Ptr) = 0;
        (*(int*)((std.ey*)((nint)(_Ptr) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(_Ptr) + 8))) = 0;
    }
    /// <summary>
    /// Point copy constructor: the floats are copied, and the list gets a fresh block. SpecialName
    /// only flags the method name as special in metadata.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static Point3D* ConstructPoint(Point3D* target, Point3D* source)
    {
        (*(float*)target) = (*(float*)source);
        (*(float*)((nint)(target) + 4)) = (*(float*)((nint)(source) + 4));
        (*(float*)((nint)(target) + 8)) = (*(float*)((nint)(source) + 8));
        ConstructIntList((std.ey*)((nint)target + 12), (std.ey*)((nint)source + 12));
        return target;
    }
    /// <summary>
    /// The target is raw memory, so its words are zeroed first. MoveIntList frees any nonzero first
    /// word, which here would be garbage.
    /// </summary>
    internal static std.ey* MoveConstructIntList(std.ey* target, std.ey* _Right)
    {
        (*(int*)target) = 0;
        (*(int*)((std.ey*)((nint)(target) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(target) + 8))) = 0;
        MoveIntList(target, _Right);
        return target;
    }
    /// <summary>
    /// The begin iterator copies the first pointer at offset 0, and the one made by IntListEnd
    /// copies the last pointer at offset 4.
    /// </summary>
    internal static std.int_const_iterator* IntListBegin(std.ey* vector, std.int_const_iterator* iterator)
    {
        (*(int*)iterator) = (*(int*)vector);
        return iterator;
    }
    internal static std.int_const_iterator* IntListEnd(std.ey* vector, std.int_const_iterator* iterator)
    {
        (*(int*)iterator) = (*(int*)((std.ey*)((nint)(vector) + 4)));
        return iterator;
    }
    /// <summary>
    /// Passes a nonscalar tag so that the element-by-element point overload is chosen.
    /// </summary>
    internal static Point3D* UninitializedCopy(std.point_iterator _First, std.point_iterator _Last, Point3D* _Dest, std.point_allocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopy(_First, _Last, _Dest, _Al, tag);
    }
    /// <summary>
    /// Returns _Src unchanged.
    /// </summary>
    internal static Point3D* bdg(Point3D* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Returns the tag pointer it was given; the iterator is not read.
    /// </summary>
    internal static std.random_access_iterator_tag* PointIteratorCategory(std.random_access_iterator_tag* tag, Point3D** iterator)
    {
        return tag;
    }
    /// <summary>
    /// Unlike the three-argument RotatePoints, this returns nothing and always calls
    /// RotatePointsByCycles. That method moves nothing when either half is empty.
    /// </summary>
    internal static void RotatePoints(Point3D* _First, Point3D* _Mid, Point3D* _Last, std.random_access_iterator_tag tag)
    {
        RotatePointsByCycles(_First, _Mid, _Last, null, null);
    }
    /// <summary>
    /// Counts records by dividing the byte distance by 28: 84 bytes give 3.
    /// </summary>
    internal static int PointDistance(Point3D* _First, Point3D* _Last)
    {
        return (int)(((nint)_Last - (nint)_First) / 28);
    }
    /// <summary>
    /// Moves the stored address by _Off records of 28 bytes; a negative offset moves backwards.
    /// </summary>
    internal static void AdvancePoint(Point3D** _Where, int _Off)
    {
        (*(int*)_Where) = (*(int*)_Where) + _Off * 28;
    }
    /// <summary>
    /// Passes a nonscalar tag, so ints are copied one at a time through ConstructValue.
    /// </summary>
    internal static int* UninitializedCopy(std.int_iterator _First, std.int_iterator _Last, int* _Dest, std.int_allocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopy(_First, _Last, _Dest, _Al, tag);
    }
    /// <summary>
    /// Returns _Src unchanged.
    /// </summary>
    internal static int* bdn(int* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Returns the tag pointer it was given; the iterator is not read.
    /// </summary>
    internal static std.random_access_iterator_tag* IntIteratorCategory(std.random_access_iterator_tag* tag, int** iterator)
    {
        return tag;
    }
    /// <summary>
    /// Calls RotateIntsByCycles directly and returns nothing.
    /// </summary>
    internal static void RotateInts(int* _First, int* _Mid, int* _Last, std.random_access_iterator_tag tag)
    {
        RotateIntsByCycles(_First, _Mid, _Last, null, null);
    }
    /// <summary>
    /// Shifts the byte distance right by two: 20 bytes give 5 ints.
    /// </summary>
    internal static int IntDistance(int* _First, int* _Last)
    {
        return (int)((nint)_Last - (nint)_First >> 2);
    }
    /// <summary>
    /// Moves the stored address by _Off ints, four bytes each.
    /// </summary>
    internal static void AdvanceInt(int** _Where, int _Off)
    {
        (*(int*)_Where) = (*(int*)_Where) + (_Off << 2);
    }
    /// <summary>
    /// Puts a median estimate at *_Mid, where _Last names the last element, not one past it. count
    /// is therefore one less than the number of elements.
    /// </summary>
    internal static void Median(int* _First, int* _Mid, int* _Last)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        // Above 40, three spaced triples go to MedianOfThree before the final compares. For count
        // 100, step is 101 / 8 = 12, giving triples at offsets 0, 12, 24 from _First, at -12, 0,
        // +12 around _Mid, and at -24, -12, 0 from _Last.
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            int* lower = (int*)((nint)_First + (int)(step * 4u));
            MedianOfThree(_First, lower, (int*)((int)(step * 8u) + (nint)_First));
            MedianOfThree((int*)((nint)_Mid - (int)(step * 4u)), _Mid, (int*)((int)(step * 4u) + (nint)_Mid));
            int* upper = (int*)((nint)_Last - (int)(step * 4u));
            MedianOfThree((int*)((nint)_Last - (int)(step * 8u)), upper, _Last);
            // The three medians now sit at lower, _Mid and upper. These compares order that trio
            // so its median ends at _Mid.
            if (*_Mid < *lower)
            {
                int held = *_Mid;
                *_Mid = *lower;
                *lower = held;
            }
            if (*upper < *_Mid)
            {
                int held = *upper;
                *upper = *_Mid;
                *_Mid = held;
            }
            if (*_Mid < *lower)
            {
                int held = *_Mid;
                *_Mid = *lower;
                *lower = held;
            }
        }
        else
        {
            // Small ranges: a plain median of three, leaving *_First <= *_Mid <= *_Last.
            if (*_Mid < *_First)
            {
                int held = *_Mid;
                *_Mid = *_First;
                *_First = held;
            }
            if (*_Last < *_Mid)
            {
                int held = *_Last;
                *_Last = *_Mid;
                *_Mid = held;
            }
            if (*_Mid < *_First)
            {
                int held = *_Mid;
                *_Mid = *_First;
                *_First = held;
            }
        }
    }
    /// <summary>
    /// Exchanges two ints through a temporary.
    /// </summary>
    internal static void SwapInts(int* _Left, int* _Right)
    {
        int held;
        held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }
    /// <summary>
    /// Stores the two pointers as the pair's words, first at offset 0 and second at 4, the layout
    /// PartitionInts also writes.
    /// </summary>
    internal static std.int_pointer_pair* MakeIntPointerPair(std.int_pointer_pair* pair, int** _Val1, int** _Val2)
    {
        (*(int*)pair) = (*(int*)_Val1);
        (*(int*)((std.int_pointer_pair*)((nint)(pair) + 4))) = (*(int*)_Val2);
        return pair;
    }
    /// <summary>
    /// Ignores its argument and returns null.
    /// </summary>
    internal static int* bdv(int* value)
    {
        return null;
    }
    /// <summary>
    /// Builds a max-heap in which index i has children 2i+1 and 2i+2. It sifts each parent from
    /// count / 2 - 1 down to 0; the two tag arguments are not read.
    /// </summary>
    internal static void BuildMaxHeap(int* _First, int* _Last, int* differenceTag, int* valueTag)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int parent = count / 2;
        if (0 < parent)
        {
            // secondChild tracks 2 * parent + 2, the right child of the next parent; both drop
            // together at the loop top.
            int secondChild = parent * 2 + 2;
            do
            {
                parent = parent - 1;
                secondChild = secondChild - 2;
                int value = _First[parent];
                int hole = parent;
                int child = secondChild;
                // The hole sinks to the larger child at each step, all the way to a leaf, before
                // value is compared.
                while (child < count)
                {
                    // On equal children the right one is taken; the left wins only when strictly
                    // larger.
                    if (_First[child] < _First[child - 1])
                    {
                        child = child - 1;
                    }
                    _First[hole] = _First[child];
                    hole = child;
                    child = child * 2 + 2;
                }
                // When child equals count, the left child at count - 1 has no sibling, so it fills
                // the hole alone.
                if (child == count)
                {
                    _First[hole] = _First[count - 1];
                    hole = count - 1;
                }
                // value climbs back up from the leaf, never above parent, until its parent is at
                // least as large. For [1, 5, 3], 1 sinks under the 5 and cannot climb, giving [5,
                // 1, 3].
                int index = hole;
                int above = (hole - 1) / 2;
                while (parent < index)
                {
                    int aboveValue = _First[above];
                    if (aboveValue >= value)
                    {
                        break;
                    }
                    _First[index] = aboveValue;
                    index = above;
                    above = (above - 1) / 2;
                }
                _First[index] = value;
            }
            while (parent > 0);
        }
    }
    /// <summary>
    /// Sorts ascending by inserting each element into the sorted prefix. A value below the first
    /// element shifts the whole prefix right with one memmove. Otherwise the walk left always stops
    /// at or before _First, so it needs no bounds check. Example: [2, 5, 1] becomes [1, 2, 5].
    /// </summary>
    internal static void InsertionSortInts(int* _First, int* _Last, int* valueTag)
    {
        if (_First != _Last)
        {
            int* next;
            next = (int*)((nint)_First + 4);
            if (next != _Last)
            {
                do
                {
                    int* hole = next;
                    int value = *next;
                    if (value < *_First)
                    {
                        // The prefix length in bytes: with next at index 2 it is 8.
                        uint byteCount = (uint)(int)(((nint)next - (nint)_First >> 2) * 4);
                        memmove((void*)((nint)_First + 4), (void*)_First, byteCount);
                        *_First = value;
                    }
                    else
                    {
                        int* previous = next - 1;
                        int prior = *previous;
                        // Equal values stop the walk, so equal ints keep their relative order.
                        if (value < prior)
                        {
                            do
                            {
                                *hole = prior;
                                hole = previous;
                                previous = previous - 1;
                                prior = *previous;
                            }
                            while (value < prior);
                        }
                        *hole = value;
                    }
                    next = next + 1;
                }
                while (next != _Last);
            }
        }
    }
    /// <summary>
    /// Returns _Arg unchanged; bea, beb and bec do the same for their types.
    /// </summary>
    internal static Camera* bdz(Camera* _Arg)
    {
        return _Arg;
    }
    internal static Point3D* bea(Point3D* _Arg)
    {
        return _Arg;
    }
    internal static Vertex* beb(Vertex* _Arg)
    {
        return _Arg;
    }
    internal static Face* bec(Face* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Always true, the counterpart of IntAllocatorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntAllocatorsEqual(std.int_allocator* left, std.int_allocator* right)
    {
        return true;
    }
    /// <summary>
    /// Forwards to DestroyCamera, which frees nothing.
    /// </summary>
    internal static void Destroy(Camera* _Ptr)
    {
        DestroyCamera(_Ptr);
    }
    /// <summary>
    /// Frees the point's list at offset 12 and zeroes its words.
    /// </summary>
    internal static void Destroy(Point3D* _Ptr)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Ptr + 12);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Empty body for vertices.
    /// </summary>
    internal static void Destroy(Vertex* _Ptr)
    {
    }
    /// <summary>
    /// Frees the face's list at offset 68 and zeroes its words.
    /// </summary>
    internal static void Destroy(Face* _Ptr)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)_Ptr + 68);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
    }
    /// <summary>
    /// Frees the list's block when present, leaving all three words zero.
    /// </summary>
    internal static void Destroy(std.ey* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            biw((std._Container_base0*)_Ptr);
            delete((void*)(*(int*)_Ptr));
        }
        (*(int*)_Ptr) = 0;
        (*(int*)((std.ey*)((nint)(_Ptr) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(_Ptr) + 8))) = 0;
    }
    /// <summary>
    /// Copies a const range of ints one at a time into raw storage at _Ptr. The allocator word at
    /// offset 12 is passed along, but the int ConstructValue ignores it.
    /// </summary>
    internal static int* CopyInts(std.ey* vector, std.int_const_iterator _First, std.int_const_iterator _Last, int* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.int_const_iterator last;
        last = _Last;
        std.int_const_iterator first;
        first = _First;
        return UninitializedCopy(first, last, _Ptr, (std.int_allocator*)((nint)vector + 12), tag);
    }
    /// <summary>
    /// Destroys the camera, then frees its storage only when bit 0 of flags is set. Flags 0
    /// destroys in place, flags 1 also deletes, and the pointer is returned either way.
    /// </summary>
    internal static void* DeleteCamera(Camera* camera, uint flags)
    {
        DestroyCamera(camera);
        if ((flags & 1u) != 0u)
        {
            delete((void*)camera);
        }
        return (void*)camera;
    }
    /// <summary>
    /// Releases the list at offset 12, then deletes the record itself only when bit 0 of flags is
    /// set.
    /// </summary>
    internal static void* DeletePoint(Point3D* point, uint flags)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)point + 12);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
        if ((flags & 1u) != 0u)
        {
            delete((void*)point);
        }
        return (void*)point;
    }
    /// <summary>
    /// Same as DeletePoint, with the list at offset 68.
    /// </summary>
    internal static void* DeleteFace(Face* face, uint flags)
    {
        std.ey* indices;
        indices = (std.ey*)((nint)face + 68);
        if (*(int*)indices != 0)
        {
            biw((std._Container_base0*)indices);
            delete((void*)(*(int*)indices));
        }
        (*(int*)indices) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(indices) + 8))) = 0;
        if ((flags & 1u) != 0u)
        {
            delete((void*)face);
        }
        return (void*)face;
    }
    /// <summary>
    /// Frees the list's block, zeroes the words, and then deletes the list object itself when bit 0
    /// of flags is set.
    /// </summary>
    internal static void* DeleteIntList(std.ey* vector, uint flags)
    {
        if (*(int*)vector != 0)
        {
            biw((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
        }
        (*(int*)vector) = 0;
        (*(int*)((std.ey*)((nint)(vector) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(vector) + 8))) = 0;
        if ((flags & 1u) != 0u)
        {
            delete((void*)vector);
        }
        return (void*)vector;
    }
    /// <summary>
    /// Both iterators are single address words, so addresses 56 bytes apart give 2 records.
    /// </summary>
    internal static int PointIteratorDifference(std.point_iterator* iterator, std.point_const_iterator* _Right)
    {
        return (*(int*)iterator - *(int*)_Right) / 28;
    }
    internal static int PointIteratorDifference(std.point_const_iterator* iterator, std.point_const_iterator* _Right)
    {
        return (*(int*)iterator - *(int*)_Right) / 28;
    }
    /// <summary>
    /// Always the nonscalar tag, since a point owns a list block and cannot be copied as bytes.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag PointPointerCategory(std.point_iterator* iterator, Point3D** pointer)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Ignores its argument and returns null.
    /// </summary>
    internal static int* bes(Point3D* point)
    {
        return null;
    }
    /// <summary>
    /// Rotates by swap cycles so the record at _Mid becomes first. The number of cycles is the
    /// greatest common divisor of total and shift. Each cycle follows steps of shift records,
    /// wrapping past _Last back to _First.
    /// </summary>
    internal static void RotatePointsByCycles(Point3D* _First, Point3D* _Mid, Point3D* _Last, int* differenceTag, Point3D* valueTag)
    {
        int shift = (int)(((nint)_Mid - (nint)_First) / 28);
        int total = (int)(((nint)_Last - (nint)_First) / 28);
        int divisor = total;
        int remainder = shift;
        // Euclid's loop. For total 6 and shift 4: 6 % 4 = 2, then 4 % 2 = 0, leaving divisor 2, so
        // two cycles of three records each.
        if (shift != 0)
        {
            int rest;
            do
            {
                rest = divisor % remainder;
                divisor = remainder;
                remainder = rest;
            }
            while (rest != 0);
        }
        // Nothing moves when shift is 0 or _Mid is _Last, because divisor then equals total.
        if (divisor < total && 0 < divisor)
        {
            uint stride = (uint)(shift * 28);
            // Cycle starts are indices divisor, divisor - 1, down to 1. They cover every residue
            // modulo the divisor, since index divisor shares a cycle with index 0.
            Point3D* start = (Point3D*)(divisor * 28 + (nint)_First);
            do
            {
                Point3D* hole = start;
                Point3D* next;
                if ((int)stride + (nint)start == (nint)_Last)
                {
                    next = _First;
                }
                else
                {
                    next = (Point3D*)((int)stride + (nint)start);
                }
                do
                {
                    // Each swap pulls the record shift places ahead into the hole, and the
                    // displaced record travels on to the next position.
                    SwapPoints(hole, next);
                    hole = next;
                    // remaining counts records from next to _Last; when a step of shift would
                    // reach _Last, the index wraps. With total 6, shift 4 and next at 4, remaining
                    // is 2, so next becomes index 2.
                    int remaining = (int)(((nint)_Last - (nint)next) / 28);
                    if (shift < remaining)
                    {
                        next = (Point3D*)((int)stride + (nint)next);
                    }
                    else
                    {
                        next = (Point3D*)((shift - remaining) * 28 + (nint)_First);
                    }
                }
                while (next != start);
                divisor = divisor - 1;
                start = (Point3D*)((nint)start - 28);
            }
            while (divisor > 0);
        }
    }
    /// <summary>
    /// _Container_base0 keeps no iterator records, so there are none to drop or swap.
    /// </summary>
    internal static void biw(std._Container_base0* container)
    {
    }
    /// <summary>
    /// Like biw, this takes containers but has an empty body, so nothing is exchanged.
    /// </summary>
    internal static void bix(std._Container_base0* container, std._Container_base0* _Right)
    {
    }
    /// <summary>
    /// Copy-constructs an int list into raw memory, with a block of exactly the source's count.
    /// </summary>
    internal static std.ey* ConstructIntList(std.ey* target, std.ey* _Right)
    {
        (*(int*)target) = 0;
        (*(int*)((std.ey*)((nint)(target) + 4))) = 0;
        (*(int*)((std.ey*)((nint)(target) + 8))) = 0;
        // count is the source's size, not its capacity. So 5 ints allocate 20 bytes, and last and
        // end both land at first + 20. An empty source allocates nothing and leaves the target all
        // zero.
        int count = (*(int*)((nint)_Right + 4) - *(int*)_Right) >> 2;
        if (count != 0)
        {
            int* first = (int*)@new((uint)(count * 4));
            std.int_const_iterator begin;
            std.int_const_iterator end;
            IntListBegin(_Right, &begin);
            IntListEnd(_Right, &end);
            // The three words are stored only after CopyInts returns, so until then the target
            // reads as empty.
            int* last = CopyInts(target, begin, end, first);
            (*(int*)target) = (int)first;
            (*(int*)((nint)target + 4)) = (int)last;
            (*(int*)((nint)target + 8)) = (int)last;
        }
        return target;
    }
    /// <summary>
    /// Copy-assigns an int list. The target's block is replaced only when it is too small.
    /// </summary>
    internal static std.ey* AssignIntList(std.ey* target, std.ey* _Right)
    {
        // Self-assignment is skipped; otherwise the source's ints overwrite the target's block.
        if (target != _Right)
        {
            int count = (*(int*)((nint)_Right + 4) - *(int*)_Right) >> 2;
            // Capacity is compared, not size: a target with capacity 8 holding 2 ints keeps its
            // block when given 5.
            if ((*(int*)((nint)target + 8) - *(int*)target) >> 2 < count)
            {
                // Destroy frees the old block and zeroes the words; the new block's last word is
                // set after the copy below.
                Destroy(target);
                int* first = (int*)@new((uint)(count * 4));
                (*(int*)target) = (int)first;
                (*(int*)((nint)target + 8)) = (int)first + count * 4;
            }
            // A byte copy; its returned end becomes the new last, so a shorter source lowers the
            // size but keeps the capacity.
            int* last = UninitializedCopy((int*)(*(int*)_Right), (int*)(*(int*)((nint)_Right + 4)), (int*)(*(int*)target), (std.int_allocator*)((nint)target + 12), default(std._Scalar_ptr_iterator_tag));
            (*(int*)((nint)target + 4)) = (int)last;
        }
        return target;
    }
    /// <summary>
    /// Makes room for count more ints: the capacity grows by half, and at least to the size plus
    /// count. The ints move to the new block in order.
    /// </summary>
    internal static void GrowIntList(std.ey* vector, uint count)
    {
        // Example: size 4, capacity 4, count 1 gives capacity 4 + 2 = 6, which covers 5, so 24
        // bytes are allocated. From capacity 0 or 1 the half adds nothing, and size plus count is
        // used.
        int size = (*(int*)((nint)vector + 4) - *(int*)vector) >> 2;
        int capacity = (*(int*)((nint)vector + 8) - *(int*)vector) >> 2;
        capacity = capacity + capacity / 2;
        if (capacity < size + (int)count)
        {
            capacity = size + (int)count;
        }
        int* first = (int*)@new((uint)(capacity * 4));
        std.int_iterator begin;
        std.int_iterator end;
        MakeIntIterator(&begin, (int*)(*(int*)vector));
        MakeIntIterator(&end, (int*)(*(int*)((nint)vector + 4)));
        // The ints are copied before the old block is freed. Destroy then zeroes the words, and
        // the lines after it install the new block.
        int* last = MoveInts(vector, begin, end, first);
        Destroy(vector);
        (*(int*)vector) = (int)first;
        (*(int*)((nint)vector + 4)) = (int)last;
        (*(int*)((nint)vector + 8)) = (int)first + capacity * 4;
    }
    /// <summary>
    /// Copy-constructs the point records of [_First, _Last) into raw storage at _Dest, lists
    /// copied, and returns one past the last written.
    /// </summary>
    internal static Point3D* UninitializedCopy(std.point_iterator _First, std.point_iterator _Last, Point3D* _Dest, std.point_allocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Iterators are compared by their 32-bit address and stepped 28 bytes, one record, per
        // pass.
        for (; *(int*)&_First != *(int*)&_Last; (*(int*)&_First) = (*(int*)&_First) + 28)
        {
            ConstructValue(_Al, _Dest, (Point3D*)(*(int*)&_First));
            _Dest = (Point3D*)((nint)_Dest + 28);
        }
        return _Dest;
    }
    /// <summary>
    /// Copies one int per pass through ConstructValue and returns the advanced destination.
    /// </summary>
    internal static int* UninitializedCopy(std.int_iterator _First, std.int_iterator _Last, int* _Dest, std.int_allocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; *(int*)&_First != *(int*)&_Last; (*(int*)&_First) = (*(int*)&_First) + 4)
        {
            ConstructValue(_Al, _Dest, (int*)(*(int*)&_First));
            _Dest = _Dest + 1;
        }
        return _Dest;
    }
    /// <summary>
    /// A const iterator has the same one-word layout, so it is reinterpreted as a mutable iterator
    /// and handed to the overload above.
    /// </summary>
    internal static int* UninitializedCopy(std.int_const_iterator _First, std.int_const_iterator _Last, int* _Dest, std.int_allocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        return UninitializedCopy(*(std.int_iterator*)&_First, *(std.int_iterator*)&_Last, _Dest, _Al, tag);
    }
    /// <summary>
    /// Orders the three ints so that their median lies at *_Mid.
    /// </summary>
    internal static void MedianOfThree(int* _First, int* _Mid, int* _Last)
    {
        // After the first two steps the largest value is at _Last, and the third settles _First
        // and _Mid. Example: 3, 1, 2 becomes 1, 2, 3.
        if (*_Mid < *_First)
        {
            SwapInts(_Mid, _First);
        }
        if (*_Last < *_Mid)
        {
            SwapInts(_Last, _Mid);
        }
        if (*_Mid < *_First)
        {
            SwapInts(_Mid, _First);
        }
    }
    /// <summary>
    /// Sorts a max-heap such as BuildMaxHeap builds into ascending order. The largest value moves
    /// to the end, the hole sifts from the top down to a leaf, and the displaced value climbs back.
    /// </summary>
    internal static void SortMaxHeap(int* _First, int* _Last)
    {
        // count is the heap size. Each pass shrinks it by one and stores the current maximum at
        // index count.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        while (1 < count)
        {
            count = count - 1;
            int value = _First[count];
            _First[count] = _First[0];
            int hole = 0;
            // child starts at 2, the root's right child. As in BuildMaxHeap, the right child of an
            // equal pair is taken.
            int child = 2;
            while (child < count)
            {
                if (_First[child] < _First[child - 1])
                {
                    child = child - 1;
                }
                _First[hole] = _First[child];
                hole = child;
                child = child * 2 + 2;
            }
            if (child == count)
            {
                _First[hole] = _First[count - 1];
                hole = count - 1;
            }
            int above = (hole - 1) / 2;
            // The value taken from the end climbs from the leaf while its parent is smaller. [5,
            // 1, 3] becomes [3, 1, 5] after one pass and [1, 3, 5] after the next.
            while (0 < hole && _First[above] < value)
            {
                _First[hole] = _First[above];
                hole = above;
                above = (hole - 1) / 2;
            }
            _First[hole] = value;
        }
    }
    /// <summary>
    /// Rotates ints so that *_Mid comes first, by cycles as RotatePointsByCycles does for point
    /// records.
    /// </summary>
    internal static void RotateIntsByCycles(int* _First, int* _Mid, int* _Last, int* differenceTag, int* valueTag)
    {
        // Subtracting int pointers already counts elements, so no division by the element size is
        // needed.
        int shift = (int)(_Mid - _First);
        int total = (int)(_Last - _First);
        int divisor = total;
        int remainder = shift;
        if (shift != 0)
        {
            int rest;
            do
            {
                rest = divisor % remainder;
                divisor = remainder;
                remainder = rest;
            }
            while (rest != 0);
        }
        if (divisor < total && 0 < divisor)
        {
            // As in the point version, cycle starts run from index divisor down to 1.
            int* start = _First + divisor;
            do
            {
                int* hole = start;
                // Example: 5 ints with shift 2 give one cycle (gcd 1) starting at index 1. It
                // visits 3, 0, 2 and 4, then returns to 1, turning [a, b, c, d, e] into [c, d, e,
                // a, b].
                int* next = start + shift == _Last ? _First : start + shift;
                do
                {
                    SwapInts(hole, next);
                    hole = next;
                    int remaining = (int)(_Last - next);
                    next = shift < remaining ? next + shift : _First + (shift - remaining);
                }
                while (next != start);
                divisor = divisor - 1;
                start = start - 1;
            }
            while (divisor > 0);
        }
    }
    /// <summary>
    /// Swaps two point records, index lists included.
    /// </summary>
    internal static void SwapPoints(Point3D* _Left, Point3D* _Right)
    {
        // The 28-byte records are exchanged whole, list words included, so each block changes
        // owner and nothing is allocated or freed.
        Point3D held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }
    /// <summary>
    /// Copies the whole camera struct by assignment; no separate storage is allocated.
    /// </summary>
    internal static Camera* ConstructCamera(Camera* target, Camera* source)
    {
        *target = *source;
        return target;
    }
    /// <summary>
    /// A camera owns no list, so destroying it releases nothing.
    /// </summary>
    internal static void DestroyCamera(Camera* camera)
    {
    }
}
