using System;
using MELDAVEL;
using Xunit;

// The program keeps its data in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELDAVEL.Tests
{
    /// <summary>
    /// Loads the data files once, the way the program does at start: Base_common's loader thread,
    /// over the runtime folder that the build copies beside the test assembly.
    /// </summary>
    static class TestData
    {
        public static string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        public static void Load()
        {
            lock (typeof(TestData))
            {
                if (Base_common.threadRunInitData == null)
                {
                    new Base_common(Dir);
                }
                Base_common.threadRunInitData.Join();
            }
        }
    }
}
