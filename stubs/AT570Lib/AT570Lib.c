/* Stand-in for the terminal's driver AT570Lib.dll and its OS's coredll.dll, which can't be had here:
 * this one source builds libAT570Lib.so and libcoredll.so. It keeps the terminal's state in memory,
 * "posts" a message by calling the window's Hwnd entry, and appends each call it gets, with its
 * arguments, as a line to the file that AT570LIB_TRACE names. The Stub_* functions are the terminal's
 * physical side (a key, a code in front of the scanners, a card, a swipe), for the example and tests. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t BOOL;	/* a C# bool: 4 bytes */
typedef uint16_t WCHAR;	/* a C# string: UTF-16, written in place */
typedef void (*HWND)(int32_t msg, intptr_t wParam, intptr_t lParam);
#define API __attribute__((visibility("default")))

#define TRAY_NOTIFY_ALL 0x0996
#define WM_2D_GETDATA 0x1721
#define WM_1D_TC_GETDATA 0x1722
#define WM_RF1_GETDATA 0x1750
#define WM_RF2_GETDATA 0x1751
#define WM_RF1UHF_GETDATA 0x1752
#define WM_PRINTER_GETDATA 0x1755
#define WM_AT570_POWER_NOTIFY 0x1777

static void post(HWND hWnd, int32_t msg, intptr_t wParam, intptr_t lParam)
{
	if (hWnd)
		hWnd(msg, wParam, lParam);
}

/* UTF-16 text as UTF-8 for the trace, in the next of four buffers */
static const char *utf8(const WCHAR *s)
{
	static char bufs[4][8192];
	static int next;
	char *out = bufs[next++ % 4], *p = out;
	if (!s)
		return "(null)";
	while (*s && p < out + sizeof bufs[0] - 5) {
		uint32_t c = *s++;
		if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);
		if (c < 0x80)
			*p++ = c;
		else if (c < 0x800)
			*p++ = 0xC0 | c >> 6, *p++ = 0x80 | (c & 0x3F);
		else if (c < 0x10000)
			*p++ = 0xE0 | c >> 12, *p++ = 0x80 | (c >> 6 & 0x3F), *p++ = 0x80 | (c & 0x3F);
		else
			*p++ = 0xF0 | c >> 18, *p++ = 0x80 | (c >> 12 & 0x3F), *p++ = 0x80 | (c >> 6 & 0x3F), *p++ = 0x80 | (c & 0x3F);
	}
	*p = 0;
	return out;
}

static void trace(const char *format, ...)
{
	const char *path = getenv("AT570LIB_TRACE");
	FILE *f = path && *path ? fopen(path, "a") : NULL;
	va_list args;
	if (!f)
		return;
	va_start(args, format);
	vfprintf(f, format, args);
	va_end(args);
	fputc('\n', f);
	fclose(f);
}

/* Opens a file the terminal names, its backslashes read as slashes */
static FILE *open_file(const WCHAR *name)
{
	char path[8192], *p;
	if (!name)
		return NULL;
	snprintf(path, sizeof path, "%s", utf8(name));
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	return fopen(path, "rb");
}

/* Writes text into a caller's buffer of cap characters, cut to fit and NUL-terminated */
static void put(WCHAR *dst, const WCHAR *src, size_t cap)
{
	size_t i = 0;
	if (!dst)
		return;
	for (; src && src[i] && i + 1 < cap; i++)
		dst[i] = src[i];
	dst[i] = 0;
}

/* Writes a short ASCII text into a caller's buffer, NUL-terminated */
static void put_ascii(WCHAR *dst, const char *text)
{
	size_t i = 0;
	for (; dst && text[i]; i++)
		dst[i] = (unsigned char)text[i];
	if (dst)
		dst[i] = 0;
}

/* ---- Scanners: the code in front of them, shared by the 2D and 1D ones ---- */
static struct { BOOL shown; WCHAR value[4096], typeName[50], typeId[2]; } code;

API void Stub_ShowBarcode(const WCHAR *value, const WCHAR *typeName, const WCHAR *typeId)
{
	code.shown = value != NULL;
	put(code.value, value, sizeof code.value / 2);
	put(code.typeName, typeName, sizeof code.typeName / 2);
	put(code.typeId, typeId, sizeof code.typeId / 2);
}

static BOOL scan_result(WCHAR *value, WCHAR *typeName, WCHAR *typeId)
{
	if (!code.shown)
		return 0;
	put(value, code.value, sizeof code.value / 2);
	put(typeName, code.typeName, sizeof code.typeName / 2);
	put(typeId, code.typeId, sizeof code.typeId / 2);
	return 1;
}

