/*
 * Tests the module's int list by reading its raw 32-bit words: Heap.List builds each list on the
 * module's heap, the first and last element pointers are read from words 0 and 4, and results are
 * compared as managed arrays through Heap.Ints and Heap.Words. The tests cover heap-sorting the
 * stored range, appending a value that lives in the list's own storage, copying ranges into raw
 * storage, and moving and releasing lists.
 */
using System.Linq;
using Xunit;

public unsafe class IntListTests
{
    [Fact]
    public void AppendedValuesComeOutOfTheHeapSortInAscendingOrder()
    {
        // Ten values, with a repeated 3 and a negative, so the sort is checked on duplicates and
        // on signed comparison.
        int[] values = { 5, 3, 9, 1, 7, 3, -4, 12, 0, 8 };
        std.ey* list = Heap.List(values);
        int* first = (int*)(*(int*)list);
        int* last = (int*)(*(int*)((nint)list + 4));
        Module1.MakeHeap(first, last);
        Module1.SortHeap(first, last);
        Assert.Equal(values.OrderBy(value => value).ToArray(), Heap.Ints(list));
        // This is a one-element range, which MakeHeap and SortHeap must leave alone, so the last
        // slot still holds the maximum, 12.
        Module1.MakeHeap(last - 1, last);
        Module1.SortHeap(last - 1, last);
        Assert.Equal(values.Max(), *(last - 1));
    }

    [Fact]
    public void AppendingAValueFromTheListsOwnFullStorageAppendsThatValue()
    {
        std.ey* list = Heap.List(7, 2);
        // The test needs last (word 4) to equal end-of-capacity (word 8), so that the next append
        // has to grow the storage.
        Assert.Equal(*(int*)((nint)list + 8), *(int*)((nint)list + 4));
        // The appended value is read from element 1 of the full storage that the append must
        // replace, and the expected 7, 2, 2 shows that value survives.
        Module1.AppendInt(list, (int*)(*(int*)list) + 1);
        Assert.Equal(new[] { 7, 2, 2 }, Heap.Ints(list));
    }

    [Fact]
    public void CopyingIntRangesIntoRawStorageReturnsOnePastTheLastWritten()
    {
        std.ey* list = Heap.List(4, 8, 15);
        std.int_iterator first;
        std.int_iterator last;
        Module1.MakeIntIterator(&first, (int*)(*(int*)list));
        Module1.MakeIntIterator(&last, (int*)(*(int*)((nint)list + 4)));
        int* copy = (int*)Module1.@new(12);
        // Both copies return one past the last written element, which is copy + 3 for three ints.
        Assert.Equal((nint)(copy + 3), (nint)Module1.MoveInts(list, first, last, copy));
        Assert.Equal(new[] { 4, 8, 15 }, Heap.Words(copy, 3));
        std.int_const_iterator begin;
        std.int_const_iterator end;
        Module1.IntListBegin(list, &begin);
        Module1.IntListEnd(list, &end);
        copy = (int*)Module1.@new(12);
        Assert.Equal((nint)(copy + 3), (nint)Module1.CopyInts(list, begin, end, copy));
        Assert.Equal(new[] { 4, 8, 15 }, Heap.Words(copy, 3));
    }

    [Fact]
    public void MovingAndReleasingAListLeaveThreeZeroWords()
    {
        std.ey* source = Heap.List(3, 1);
        std.ey* target = Heap.List(8);
        // This keeps the storage address, so the test can check that the target takes over the
        // same block while the source's three words become zero.
        int block = *(int*)source;
        Module1.MoveAssignIntList(target, source);
        Assert.Equal(block, *(int*)target);
        Assert.Equal(new[] { 3, 1 }, Heap.Ints(target));
        Assert.Equal(new int[3], Heap.Words(source, 3));
        Module1.Destroy(target);
        Assert.Equal(new int[3], Heap.Words(target, 3));
        // Releasing a list that is already released must leave its three words at zero.
        Module1.Destroy(target);
        Assert.Equal(new int[3], Heap.Words(target, 3));
    }
}
