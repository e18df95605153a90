using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PrineVio.net.Tests
{
    /// <summary>
    /// Base of every test: the stand-in terminal's physical side, and its trace of the calls it got.
    /// </summary>
    public abstract class Terminal : IDisposable
    {
        [DllImport("AT570Lib.dll", CharSet = CharSet.Unicode)]
        protected static extern void Stub_ShowBarcode(string value, string typeName, string typeId);

        private readonly string tracePath = Path.GetTempFileName();

        protected Terminal()
        {
            // Components of earlier tests close their drivers when finalized: let that happen first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Environment.SetEnvironmentVariable("AT570LIB_TRACE", tracePath);
        }

        protected string[] Trace()
        {
            return File.ReadAllLines(tracePath);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("AT570LIB_TRACE", null);
            File.Delete(tracePath);
        }
    }
}
