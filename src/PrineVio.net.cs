/*
 * Declares eight delegate types that share one signature of three 64-bit values, a message status,
 * a key status and an up/down status, so one handler method fits any of them.
 */
using System;
using System.Windows.Forms;

namespace PrineVio.net
{
    /// <summary>
    /// A delegate instance of one of these types can't be assigned to another of these types
    /// directly, despite the matching signatures; it must be wrapped in a new delegate.
    /// </summary>
    public delegate void AT1D_TCEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void AT2DEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void AT570KeyEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void AT570PowerOnEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void ATPrinterEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void ATRF1EventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void ATRF1UHFEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
    public delegate void ATRF2EventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
}
