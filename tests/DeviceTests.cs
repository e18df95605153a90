/*
 * Checks that the component's device, radio, indicator, sound and peripheral calls reach the
 * native driver with the right arguments in the right order, and that values the driver returns
 * come back. Most tests compare Trace() with an exact expected list. Trace() holds the lines the
 * driver wrote to the per-test file named by the base class, so one extra, missing or reordered
 * driver call fails the test.
 */
using System;
using System.IO;
using Xunit;

namespace PrineVio.net.Tests
{
    public class DeviceTests : Terminal
    {
        [Fact]
        public void IdentityReachesTheCallersBuffers()
        {
            // The driver writes into these strings in place, so each is allocated long enough
            // beforehand. Text reads each one up to its first NUL.
            string serial = new string('\0', 64), deviceId = new string('\0', 17), version = new string('\0', 64);
            Assert.True(scan.AT570_SerialNo_Read(serial));
            Assert.True(scan.AT570_DeviceID_Read(deviceId));
            Assert.True(scan.AT570_DLL_Version(version));
            Assert.Equal("SN0570-000123", Text(serial));
            Assert.Equal("0A1B2C3D4E5F6071", Text(deviceId));
            Assert.Equal("stand-in 1.0.0", Text(version));
            // The phone number comes back as the return value rather than through a buffer.
            Assert.Equal("010-5700-1234", scan.AT570_CDMA_PhoneNo());

            long module = scan.AT570_GetSysModule(new string('\0', 64));
            // Finds the mapping of libAT570Lib.so in this process and compares its start address
            // with the module value. The start address is the hex text before the first '-': a
            // line such as 7f00a000-7f00b000 ... /libAT570Lib.so gives 0x7f00a000. This ties the
            // test to Linux.
            Assert.Contains(File.ReadLines("/proc/self/maps"), line => line.EndsWith("/libAT570Lib.so")
                && Convert.ToInt64(line.Split('-')[0], 16) == module);
        }

        [Fact]
        public void RadioAndModuleSequencesReachTheDriverAndWlanLevelReadsBack()
        {
            scan.AT570_WLAN_OnOff(true);
            Assert.Equal(1, scan.AT570_WLAN_Level());
            scan.AT570_WLAN_OnOff(false);
            Assert.Equal(0, scan.AT570_WLAN_Level());
            scan.AT570_RF1356_OnOff(true);
            scan.AT570_RF1356_OnOff(false);
            scan.AT570_UHF_OnOff(true);
            scan.AT570_UHF_OnOff(false);
            scan.AT570_GPS_Built_In_OnOff(true);
            scan.AT570_GPS_Built_In_OnOff(false);
            scan.AT570_GPS_Cradle_Set();
            scan.AT570_SELSTUART(1);
            // The trace shows 0x19 and 0x14 as 25 and 20, and the driver's answer of 1 comes back
            // unchanged.
            Assert.Equal(1, scan.AT570_STGP0_Ctl(0x19));
            Assert.Equal(1, scan.AT570_STGP1_Ctl(0x14));
            scan.AT570_RF1356_Power(true);
            scan.AT570_GPS_Power(false);
            scan.AT570_UHP900_Power(true);
            scan.AT570_UHF900_Power(false);

            // The six radio on/off calls leave three runs, each selecting UART 2 and then driving
            // STGP1, STGP0 and STGP1 through the listed values in turn. The explicit SELSTUART and
            // STGP calls appear after the SELSTUART 3 entry.
            Assert.Equal(new[] { "AT570_WLAN_OnOff 1", "AT570_WLAN_Level", "AT570_WLAN_OnOff 0", "AT570_WLAN_Level",
                "AT570_SELSTUART 2", "AT570_STGP1_Ctl 20", "AT570_STGP1_Ctl 22", "AT570_STGP1_Ctl 20", "AT570_STGP1_Ctl 23",
                "AT570_SELSTUART 2", "AT570_STGP0_Ctl 25", "AT570_STGP0_Ctl 27", "AT570_STGP0_Ctl 25", "AT570_STGP0_Ctl 28",
                "AT570_SELSTUART 2", "AT570_STGP1_Ctl 20", "AT570_STGP1_Ctl 22", "AT570_STGP1_Ctl 20", "AT570_STGP1_Ctl 23",
                "AT570_SELSTUART 3", "AT570_SELSTUART 1", "AT570_STGP0_Ctl 25", "AT570_STGP1_Ctl 20",
                "AT570_RF1356_Power 1", "AT570_GPS_Power 0", "AT570_UHP900_Power 1", "AT570_UHF900_Power 0" }, Trace());
        }

        [Fact]
        public void BluetoothAndCdmaSwitchOnOnlyFromLevelZeroAndGprsSelectsItsComUseFirst()
        {
            scan.AT570_Bluetooth_OnOff(false);
            // Switching on first reads the level and sends OnOff 1 only when the level is 0. So
            // the first true gives Level then OnOff 1, and the second true gives just Level.
            // Switching off sends OnOff 0 without reading the level.
            scan.AT570_Bluetooth_OnOff(true);
            scan.AT570_Bluetooth_OnOff(true);
            Assert.Equal(1, scan.AT570_Bluetooth_Level());
            // CDMA follows the same rule, so its second true adds only a Level read.
            scan.AT570_CDMA_OnOff(false);
            scan.AT570_CDMA_OnOff(true);
            scan.AT570_CDMA_OnOff(true);
            scan.AT570_CDMA_OnOff(false);
            // GPRS skips the level check. Switching on selects COM use 1 before CDMA OnOff 1, and
            // switching off sends CDMA OnOff 0.
            scan.GPRS_OnOff(true);
            scan.GPRS_OnOff(false);

            Assert.Equal(new[] { "AT570_Bluetooth_OnOff 0", "AT570_Bluetooth_Level", "AT570_Bluetooth_OnOff 1",
                "AT570_Bluetooth_Level", "AT570_Bluetooth_Level",
                "AT570_CDMA_OnOff 0", "AT570_CDMA_Level", "AT570_CDMA_OnOff 1", "AT570_CDMA_Level", "AT570_CDMA_OnOff 0",
                "AT570_CDMA_GPRS_COM_USE 1", "AT570_CDMA_OnOff 1", "AT570_CDMA_OnOff 0" }, Trace());
        }

