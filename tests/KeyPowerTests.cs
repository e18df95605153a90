/*
 * Checks that key presses and power-on notices from the driver reach the component's events. The
 * driver's native hooks are used to press keys and to send the power notices.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace PrineVio.net.Tests
{
    public class KeyPowerTests : Terminal
    {
        /// <summary>
        /// This driver entry is called directly to send one power-on notice.
        /// </summary>
        [DllImport("AT570Lib.dll")]
        private static extern void AT570_PowerNotifyEvent();

        private readonly List<string> seen = new List<string>();

        private void Record(long msg, long wParam, long lParam)
        {
            seen.Add(msg.ToString("X") + " " + wParam + " " + lParam);
        }

        [Fact]
        public void KeysRaiseTheirEventThroughBothRegistrationsAndNothingAfterClose()
        {
            scan.AT570KeyMsgHandler += Record;
            scan.AT570_OSKey1_HWND();
            scan.AT_OSKey3_HWND_Net();
            // wParam carries the key number, and lParam is 1 for down and 0 for up. Both
            // registrations feed the same AT570KeyMsgHandler with message 0x996.
            Stub_PressKey(1, true);
            Stub_PressKey(1, false);
            Stub_PressKey(3, true);
            Stub_PressKey(3, false);

            scan.AT570_OSKey1_HWND_Close();
            scan.AT_OSKey3_HWND_Net_Close();
            // After both closes, these presses must add nothing.
            Stub_PressKey(1, true);
            Stub_PressKey(3, true);

            Assert.Equal(new[] { "996 1 1", "996 1 0", "996 3 1", "996 3 0" }, seen);
        }

        [Fact]
        public void PowerNotifyHWNDRaisesThePowerOnEvent()
        {
            scan.AT570PowerOnMsgHandler += Record;
            // Registering alone raises one 0x1777 event with both parameters 0.
            scan.AT570_PowerNotifyHWND();
            Assert.Equal(new[] { "1777 0 0" }, seen);
        }

        [Fact]
        public void PowerOnNotifierRaisesItsEventOnEachNotice()
        {
            CAT570Scan.PDAPowerOnNotify notifier = new CAT570Scan.PDAPowerOnNotify();
            // Kept in Alive so it is not finalized while later tests run. Each native notice
            // raises PowerNotifyEvent once, so two notices give 2.
            Alive.Add(notifier);
            int notices = 0;
            notifier.PowerNotifyEvent += () => notices++;
            AT570_PowerNotifyEvent();
            AT570_PowerNotifyEvent();
            Assert.Equal(2, notices);
        }
    }
}
