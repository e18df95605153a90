/*
 * Checks that printer calls reach the driver in order, and that the bitmap and power state read
 * back from it.
 */
using System;
using System.IO;
using Xunit;

namespace PrineVio.net.Tests
{
    public class PrinterTests : Terminal
    {
        [Fact]
        public void ReceiptReachesThePrinterInOrder()
        {
            Assert.True(scan.AT_OpenPrinter(2));
            scan.AT_PrintSetAlignMode(1);
            // Non-ASCII text must reach the driver unchanged.
            scan.AT_PrintLine("PrineVio 카페  아메리카노 4,500원");
            scan.AT_SetBarcodeHeight(60);
            scan.AT_PrintBarcode("8801234567893", 2);
            scan.AT_PrintLF();
            scan.AT_ClosePrinter();

            Assert.Equal(new[] { "OpenPrinter 2", "PrintSetAlignMode 1", "PrintLine PrineVio 카페  아메리카노 4,500원",
                "SetBarcodeHeight 60", "PrintBarcode 8801234567893 2", "PrintLF", "ClosePrinter" }, Trace());
        }

        [Fact]
        public void BitmapIsInMemoryWithItsHeightAndPowerStateReadsBack()
        {
            string file = Path.GetTempFileName();
            // Only a 54-byte BMP header is written: 'BM', header size 40 at offset 14, width 8 at
            // offset 18 and height 37 at offset 22. AT_GetImageHeight must read back 37.
            byte[] bmp = new byte[54];
            bmp[0] = (byte)'B';
            bmp[1] = (byte)'M';
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(8).CopyTo(bmp, 18);
            BitConverter.GetBytes(37).CopyTo(bmp, 22);
            File.WriteAllBytes(file, bmp);

            Assert.True(scan.AT_OpenPrinter(1));
            // Opening leaves the power state at 1, and AT_PrinterPowerOff turns it to 0.
            Assert.Equal(1u, scan.AT_CheckPowerState());
            // No image is in memory until AT_SaveMemoryBitmap loads the file.
            Assert.False(scan.AT_IsImageInMemory());
            scan.AT_SaveMemoryBitmap(file);
            Assert.True(scan.AT_IsImageInMemory());
            Assert.Equal(37u, scan.AT_GetImageHeight());
            Assert.True(scan.AT_PrinterPowerOff());
            Assert.Equal(0u, scan.AT_CheckPowerState());
            File.Delete(file);
        }
    }
}
