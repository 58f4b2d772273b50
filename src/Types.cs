using System.Runtime.InteropServices;

/// <summary>
/// x, y and z floats at 0, 4 and 8; the point's index list at 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct Point3D
{
}
/// <summary>
/// 68 bytes of face data; the face's index list at 68.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct Face
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Vertex
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Camera
{
}

namespace std
{
    /// <summary>
    /// List of ints: first, last and end-of-capacity pointers as 32-bit words at 0, 4 and 8; its
    /// allocator at 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ey
    {
    }
    /// <summary>
    /// List of point records, laid out as ey.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct point_list
    {
    }
    /// <summary>
    /// Iterators over ints and point records: one 32-bit word holding the element's address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct int_iterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct int_const_iterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct point_iterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct point_const_iterator
    {
    }
    /// <summary>
    /// Pair of two int pointers as 32-bit words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct int_pointer_pair
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct int_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct camera_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct point_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct vertex_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct face_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct int_list_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Container_base0
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Nonscalar_ptr_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Scalar_ptr_iterator_tag
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct random_access_iterator_tag
    {
    }
}
