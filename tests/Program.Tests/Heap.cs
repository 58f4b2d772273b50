using System;

/// <summary>
/// Storage for the tests, all from Module1's own heap, since the module keeps pointers in 32-bit
/// words.
/// </summary>
internal static unsafe class Heap
{
    internal static std.ey* Fill(std.ey* list, params int[] values)
    {
        *list = default;
        int* slot = (int*)Module1.@new(4);
        foreach (int value in values)
        {
            *slot = value;
            Module1.AppendInt(list, slot);
        }
        return list;
    }
    internal static std.ey* List(params int[] values)
    {
        return Fill((std.ey*)Module1.@new(16), values);
    }
    internal static int[] Ints(std.ey* list)
    {
        return new Span<int>((int*)(*(int*)list), (*(int*)((nint)list + 4) - *(int*)list) >> 2).ToArray();
    }
    internal static int[] Words(void* first, int count)
    {
        return new Span<int>(first, count).ToArray();
    }
    internal static int* Range(params int[] values)
    {
        int* range = (int*)Module1.@new((uint)(values.Length * 4));
        values.CopyTo(new Span<int>(range, values.Length));
        return range;
    }
    /// <summary>
    /// Records with x = i, y = i + 0.5, z = -i and the index list [i, i + 10].
    /// </summary>
    internal static Point3D* Points(int count)
    {
        Point3D* points = (Point3D*)Module1.@new((uint)(count * 28));
        for (int i = 0; i < count; i++)
        {
            float* xyz = (float*)(points + i);
            xyz[0] = i;
            xyz[1] = i + 0.5f;
            xyz[2] = -i;
            Fill(Indices(points + i), i, i + 10);
        }
        return points;
    }
    internal static std.ey* Indices(Point3D* point)
    {
        return (std.ey*)((nint)point + 12);
    }
}
