/*
 * Checks the RF, UHF and magnetic-stripe readers through the component's events. Each test records
 * the message number in hex, lParam and the NUL-cut fields as each event arrives. The native
 * Stub_ShowCard and Stub_SwipeCard put a card in front of the reader.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace PrineVio.net.Tests
{
    public class CardReaderTests : Terminal
    {
        private readonly List<string> seen = new List<string>();

        [Fact]
        public void RF1ReadsUidAndBlockAndTellsInitAndRemoval()
        {
            // The fields are read when the event arrives, so each entry shows the state the
            // component held at that moment.
            scan.ATRF1MsgHandler += (msg, wParam, lParam) => seen.Add(msg.ToString("X") + " " + lParam + " "
                + Text(scan.sRF1UID) + "|" + Text(scan.sRF1BlockData) + "|" + Text(scan.sRFMSG));
            Stub_ShowCard("04A1B2C3D4E5F6");
            Assert.True(scan.AT_RF1_Open());
            scan.AT_RF1_HWND(IntPtr.Zero);
            // The text written to block 4 here is what Block_Read(4, 4) later puts in
            // sRF1BlockData.
            Assert.True(scan.AT_RF1_Block_Write(4, "PV-0001"));
            Assert.True(scan.AT_RF1_UID_Read());
            scan.AT_RF1_Block_Read(4, 4);
            // With the card gone, the list expects lParam 8 with the last UID and block still held
            // and the message changed. It then expects lParam 1 with the UID and block cleared.
            Stub_ShowCard(null);
            scan.AT_RF1_UID_Read();
            scan.AT_RF1_STOP();
            scan.AT_RF1_Close();

            Assert.Equal(new[] {
                "1750 0 ||init done",
                "1750 2 04A1B2C3D4E5F6||init done",
                "1750 2 04A1B2C3D4E5F6|PV-0001|init done",
                "1750 8 04A1B2C3D4E5F6|PV-0001|card removed",
                "1750 1 ||card removed" }, seen);
        }

        [Fact]
        public void RF2ReadsUidAndBlock()
        {
            scan.ATRF2MsgHandler += (msg, wParam, lParam) => seen.Add(msg.ToString("X") + " " + lParam + " "
                + Text(scan.sRF2UID) + "|" + Text(scan.sRF2BlockData));
            ReadCard(scan.AT_RF2_Open, scan.AT_RF2_HWND, scan.AT_RF2_Block_Write, scan.AT_RF2_UID_Read,
                scan.AT_RF2_Block_Read, scan.AT_RF2_Close);
            Assert.Equal(new[] { "1751 0 |", "1751 2 E0040150A1B2C3D4|", "1751 2 E0040150A1B2C3D4|bus 12 / paid" }, seen);
        }

        [Fact]
        public void UhfReadsUidAndBlock()
        {
            scan.ATRF1UHFMsgHandler += (msg, wParam, lParam) => seen.Add(msg.ToString("X") + " " + lParam + " "
                + Text(scan.sRF1UHFUID) + "|" + Text(scan.sRF1UHFBlockData));
            ReadCard(scan.AT_RF1UHF_Open, scan.AT_RF1UHF_HWND, scan.AT_RF1UHF_Block_Write, scan.AT_RF1UHF_UID_Read,
                scan.AT_RF1UHF_Block_Read, scan.AT_RF1UHF_Close);
            Assert.Equal(new[] { "1752 0 |", "1752 2 E0040150A1B2C3D4|", "1752 2 E0040150A1B2C3D4|bus 12 / paid" }, seen);
        }

        /// <summary>
        /// Shows the card before opening and takes it away only after closing, so no removal event
        /// is recorded and the next test starts with no card. The two writes to blocks 1 and 2 come
        /// back joined as "bus 12 / paid" from the read of blocks 1 to 2.
        /// </summary>
        private static void ReadCard(Func<bool> open, Action<IntPtr> hwnd, Func<uint, string, bool> blockWrite,
            Func<bool> uidRead, Func<uint, uint, bool> blockRead, Action close)
        {
            Stub_ShowCard("E0040150A1B2C3D4");
            open();
            hwnd(IntPtr.Zero);
            blockWrite(1, "bus 12 / ");
            blockWrite(2, "paid");
            uidRead();
            blockRead(1, 2);
            close();
            Stub_ShowCard(null);
        }

        [Fact]
        public void StripeSwipeFillsMSRDataAndRaisesThePrintEvent()
        {
            const string track = "%B4000123412341234^KIM/MINSU^2812101?";
            scan.ATPrintMsgHandler += (msg, wParam, lParam) => seen.Add(msg.ToString("X") + " " + lParam + " " + Text(scan.sMSRData));
            // Registering is the only setup. The swipe alone raises 0x1755 with lParam 2, and
            // sMSRData holds the track exactly as swiped.
            scan.AT_PrintSetHWND_Net();
            Stub_SwipeCard(track);
            Assert.Equal(new[] { "1755 2 " + track }, seen);
        }
    }
}
