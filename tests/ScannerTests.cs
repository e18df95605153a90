/*
 * Checks the barcode scanners in two ways. In event scans, the native Stub_ShowBarcode holds a
 * code in front of the scanner, and starting a scan fills the component's fields before raising an
 * event. In direct reads, the result method writes into the caller's buffers. The event tests
 * record the message, lParam and fields at each event and compare the whole list.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace PrineVio.net.Tests
{
    public class ScannerTests : Terminal
    {
        private readonly List<string> seen = new List<string>();

        private void Record(long msg, long wParam, long lParam)
        {
            // szBarValue is used as is, while the type name and ID are cut at trailing NULs.
            seen.Add(msg.ToString("X") + " " + lParam + " "
                + scan.szBarValue + "|" + scan.szBarTypeName.TrimEnd('\0') + "|" + scan.szBarTypeID.TrimEnd('\0'));
        }

        [Fact]
        public void TwoDScanEachCodeReachesFieldsAndEventAndNoCodeKeepsThem()
        {
            scan.AT2DMsgHandler += Record;
            Assert.True(scan.AT570_2D_Open());
            scan.AT570_2D_HWND();

            Stub_ShowBarcode("4006381333931", "EAN-13", "E");
            Assert.True(scan.AT570_2D_ScanStart());
            Stub_ShowBarcode("https://example.org/item?id=7", "QR Code", "Q");
            scan.AT570_2D_ScanStart();
            Stub_ShowBarcode(null, null, null);
            // With nothing shown, the scan raises lParam 0 and leaves the previous code's fields
            // in place.
            scan.AT570_2D_ScanStart();
            scan.AT570_2D_ScanStop();
            scan.AT570_2D_Close();

            Assert.Equal(new[] {
                "1721 1 4006381333931|EAN-13|E",
                "1721 1 https://example.org/item?id=7|QR Code|Q",
                "1721 0 https://example.org/item?id=7|QR Code|Q" }, seen);
        }

        [Fact]
        public void TwoDScanRegisteredThroughAT2D_HWNDReachesTheComponent()
        {
            scan.AT2DMsgHandler += Record;
            Assert.True(scan.AT2D_Open());
            // Registering with IntPtr.Zero still routes events to this component's AT2DMsgHandler.
            scan.AT2D_HWND(IntPtr.Zero);
            Stub_ShowBarcode("PV-2D-1", "PDF417", "P");
            scan.AT2D_ScanStart();
            scan.AT2D_Close();

            Assert.Equal(new[] { "1721 1 PV-2D-1|PDF417|P" }, seen);
        }

        [Fact]
        public void OneDScanReachesFieldsAndEventAndAnswersFalseWhenNotOpen()
        {
            scan.AT1D_TCMsgHandler += Record;
            scan.AT570_1D_TC_HWND();
            Stub_ShowBarcode("T-0042", "T-Code", "T");
            // The code stays shown across the close. Scanning while closed answers false and
            // raises nothing, and after reopening the same code is read.
            scan.AT570_1D_TC_Close();
            Assert.False(scan.AT570_1D_TC_ScanStart());

            Assert.True(scan.AT570_1D_TC_Open());
            Assert.True(scan.AT570_1D_TC_ScanStart());
            scan.AT1D_Close();

            Assert.Equal(new[] { "1722 1 T-0042|T-Code|T" }, seen);
        }

        [Fact]
        public void TwoDDirectRead()
        {
            DirectRead("2D", scan.AT570_2D_Scan_Open, scan.AT570_2D_Scan_Result, scan.AT570_2D_Scan_SetTimeout,
                scan.AT570_2D_Scan_GetTimeout, scan.AT570_2D_Scan_LedDisplay, scan.AT570_2D_Scan_Close);
        }

        [Fact]
        public void OneDDirectRead()
        {
            DirectRead("1D", scan.AT570_1D_Scan_Open, scan.AT570_1D_Scan_Result, scan.AT570_1D_Scan_SetTimeout,
                scan.AT570_1D_Scan_GetTimeout, scan.AT570_1D_Scan_LedDisplay, scan.AT570_1D_Scan_Close);
        }

        private void DirectRead(string name, Func<bool> open, Func<string, string, string, bool> result,
            Action<uint> setTimeout, Func<uint> getTimeout, Action<bool> ledDisplay, Action close)
        {
            // The driver writes into these buffers in place. typeId has room for 2 characters, so
            // it comes back as the ID letter followed by a NUL.
            string value = new string('\0', 4096), typeName = new string('\0', 50), typeId = new string('\0', 2);
            Assert.True(open());
            ledDisplay(true);
            setTimeout(1500);
            Assert.Equal(1500u, getTimeout());

            Stub_ShowBarcode("8801234567893", "EAN-13", "E");
            Assert.True(result(value, typeName, typeId));
            Assert.Equal("8801234567893", Text(value));
            Assert.Equal("EAN-13", typeName.TrimEnd('\0'));
            Assert.Equal("E\0", typeId);

            Stub_ShowBarcode(null, null, null);
            // With nothing shown, the result method answers false.
            Assert.False(result(new string('\0', 4096), new string('\0', 50), new string('\0', 2)));
            close();
            // Only the LED call is checked in the trace, with true sent as 1.
            Assert.Contains("AT570_" + name + "_Scan_LedDisplay 1", Trace());
        }
    }
}