struct scanner { BOOL open; HWND hWnd; uint32_t timeout; };
static struct scanner scanner2D = { .timeout = 3000 }, scanner1D = { .timeout = 3000 };

/* A message-driven scanner: ScanStart posts its message, lParam 1 with a code shown, 0 without */
#define MESSAGE_SCANNER(NAME, state, MSG) \
API BOOL AT570_##NAME##_Open(void) { trace("AT570_" #NAME "_Open"); return state.open = 1; } \
API void AT570_##NAME##_HWND(HWND hWnd) { trace("AT570_" #NAME "_HWND %p", (void *)hWnd); state.hWnd = hWnd; } \
API void AT570_##NAME##_ScanStop(void) { trace("AT570_" #NAME "_ScanStop"); } \
API void AT570_##NAME##_Close(void) { trace("AT570_" #NAME "_Close"); state.open = 0; } \
API BOOL AT570_##NAME##_ScanStart(void) \
{ \
	trace("AT570_" #NAME "_ScanStart"); \
	if (!state.open) \
		return 0; \
	post(state.hWnd, MSG, 0, code.shown); \
	return 1; \
} \
API BOOL AT570_##NAME##_Result(WCHAR *value, WCHAR *typeName, WCHAR *typeId) \
{ \
	trace("AT570_" #NAME "_Result"); \
	return scan_result(value, typeName, typeId); \
}

MESSAGE_SCANNER(2D, scanner2D, WM_2D_GETDATA)
MESSAGE_SCANNER(1D_TC, scanner1D, WM_1D_TC_GETDATA)

/* A direct read: Result gives the code shown, or false when none is (the read timed out) */
#define DIRECT_SCANNER(NAME, state) \
API BOOL AT570_##NAME##_Scan_Open(void) { trace("AT570_" #NAME "_Scan_Open"); return 1; } \
API void AT570_##NAME##_Scan_Close(void) { trace("AT570_" #NAME "_Scan_Close"); } \
API void AT570_##NAME##_Scan_LedDisplay(BOOL on) { trace("AT570_" #NAME "_Scan_LedDisplay %d", on); } \
API void AT570_##NAME##_Scan_SetTimeout(uint32_t ms) { trace("AT570_" #NAME "_Scan_SetTimeout %u", ms); state.timeout = ms; } \
API uint32_t AT570_##NAME##_Scan_GetTimeout(void) { trace("AT570_" #NAME "_Scan_GetTimeout"); return state.timeout; } \
API BOOL AT570_##NAME##_Scan_Result(WCHAR *value, WCHAR *typeName, WCHAR *typeId) \
{ \
	trace("AT570_" #NAME "_Scan_Result"); \
	return scan_result(value, typeName, typeId); \
}

DIRECT_SCANNER(2D, scanner2D)
DIRECT_SCANNER(1D, scanner1D)

/* ---- OS keys: each key posts to its own window ---- */
static HWND keyWindow[8];

API void Stub_PressKey(int32_t key, BOOL down)
{
	if (key >= 1 && key <= 7)
		post(keyWindow[key], TRAY_NOTIFY_ALL, key, down);
}

#define OS_KEY(N) \
API void AT570_OSKey##N##_HWND(HWND hWnd) { trace("AT570_OSKey" #N "_HWND %p", (void *)hWnd); keyWindow[N] = hWnd; }
#define OS_KEY_CLOSE(N) \
API void AT570_OSKey##N##_HWND_Close(void) { trace("AT570_OSKey" #N "_HWND_Close"); keyWindow[N] = NULL; }

OS_KEY(1) OS_KEY(2) OS_KEY(3) OS_KEY(4) OS_KEY(5) OS_KEY(6) OS_KEY(7)
OS_KEY_CLOSE(1) OS_KEY_CLOSE(2) OS_KEY_CLOSE(3) OS_KEY_CLOSE(4) OS_KEY_CLOSE(5)

/* ---- Power notices: the last window registered gets them ---- */
static HWND powerWindow;

API void AT570_PowerNotifyHWND(HWND hWnd)
{
	trace("AT570_PowerNotifyHWND %p", (void *)hWnd);
	powerWindow = hWnd;
}

API void AT570_PowerNotifyEvent(void)
{
	trace("AT570_PowerNotifyEvent");
	post(powerWindow, WM_AT570_POWER_NOTIFY, 0, 0);
}

API void AT570_PowerNotifyClose(void)
{
	trace("AT570_PowerNotifyClose");
	powerWindow = NULL;
}

/* ---- Card readers: RF1, RF2 and UHF share one card field ---- */
#define BLOCKS 64
#define BLOCK_CHARS 64
static struct { BOOL present; WCHAR uid[50]; WCHAR block[BLOCKS][BLOCK_CHARS]; } card;
static const char *lastNotice = "";

struct reader { BOOL open, initDone; HWND hWnd; int32_t msg; uint32_t from, to; };
static struct reader rf1 = { .msg = WM_RF1_GETDATA }, rf2 = { .msg = WM_RF2_GETDATA }, uhf = { .msg = WM_RF1UHF_GETDATA };

static void notify(struct reader *r, intptr_t status)
{
	lastNotice = status == 0x0 ? "init done" : status == 0x1 ? "no card" : status == 0x2 ? "card detected" : "card removed";
	post(r->hWnd, r->msg, 0, status);
}

/* Once a reader is both opened and given a window, it tells that its initialisation is done */
static void ready(struct reader *r)
{
	if (r->open && r->hWnd && !r->initDone) {
		r->initDone = 1;
		notify(r, 0x0);
	}
}

static BOOL card_read(struct reader *r)
{
	if (!r->open)
		return 0;
	notify(r, card.present ? 0x2 : 0x1);
	return 1;
}

static void block_result(struct reader *r, WCHAR *data)
{
	WCHAR text[4096] = { 0 };
	size_t n = 0, i;
	for (uint32_t b = r->from; card.present && b <= r->to && b < BLOCKS; b++)
		for (i = 0; card.block[b][i] && n + 1 < 4096; i++)
			text[n++] = card.block[b][i];
	put(data, text, 4096);
}

/* A new card (another UID) has empty blocks; NULL takes the card away */
API void Stub_ShowCard(const WCHAR *uid)
{
	WCHAR id[50] = { 0 };
	if (!uid) {
		if (card.present) {
			card.present = 0;
			if (rf1.open) notify(&rf1, 0x8);
			if (rf2.open) notify(&rf2, 0x8);
			if (uhf.open) notify(&uhf, 0x8);
		}
		return;
	}
	put(id, uid, 50);
	if (memcmp(id, card.uid, sizeof id)) {
		memcpy(card.uid, id, sizeof id);
		memset(card.block, 0, sizeof card.block);
	}
	card.present = 1;
}

API void AT570_RF_Status(WCHAR *status)
{
	trace("AT570_RF_Status");
	put_ascii(status, lastNotice);
}

#define CARD_READER(NAME, r) \
API BOOL AT570_##NAME##_Open(void) { trace("AT570_" #NAME "_Open"); r.open = 1; ready(&r); return 1; } \
API void AT570_##NAME##_HWND(HWND hWnd) { trace("AT570_" #NAME "_HWND %p", (void *)hWnd); r.hWnd = hWnd; ready(&r); } \
API void AT570_##NAME##_Close(void) { trace("AT570_" #NAME "_Close"); r.open = r.initDone = 0; } \
API void AT570_##NAME##_STOP(void) { trace("AT570_" #NAME "_STOP"); } \
API BOOL AT570_##NAME##_UID_Read(void) { trace("AT570_" #NAME "_UID_Read"); return card_read(&r); } \
API void AT570_##NAME##_UID_Result(WCHAR *uid) { trace("AT570_" #NAME "_UID_Result"); put(uid, card.present ? card.uid : NULL, 50); } \
API void AT570_##NAME##_Block_Result(WCHAR *data) { trace("AT570_" #NAME "_Block_Result"); block_result(&r, data); } \
API BOOL AT570_##NAME##_Block_Read(uint32_t from, uint32_t to) \
{ \
	trace("AT570_" #NAME "_Block_Read %u %u", from, to); \
	r.from = from; \
	r.to = to; \
	return card_read(&r); \
} \
API BOOL AT570_##NAME##_Block_Write(uint32_t blockNo, const WCHAR *text) \
{ \
	trace("AT570_" #NAME "_Block_Write %u %s", blockNo, utf8(text)); \
	if (!r.open || !card.present || blockNo >= BLOCKS) \
		return 0; \
	put(card.block[blockNo], text, BLOCK_CHARS); \
	return 1; \
}

CARD_READER(RF1, rf1)
CARD_READER(RF2, rf2)
CARD_READER(RF1UHF, uhf)

/* ---- Magnetic stripe reader: a swipe is posted to the printer's window ---- */
static WCHAR track[4096];
static HWND printWindow;

API void PrintSetHWND(HWND hWnd)
{
	trace("PrintSetHWND %p", (void *)hWnd);
	printWindow = hWnd;
}

API void Stub_SwipeCard(const WCHAR *text)
{
	put(track, text, 4096);
	post(printWindow, WM_PRINTER_GETDATA, 0, 0x2);
}

API void AT570_MSR_Result(WCHAR *data)
{
	trace("AT570_MSR_Result");
	put(data, track, 4096);
}

/* ---- Everything else: traced with its argument, success and nothing more ---- */
#define ACTION(NAME) API void NAME(void) { trace(#NAME); }
#define ACTION_ARG(NAME, T, FORMAT) API void NAME(T a) { trace(#NAME " " FORMAT, a); }
#define CALL(NAME) API int32_t NAME(void) { trace(#NAME); return 1; }
#define CALL_ARG(NAME, T, FORMAT) API int32_t NAME(T a) { trace(#NAME " " FORMAT, a); return 1; }

/* ---- Receipt printer: what is printed is seen in the trace ---- */
static uint32_t printerPower;
static BOOL imageInMemory;
static uint32_t imageHeight;

API BOOL OpenPrinter(uint32_t comPort)
{
	trace("OpenPrinter %u", comPort);
	printerPower = 1;
	return 1;
}

API BOOL PrinterPowerOff(void)
{
	trace("PrinterPowerOff");
	printerPower = 0;
	return 1;
}

API uint32_t CheckPowerState(void) { trace("CheckPowerState"); return printerPower; }
API BOOL IsImageInMemory(void) { trace("IsImageInMemory"); return imageInMemory; }
API uint32_t GetImageHeight(void) { trace("GetImageHeight"); return imageHeight; }
API void PrintLine(const WCHAR *text) { trace("PrintLine %s", utf8(text)); }
API void PrintBarcode(const WCHAR *code, uint8_t type) { trace("PrintBarcode %s %d", utf8(code), type); }
API void PrintKSC(uint8_t first, uint8_t second) { trace("PrintKSC %d %d", first, second); }

/* Loads a BMP file into the printer's memory; its height is read from the BMP header */
API void SaveMemoryBitmap(const WCHAR *fileName)
{
	unsigned char header[26];
	FILE *f = open_file(fileName);
	int32_t height;
	trace("SaveMemoryBitmap %s", utf8(fileName));
	imageInMemory = f && fread(header, 1, sizeof header, f) == sizeof header && header[0] == 'B' && header[1] == 'M';
	height = imageInMemory ? (int32_t)(header[22] | header[23] << 8 | header[24] << 16 | (uint32_t)header[25] << 24) : 0;
	imageHeight = height < 0 ? -height : height;
	if (f)
		fclose(f);
}

ACTION(ClosePrinter) ACTION(SetBarcodeDefaultFont) ACTION(PrintImage) ACTION(PrintImageLF) ACTION(PrintInit)
ACTION(PrintLF) ACTION(PrintCR) ACTION(Japan)
ACTION_ARG(SetFontStyle, uint8_t, "%d") ACTION_ARG(SetHangulFontStyle, uint8_t, "%d")
ACTION_ARG(SetBarcodeHeight, uint8_t, "%d") ACTION_ARG(SetBarcodeWidth, int16_t, "%d")
ACTION_ARG(PrintSetAlignMode, uint8_t, "%d")

/* ---- Identity: fixed for this stand-in terminal ---- */
API BOOL AT570_SerialNo_Read(WCHAR *serialNo) { trace("AT570_SerialNo_Read"); put_ascii(serialNo, "SN0570-000123"); return 1; }
API BOOL AT570_DeviceID_Read(WCHAR *deviceId) { trace("AT570_DeviceID_Read"); put_ascii(deviceId, "0A1B2C3D4E5F6071"); return 1; }
API BOOL AT570_DLL_Version(WCHAR *version) { trace("AT570_DLL_Version"); put_ascii(version, "stand-in 1.0.0"); return 1; }
API void AT570_CDMA_PhoneNo(WCHAR *phoneNo) { trace("AT570_CDMA_PhoneNo"); put_ascii(phoneNo, "010-5700-1234"); }

/* The library's own load address */
API int64_t AT570_GetSysModule(const WCHAR *dllVersion)
{
	Dl_info info;
	trace("AT570_GetSysModule %s", utf8(dllVersion));
	return dladdr((void *)AT570_GetSysModule, &info) ? (int64_t)(intptr_t)info.dli_fbase : 0;
}

/* ---- Radios and modules: the levels read back 1 on, 0 off ---- */
#define RADIO(NAME) \
static int32_t NAME##Level; \
API void AT570_##NAME##_OnOff(BOOL on) { trace("AT570_" #NAME "_OnOff %d", on); NAME##Level = on ? 1 : 0; } \
API int32_t AT570_##NAME##_Level(void) { trace("AT570_" #NAME "_Level"); return NAME##Level; }

RADIO(WLAN) RADIO(Bluetooth) RADIO(CDMA)
ACTION_ARG(AT570_CDMA_GPRS_COM_USE, uint8_t, "%d") ACTION_ARG(AT570_SELSTUART, uint8_t, "%d")
CALL_ARG(AT570_STGP0_Ctl, uint8_t, "%d") CALL_ARG(AT570_STGP1_Ctl, uint8_t, "%d")
ACTION_ARG(AT570_RF1356_Power, BOOL, "%d") ACTION_ARG(AT570_GPS_Power, BOOL, "%d")
ACTION_ARG(AT570_UHP900_Power, BOOL, "%d") ACTION_ARG(AT570_UHF900_Power, BOOL, "%d")

/* ---- Indicators and display ---- */
static uint32_t lcdBright = 5;

API void AT570_LCDBrightCtl(uint32_t level) { trace("AT570_LCDBrightCtl %u", level); lcdBright = level; }
API int32_t AT570_LCDBrightLevel(void) { trace("AT570_LCDBrightLevel"); return lcdBright; }
API void AT570_VibratorTime(int64_t timeout) { trace("AT570_VibratorTime %lld", (long long)timeout); }

ACTION_ARG(AT570_VibratorONOFF, BOOL, "%d") ACTION_ARG(AT570_KeyPadBackLightOnOff, BOOL, "%d")
ACTION_ARG(AT570_LEDFirst, uint32_t, "%u") ACTION_ARG(AT570_LEDSecond, uint32_t, "%u")
ACTION_ARG(AT570SetVolume, uint32_t, "%u") ACTION(AT570_Reboot)

/* ---- Peripheral lines ---- */
static int32_t btgpEnable;

API void AT570_BTGPEnable(BOOL on) { trace("AT570_BTGPEnable %d", on); btgpEnable = on ? 1 : 0; }
API int32_t AT570_BTGPDetect(void) { trace("AT570_BTGPDetect"); return btgpEnable; }

ACTION_ARG(AT570_AGP0OnOff, BOOL, "%d") CALL(AT570_ChkGunDetect) CALL(AT570_FN_FuncKey)
CALL_ARG(AT570_FFVcc, uint8_t, "%d") CALL_ARG(AT570_FFPowerDown, uint8_t, "%d")
CALL_ARG(AT570_FFWakeUp, uint8_t, "%d") CALL_ARG(AT570_FFTrigger, uint8_t, "%d")
ACTION(AT570_ExtUARTReset) ACTION_ARG(AT570_SetUseIRDA, BOOL, "%d")
ACTION_ARG(AT570_CTL_01, BOOL, "%d") ACTION_ARG(AT570_CTL_02, BOOL, "%d")
ACTION_ARG(AT570_CTL_03, BOOL, "%d") ACTION_ARG(AT570_CTL_04, BOOL, "%d")

/* ---- Key table, emulator keys, script link ---- */
API void AT570_SetEmulKey(void *hWnd, uint32_t deviceNo) { trace("AT570_SetEmulKey %p %u", hWnd, deviceNo); }

API BOOL AT570_KeyValue_Modify(const WCHAR *sizeKey, int64_t virtualKey)
{
	trace("AT570_KeyValue_Modify %s %lld", utf8(sizeKey), (long long)virtualKey);
	return 1;
}

API BOOL AT570_PocketBuilder(int64_t enable, int64_t messageId)
{
	trace("AT570_PocketBuilder %lld %lld", (long long)enable, (long long)messageId);
	return 1;
}

/* ---- coredll.dll: sounds ---- */
API int32_t PlaySound(const WCHAR *file, void *module, int32_t flags)
{
	FILE *f = open_file(file);
	trace("PlaySound %s %p 0x%X", utf8(file), module, flags);
	if (!f)
		return 0;
	fclose(f);
	return 1;
}
