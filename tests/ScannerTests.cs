using System.Collections.Generic;
using Xunit;

namespace PrineVio.net.Tests
{
    public class ScannerTests : Terminal
    {
        [Fact]
        public void TwoDScanEachCodeReachesFieldsAndEventAndNoCodeKeepsThem()
        {
            CAT570Scan scan = new CAT570Scan();
            List<string> seen = new List<string>();
            scan.AT2DMsgHandler += (msg, wParam, lParam) => seen.Add(msg.ToString("X") + " " + lParam + " "
                + scan.szBarValue + "|" + scan.szBarTypeName.TrimEnd('\0') + "|" + scan.szBarTypeID.TrimEnd('\0'));
            Assert.True(scan.AT570_2D_Open());
            scan.AT570_2D_HWND();

            Stub_ShowBarcode("4006381333931", "EAN-13", "E");
            Assert.True(scan.AT570_2D_ScanStart());
            Stub_ShowBarcode("https://example.org/item?id=7", "QR Code", "Q");
            scan.AT570_2D_ScanStart();
            Stub_ShowBarcode(null, null, null);
            scan.AT570_2D_ScanStart();
            scan.AT570_2D_ScanStop();
            scan.AT570_2D_Close();

            Assert.Equal(new[] {
                "1721 1 4006381333931|EAN-13|E",
                "1721 1 https://example.org/item?id=7|QR Code|Q",
                "1721 0 https://example.org/item?id=7|QR Code|Q" }, seen);
        }
    }
}
