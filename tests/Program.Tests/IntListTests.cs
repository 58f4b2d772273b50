using System.Linq;
using Xunit;

public unsafe class IntListTests
{
    /// <summary>
    /// The list's ints, from first to last.
    /// </summary>
    internal static int[] Ints(std.ey* list)
    {
        return new System.Span<int>((int*)(*(int*)list), (*(int*)((nint)list + 4) - *(int*)list) >> 2).ToArray();
    }

    [Fact]
    public void AppendedValuesComeOutOfTheHeapSortInAscendingOrder()
    {
        int[] values = { 5, 3, 9, 1, 7, 3, -4, 12 };
        std.ey* list = (std.ey*)Module1.@new(16);
        *list = default;
        int* slot = (int*)Module1.@new(4);
        foreach (int value in values)
        {
            *slot = value;
            Module1.bmx(list, slot);
        }
        int* first = (int*)(*(int*)list);
        int* last = (int*)(*(int*)((nint)list + 4));
        Module1.bbq(first, last);
        Module1.bbr(first, last);
        Assert.Equal(values.OrderBy(value => value).ToArray(), Ints(list));
        Module1.bei(list);
    }
}
