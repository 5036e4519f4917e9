/*
 * Plain stand-in for the Windows API on Linux (not Windows): the few user32, shell32, kernel32
 * and msi.dll functions MapleXp calls at run time, built with gcc into libuser32.so,
 * libshell32.so, libkernel32.so and libmsi.so beside the assemblies, where Mono's DllImport
 * finds them for "user32.dll" etc. Each function only lets the calling code run: message boxes
 * go to stderr, there is no tray, window styles do not change, nothing is installed by MSI.
 * Strings arrive as UTF-16 (CharSet.Unicode).
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int BOOL;
typedef void *HANDLE;
typedef uint16_t WCHAR;

/* UTF-16 to UTF-8 on stderr (no surrogate pairs needed for the program's texts). */
static void put_utf16(const WCHAR *s)
{
	for (; s && *s; s++) {
		unsigned c = *s;
		if (c < 0x80)
			fputc(c, stderr);
		else if (c < 0x800)
			fprintf(stderr, "%c%c", 0xC0 | (c >> 6), 0x80 | (c & 0x3F));
		else
			fprintf(stderr, "%c%c%c", 0xE0 | (c >> 12), 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
	}
}

#ifdef USER32
/* Writes caption and text to stderr and answers IDOK. */
int MessageBoxW(HANDLE hwnd, const WCHAR *text, const WCHAR *caption, unsigned type)
{
	fputs("[MessageBox] ", stderr);
	put_utf16(caption);
	fputs(": ", stderr);
	put_utf16(text);
	fputc('\n', stderr);
	fflush(stderr);
	return 1;
}

/* The same name gives the same number, in the range of registered messages. */
unsigned RegisterWindowMessageW(const WCHAR *name)
{
	unsigned h = 5381;
	for (; name && *name; name++)
		h = h * 33 + *name;
	return 0xC000 + h % 0x4000;
}

BOOL PostMessageW(HANDLE hwnd, unsigned msg, intptr_t wparam, intptr_t lparam) { return 1; }
BOOL SetForegroundWindow(HANDLE hwnd) { return 1; }
/* No owner: ends the owner walk at once. */
HANDLE GetWindow(HANDLE hwnd, unsigned relation) { return 0; }
/* Window styles and list-view styles stay as they are. */
intptr_t SendMessageW(HANDLE hwnd, unsigned msg, intptr_t wparam, intptr_t lparam) { return 0; }
int32_t GetWindowLongW(HANDLE hwnd, int index) { return 0; }
int32_t SetWindowLongW(HANDLE hwnd, int index, int32_t value) { return 0; }
/* Hooks are accepted and never called. */
HANDLE SetWindowsHookExW(int type, void *proc, HANDLE module, uint32_t thread) { return (HANDLE)1; }
BOOL UnhookWindowsHookEx(HANDLE hook) { return 1; }
intptr_t CallNextHookEx(HANDLE hook, int code, intptr_t wparam, intptr_t lparam) { return 0; }
#endif

#ifdef SHELL32
typedef struct { uint32_t cbSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformID; } DLLVERSIONINFO;

/* Shell 6.0 (as on XP and later). */
int32_t DllGetVersion(DLLVERSIONINFO *info)
{
	info->dwMajorVersion = 6;
	info->dwMinorVersion = 0;
	info->dwBuildNumber = 0;
	info->dwPlatformID = 2;
	return 0;
}

typedef struct {
	uint32_t cbSize; HANDLE hWnd; uint32_t uID, uFlags, uCallbackMessage; HANDLE hIcon;
	WCHAR szTip[128]; uint32_t dwState, dwStateMask; WCHAR szInfo[256];
	uint32_t uTimeoutOrVersion; WCHAR szInfoTitle[64]; uint32_t dwInfoFlags;
} NOTIFYICONDATAW;
#define NIF_INFO 0x10

/* Every add, modify, delete and set-version succeeds; no icon appears. A balloon (NIF_INFO)
   is written to stderr as title and text, as MessageBoxW does. */
BOOL Shell_NotifyIconW(uint32_t message, NOTIFYICONDATAW *data)
{
	if (data && (data->uFlags & NIF_INFO)) {
		fputs("[Balloon] ", stderr);
		put_utf16(data->szInfoTitle);
		fputs(": ", stderr);
		put_utf16(data->szInfo);
		fputc('\n', stderr);
		fflush(stderr);
	}
	return 1;
}
#endif

#ifdef KERNEL32
uint32_t GetCurrentThreadId(void) { return (uint32_t)syscall(SYS_gettid); }
#endif

#ifdef MSI
#define INSTALLSTATE_UNKNOWN (-1)
/* Nothing is installed by Windows Installer here. */
int MsiGetComponentPathW(const WCHAR *product, const WCHAR *component, WCHAR *path, uint32_t *length)
{
	if (path && length && *length)
		path[0] = 0;
	return INSTALLSTATE_UNKNOWN;
}
int MsiQueryFeatureStateW(const WCHAR *product, const WCHAR *feature) { return INSTALLSTATE_UNKNOWN; }
#endif
