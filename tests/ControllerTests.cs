/*
 * Repeats a controller lifecycle 100000 times and compares glibc's uordblks figure, the bytes
 * currently allocated, before and after. It forces a collection first so that the heap figure is
 * read after finalizers have run.
 */
using System;
using System.Runtime.InteropServices;
using ControllerNet;
using Xunit;

public class ControllerTests
{
    private const int Cycles = 100000;

#pragma warning disable CS0649
    /// <summary>
    /// Fields follow the C struct's layout in order, because mallinfo2 returns it by value.
    /// </summary>
    private struct MallInfo2
    {
        public nuint arena, ordblks, smblks, hblks, hblkhd, usmblks, fsmblks, uordblks, fordblks, keepcost;
    }

    [DllImport("libc")]
    private static extern MallInfo2 mallinfo2();

    /// <summary>
    /// повторяет цикл и проверяет, что нативная куча выросла меньше чем на 8 байт за цикл
    /// </summary>
    private static void AssertHeapKept(Action cycle)
    {
        long before = (long)mallinfo2().uordblks;
        for (int i = 0; i < Cycles; i++)
        {
            cycle();
        }
        // Finalizers of undisposed controllers run only after this collection and wait.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Allowed growth is 8 × 100000 = 800000 bytes over all cycles.
        Assert.True((long)mallinfo2().uordblks - before < 8L * Cycles);
    }

    [Fact]
    public void ReleasedControllersFreeTheirBlocksOnce()
    {
        AssertHeapKept(() =>
        {
            var controller = new Controller();
            controller.Dispose();
            // Dispose, __dtor and a second Dispose all run on one instance in the same cycle.
            controller.__dtor();
            controller.Dispose();
        });
    }

    [Fact]
    public void UnreleasedControllersAreFreedByTheFinalizer()
    {
        AssertHeapKept(() => new Controller());
    }
}
