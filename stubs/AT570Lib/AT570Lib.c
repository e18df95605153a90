/* Stand-in for the terminal's driver AT570Lib.dll and its OS's coredll.dll, which can't be had here:
 * this one source builds libAT570Lib.so and libcoredll.so. It keeps the terminal's state in memory,
 * "posts" a message by calling the window's Hwnd entry, and appends each call it gets, with its
 * arguments, as a line to the file that AT570LIB_TRACE names. The Stub_* functions are the terminal's
 * physical side (a key, a code in front of the scanners, a card, a swipe), for the example and tests. */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef int32_t BOOL;	/* a C# bool: 4 bytes */
typedef uint16_t WCHAR;	/* a C# string: UTF-16, written in place */
typedef void (*HWND)(int32_t msg, intptr_t wParam, intptr_t lParam);
#define API __attribute__((visibility("default")))

#define TRAY_NOTIFY_ALL 0x0996
#define WM_2D_GETDATA 0x1721
#define WM_1D_TC_GETDATA 0x1722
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
