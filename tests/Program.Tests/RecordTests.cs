/*
 * Tests copying, assigning and rotating point records, and copying faces and cameras, by reading
 * each record as words at the offsets given in Types.cs. Records from Heap.Points hold x = i and
 * the indices [i, i + 10], so the test can predict each one from its position. Coordinates are
 * compared with Heap.Words and index lists with Heap.Ints. Comparing the first words of two lists
 * shows whether the records share index storage.
 */
using Xunit;

public unsafe class RecordTests
{
    [Fact]
    public void CopyingAPointGivesTheCopyABlockOfItsOwnWithTheSameInts()
    {
        // This is the second record, with x = 1 and the index list [1, 11].
        Point3D* point = Heap.Points(2) + 1;
        Point3D* copy = (Point3D*)Module1.@new(28);
        Module1.ConstructPoint(copy, point);
        Assert.Equal(Heap.Words(point, 3), Heap.Words(copy, 3));
        Assert.Equal(new[] { 1, 11 }, Heap.Ints(Heap.Indices(copy)));
        // Different first words mean the copy has its own index block and does not share the
        // source's.
        Assert.NotEqual(*(int*)Heap.Indices(point), *(int*)Heap.Indices(copy));
    }

    [Fact]
    public void AssigningAPointTakesANewBlockOnlyWhenItsOwnIsTooSmall()
    {
        Point3D* points = Heap.Points(2);
        // Record 1 now holds three indices, more than the two in record 0, so the assignment has
        // to give record 0 a new, larger block.
        Heap.Fill(Heap.Indices(points + 1), 4, 5, 6);
        int block = *(int*)Heap.Indices(points);
        Module1.AssignPoint(points, points + 1);
        Assert.Equal(Heap.Words(points + 1, 3), Heap.Words(points, 3));
        Assert.Equal(new[] { 4, 5, 6 }, Heap.Ints(Heap.Indices(points)));
        Assert.NotEqual(block, *(int*)Heap.Indices(points));
        Assert.NotEqual(*(int*)Heap.Indices(points + 1), *(int*)Heap.Indices(points));
        // Record 0 now has room for three ints, so assigning a one-element list must keep the same
        // block.
        block = *(int*)Heap.Indices(points);
        Heap.Fill(Heap.Indices(points + 1), 9);
        Module1.AssignPoint(points, points + 1);
        Assert.Equal(new[] { 9 }, Heap.Ints(Heap.Indices(points)));
        Assert.Equal(block, *(int*)Heap.Indices(points));
        // Assigning a record to itself must leave its index list as it is.
        Module1.AssignPoint(points, points);
        Assert.Equal(new[] { 9 }, Heap.Ints(Heap.Indices(points)));
    }

    [Fact]
    public void CopyingPointRecordsIntoRawStorageCopiesTheirLists()
    {
        Point3D* source = Heap.Points(3);
        Point3D* copy = (Point3D*)Module1.@new(84);
        // Point iterators are single 32-bit words holding an address, so the pointers are stored
        // truncated to int; this works because the module's heap lies below 2 GiB.
        std.point_iterator first;
        std.point_iterator last;
        *(int*)&first = (int)source;
        *(int*)&last = (int)(source + 3);
        // A fresh point_list goes in as the list argument, and the returned pointer is one past
        // the last written record, three records after copy.
        Point3D* end = Module1.CopyPoints((std.point_list*)Module1.@new(16), first, last, copy);
        Assert.Equal(3, Module1.PointDistance(copy, end));
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(Heap.Words(source + i, 3), Heap.Words(copy + i, 3));
            Assert.Equal(new[] { i, i + 10 }, Heap.Ints(Heap.Indices(copy + i)));
        }
        *(int*)(*(int*)Heap.Indices(copy + 2)) = 99;
        // The write of 99 into the copy's list leaves source record 2 at [2, 12], which shows the
        // copy's list does not share the source's storage.
        Assert.Equal(new[] { 2, 12 }, Heap.Ints(Heap.Indices(source + 2)));
    }

    [Theory]
    [InlineData(5, 2)]
    [InlineData(6, 4)]
    [InlineData(5, 0)]
    [InlineData(5, 5)]
    public void RotatingPointRecordsBringsMidToTheFront(int count, int mid)
    {
        Point3D* points = Heap.Points(count);
        Point3D* result = Module1.RotatePoints(points, points + mid, points + count);
        // The expected result is where the old first record ends up: points + count - mid, or
        // points itself when mid is 0 or count. For example, 5 and 2 give points + 3, and 5 and 5
        // give points.
        Assert.Equal((nint)(points + (mid % count == 0 ? 0 : count - mid)), (nint)result);
        for (int i = 0; i < count; i++)
        {
            // Position i takes the record that was at (i + mid) % count; with 6 and 4, position 0
            // holds record 4.
            int from = (i + mid) % count;
            Assert.Equal(from, *(float*)(points + i));
            Assert.Equal(new[] { from, from + 10 }, Heap.Ints(Heap.Indices(points + i)));
        }
    }

    [Fact]
    public void CopyingAFaceCopiesItsDataAndListAndReleasingItEmptiesTheList()
    {
        // A face is 17 ints of data (68 bytes) followed by its index list at byte 68.
        Face* source = (Face*)Module1.@new(84);
        for (int i = 0; i < 17; i++)
        {
            ((int*)source)[i] = i * 3 + 1;
        }
        std.ey* indices = Heap.Fill((std.ey*)((nint)source + 68), 5, 6);
        Face* copy = (Face*)Module1.@new(84);
        Module1.ConstructValue(null, copy, source);
        std.ey* copied = (std.ey*)((nint)copy + 68);
        Assert.Equal(Heap.Words(source, 17), Heap.Words(copy, 17));
        Assert.Equal(new[] { 5, 6 }, Heap.Ints(copied));
        Assert.NotEqual(*(int*)indices, *(int*)copied);
        // Releasing the copy must zero the three words of its index list.
        Module1.DestroyFace(copy);
        Assert.Equal(new int[3], Heap.Words(copied, 3));
    }

    [Fact]
    public void CopyingACameraCopiesItsRecord()
    {
        float* source = (float*)Module1.@new(12);
        source[0] = 1.5f;
        source[1] = -2f;
        source[2] = 8f;
        float* copy = (float*)Module1.@new(12);
        // The copy is zeroed first, so matching words can only come from ConstructValue.
        new System.Span<float>(copy, 3).Clear();
        Module1.ConstructValue(null, (Camera*)copy, (Camera*)source);
        Assert.Equal(Heap.Words(source, 3), Heap.Words(copy, 3));
    }
}
