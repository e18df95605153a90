using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace PrineVio.net.Tests
{
    /// <summary>
    /// Base of every test: a component as a program holds it, the stand-in terminal's physical side, and
    /// the trace of the calls the driver got.
    /// </summary>
    public abstract class Terminal : IDisposable
    {
        [DllImport("AT570Lib.dll", CharSet = CharSet.Unicode)]
        protected static extern void Stub_ShowBarcode(string value, string typeName, string typeId);
        [DllImport("AT570Lib.dll")]
        protected static extern void Stub_PressKey(int key, bool down);
        [DllImport("AT570Lib.dll", CharSet = CharSet.Unicode)]
        protected static extern void Stub_ShowCard(string uid);
        [DllImport("AT570Lib.dll", CharSet = CharSet.Unicode)]
        protected static extern void Stub_SwipeCard(string track);

        // The driver keeps the windows that earlier tests registered: kept alive, those components hear
        // what a test fails to register for its own instead of crashing the run, and none of them is
        // finalized (which closes drivers) while a later test runs.
        protected static readonly List<object> Alive = new List<object>();

        protected readonly CAT570Scan scan = new CAT570Scan();
        private readonly string tracePath = Path.GetTempFileName();

        protected Terminal()
        {
            Alive.Add(scan);
            Environment.SetEnvironmentVariable("AT570LIB_TRACE", tracePath);
        }

        /// <summary>The text of a buffer the driver wrote, up to its first NUL.</summary>
        protected static string Text(string buffer)
        {
            int end = buffer.IndexOf('\0');
            return end < 0 ? buffer : buffer.Substring(0, end);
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
