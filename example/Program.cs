// Appends the integers given on the command line to an int list, sorts it with the heap sort
// and prints the values on one line.
using System;

unsafe
{
    std.ey list = default;
    foreach (string argument in args)
    {
        int value = int.Parse(argument);
        Module1.AppendInt(&list, &value);
    }
    int* first = (int*)(*(int*)&list);
    int* last = (int*)(*(int*)((nint)(&list) + 4));
    Module1.MakeHeap(first, last);
    Module1.SortHeap(first, last);
    for (int* value = first; value != last; value = value + 1)
    {
        Console.Write(value == first ? $"{*value}" : $" {*value}");
    }
    Console.WriteLine();
    Module1.Destroy(&list);
}
