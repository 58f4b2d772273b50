/*
 * Runs the module's int range routines (three-way partition, insertion sort and rotation) on
 * values copied into the module's heap with Heap.Range and read back with Heap.Words. The
 * Partition helper checks the layout below, inside and above the equal band and returns the pivot,
 * so each test only has to name the expected pivot.
 */
using System.Linq;
using Xunit;

public unsafe class SortTests
{
    [Fact]
    public void PartitioningPutsAnEqualBandAroundTheMedianPivot()
    {
        // Among ten values holding four 5s, the pivot chosen must be 5.
        Assert.Equal(5, Partition(new[] { 5, 1, 5, 9, 5, 3, 7, 5, 2, 8 }));
        // Past 40 values the pivot is the median of the triples' medians, here 103, 108 and 106 at
        // positions 0, 17 and 44 rather than at the triples' middles.
        int[] samples = { 105, 101, 103, 110, 108, 102, 104, 109, 106 };
        int[] values = Enumerable.Range(200, 45).ToArray();
        for (int i = 0; i < 9; i++)
        {
            // Triple t fills positions 17t, 17t + 5 and 17t + 10; for example, i = 4 lands at 17 +
            // 5 = 22.
            values[i / 3 * 17 + i % 3 * 5] = samples[i];
        }
        Assert.Equal(106, Partition(values));
    }

    private static int Partition(int[] values)
    {
        int* range = Heap.Range(values);
        std.int_pointer_pair* band = (std.int_pointer_pair*)Module1.@new(8);
        Module1.PartitionInts(band, range, range + values.Length);
        // Words 0 and 4 of the pair point at the start and end of the equal band, and are turned
        // here into indices into the range.
        int from = (int)((int*)(*(int*)band) - range);
        int to = (int)((int*)(*(int*)((nint)band + 4)) - range);
        int[] result = Heap.Words(range, values.Length);
        int pivot = result[from];
        Assert.True(from < to);
        Assert.All(result[..from], value => Assert.True(value < pivot));
        Assert.All(result[from..to], value => Assert.Equal(pivot, value));
        Assert.All(result[to..], value => Assert.True(value > pivot));
        // Sorting both sides shows the partition only reorders the values, neither losing nor
        // duplicating any.
        Assert.Equal(values.OrderBy(value => value), result.OrderBy(value => value));
        return pivot;
    }

    [Fact]
    public void InsertionSortMovesALaterSmallerValueToTheFront()
    {
        int[] values = { 4, 6, 1, 5, 0, 3 };
        int* range = Heap.Range(values);
        // The 0 at index 4 has to travel past four larger values to reach the front.
        Module1.InsertionSort(range, range + 6);
        Assert.Equal(values.OrderBy(value => value), Heap.Words(range, 6));
    }

    [Theory]
    [InlineData(5, 2)]
    [InlineData(6, 4)]
    public void RotatingIntsBringsMidToTheFront(int count, int mid)
    {
        int[] values = Enumerable.Range(0, count).Select(i => i * 10).ToArray();
        int* range = Heap.Range(values);
        // For 5 and 2, [0, 10, 20, 30, 40] becomes [20, 30, 40, 0, 10], and RotateInts returns
        // range + 3, where the old first value now sits.
        Assert.Equal((nint)(range + count - mid), (nint)Module1.RotateInts(range, range + mid, range + count));
        Assert.Equal(values.Skip(mid).Concat(values.Take(mid)), Heap.Words(range, count));
    }
}