        [Fact]
        public void IndicatorsReachTheDriverAndBrightnessReadsBack()
        {
            // The enum members reach the driver as numbers: LED_GREEN as 2 and LED_YELLOW as 1.
            scan.AT570_LEDFirst(CAT570Scan.LED_COLOR.LED_GREEN);
            scan.AT570_LEDSecond(CAT570Scan.LED_COLOR.LED_YELLOW);
            scan.AT570_VibratorTime(250);
            // Both vibrator-time methods end in the same AT570_VibratorTime driver call.
            scan.AT_VibratorTime(500);
            scan.AT570_VibratorONOFF(true);
            scan.AT570_LCDBrightCtl(7);
            Assert.Equal(7, scan.AT570_LCDBrightLevel());
            scan.AT570_KeyPadBackLightOnOff(true);
            scan.AT570SetVolume(3);
            scan.AT570_Reboot();

            Assert.Equal(new[] { "AT570_LEDFirst 2", "AT570_LEDSecond 1", "AT570_VibratorTime 250", "AT570_VibratorTime 500",
                "AT570_VibratorONOFF 1", "AT570_LCDBrightCtl 7", "AT570_LCDBrightLevel", "AT570_KeyPadBackLightOnOff 1",
                "AT570SetVolume 3", "AT570_Reboot" }, Trace());
        }

        [Fact]
        public void SoundsAskTheOsToPlayTheirFileAsynchronously()
        {
            // Each sound becomes one PlaySound call with the file path, no module handle and flags
            // 0x20001, which is SND_FILENAME (0x20000) with SND_ASYNC (1). PlaySuccess and
            // PlayFail use fixed paths under \Windows.
            scan.Play_Sound("\\Windows\\Alarm.wav");
            scan.PlaySuccess();
            scan.PlayFail();
            Assert.Equal(new[] { "PlaySound \\Windows\\Alarm.wav (nil) 0x20001", "PlaySound \\Windows\\Success.wav (nil) 0x20001",
                "PlaySound \\Windows\\fail.wav (nil) 0x20001" }, Trace());
        }

        [Fact]
        public void PeripheralLinesPassTheirArgumentsAndBringBackTheDriversAnswer()
        {
            scan.AT570_AGP0OnOff(true);
            Assert.Equal(1, scan.AT570_ChkGunDetect());
            Assert.Equal(1, scan.AT570_FN_FuncKey());
            Assert.Equal(1, scan.AT570_FFVcc(1));
            Assert.Equal(1, scan.AT570_FFPowerDown(0));
            Assert.Equal(1, scan.AT570_FFWakeUp(1));
            Assert.Equal(1, scan.AT570_FFTrigger(1));
            scan.AT570_BTGPEnable(true);
            // The overload without an argument reads AT570_BTGPDetect, so it reports 1 after
            // enabling and 0 after disabling.
            Assert.Equal(1, scan.AT570_BTGPEnable());
            scan.AT570_BTGPEnable(false);
            Assert.Equal(0, scan.AT570_BTGPEnable());
            scan.AT570_ExtUARTReset();
            scan.AT570_SetUseIRDA(true);
            scan.AT570_CTL_01(true);
            scan.AT570_CTL_02(false);
            scan.AT570_CTL_03(true);
            scan.AT570_CTL_04(false);

            Assert.Equal(new[] { "AT570_AGP0OnOff 1", "AT570_ChkGunDetect", "AT570_FN_FuncKey", "AT570_FFVcc 1",
                "AT570_FFPowerDown 0", "AT570_FFWakeUp 1", "AT570_FFTrigger 1", "AT570_BTGPEnable 1", "AT570_BTGPDetect",
                "AT570_BTGPEnable 0", "AT570_BTGPDetect", "AT570_ExtUARTReset", "AT570_SetUseIRDA 1",
                "AT570_CTL_01 1", "AT570_CTL_02 0", "AT570_CTL_03 1", "AT570_CTL_04 0" }, Trace());
        }

        [Fact]
        public void KeyTableEmulatorKeysAndScriptLinkPassTheirArguments()
        {
            // The trace prints numbers in decimal, 0x70 as 112 and 0x8001 as 32769, while the
            // pointer prints as 0x1234.
            Assert.True(scan.AT570_KeyValue_Modify("F1", 0x70));
            scan.AT570_SetEmulKey(new IntPtr(0x1234), 3);
            Assert.True(scan.AT570_PocketBuilder(1, 0x8001));
            Assert.Equal(new[] { "AT570_KeyValue_Modify F1 112", "AT570_SetEmulKey 0x1234 3", "AT570_PocketBuilder 1 32769" },
                Trace());
        }
    }
}
