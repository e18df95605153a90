/*
 * Wraps the native driver library AT570Lib.dll for a Windows CE handheld: barcode decoding,
 * contactless card readers, a stripe or printer channel, power notification, radios, LEDs,
 * vibrator, sound and assorted control lines. Most public methods forward one call to a DllImport
 * entry point and return its result unchanged. Asynchronous results arrive as window messages. The
 * HWND methods give the driver the handle of a hidden MessageWindow, and its WndProc copies
 * message id, WParam and LParam into three shared fields before calling the matching Call...Handle
 * method. That method reads the fields, fetches any payload into fresh string buffers, stores it
 * in public string fields and then raises that device's event.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
[module: DefaultCharSet(CharSet.Unicode)]


namespace PrineVio.net
{
    /// <summary>
    /// One instance owns one hidden message window, created in the constructor. Every device
    /// registered through the same instance reports to that window and shares MSGStatus, KeyStatus
    /// and StatusUpDown. A second instance gets its own window and its own copies of all fields.
    /// </summary>
    public class CAT570Scan : Component
    {
        public const int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// WndProc routes this message to AT570KeyMsgHandler, with its WParam in KeyStatus and its
        /// LParam in StatusUpDown.
        /// </summary>
        public const int TRAY_NOTIFY_ALL = 0x0996;

        /// <summary>
        /// Each device message id has exactly one case in CAT570MsgWnd.WndProc. The data handlers
        /// it reaches compare MSGStatus with the same constant again before reading a result.
        /// </summary>
        public const int WM_2D_GETDATA = 0x1721;
        public const int WM_1D_TC_GETDATA = 0x1722;

	    /// <summary>
	    /// 0x1750, 0x1751 and 0x1752 select the RF1, RF2 and RF1UHF handlers, in that order.
	    /// </summary>
	    public const int WM_RF1_GETDATA			= 0x1750;
	    public const int WM_RF2_GETDATA			= 0x1751;
	    public const int WM_RF1UHF_GETDATA		= 0x1752;

	    /// <summary>
	    /// Despite its name, this message's handler reads the stripe data export into sMSRData.
	    /// </summary>
	    public const int WM_PRINTER_GETDATA		= 0x1755;

        /// <summary>
        /// Two windows handle this id. CAT570MsgWnd raises AT570PowerOnMsgHandler with the three
        /// shared values. PDAPowerOnNotify's own window raises its parameterless PowerNotifyEvent.
        /// </summary>
        public const int WM_AT570_POWER_NOTIFY  = 0x1777;

        /// <summary>
        /// GPRS_OnOff passes CDMA_GPRS_COM6_COM8_USE, value 1, to the driver's COM-use call before
        /// powering the modem.
        /// </summary>
        public const int CRADLE_COM6_COM8_USE   = 0x00;
        public const int CDMA_GPRS_COM6_COM8_USE = 0x01;
    

        /// <summary>
        /// Last message id seen by WndProc. It is overwritten on every handled message, so a
        /// handler must read it during its own dispatch. The int from the message is widened to
        /// long, so sign is kept.
        /// </summary>
        internal long MSGStatus;
        /// <summary>
        /// Receives WParam for every message type, not only for keys.
        /// </summary>
        internal long KeyStatus;
        /// <summary>
        /// Receives LParam. The data handlers treat it as a status code. For example, 1 marks a
        /// fresh 2D or 1D result, and 0 or 8 selects the RF1 status read.
        /// </summary>
        internal long StatusUpDown;

        /// <summary>
        /// The 2D and 1D handlers both write these three fields, so whichever reports last wins.
        /// szBarValue is cut at the first NUL. The name and ID fields keep the full 50- and
        /// 2-character buffers, trailing NULs included.
        /// </summary>
        public string szBarValue = "";
        public string szBarTypeName = "";
        public string szBarTypeID = "";
        /// <summary>
        /// Written only by the RF1 handler, and only for status codes 0 and 8.
        /// </summary>
        public string sRFMSG = "";
        /// <summary>
        /// The three fields of a reader are cleared and refilled together when its handler sees
        /// status 1, 2 or 4. UID and block data are the 50- and 4096-character buffers stored
        /// whole, so a short UID still has Length 50.
        /// </summary>
        public string sRF1UID = "";
        public string sRF1BlockData = "";
        public string sRF1Messgage = "";
        public string sRF2UID = "";
        public string sRF2BlockData = "";
        public string sRF2Messgage = "";
        public string sRF1UHFUID = "";
        public string sRF1UHFBlockData = "";
        public string sRF1UHFMessgage = "";
        /// <summary>
        /// Holds the 4096-character buffer filled on WM_PRINTER_GETDATA, stored whole and not
        /// trimmed at NUL.
        /// </summary>
        public string sMSRData = "";
        public string sPrintMessgage = "";

	    //---- Begin AT570.dll Export Function --------------------//
	    //---- Keypad Key I/F Setting Functions --------------------//
	    public delegate void AT570KeyEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised with the three shared fields. Subscribers run on the thread that pumps messages
	    /// for the hidden window, because WndProc runs there.
	    /// </summary>
	    public event AT570KeyEventHandler AT570KeyMsgHandler;
	    /// <summary>
	    /// Public, so a caller can re-raise the key event with the current field values. It makes
	    /// no driver call.
	    /// </summary>
	    public void CallAT570KeyMsgEventHandle()
	    {
		    // With no subscriber nothing is raised, but the fields already hold the message
		    // values.
		    if (AT570KeyMsgHandler != null)
			    AT570KeyMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    /// <summary>
	    /// Hidden window that turns driver messages into calls on its owning CAT570Scan. It keeps a
	    /// reference to the owner, and the owner keeps it in ScanMsgOSWnd, so both live together.
	    /// </summary>
	    internal class CAT570MsgWnd : MessageWindow
	    {
		    CAT570Scan _atscanclass = null;

		    /// <summary>
		    /// Stores the owner the dispatch targets. The window's Hwnd exists from construction,
		    /// so the owner can register it right away.
		    /// </summary>
		    public CAT570MsgWnd(CAT570Scan at570scanClass)
		    {
			    _atscanclass = at570scanClass;
		    }
		    /// <summary>
		    /// For each of the eight known ids, the three message values are copied into the
		    /// owner's fields before the Call method runs. This order is needed because the Call
		    /// methods take no arguments and read only those fields. Example: WM_2D_GETDATA with
		    /// LParam 1 sets StatusUpDown to 1, so CallAT2DMsgEventHandle fetches the barcode. Ids
		    /// not listed skip the switch entirely.
		    /// </summary>
		    protected override void  WndProc(ref Microsoft.WindowsCE.Forms.Message m)
		    {

			    switch(m.Msg)
			    {
			        case TRAY_NOTIFY_ALL:
                        // The same three assignments are repeated in every case. Removing them
                        // from one case would leave that handler reading the previous message's
                        // values.
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallAT570KeyMsgEventHandle();
				        break;
			        case WM_2D_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallAT2DMsgEventHandle();
				        break;
			        case WM_1D_TC_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallAT1D_TCMsgEventHandle();
				        break;
			        case WM_RF1_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallATRF1MsgEventHandle();
				        break;
			        case WM_RF2_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallATRF2MsgEventHandle();
				        break;
			        case WM_RF1UHF_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallATRF1UHFMsgEventHandle();
				        break;
			        case WM_PRINTER_GETDATA :
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallATPrintMsgEventHandle();
				        break;
			        case WM_AT570_POWER_NOTIFY:
                        _atscanclass.MSGStatus = m.Msg;
                        _atscanclass.KeyStatus = m.WParam.ToInt32();
                        _atscanclass.StatusUpDown = m.LParam.ToInt32();
				        _atscanclass.CallAT570PowerOnMsgEventHandle();
				        break;
			    }

			    // Every message, handled or not, goes on to the base window procedure after
			    // dispatch.
			    base.WndProc(ref m);
		    }
	    }
	    /// <summary>
	    /// Every HWND registration method passes this window's Hwnd, so the driver is told about
	    /// this window and no other.
	    /// </summary>
	    internal CAT570MsgWnd ScanMsgOSWnd = null;
	    /// <summary>
	    /// Creates the message window only. No device is opened or registered until the caller uses
	    /// the Open and HWND methods.
	    /// </summary>
	    public CAT570Scan()
	    {
		    ScanMsgOSWnd = new CAT570MsgWnd(this);
	    }
	    /// <summary>
	    /// Runs at garbage collection, with no set timing. It closes the 2D, 1D/TC and power-notify
	    /// channels whether or not they were opened. The RF, printer and OSKey registrations are
	    /// not touched here.
	    /// </summary>
	    ~CAT570Scan()
	    {
		    DRADERIO_2D_Close();
		    DRADERIO_1D_TC_Close();
		    DRADERIO_PowerNotifyClose();
	    }

	    /// <summary>
	    /// Each of the seven OSKey registrations takes a window handle. The matching _Close imports
	    /// below take no argument.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey1_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey1_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey2_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey2_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey3_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey3_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey4_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey4_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey5_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey5_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey6_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey6_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey7_HWND", SetLastError = true )]
	    internal static extern void DRADERIO_OSKey7_HWND(IntPtr hWnd);

	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey1_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey1_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey2_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey2_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey3_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey3_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey4_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey4_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey5_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey5_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey6_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey6_HWND_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_OSKey7_HWND_Close", SetLastError = true)]
	    internal static extern void DRADERIO_OSKey7_HWND_Close();

        /// <summary>
        /// AT_OSKeyN_HWND_Net and AT570_OSKeyN_HWND make identical calls with the internal window's
        /// handle. The _Net pair covers keys 1 to 5 only.
        /// </summary>
        public void AT_OSKey1_HWND_Net()
        {
            DRADERIO_OSKey1_HWND(this.ScanMsgOSWnd.Hwnd);
        }

        /// <summary>
        /// Takes no handle. Only key 1's close export is called, and the other key registrations
        /// are left as they are.
        /// </summary>
        public void AT_OSKey1_HWND_Net_Close()
        {
            DRADERIO_OSKey1_HWND_Close();
        }
        /// <summary>
        /// Same pattern as key 1, with the key 2 exports.
        /// </summary>
        public void AT_OSKey2_HWND_Net()
        {
            DRADERIO_OSKey2_HWND(this.ScanMsgOSWnd.Hwnd);
        }

        public void AT_OSKey2_HWND_Net_Close()
        {
            DRADERIO_OSKey2_HWND_Close();
        }
        /// <summary>
        /// Same pattern as key 1, with the key 3 exports.
        /// </summary>
        public void AT_OSKey3_HWND_Net()
        {
            DRADERIO_OSKey3_HWND(this.ScanMsgOSWnd.Hwnd);
        }

        public void AT_OSKey3_HWND_Net_Close()
        {
            DRADERIO_OSKey3_HWND_Close();
        }
        /// <summary>
        /// Same pattern as key 1, with the key 4 exports.
        /// </summary>
        public void AT_OSKey4_HWND_Net()
        {
            DRADERIO_OSKey4_HWND(this.ScanMsgOSWnd.Hwnd);
        }

        public void AT_OSKey4_HWND_Net_Close()
        {
            DRADERIO_OSKey4_HWND_Close();
        }
        /// <summary>
        /// Same pattern as key 1, with the key 5 exports.
        /// </summary>
        public void AT_OSKey5_HWND_Net()
        {
            DRADERIO_OSKey5_HWND(this.ScanMsgOSWnd.Hwnd);
        }

        public void AT_OSKey5_HWND_Net_Close()
        {
            DRADERIO_OSKey5_HWND_Close();
        }


	    /// <summary>
	    /// Same call as AT_OSKey1_HWND_Net. Either name registers the same window for key 1.
	    /// </summary>
	    public void AT570_OSKey1_HWND()
	    {
		    DRADERIO_OSKey1_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT570_OSKey2_HWND()
	    {
		    DRADERIO_OSKey2_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT570_OSKey3_HWND()
	    {
		    DRADERIO_OSKey3_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT570_OSKey4_HWND()
	    {
		    DRADERIO_OSKey4_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT570_OSKey5_HWND()
	    {
		    DRADERIO_OSKey5_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Keys 6 and 7 are registered only through this AT570_ family.
	    /// </summary>
	    public void AT570_OSKey6_HWND()
	    {
		    DRADERIO_OSKey6_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT570_OSKey7_HWND()
	    {
		    DRADERIO_OSKey7_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Close wrappers for keys 1 to 5. Each one forwards straight to its export.
	    /// </summary>
	    public void AT570_OSKey1_HWND_Close()
	    {
		    DRADERIO_OSKey1_HWND_Close();
	    }
	    public void AT570_OSKey2_HWND_Close()
	    {
		    DRADERIO_OSKey2_HWND_Close();
	    }
	    public void AT570_OSKey3_HWND_Close()
	    {
		    DRADERIO_OSKey3_HWND_Close();
	    }
	    public void AT570_OSKey4_HWND_Close()
	    {
		    DRADERIO_OSKey4_HWND_Close();
	    }
	    public void AT570_OSKey5_HWND_Close()
	    {
		    DRADERIO_OSKey5_HWND_Close();
	    }

	    //---- Power Notifier Functions --------------------//
	    public delegate void AT570PowerOnEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised from CallAT570PowerOnMsgEventHandle when WndProc sees WM_AT570_POWER_NOTIFY.
	    /// </summary>
	    public event AT570PowerOnEventHandler AT570PowerOnMsgHandler;
	    /// <summary>
	    /// Fetches no payload. Handlers get only the message id, WParam and LParam copied by
	    /// WndProc.
	    /// </summary>
	    public void CallAT570PowerOnMsgEventHandle()
	    {
		    if (AT570PowerOnMsgHandler != null)
			    AT570PowerOnMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyEvent", SetLastError = true)]
	    private static extern void DRADERIO_PowerNotifyEvent();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyHWND", SetLastError = true)]
	    private static extern void DRADERIO_PowerNotifyHWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyClose", SetLastError = true)]
	    private static extern void DRADERIO_PowerNotifyClose();

	    /// <summary>
	    /// The window handle is registered before the event export is called. PDAPowerOnNotify's
	    /// constructor uses the same order with its own window.
	    /// </summary>
	    public void AT570_PowerNotifyHWND()
	    {
		    DRADERIO_PowerNotifyHWND(this.ScanMsgOSWnd.Hwnd);
		    DRADERIO_PowerNotifyEvent();
	    }

	    //---- 2D Decode Functions --------------------//
	    public delegate void AT2DEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_2D_GETDATA, whether or not a result was read.
	    /// </summary>
	    public event AT2DEventHandler AT2DMsgHandler;
	    /// <summary>
	    /// Reads a result only when the stored message is WM_2D_GETDATA and StatusUpDown is exactly
	    /// 1. Any other status still raises AT2DMsgHandler and leaves the three barcode fields at
	    /// their previous values.
	    /// </summary>
	    public void CallAT2DMsgEventHandle()
	    {
		    // Fresh NUL-filled strings of 4096, 50 and 2 characters are built on each call. They
		    // serve as the driver's result buffers and are read back afterwards.
		    string szBarValueBuf = new string('\0', 4096);
		    string szBarTypeNameBuf = new string('\0', 50);
		    string szBarTypeIDBuf = new string('\0', 2);
		    // get 2d barcode information
		    if(MSGStatus == WM_2D_GETDATA)
		    {
			    // Status 1 is the only value that triggers a read. Status 0, for example, goes
			    // straight to the event.
			    if(StatusUpDown == 1 )
			    {
       	            // The bool returned here is discarded, and the next lines read the buffers
       	            // whatever it was.
       	            DRADERIO_2D_Result(szBarValueBuf, szBarTypeNameBuf, szBarTypeIDBuf);
                    // Keeps the text before the first NUL. If the driver wrote "12345" followed by
                    // NULs, szBarValue becomes "12345". An all-NUL buffer gives an empty string. A
                    // buffer with no NUL in its 4096 characters makes IndexOf return -1, and
                    // Substring then throws ArgumentOutOfRangeException.
                    szBarValue = szBarValueBuf.Substring(0, szBarValueBuf.IndexOf('\0'));
                    // Name and ID buffers are assigned whole, so their Length stays 50 and 2.
                    szBarTypeName = szBarTypeNameBuf;
                    szBarTypeID = szBarTypeIDBuf;
			    }
		    }  
		    // Raised after the fields are updated, so a handler can read szBarValue directly.
		    if (AT2DMsgHandler != null)
			    AT2DMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }

	    /// <summary>
	    /// The 2D entry points in order of use: open, register a window, read a result, start and
	    /// stop scanning, close.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Open", SetLastError = true)]
	    internal static extern bool DRADERIO_2D_Open();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_HWND", SetLastError = true)]
	    internal static extern void DRADERIO_2D_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Result", SetLastError = true)]
	    internal static extern bool DRADERIO_2D_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            );
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_ScanStart", SetLastError = true)]
	    internal static extern bool DRADERIO_2D_ScanStart();		// 사용을 위해서 Scan 버튼을 누른다.
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_ScanStop", SetLastError = true)]
	    internal static extern void DRADERIO_2D_ScanStop();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Close", SetLastError = true)]
	    internal static extern void DRADERIO_2D_Close();

	    /// <summary>
	    /// Returns the driver's bool unchanged. AT570_2D_Open makes the same call.
	    /// </summary>
	    public bool AT2D_Open()
	    {
		    return DRADERIO_2D_Open();
	    }
	    /// <summary>
	    /// Registers this instance's message window with the 2D driver. This is the window whose
	    /// WndProc routes WM_2D_GETDATA to CallAT2DMsgEventHandle.
	    /// </summary>
	    public void AT2D_HWND(IntPtr hWnd)
	    {
		    DRADERIO_2D_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Same registration as AT2D_HWND and AT570_2D_HWND.
	    /// </summary>
	    public void AT2D_HWND_Net()
	    {
		    DRADERIO_2D_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Drops the driver's bool. Use AT570_2D_ScanStart when the result matters.
	    /// </summary>
	    public void AT2D_ScanStart()
	    {
		    DRADERIO_2D_ScanStart();
	    }
	    public void AT2D_ScanStop()
	    {
		    DRADERIO_2D_ScanStop();
	    }
            /// <summary>
            /// Same close export that the CAT570Scan finalizer calls.
            /// </summary>
            public void AT2D_Close()
            {
                DRADERIO_2D_Close();
            }

	    /// <summary>
	    /// Passes caller-supplied strings as the result buffers and drops the bool.
	    /// CallAT2DMsgEventHandle builds its buffers with 4096, 50 and 2 characters.
	    /// </summary>
	    public void AT2D_Result(string szBarValue, string szBarTypeName, string szBarTypeID)
	    {
		    DRADERIO_2D_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }
	    // 2D Scan Functions
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_Open*/
	    /* Description*/
	    /*	- AT570 N2D Module Device driver를 열고*/
	    /*	  등록된 구동 스레드를 동작시킨다*/
	    /* Input*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true */
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_2D_Open()
	    {
            // Same driver call as AT2D_Open.
            return DRADERIO_2D_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_HWND*/
	    /* Description*/
	    /*	- AT570 2D Module의 HWND Handle 값을 원도우 핸들값으로 설정*/
	    /* Input*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_2D_HWND()
	    {
		    // Same registration as AT2D_HWND_Net.
		    DRADERIO_2D_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
        
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_Result*/
	    /* Description*/
	    /*	- AT570 2D Scan Module의 스캔 결과를 가져온다*/
	    /* Input*/
	    /*	- szBarValue, szBarTypeName, szBarTypeID : 결과 버퍼*/
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_2D_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            )
	    {
		    // Unlike AT2D_Result, this returns the driver's bool.
		    return DRADERIO_2D_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_ScanStart*/
	    /* Description*/
	    /*	- AT570 2D Scan Module를 Re Scan*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_2D_ScanStart()
	    {
		    // Returns the start result that AT2D_ScanStart drops.
		    return DRADERIO_2D_ScanStart();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_ScanStop*/
	    /* Description*/
	    /*	- AT570 2D Modul의 스캐닝 동작 정지*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_2D_ScanStop()
	    {
		    // Same stop call as AT2D_ScanStop.
		    DRADERIO_2D_ScanStop();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_Close*/
	    /* Description*/
	    /*	- AT570 2D Module의 Device driver를 닫고*/
	    /*	  구동 스레드를 동작 정지시킨다.*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_2D_Close()
	    {
		    // Same close call as AT2D_Close.
		    DRADERIO_2D_Close();
	    }

        // AT570 2D Scan
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_Open", SetLastError = true)]
	    private static extern bool DRADERIO_2D_Scan_Open();
	    /// <summary>
	    /// A separate 2D interface with its own open, result, close, timeout and LED entry points.
	    /// No message id in this class leads to it, so results come only from calling
	    /// AT570_2D_Scan_Result.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_Result", SetLastError = true)]
	    internal static extern bool DRADERIO_2D_Scan_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            );
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_Close", SetLastError = true)]
	    internal static extern void DRADERIO_2D_Scan_Close();
	    /// <summary>
	    /// The timeout is a uint, so values range from 0 to 4294967295 and negative values cannot
	    /// be passed.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_SetTimeout", SetLastError = true)]
	    internal static extern void DRADERIO_2D_Scan_SetTimeout(uint nMilliSeondTimeout);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_GetTimeout", SetLastError = true)]
	    internal static extern uint DRADERIO_2D_Scan_GetTimeout();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_2D_Scan_LedDisplay", SetLastError = true)]
	    internal static extern void DRADERIO_2D_Scan_LedDisplay(bool bLedDisplay);

	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_Scan_Open*/
	    /* Description*/
	    /*	- AT570 N2D Module Device driver를 열고*/
	    /*	  등록된 구동 스레드를 동작시킨다*/
	    /* Input*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true*/
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_2D_Scan_Open()
	    {
		    // Returns the driver's bool unchanged.
		    return DRADERIO_2D_Scan_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_2D_Scan_Result*/
	    /* Description*/
	    /*	- AT570 2D Scan Module의 스캔 결과를 가져온다*/
	    /* Input*/
	    /*	- szBarValue, szBarTypeName, szBarTypeID : 결과 버퍼*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true*/
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_2D_Scan_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            )
	    {
		    // The caller supplies the three result buffers, sized as the caller chooses. Only the
		    // bool comes back.
		    return DRADERIO_2D_Scan_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }
	    public void AT570_2D_Scan_Close()
	    {
		    // Closes this interface only. The finalizer does not call it.
		    DRADERIO_2D_Scan_Close();
	    }
	    public void AT570_2D_Scan_SetTimeout(uint nMilliSeondTimeout)
	    {
		    // Forwards the uint unchanged.
		    DRADERIO_2D_Scan_SetTimeout(nMilliSeondTimeout);
	    }
	    public uint AT570_2D_Scan_GetTimeout()
	    {
		    // Returns whatever value the driver reports.
		    return DRADERIO_2D_Scan_GetTimeout();
	    }
	    public void AT570_2D_Scan_LedDisplay(bool bLedDisplay)
	    {
		    // Forwards the flag unchanged.
		    DRADERIO_2D_Scan_LedDisplay(bLedDisplay);
	    }

       	    // 1D/TC Decode Functions
	    public delegate void AT1D_TCEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_1D_TC_GETDATA, whether or not a result was read.
	    /// </summary>
	    public event AT1D_TCEventHandler AT1D_TCMsgHandler;
	    /// <summary>
	    /// Mirrors the 2D handler, using WM_1D_TC_GETDATA and DRADERIO_1D_TC_Result. It writes the
	    /// same three barcode fields, so a 1D result replaces an earlier 2D one.
	    /// </summary>
	    public void CallAT1D_TCMsgEventHandle()
	    {
		    string szBarValueBuf = new string('\0', 4096);
		    string szBarTypeNameBuf = new string('\0', 50);
		    string szBarTypeIDBuf = new string('\0', 2);
		    // Example: WM_1D_TC_GETDATA with LParam 1 reads the result; the same message with
		    // LParam 2 only raises the event.
		    if(MSGStatus == WM_1D_TC_GETDATA)
		    {
			    if(StatusUpDown == 1 )
			    {
				    // The bool is discarded, as in the 2D handler.
				    DRADERIO_1D_TC_Result(szBarValueBuf, szBarTypeNameBuf, szBarTypeIDBuf);
                    // Same NUL trimming as the 2D handler. An all-NUL buffer gives "", and a
                    // buffer with no NUL throws ArgumentOutOfRangeException.
                    szBarValue = szBarValueBuf.Substring(0, szBarValueBuf.IndexOf('\0'));
				    szBarTypeName = szBarTypeNameBuf;
				    szBarTypeID = szBarTypeIDBuf;
			    }
		    }
		    if (AT1D_TCMsgHandler != null)
			    AT1D_TCMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    /// <summary>
	    /// The 1D/TC entry points follow the same open, register, start, stop, close and result set
	    /// as the 2D ones.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_Open", SetLastError = true)]
	    internal static extern bool DRADERIO_1D_TC_Open();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_HWND", SetLastError = true )]
	    internal static extern void DRADERIO_1D_TC_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_ScanStart", SetLastError = true)]
	    internal static extern bool DRADERIO_1D_TC_ScanStart();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_ScanStop", SetLastError = true)]
	    internal static extern void DRADERIO_1D_TC_ScanStop();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_Close", SetLastError = true )]
	    internal static extern void DRADERIO_1D_TC_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_TC_Result", SetLastError = true )]
	    internal static extern bool DRADERIO_1D_TC_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            );

	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT1D_TC_Open()
	    {
		    return DRADERIO_1D_TC_Open();
	    }
	    /// <summary>
	    /// Registers the internal message window, the one that routes WM_1D_TC_GETDATA to
	    /// CallAT1D_TCMsgEventHandle.
	    /// </summary>
	    public void AT1D_TC_HWND(IntPtr hWnd)
	    {
		    DRADERIO_1D_TC_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Same registration as AT1D_TC_HWND.
	    /// </summary>
	    public void AT1D_TC_HWND_Net()
	    {
		    DRADERIO_1D_TC_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Drops the driver's bool.
	    /// </summary>
	    public void AT1D_TC_ScanStart()
	    {
		    DRADERIO_1D_TC_ScanStart();
	    }
	    /// <summary>
	    /// Forwards to the stop export.
	    /// </summary>
	    public void AT1D_TC_ScanStop()
	    {
		    DRADERIO_1D_TC_ScanStop();
	    }
	    /// <summary>
	    /// AT1D_TC_Close and AT1D_Close make the same close call, the one the finalizer also makes.
	    /// </summary>
	    public void AT1D_TC_Close()
	    {
		    DRADERIO_1D_TC_Close();
	    }
        public void AT1D_Close()
        {
            DRADERIO_1D_TC_Close();
        }

	    /// <summary>
	    /// The caller supplies the buffers and the bool is dropped.
	    /// </summary>
	    public void AT1D_TC_Result(string szBarValue, string szBarTypeName, string szBarTypeID)
	    {
		    DRADERIO_1D_TC_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }
	    // 1D & T-Code Scan Function ----//
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_Open*/
	    /* Description*/
	    /*	- AT570 N1D/T-COD Module Device driver를 열고*/
	    /*	  등록된 구동 스레드를 동작시킨다*/
	    /* Input*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true */
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_1D_TC_Open()
	    {
		    // Same call as AT1D_TC_Open.
		    return DRADERIO_1D_TC_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_HWND*/
	    /* Description*/
	    /*	- AT570 1D Module의 HWND Handle 값을 원도우 핸들값으로 설정*/
	    /* Input*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_1D_TC_HWND()
	    {
		    // Same registration as AT1D_TC_HWND_Net.
		    DRADERIO_1D_TC_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_ScanStart */
	    /* Description*/
	    /*	- AT570 Module을 Trigger Mode로 스캐닝하도록 설정*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /* 	bool*/
	    /*	- 성공: true*/
	    /*	- 실패: false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_1D_TC_ScanStart()
	    {
		    // Returns the start result that AT1D_TC_ScanStart drops.
		    return DRADERIO_1D_TC_ScanStart();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_ScanStop*/
	    /* Description*/
	    /*	- AT570 1D/T-Code Modul의 Trigger Mode 스캐닝 동작 정지*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_1D_TC_ScanStop()
	    {
		    // Same stop call as AT1D_TC_ScanStop.
		    DRADERIO_1D_TC_ScanStop();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_Close*/
	    /* Description*/
	    /*	- AT570 1D/T-Code Module의 Device driver를 닫고*/
	    /*	  구동 스레드를 동작 정지시킨다.*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT570_1D_TC_Close()
	    {
		    // Same close call as AT1D_TC_Close.
		    DRADERIO_1D_TC_Close();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_1D_TC_Result*/
	    /* Description*/
	    /*	- AT570 1D/T-Code Module의 스캔 결과를 가져온다*/
	    /* Input*/
	    /*	- szBarValue, szBarTypeName, szBarTypeID : 결과 버퍼*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공: true*/
	    /*	- 실패: false*/
	    /*--------------------------------------------------------------*/
	    public bool AT570_1D_TC_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            )
	    {
		    // Returns the driver's bool, unlike AT1D_TC_Result.
		    return DRADERIO_1D_TC_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }

	    // AT570 1D Scan Method
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_Open", SetLastError = true)]
	    private static extern bool DRADERIO_1D_Scan_Open();
	    /// <summary>
	    /// A separate 1D interface with the same shape as the 2D Scan set. No message id in this
	    /// class leads to it.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_Result", SetLastError = true)]
	    internal static extern bool DRADERIO_1D_Scan_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            );
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_Close", SetLastError = true)]
	    internal static extern void DRADERIO_1D_Scan_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_SetTimeout", SetLastError = true)]
	    internal static extern void DRADERIO_1D_Scan_SetTimeout(uint nMilliSeondTimeout);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_GetTimeout", SetLastError = true)]
	    internal static extern uint DRADERIO_1D_Scan_GetTimeout();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_1D_Scan_LedDisplay", SetLastError = true)]
	    internal static extern void DRADERIO_1D_Scan_LedDisplay(bool bLedDisplay);

	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT570_1D_Scan_Open()
	    {
		    return DRADERIO_1D_Scan_Open();
	    }
	    public bool AT570_1D_Scan_Result(
            string szBarValue,
            string szBarTypeName,
            string szBarTypeID
            )
	    {
		    // The caller supplies the result buffers. Only the bool is returned.
		    return DRADERIO_1D_Scan_Result(szBarValue, szBarTypeName, szBarTypeID);
	    }
	    public void AT570_1D_Scan_Close()
	    {
		    // Not called by the finalizer.
		    DRADERIO_1D_Scan_Close();
	    }
	    public void AT570_1D_Scan_SetTimeout(uint nMilliSeondTimeout)
	    {
		    // Forwards the uint timeout unchanged.
		    DRADERIO_1D_Scan_SetTimeout(nMilliSeondTimeout);
	    }
	    public uint AT570_1D_Scan_GetTimeout()
	    {
		    // Returns the driver's value.
		    return DRADERIO_1D_Scan_GetTimeout();
	    }
	    public void AT570_1D_Scan_LedDisplay(bool bLedDisplay)
	    {
		    // Forwards the flag unchanged.
		    DRADERIO_1D_Scan_LedDisplay(bLedDisplay);
	    }

	    //---- Smart Card Reader Function --------------------//
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF_Status", SetLastError = true )]
	    internal static extern void AT570_RF_Status(string strStatus);
	    //---- Smart Card LHSC200 and RAIS SAM(SmartCard) Reader Function Definition --------------------//
	    public delegate void ATRF1EventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_RF1_GETDATA, whatever status it carries.
	    /// </summary>
	    public event ATRF1EventHandler ATRF1MsgHandler;
	    /// <summary>
	    /// Status 1, 2 or 4 refreshes the UID and block data. Status 0 or 8 refreshes sRFMSG from
	    /// the shared RF status call. Any other code changes nothing. The two branches exclude each
	    /// other, and the event fires in every case.
	    /// </summary>
	    public void CallATRF1MsgEventHandle()
	    {
		    string strUIDBuf = new string('\0', 50);
		    string strBlockDataBuf = new string('\0', 4096);
		    if(MSGStatus == WM_RF1_GETDATA)
		    {
			    if(StatusUpDown == 0x1 || StatusUpDown == 0x2 || StatusUpDown == 0x4)			// 0x1:에러, 0x2:카드검출, 0x4:무결성 체크 아님
			    {
				    // The fields are cleared first and then set to the buffers the driver calls
				    // were given. Those buffers are stored whole, not trimmed at NUL.
				    sRF1UID = "";
				    sRF1BlockData = "";
				    sRF1Messgage = "";
				    // The UID is requested before the block data. Both use the RF1 result exports
				    // for every one of the three status codes.
				    AT570_RF1_UID_Result(strUIDBuf);
				    AT570_RF1_Block_Result(strBlockDataBuf);
				    sRF1UID = strUIDBuf;
				    sRF1BlockData = strBlockDataBuf;
			    }
			    if(StatusUpDown == 0x0 || StatusUpDown == 0x8)			// 0x0:초기화 완료, 0x8:카드제거
			    {
				    // A 50-character buffer is built only in this branch, then stored whole in
				    // sRFMSG.
				    string szStatusBuf = new string('\0', 50);
				    sRFMSG = "";
				    AT570_RF_Status(szStatusBuf);
				    sRFMSG = szStatusBuf;
			    }
		    }  
		    // Raised after both branches, so a handler sees whichever fields were just refreshed.
		    if (ATRF1MsgHandler != null)
			    ATRF1MsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    /// <summary>
	    /// RF1 entry points: open, register a window, close, stop, read the UID, fetch the UID,
	    /// read blocks, fetch blocks and write a block.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_Open", SetLastError = true )]
	    internal static extern bool AT570_RF1_Open();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_HWND", SetLastError = true)]
	    internal static extern void AT570_RF1_HWND(IntPtr hWnd);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_Close", SetLastError = true )]
	    internal static extern void AT570_RF1_Close();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_STOP", SetLastError = true )]
	    internal static extern void AT570_RF1_STOP();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_UID_Read", SetLastError = true)]
	    internal static extern bool AT570_RF1_UID_Read();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_UID_Result", SetLastError = true )]
	    internal static extern void AT570_RF1_UID_Result(string strUID);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_Block_Read", SetLastError = true )]
	    internal static extern bool AT570_RF1_Block_Read(uint nStartLength, uint nStopLength);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_Block_Result", SetLastError = true )]
	    internal static extern void AT570_RF1_Block_Result(string strBlockData);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1_Block_Write", SetLastError = true)]
	    internal static extern bool AT570_RF1_Block_Write(uint nWriteBlockNo, string strWriteData);
        /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_Open*/
	    /* Description*/
	    /*	- AT570 RF1 Module Device driver를 열고*/
	    /*	  등록된 구동 스레드를 동작시킨다*/
	    /* Input*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true*/
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1_Open()
	    {
		    // Returns the driver's bool unchanged.
		    return AT570_RF1_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_HWND*/
	    /* Description*/
	    /*	- AT570 RF1 Module의 HWND Handle 값을 원도우 핸들값으로 설정*/
	    /* Input*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT_RF1_HWND(IntPtr hWnd)
	    {
		    // Registers the internal message window that routes WM_RF1_GETDATA to
		    // CallATRF1MsgEventHandle.
		    AT570_RF1_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    public void AT_RF1_HWND_Net()
	    {
		    // Same registration as AT_RF1_HWND.
		    AT570_RF1_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_Close*/
	    /* Description*/
	    /*	- AT570 RF1 Module의 Device driver를 닫고*/
	    /*	  구동 스레드를 동작 정지시킨다.*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT_RF1_Close()
	    {
		    // The finalizer does not close RF1, so this is the only close path.
		    AT570_RF1_Close();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_STOP*/
	    /* Description*/
	    /*	- AT570 RF1 Module의 스캐닝 동작 정지*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    public void AT_RF1_STOP()
	    {
		    // Forwards to the stop export.
		    AT570_RF1_STOP();
	    }	
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_UID_Read */
	    /* Description*/
	    /*	- AT570 RF1 Module을 Trigger Mode로 UID 읽도록 설정*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /* 	bool*/
	    /*	- 성공: true*/
	    /*	- 실패: false*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1_UID_Read()
	    {
		    // Returns the bool from the read request. The UID itself is fetched later, in
		    // CallATRF1MsgEventHandle.
		    return AT570_RF1_UID_Read();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_Block_Read*/
	    /* Description*/
	    /*	- AT570 RF1 Module의 Block 읽기 동작*/
	    /* Input*/
	    /*	- nStartLength : */
	    /*	- nStopLength : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1_Block_Read(uint nStartLength, uint nStopLength)
	    {
		    // Forwards both bounds unchanged and returns the driver's bool. Block data is fetched
		    // later by the message handler.
		    return AT570_RF1_Block_Read(nStartLength, nStopLength);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1_Block_Write*/
	    /* Description*/
	    /*	- AT570 RF1 Module의 Block 쓰기 동작*/
	    /* Input*/
	    /*	- nWriteBlockNo : */
	    /*	- strWriteData : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1_Block_Write(uint nWriteBlockNo, string strWriteData)
	    {
		    // The write data string and the block number go to the driver as given.
		    return AT570_RF1_Block_Write(nWriteBlockNo, strWriteData);
	    }


	    // RF 2
	    public delegate void ATRF2EventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_RF2_GETDATA.
	    /// </summary>
	    public event ATRF2EventHandler ATRF2MsgHandler;
	    /// <summary>
	    /// Same as RF1's data branch, using the RF2 exports and fields. There is no status branch,
	    /// so codes 0 and 8 leave sRFMSG untouched.
	    /// </summary>
	    public void CallATRF2MsgEventHandle()
	    {
		    string strUIDBuf = new string('\0', 50);
		    string strBlockDataBuf = new string('\0', 4096);
		    if(MSGStatus == WM_RF2_GETDATA)
		    {
			    if(StatusUpDown == 0x1 || StatusUpDown == 0x2 || StatusUpDown == 0x4)			// 0x1:에러, 0x2:카드검출, 0x4:무결성 체크 아님
			    {
				    // Cleared first, then replaced by the whole 50- and 4096-character buffers.
				    sRF2UID = "";
				    sRF2BlockData = "";
				    sRF2Messgage = "";
				    // UID before block, as in RF1.
				    AT570_RF2_UID_Result(strUIDBuf);
				    AT570_RF2_Block_Result(strBlockDataBuf);
				    sRF2UID = strUIDBuf;
				    sRF2BlockData = strBlockDataBuf;
			    }
		    }  
		    // The event fires for every status code, including ones that read nothing.
		    if (ATRF2MsgHandler != null)
			    ATRF2MsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
        /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_Open*/
	    /* Description*/
	    /*	- AT570 RF2 Module Device driver를 열고*/
	    /*	  등록된 구동 스레드를 동작시킨다*/
	    /* Input*/
	    /* Return */
	    /*	bool*/
	    /*	- 성공 : true*/
	    /*	- 실패 : false*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_Open", SetLastError = true )]
	    internal static extern bool AT570_RF2_Open();
	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT_RF2_Open()
	    {
		    return AT570_RF2_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_HWND*/
	    /* Description*/
	    /*	- AT570 RF2 Module의 HWND Handle 값을 원도우 핸들값으로 설정*/
	    /* Input*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_HWND", SetLastError = true)]
	    internal static extern void AT570_RF2_HWND(IntPtr hWnd);
	    /// <summary>
	    /// Registers the internal message window that routes WM_RF2_GETDATA.
	    /// </summary>
	    public void AT_RF2_HWND(IntPtr hWnd)
	    {
		    AT570_RF2_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Same registration as AT_RF2_HWND.
	    /// </summary>
	    public void AT_RF2_HWND_Net()
	    {
		    AT570_RF2_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_Close*/
	    /* Description*/
	    /*	- AT570 RF2 Module의 Device driver를 닫고*/
	    /*	  구동 스레드를 동작 정지시킨다.*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_Close", SetLastError = true )]
	    internal static extern void AT570_RF2_Close();
	    /// <summary>
	    /// Not called by the finalizer.
	    /// </summary>
	    public void AT_RF2_Close()
	    {
		    AT570_RF2_Close();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_STOP*/
	    /* Description*/
	    /*	- AT570 RF2 Module의 스캐닝 동작 정지*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_STOP", SetLastError = true )]
	    internal static extern void AT570_RF2_STOP();
	    /// <summary>
	    /// Forwards to the stop export.
	    /// </summary>
	    public void AT_RF2_STOP()
	    {
		    AT570_RF2_STOP();
	    }
	    /// <summary>
	    /// RF2 has the same read, result and write entry points as RF1, with RF2 export names.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_UID_Read", SetLastError = true)]
	    internal static extern bool AT570_RF2_UID_Read();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_UID_Result", SetLastError = true )]
	    internal static extern void AT570_RF2_UID_Result(string strUID);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_Block_Read", SetLastError = true )]
	    internal static extern bool AT570_RF2_Block_Read(uint nStartLength, uint nStopLength);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_Block_Result", SetLastError = true )]
	    internal static extern void AT570_RF2_Block_Result(string strBlockData);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF2_Block_Write", SetLastError = true )]
	    internal static extern bool AT570_RF2_Block_Write(uint nWriteBlockNo, string strWriteData);
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_UID_Read */
	    /* Description*/
	    /*	- AT570 RF2 Module을 Trigger Mode로 UID 읽도록 설정*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /* 	bool*/
	    /*	- 성공: true*/
	    /*	- 실패: false*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF2_UID_Read()
	    {
		    // Returns the request bool. The UID is fetched in CallATRF2MsgEventHandle.
		    return AT570_RF2_UID_Read();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_Block_Read*/
	    /* Description*/
	    /*	- AT570 RF2 Module의 Block 읽기 동작*/
	    /* Input*/
	    /*	- nStartLength : */
	    /*	- nStopLength : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF2_Block_Read(uint nStartLength, uint nStopLength)
	    {
		    // Forwards both uint bounds unchanged.
		    return AT570_RF2_Block_Read(nStartLength, nStopLength);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF2_Block_Write*/
	    /* Description*/
	    /*	- AT570 RF2 Module의 Block 쓰기 동작*/
	    /* Input*/
	    /*	- nWriteBlockNo : */
	    /*	- strWriteData : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF2_Block_Write(uint nWriteBlockNo, string strWriteData)
	    {
		    // Forwards the block number and data unchanged.
		    return AT570_RF2_Block_Write(nWriteBlockNo, strWriteData);
	    }

	    // UHF
	    public delegate void ATRF1UHFEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_RF1UHF_GETDATA.
	    /// </summary>
	    public event ATRF1UHFEventHandler ATRF1UHFMsgHandler;
	    /// <summary>
	    /// Same as RF2, using the RF1UHF exports and fields. Statuses 1, 2 and 4 refresh the data,
	    /// and no status branch exists.
	    /// </summary>
	    public void CallATRF1UHFMsgEventHandle()
	    {
		    string strUIDBuf = new string('\0', 50);
		    string strBlockDataBuf = new string('\0', 4096);
		    if(MSGStatus == WM_RF1UHF_GETDATA)
		    {
			    if(StatusUpDown == 0x1 || StatusUpDown == 0x2 || StatusUpDown == 0x4)			// 0x1:에러, 0x2:카드검출, 0x4:무결성 체크 아님
			    {
				    // Cleared first, then replaced by the whole 50- and 4096-character buffers.
				    sRF1UHFUID = "";
				    sRF1UHFBlockData = "";
				    sRF1UHFMessgage = "";
				    // UID before block, as for the other readers.
				    AT570_RF1UHF_UID_Result(strUIDBuf);
				    AT570_RF1UHF_Block_Result(strBlockDataBuf);
				    sRF1UHFUID = strUIDBuf;
				    sRF1UHFBlockData = strBlockDataBuf;
			    }
		    }  
		    // The event fires for every status code.
		    if (ATRF1UHFMsgHandler != null)
			    ATRF1UHFMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_Open", SetLastError = true )]
	    internal static extern bool AT570_RF1UHF_Open();
	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT_RF1UHF_Open()
	    {
		    return AT570_RF1UHF_Open();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_HWND*/
	    /* Description*/
	    /*	- AT570 RF1UHF Module의 HWND Handle 값을 원도우 핸들값으로 설정*/
	    /* Input*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_HWND", SetLastError = true)]
	    internal static extern void AT570_RF1UHF_HWND(IntPtr hWnd);
	    /// <summary>
	    /// Registers the internal message window that routes WM_RF1UHF_GETDATA.
	    /// </summary>
	    public void AT_RF1UHF_HWND(IntPtr hWnd)
	    {
		    AT570_RF1UHF_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /// <summary>
	    /// Same registration as AT_RF1UHF_HWND.
	    /// </summary>
	    public void AT_RF1UHF_HWND_Net()
	    {
		    AT570_RF1UHF_HWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_Close*/
	    /* Description*/
	    /*	- AT570 RF1UHF Module의 Device driver를 닫고*/
	    /*	  구동 스레드를 동작 정지시킨다.*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_Close", SetLastError = true )]
	    internal static extern void AT570_RF1UHF_Close();
	    /// <summary>
	    /// Not called by the finalizer.
	    /// </summary>
	    public void AT_RF1UHF_Close()
	    {
		    AT570_RF1UHF_Close();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_STOP*/
	    /* Description*/
	    /*	- AT570 RF1UHF Module의 스캐닝 동작 정지*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /*	void*/
	    /*--------------------------------------------------------------*/
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_STOP", SetLastError = true )]
	    internal static extern void AT570_RF1UHF_STOP();
	    /// <summary>
	    /// Forwards to the stop export.
	    /// </summary>
	    public void AT_RF1UHF_STOP()
	    {
		    AT570_RF1UHF_STOP();
	    }	
	    /// <summary>
	    /// RF1UHF read, result and write entry points, shaped like those of RF1 and RF2.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_UID_Read", SetLastError = true)]
	    internal static extern bool AT570_RF1UHF_UID_Read();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_UID_Result", SetLastError = true )]
	    internal static extern void AT570_RF1UHF_UID_Result(string strUID);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_Block_Read", SetLastError = true )]
	    internal static extern bool AT570_RF1UHF_Block_Read(uint nStartLength, uint nStopLength);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_Block_Result", SetLastError = true )]
	    internal static extern void AT570_RF1UHF_Block_Result(string strBlockData);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1UHF_Block_Write", SetLastError = true )]
	    internal static extern bool AT570_RF1UHF_Block_Write(uint nWriteBlockNo, string strWriteData);
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_UID_Read */
	    /* Description*/
	    /*	- AT570 RF1UHF Module을 Trigger Mode로 UID 읽도록 설정*/
	    /* Input*/
	    /*	void*/
	    /* Return */
	    /* 	bool*/
	    /*	- 성공: true*/
	    /*	- 실패: false*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1UHF_UID_Read()
	    {
		    // Returns the request bool. The UID is fetched in CallATRF1UHFMsgEventHandle.
		    return AT570_RF1UHF_UID_Read();
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_Block_Read*/
	    /* Description*/
	    /*	- AT570 RF1UHF Module의 Block 읽기 동작*/
	    /* Input*/
	    /*	- nStartLength : */
	    /*	- nStopLength : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1UHF_Block_Read(uint nStartLength, uint nStopLength)
	    {
		    // Forwards both uint bounds unchanged.
		    return AT570_RF1UHF_Block_Read(nStartLength, nStopLength);
	    }
	    /*--------------------------------------------------------------*/
	    /* Name : AT570_RF1UHF_Block_Write*/
	    /* Description*/
	    /*	- AT570 RF1UHF Module의 Block 쓰기 동작*/
	    /* Input*/
	    /*	- nWriteBlockNo : */
	    /*	- strWriteData : */
	    /* Return */
	    /*	bool*/
	    /*--------------------------------------------------------------*/
	    public bool AT_RF1UHF_Block_Write(uint nWriteBlockNo, string strWriteData)
        {
            // Forwards the block number and data unchanged.
            return AT570_RF1UHF_Block_Write(nWriteBlockNo, strWriteData);
        }

    	// Magnetic Stripe Reader Function --------------------//
	    public delegate void ATPrinterEventHandler(Int64 MSGStatus, Int64 KeyStatus, Int64 StatusUpDown);
	    /// <summary>
	    /// Raised after every WM_PRINTER_GETDATA.
	    /// </summary>
	    public event ATPrinterEventHandler ATPrintMsgHandler;
	    /// <summary>
	    /// For status 1, 2 or 4, reads the stripe data export into a 4096-character buffer that
	    /// becomes sMSRData untrimmed. Other codes only raise the event.
	    /// </summary>
	    public void CallATPrintMsgEventHandle()
	    {
		    string strMSRData = new string('\0', 4096);
		    if(MSGStatus == WM_PRINTER_GETDATA)
		    {
			    if(StatusUpDown == 0x1 || StatusUpDown == 0x2 || StatusUpDown == 0x4)			// 0x1:에러, 0x2:카드검출, 0x4:무결성 체크 아님
			    {
				    sMSRData = "";
				    // Goes through the public AT_MSR_Result wrapper, which makes the same import
				    // call.
				    AT_MSR_Result(strMSRData);
				    sMSRData = strMSRData;
			    }
		    }  
		    if (ATPrintMsgHandler != null)
			    ATPrintMsgHandler(MSGStatus, KeyStatus, StatusUpDown);
	    }
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_MSR_Result", SetLastError = true )]
	    internal static extern void AT570_MSR_Result(string strMSRData);
	    /// <summary>
	    /// The caller's string is the result buffer. Nothing is returned.
	    /// </summary>
	    public void AT_MSR_Result(string strMSRData)
	    {
		    AT570_MSR_Result(strMSRData);
	    }
	    /// <summary>
	    /// The printer and stripe messages are registered through this export, not through an
	    /// AT570_-prefixed one.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintSetHWND", SetLastError = true)]
	    internal static extern void PrintSetHWND(IntPtr hWnd);
	
	    /// <summary>
	    /// Registers the same internal window whose WndProc routes WM_PRINTER_GETDATA to
	    /// CallATPrintMsgEventHandle.
	    /// </summary>
	    public void AT_PrintSetHWND_Net()
	    {
		    PrintSetHWND(this.ScanMsgOSWnd.Hwnd);
	    }
	    
	    /// <summary>
	    /// The printer exports have no AT570_ prefix in the library. The AT_ wrappers below forward
	    /// them one to one.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "OpenPrinter", SetLastError = true)]
	    internal static extern bool OpenPrinter(uint nComPort);
	    [DllImport("AT570Lib.dll", EntryPoint = "ClosePrinter", SetLastError = true)]
	    internal static extern void ClosePrinter();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintLine", SetLastError = true)]
	    internal static extern void PrintLine(string strzStr);
	    [DllImport("AT570Lib.dll", EntryPoint = "SetFontStyle", SetLastError = true)]
	    internal static extern void SetFontStyle(byte byMode);
	    [DllImport("AT570Lib.dll", EntryPoint = "SetHangulFontStyle", SetLastError = true)]
	    internal static extern void SetHangulFontStyle(byte byMode);
	    [DllImport("AT570Lib.dll", EntryPoint = "SetBarcodeDefaultFont", SetLastError = true)]
	    internal static extern void SetBarcodeDefaultFont();
	    [DllImport("AT570Lib.dll", EntryPoint = "SetBarcodeHeight", SetLastError = true)]
	    internal static extern void SetBarcodeHeight(byte byHeight);
	    /// <summary>
	    /// The width is a 16-bit short while the height is a byte, so the height is limited to 0 to
	    /// 255.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "SetBarcodeWidth", SetLastError = true)]
	    internal static extern void SetBarcodeWidth(short byWidth);
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintBarcode", SetLastError = true)]
	    internal static extern void PrintBarcode(string strBarcode, byte byBarType);
	    /// <summary>
	    /// The image calls work on a bitmap the driver keeps: save it, query its height, test
	    /// whether one is present, and print it with or without a line feed.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "SaveMemoryBitmap", SetLastError = true)]
	    internal static extern void SaveMemoryBitmap(string strFileName);
	    [DllImport("AT570Lib.dll", EntryPoint = "GetImageHeight", SetLastError = true)]
	    internal static extern uint GetImageHeight();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintImage", SetLastError = true)]
	    internal static extern void PrintImage();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintImageLF", SetLastError = true)]
	    internal static extern void PrintImageLF();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintInit", SetLastError = true)]
	    internal static extern void PrintInit();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintLF", SetLastError = true)]
	    internal static extern void PrintLF();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintCR", SetLastError = true)]
	    internal static extern void PrintCR();
	    /// <summary>
	    /// Two bytes are passed in order, byFirst then bySecond.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintKSC", SetLastError = true)]
	    internal static extern void PrintKSC(byte byFirst, byte bySecond);
	    [DllImport("AT570Lib.dll", EntryPoint = "PrintSetAlignMode", SetLastError = true)]
	    internal static extern void PrintSetAlignMode(byte nMode);
	    [DllImport("AT570Lib.dll", EntryPoint = "IsImageInMemory", SetLastError = true)]
	    internal static extern bool IsImageInMemory();
	    [DllImport("AT570Lib.dll", EntryPoint = "PrinterPowerOff", SetLastError = true)]
	    internal static extern bool PrinterPowerOff();
	    [DllImport("AT570Lib.dll", EntryPoint = "CheckPowerState", SetLastError = true)]
	    internal static extern uint CheckPowerState();
	    [DllImport("AT570Lib.dll", EntryPoint = "Japan", SetLastError = true)]
	    internal static extern void Japan();

	    /// <summary>
	    /// Returns the driver's bool. nComPort is passed without range checks.
	    /// </summary>
	    public bool AT_OpenPrinter(uint nComPort)
	    {
		    return OpenPrinter(nComPort);
	    }
	    /// <summary>
	    /// Not called by the finalizer.
	    /// </summary>
	    public void AT_ClosePrinter()
	    {
		    ClosePrinter();
	    }
	    /// <summary>
	    /// The string goes to the driver unchanged.
	    /// </summary>
	    public void AT_PrintLine(string strzStr)
	    {
		    PrintLine(strzStr);
	    }
	    /// <summary>
	    /// Forwards the mode byte unchanged.
	    /// </summary>
	    public void AT_SetFontStyle(byte byMode)
	    {
		    SetFontStyle(byMode);
	    }
	    /// <summary>
	    /// Forwards the mode byte unchanged.
	    /// </summary>
	    public void AT_SetHangulFontStyle(byte byMode)
	    {
		    SetHangulFontStyle(byMode);
	    }
	    public void AT_SetBarcodeDefaultFont()
	    {
		    SetBarcodeDefaultFont();
	    }
	    /// <summary>
	    /// A byte, so 0 to 255.
	    /// </summary>
	    public void AT_SetBarcodeHeight(byte byHeight)
	    {
		    SetBarcodeHeight(byHeight);
	    }
	    /// <summary>
	    /// Forwards the short unchanged.
	    /// </summary>
	    public void AT_SetBarcodeWidth(short byWidth)
	    {
		    SetBarcodeWidth(byWidth);
	    }
	    /// <summary>
	    /// The barcode text and type byte are passed as given.
	    /// </summary>
	    public void AT_PrintBarcode(string strBarcode, byte byBarType)
	    {
		    PrintBarcode(strBarcode, byBarType);
	    }
	    /// <summary>
	    /// The file name is passed unchanged.
	    /// </summary>
	    public void AT_SaveMemoryBitmap(string strFileName)
	    {
		    SaveMemoryBitmap(strFileName);
	    }
	    /// <summary>
	    /// Returns the driver's value unchanged.
	    /// </summary>
	    public uint AT_GetImageHeight()
	    {
		    return GetImageHeight();
	    }
	    /// <summary>
	    /// AT_PrintImageLF calls the export that adds a line feed.
	    /// </summary>
	    public void AT_PrintImage()
	    {
		    PrintImage();
	    }
	    public void AT_PrintImageLF()
	    {
		    PrintImageLF();
	    }
	    /// <summary>
	    /// Forwards to the init export.
	    /// </summary>
	    public void AT_PrintInit()
	    {
		    PrintInit();
	    }
	    public void AT_PrintLF()
	    {
		    PrintLF();
	    }
	    /// <summary>
	    /// AT_PrintLF and AT_PrintCR each send their own export.
	    /// </summary>
	    public void AT_PrintCR()
	    {
		    PrintCR();
	    }
	    /// <summary>
	    /// Forwards with no argument.
	    /// </summary>
	    public void AT_Japan()
	    {
		    Japan();
	    }
	    /// <summary>
	    /// Forwards both bytes in order.
	    /// </summary>
	    public void AT_PrintKSC(byte byFirst, byte bySecond)
	    {
		    PrintKSC(byFirst, bySecond);
	    }
	    /// <summary>
	    /// Forwards the mode byte unchanged.
	    /// </summary>
	    public void AT_PrintSetAlignMode(byte nMode)
	    {
		    PrintSetAlignMode(nMode);
	    }
	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT_IsImageInMemory()
	    {
		    return IsImageInMemory();
	    }
	    /// <summary>
	    /// Returns the driver's bool unchanged.
	    /// </summary>
	    public bool AT_PrinterPowerOff()
	    {
		    return PrinterPowerOff();
	    }
	    /// <summary>
	    /// Returns the driver's uint unchanged.
	    /// </summary>
	    public uint AT_CheckPowerState()
	    {
		    return CheckPowerState();
	    }

	    /// <summary>
	    /// The caller's string is the result buffer the driver works on. The wrapper returns only
	    /// the bool.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_SerialNo_Read", SetLastError = true)]
	    internal static extern bool DRADERIO_SerialNo_Read(string AT570_SerialNo);
	    //retrun value is 16byte which does not divide in keyvalue.
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_DeviceID_Read", SetLastError = true)]
	    internal static extern bool DRADERIO_DeviceID_Read(string AT570_DeviceID);
	    /// <summary>
	    /// Radio, vibrator, LED, display, backlight, volume and reboot exports. Their public
	    /// wrappers follow the enums.
	    /// </summary>
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_WLAN_OnOff", SetLastError = true)]
	    internal static extern void DRADERIO_WLAN_OnOff(bool bCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_WLAN_Level", SetLastError = true)]
	    internal static extern int DRADERIO_WLAN_Level();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_Bluetooth_OnOff", SetLastError = true)]
	    internal static extern void DRADERIO_Bluetooth_OnOff(bool bCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_Bluetooth_Level", SetLastError = true)]
	    internal static extern int DRADERIO_Bluetooth_Level();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_VibratorTime", SetLastError = true)]
	    internal static extern void DRADERIO_VibratorTime(long dwTimeout);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_VibratorONOFF", SetLastError = true)]
	    internal static extern void DRADERIO_VibratorONOFF(bool bCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_LEDFirst", SetLastError = true)]
	    internal static extern void DRADERIO_LEDFirst(UInt32 uCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_LEDSecond", SetLastError = true)]
	    internal static extern void DRADERIO_LEDSecond(UInt32 uCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_LCDBrightCtl", SetLastError = true)]
	    internal static extern void DRADERIO_LCDBrightCtl(UInt32 level);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_LCDBrightLevel", SetLastError = true)]
	    internal static extern int DRADERIO_LCDBrightLevel();
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_KeyPadBackLightOnOff", SetLastError = true)]
	    internal static extern void DRADERIO_KeyPadBackLightOnOff(bool bCode);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570SetVolume", SetLastError = true)]
	    internal static extern void DRADERIOSetVolume(UInt32 level);
	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_Reboot", SetLastError = true)]
	    internal static extern void DRADERIO_Reboot();
    	
	    /// <summary>
	    /// coredll.dll is the Windows CE system library. PlaySound returns nonzero on success, and
	    /// the wrappers below discard that value.
	    /// </summary>
	    [DllImport("coredll.dll", EntryPoint = "PlaySound")]
	    internal static extern int PlaySound(string szSound, IntPtr hModule, int flags);

	    /// <summary>
	    /// Colour codes for the LED calls; AT570_LEDFirst and AT570_LEDSecond hand the code to the driver.
	    /// </summary>
	    public enum LED_COLOR
	    {
		    /// <summary>
		    /// Values 0 to 3 are cast directly to UInt32 by the LED wrappers.
		    /// </summary>
		    LED_RED		= 0,
		    LED_YELLOW	= 1,
		    LED_GREEN	= 2,
		    LED_BACKEND	= 3
	    };
	    /// <summary>
	    /// Standard PlaySound flag bits. The wrappers combine SND_FILENAME and SND_ASYNC into
	    /// 0x00020001.
	    /// </summary>
	    private enum PlaySoundFlags : int
	    {
		    SND_SYNC = 0x0000,
		    SND_ASYNC = 0x0001,
		    SND_NODEFAULT = 0x0002,
		    SND_MEMORY = 0x0004,
		    SND_LOOP = 0x0008,
		    SND_NOSTOP = 0x0010,
		    SND_NOWAIT = 0x00002000,
		    SND_ALIAS = 0x00010000,
		    SND_ALIAS_ID = 0x00110000,
		    SND_FILENAME = 0x00020000,
		    SND_RESOURCE = 0x00040004
	    } ;

	    /// <summary>
	    /// Returns the bool. The serial number is read from the caller's buffer string.
	    /// </summary>
	    public bool AT570_SerialNo_Read(string AT570_SerialNo)
	    {
		    return DRADERIO_SerialNo_Read(AT570_SerialNo);
	    }

	    /// <summary>
	    /// Returns the bool. The ID is read from the caller's buffer string.
	    /// </summary>
	    public bool AT570_DeviceID_Read(string AT570_DeviceID)
	    {
		    return DRADERIO_DeviceID_Read(AT570_DeviceID);
	    }

	    /// <summary>
	    /// Returns the driver's int unchanged.
	    /// </summary>
	    public int AT570_WLAN_Level()
	    {
		    return DRADERIO_WLAN_Level();
	    }

	    /// <summary>
	    /// Both branches pass bCode's own value, so this acts as a direct call with bCode. Unlike
	    /// the Bluetooth and CDMA wrappers, it reads no level first.
	    /// </summary>
	    public void AT570_WLAN_OnOff(bool bCode)
	    {
	        if (bCode)
		    {
			    DRADERIO_WLAN_OnOff(true);
		    }
		    else
		    {
			    DRADERIO_WLAN_OnOff(false);
		    }
	    }

	    public int AT570_Bluetooth_Level()
	    {
		    return DRADERIO_Bluetooth_Level();
	    }

	    /// <summary>
	    /// Turning on is skipped unless DRADERIO_Bluetooth_Level returns 0. A level of 3, for
	    /// example, leaves the radio as it is. Turning off is sent unconditionally.
	    /// </summary>
	    public void AT570_Bluetooth_OnOff(bool bCode)
	    {
		    if (bCode)
		    {
                if (DRADERIO_Bluetooth_Level() == 0)
                {
                    DRADERIO_Bluetooth_OnOff(true);
                }
		    }
		    else
		    {
			    DRADERIO_Bluetooth_OnOff(false);
		    }
	    }

	    /// <summary>
	    /// AT_VibratorTime and AT570_VibratorTime make the same call.
	    /// </summary>
	    public void AT_VibratorTime(long dwTimeout)
	    {
		    DRADERIO_VibratorTime(dwTimeout);
	    }
	    public void AT570_VibratorTime(long dwTimeout)
	    {
		    DRADERIO_VibratorTime(dwTimeout);
	    }
	    /// <summary>
	    /// Forwards the flag unchanged.
	    /// </summary>
	    public void AT570_VibratorONOFF(bool bCode)
	    {
		    DRADERIO_VibratorONOFF(bCode);
	    }
	    /// <summary>
	    /// LED_GREEN sends 2. AT570_LEDSecond uses the same mapping for the other export.
	    /// </summary>
	    public void AT570_LEDFirst(LED_COLOR color)
	    {
		    DRADERIO_LEDFirst((UInt32)color);
	    }
	    public void AT570_LEDSecond(LED_COLOR color)
	    {
		    DRADERIO_LEDSecond((UInt32)color);
	    }
	    /// <summary>
	    /// The Int32 is cast unchecked to UInt32, so level 5 sends 5 and level -1 sends 4294967295.
	    /// </summary>
	    public void AT570_LCDBrightCtl(Int32 level)
	    {
		    DRADERIO_LCDBrightCtl((UInt32)level);
	    }
	    /// <summary>
	    /// Returns the driver's int unchanged.
	    /// </summary>
	    public Int32 AT570_LCDBrightLevel()
	    {
		    return DRADERIO_LCDBrightLevel();
	    }
	    /// <summary>
	    /// Forwards the flag unchanged.
	    /// </summary>
	    public void AT570_KeyPadBackLightOnOff(bool bCode)
	    {
		    DRADERIO_KeyPadBackLightOnOff(bCode);
	    }
	    /// <summary>
	    /// Same unchecked cast as the brightness call: -1 becomes 4294967295.
	    /// </summary>
	    public void AT570SetVolume(Int32 level)
	    {
		    DRADERIOSetVolume((UInt32)level);
	    }
	    /// <summary>
	    /// Forwards at once with no confirmation step.
	    /// </summary>
	    public void AT570_Reboot()
	    {
		    DRADERIO_Reboot();
	    }

	    // wave file play start
	    public void Play_Sound( string fileName )
	    {
		    // file read and play
		    // fileName is a full path
		    // ex) \\Windows\\Success.wav
            PlaySound(fileName, IntPtr.Zero, (int)(PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC));
	    }
	    /// <summary>
	    /// Asynchronous, so PlaySound returns before the sound ends and its result is discarded.
	    /// </summary>
	    public void PlaySuccess()
	    {
		    PlaySound("\\Windows\\Success.wav", IntPtr.Zero, (int)(PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC));
	    }
	    /// <summary>
	    /// Same flags as PlaySuccess, with a different wave file.
	    /// </summary>
	    public void PlayFail()
	    {
		    PlaySound("\\Windows\\fail.wav", IntPtr.Zero, (int)(PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC));
	    }
	    // wave file play end

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_AGP0OnOff", SetLastError = true)]
        internal static extern void DRADERIO_AGP0OnOff(
            bool bCode
            );

        /// <summary>
        /// Forwards the flag unchanged.
        /// </summary>
        public void AT570_AGP0OnOff(bool bCode)
        {
            DRADERIO_AGP0OnOff(bCode);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_ChkGunDetect", SetLastError = true)]
        internal static extern Int32 DRADERIO_ChkGunDetect();

        /// <summary>
        /// Returns the driver's Int32 unchanged.
        /// </summary>
        public Int32 AT570_ChkGunDetect()
        {
            return DRADERIO_ChkGunDetect();
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_FN_FuncKey", SetLastError = true)]
        internal static extern Int32 DRADERIO_FN_FuncKey();

        /// <summary>
        /// Returns the driver's Int32 unchanged.
        /// </summary>
        public Int32 AT570_FN_FuncKey()
        {
            return DRADERIO_FN_FuncKey();
        }
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_SELSTUART", SetLastError = true)]
        internal static extern void DRADERIO_SELSTUART(
            Byte Code
        );

        /// <summary>
        /// The byte is sent unchanged. The switching methods below call the import directly with
        /// codes 2 and 3.
        /// </summary>
        public void AT570_SELSTUART(Byte Code)
        {
            DRADERIO_SELSTUART(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_STGP1_Ctl", SetLastError = true)]
        internal static extern Int32 DRADERIO_STGP1_Ctl(
            Byte Code
        );

        /// <summary>
        /// Returns the driver's Int32. The switching methods below discard it.
        /// </summary>
        public Int32 AT570_STGP1_Ctl(Byte Code)
        {
            return DRADERIO_STGP1_Ctl(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_STGP0_Ctl", SetLastError = true)]
        internal static extern Int32 DRADERIO_STGP0_Ctl(
            Byte Code
        );

        /// <summary>
        /// Returns the driver's Int32. AT570_UHF_OnOff discards it.
        /// </summary>
        public Int32 AT570_STGP0_Ctl(Byte Code)
        {
            return DRADERIO_STGP0_Ctl(Code);
        }

        /// <summary>
        /// Switching on first selects UART code 2, then sends two codes to the STGP1 control.
        /// Switching off sends the same first code followed by a different second one and leaves
        /// the UART selection unchanged. All return values are discarded.
        /// </summary>
        public void AT570_RF1356_OnOff(bool bCode)
        {
            if (bCode == true)
            {
                // The UART selection comes before the control codes.
                DRADERIO_SELSTUART(0x02);
                DRADERIO_STGP1_Ctl(0x14);
                DRADERIO_STGP1_Ctl(0x16);
            }
            else
            {
                DRADERIO_STGP1_Ctl(0x14);
                DRADERIO_STGP1_Ctl(0x17);
            }
        }

        /// <summary>
        /// Same pattern on the STGP0 control: 0x19 then 0x1B to switch on, 0x19 then 0x1C to switch
        /// off.
        /// </summary>
        public void AT570_UHF_OnOff(bool bCode)
        {
            if (bCode == true)
            {
                DRADERIO_SELSTUART(0x2);
                DRADERIO_STGP0_Ctl(0x19);
                DRADERIO_STGP0_Ctl(0x1B);
            }
            else
            {
                DRADERIO_STGP0_Ctl(0x19);
                DRADERIO_STGP0_Ctl(0x1C);
            }
        }

        /// <summary>
        /// Makes exactly the same three calls as AT570_RF1356_OnOff for on, and the same two for
        /// off.
        /// </summary>
        public void AT570_GPS_Built_In_OnOff(bool bCode)
        {
            if (bCode == true)
            {
                DRADERIO_SELSTUART(0x2);
                DRADERIO_STGP1_Ctl(0x14);
                DRADERIO_STGP1_Ctl(0x16);
            }
            else
            {
                DRADERIO_STGP1_Ctl(0x14);
                DRADERIO_STGP1_Ctl(0x17);
            }
        }

        /// <summary>
        /// Selects UART code 3 and touches no control line.
        /// </summary>
        public void AT570_GPS_Cradle_Set()
        {
            DRADERIO_SELSTUART(0x3);
        }


        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CDMA_PhoneNo", SetLastError = true)]
        internal static extern void DRADERIO_CDMA_PhoneNo(
            string strPhoneNo
        );

        /// <summary>
        /// Gives the driver a 20-character NUL-filled buffer and returns the text before the first
        /// NUL. An all-NUL buffer gives an empty string. A buffer with no NUL makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string AT570_CDMA_PhoneNo()
        {
            string strBuffer = new string('\0', 20);
            DRADERIO_CDMA_PhoneNo(strBuffer);
            return strBuffer.Substring(0, strBuffer.IndexOf('\0'));
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CDMA_OnOff", SetLastError = true)]
        internal static extern void DRADERIO_CDMA_OnOff(
            bool bCode
        );

        [DllImport("AT570Lib.dll", EntryPoint = "AT_CDMAGSM_OnOff", SetLastError = true)]
        internal static extern void DRADERIO_CDMAGSM_OnOff(
            bool bCode
        );

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CDMA_Level", SetLastError = true)]
        internal static extern int DRADERIO_CDMA_Level();

        /// <summary>
        /// Turning on is skipped unless DRADERIO_CDMA_Level returns 0. Turning off is sent
        /// unconditionally.
        /// </summary>
        public void AT570_CDMA_OnOff(bool bCode)
        {
            if (bCode)
            {
                if (DRADERIO_CDMA_Level() == 0)
                {
                    DRADERIO_CDMA_OnOff(true);
                }
            }
            else
            {
                DRADERIO_CDMA_OnOff(false);
            }
        }

        /// <summary>
        /// The off branch is the same call that AT570_CDMA_OnOff(false) makes. The const int
        /// CDMA_GPRS_COM6_COM8_USE converts implicitly to the Byte parameter because its value, 1,
        /// fits in 0 to 255.
        /// </summary>
        public void GPRS_OnOff(bool bCode)
        {
            if (bCode)
            {
                // GPRS selects its COM use code before powering the modem, with no level check.
                DRADERIO_CDMA_GPRS_COM_USE(CDMA_GPRS_COM6_COM8_USE);
                DRADERIO_CDMA_OnOff(true);
            }
            else
            {
                DRADERIO_CDMA_OnOff(false);
            }
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_SELExtUART", SetLastError = true)]
        internal static extern void DRADERIO_SELExtUART(
            Byte Code
        );

        /// <summary>
        /// Called only from GPRS_OnOff.
        /// </summary>
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CDMA_GPRS_COM_USE", SetLastError = true)]
        internal static extern void DRADERIO_CDMA_GPRS_COM_USE(
            Byte Code
        );

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_FFVcc", SetLastError = true)]
        internal static extern Int32 DRADERIO_FFVcc(
            Byte Code
        );

        /// <summary>
        /// Each of the four FF methods forwards one byte and returns the driver's Int32 unchanged.
        /// </summary>
        public Int32 AT570_FFVcc(Byte Code)
        {
            return DRADERIO_FFVcc(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_FFPowerDown", SetLastError = true)]
        internal static extern Int32 DRADERIO_FFPowerDown(
            Byte Code
        );

        public Int32 AT570_FFPowerDown(Byte Code)
        {
            return DRADERIO_FFPowerDown(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_FFWakeUp", SetLastError = true)]
        internal static extern Int32 DRADERIO_FFWakeUp(
            Byte Code
        );

        public Int32 AT570_FFWakeUp(Byte Code)
        {
            return DRADERIO_FFWakeUp(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_FFTrigger", SetLastError = true)]
        internal static extern Int32 DRADERIO_FFTrigger(
            Byte Code
        );

        public Int32 AT570_FFTrigger(Byte Code)
        {
            return DRADERIO_FFTrigger(Code);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_BTGPEnable", SetLastError = true)]
        internal static extern void DRADERIO_BTGPEnable(
            bool bCode
        );

        /// <summary>
        /// Forwards the flag unchanged.
        /// </summary>
        public void AT570_BTGPEnable(bool bCode)
        {
            DRADERIO_BTGPEnable(bCode);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_BTGPDetect", SetLastError = true)]
        internal static extern Int32 DRADERIO_BTGPDetect();

        /// <summary>
        /// Overload by argument count: this form takes no argument and returns the detect value that
        /// the driver's AT570_BTGPDetect reads, while the bool form sets the enable.
        /// </summary>
        public Int32 AT570_BTGPEnable()
        {
            return DRADERIO_BTGPDetect();
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_ExtUARTReset", SetLastError = true)]
        internal static extern void DRADERIO_ExtUARTReset();

        /// <summary>
        /// Forwards with no argument.
        /// </summary>
        public void AT570_ExtUARTReset()
        {
            DRADERIO_ExtUARTReset();
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_SetUseIRDA", SetLastError = true)]
        internal static extern void DRADERIO_SetUseIRDA(
            bool bCode
        );

        /// <summary>
        /// Forwards the flag unchanged.
        /// </summary>
        public void AT570_SetUseIRDA(bool bCode)
        {
            DRADERIO_SetUseIRDA(bCode);
        }

        /*/--------------------------------------------------------------*/
        //	 Name : AT570_SetEmulKey
        //	 Description
        //		- Emulator로 동작할 때 Emul Key Setting
        //		 Input
        //		    - hWnd : 윈도우의 핸들값
        //			- nDeviceNo : Device No
        //		 Return 
        //			void
        /*/--------------------------------------------------------------*/
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_SetEmulKey", SetLastError = true)]
        internal static extern void DRADERIO_SetEmulKey(IntPtr hWnd, UInt32 nDeviceNo);

        /// <summary>
        /// Unlike the HWND registration methods, this takes the caller's window handle and device
        /// number and forwards both.
        /// </summary>
        public void AT570_SetEmulKey(IntPtr hWnd, UInt32 nDeviceNo)
        {
            DRADERIO_SetEmulKey(hWnd, nDeviceNo);
        }

    	


        /*/--------------------------------------------------------------*/
        /* Name : AT570_KeyValue_Modify()
        /* Description
        /*	- 키 배열 수정을 수행한다.
        /* Input
        /*	- szSizeKey 생략 가능
        /*	- dwUserVirthalKey : Virtual Key
        /* Return 
        /*	bool : 성공(true), 실패(false)
        /*--------------------------------------------------------------*/
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_KeyValue_Modify", SetLastError = true)]
        internal static extern bool DRADERIO_KeyValue_Modify(
                string szSizeKey,
                long dwUserVirthalKey);

        public bool AT570_KeyValue_Modify(
                string szSizeKey,
                long dwUserVirthalKey)
        {
            // Both arguments pass through unchanged. Only the bool comes back.
            return DRADERIO_KeyValue_Modify(szSizeKey, dwUserVirthalKey);
        }


        /*/--------------------------------------------------------------*/
        /* Name : AT570_PocketBuilder()
        /* Description
        /*	- Pokect Builder 프로그램끼리의 스크립트 연동을 수행한다.
        /* Input
        /*	- dwPBEnable : Pocket Builder enable/disable 선택 인자
        /*	- dwPBMessageID : Pocket Builder 스크립트와 연동되는 메세지 값
        /* Return 
        /*	bool : 성공(true), 실패(false)
        /*--------------------------------------------------------------*/
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_PocketBuilder", SetLastError = true)]
        internal static extern bool DRADERIO_PocketBuilder(
                long dwPBEnable,
                long dwPBMessageID);

        public bool AT570_PocketBuilder(
                long dwPBEnable,
                long dwPBMessageID)
        {
            // Both values pass through unchanged. Only the bool comes back.
            return DRADERIO_PocketBuilder(dwPBEnable, dwPBMessageID);
        }

        /*/--------------------------------------------------------------*/
        /* Name : AT570_DLL_Version()
        /* Description
        /*	- SDK VERSION 정보를 알려준다.
        /* Input
        /*	- strDLLVersion : SDK VERSION 값
        /* Return 
        /*	bool : 성공(true), 실패(false)
        /*--------------------------------------------------------------*/
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_DLL_Version", SetLastError = true)]
        internal static extern bool DRADERIO_DLL_Version(
                string strDllVersion);

        public bool AT570_DLL_Version(
                string strDllVersion)
        {
            // The caller's string is the buffer. Unlike AT570_CDMA_PhoneNo, nothing is trimmed or
            // returned besides the bool.
            return DRADERIO_DLL_Version(strDllVersion);
        }

        /*/--------------------------------------------------------------*/
        /* Name : AT570_GetSysModule()
        /* Description
        /*	- SDK DLL의 ADDRESS를 리턴한다.
        /* Input
        /*	- strDllVersion
        /* Return 
        /*	returns SDK DLL BASE ADDRESS
        /*--------------------------------------------------------------*/
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_GetSysModule", SetLastError = true)]
        internal static extern long DRADERIO_GetSysModule(
                string strDllVersion);

        public long AT570_GetSysModule(
                string strDllVersion)
        {
            // Returns the driver's value as a C# long.
            return DRADERIO_GetSysModule(strDllVersion);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_RF1356_Power", SetLastError = true)]
        internal static extern void DRADERIO_RF1356_Power(
            bool ucCode
        );

        /// <summary>
        /// Forwards the flag unchanged. The same holds for AT570_GPS_Power.
        /// </summary>
        public void AT570_RF1356_Power(bool ucCode)
        {
            DRADERIO_RF1356_Power( ucCode);
        }
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_GPS_Power", SetLastError = true)]
        internal static extern void DRADERIO_GPS_Power(
            bool ucCode
        );

        public void AT570_GPS_Power(bool ucCode)
        {
            DRADERIO_GPS_Power( ucCode);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CTL_01", SetLastError = true)]
        internal static extern void DRADERIO_CTL_01(
                bool bCtlSet
        );

        /// <summary>
        /// Each of the four CTL methods forwards one bool to its own export.
        /// </summary>
        public void AT570_CTL_01(bool bCtlSet)
        {
            DRADERIO_CTL_01(bCtlSet);
        }

        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CTL_02", SetLastError = true)]
        internal static extern void DRADERIO_CTL_02(
                bool bCtlSet
        );

        public void AT570_CTL_02(bool bCtlSet)
        {
            DRADERIO_CTL_02(bCtlSet);
        }
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CTL_03", SetLastError = true)]
        internal static extern void DRADERIO_CTL_03(
                bool bCtlSet
        );

        public void AT570_CTL_03(bool bCtlSet)
        {
            DRADERIO_CTL_03(bCtlSet);
        }
        [DllImport("AT570Lib.dll", EntryPoint = "AT570_CTL_04", SetLastError = true)]
        internal static extern void DRADERIO_CTL_04(
                bool bCtlSet
        );

        public void AT570_CTL_04(bool bCtlSet)
        {
            DRADERIO_CTL_04(bCtlSet);
        }

	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_UHP900_Power", SetLastError = true)]
	    internal static extern void DRADERIO_UHP900_Power(
		    bool ucCode
	    );

	    /// <summary>
	    /// AT570_UHP900_Power and AT570_UHF900_Power call two different exports.
	    /// </summary>
	    public void AT570_UHP900_Power(bool ucCode)
	    {
		    DRADERIO_UHP900_Power(ucCode);
	    }

	    [DllImport("AT570Lib.dll", EntryPoint = "AT570_UHF900_Power", SetLastError = true)]
	    internal static extern void DRADERIO_UHF900_Power(
		    bool ucCode
	    );

	    public void AT570_UHF900_Power(bool ucCode)
	    {
		    DRADERIO_UHF900_Power(ucCode);
	    }

        /// <summary>
        /// Self-contained power notification. Constructing it creates its own hidden window,
        /// registers that window with the driver and calls the event export. The window then raises
        /// PowerNotifyEvent, which has no arguments, on each WM_AT570_POWER_NOTIFY. It shares no
        /// fields with CAT570Scan.
        /// </summary>
        public class PDAPowerOnNotify
        {
            public delegate void PowerNotifyEventHandler();
            public event PowerNotifyEventHandler PowerNotifyEvent;

            /// <summary>
            /// 실행중에 powernotify 를 강제로 쏴줌
            /// </summary>
            [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyEvent", SetLastError = true)]
            internal static extern void DRADERIO_PowerNotifyEvent();
            /// <summary>
            /// powernotify 메시지 받을 window 핸들 지정
            /// </summary>
            /// <param name="hWnd"></param>
            [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyHWND", SetLastError = true)]
            internal static extern void DRADERIO_PowerNotifyHWND(IntPtr hWnd);
            [DllImport("AT570Lib.dll", EntryPoint = "AT570_PowerNotifyClose", SetLastError = true)]
            internal static extern void DRADERIO_PowerNotifyClose();

            /// <summary>
            /// Holds a reference back to its owner so WndProc can raise the owner's event.
            /// </summary>
            internal class PowerMsgWnd : MessageWindow
            {
                PDAPowerOnNotify _power = null;
                public PowerMsgWnd(PDAPowerOnNotify powerNotify)
                {
                    _power = powerNotify;
                }
                protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message m)
                {
                    switch (m.Msg)
                    {
                        // Uses the outer class's constant. Only this id raises the event, and
                        // every other message just goes to the base procedure.
                        case WM_AT570_POWER_NOTIFY:
                            if (_power.PowerNotifyEvent != null)
                                _power.PowerNotifyEvent();
                            break;
                    }
                    base.WndProc(ref m);
                }
            }
            internal PowerMsgWnd pwrmsgwnd = null; /// 가비지 컬렉션에 의해 휙 날라가는 것을 방지하기 위해서
            /// <summary>
            /// The window must exist before its Hwnd can be registered, and the handle is
            /// registered before the event export is called.
            /// </summary>
            public PDAPowerOnNotify()
            {
                pwrmsgwnd = new PowerMsgWnd(this);
                DRADERIO_PowerNotifyHWND(pwrmsgwnd.Hwnd);
                DRADERIO_PowerNotifyEvent();
            }
            /// <summary>
            /// Calls the same close export that the CAT570Scan finalizer calls.
            /// </summary>
            ~PDAPowerOnNotify()
            {
                DRADERIO_PowerNotifyClose();
            }
        }
    }
}
