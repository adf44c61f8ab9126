/* Stand-in for the Win32 functions that the code calls through [DllImport] (kernel32, winmm, wininet).
   Mono reaches it through the <dllmap> entries of the assemblies' .config files. Each function takes the
   arguments as the code's import declares them (Mono passes CharSet.Auto strings as UTF-8 here):
   - kernel32 GetDateFormat: formats a SYSTEMTIME with a Windows date picture in the locale of an LCID;
   - winmm PlaySound: plays a wave file with ALSA's aplay where it is installed; waveOutGetNumDevs reports
     one wave device, this stand-in's own; waveOutGetVolume/waveOutSetVolume keep the volume that is set;
   - wininet InternetGetConnectedState: connected while a network interface other than loopback is up;
     InternetDial/InternetHangup: there is no dialler, so a dial succeeds only on a connection that is
     already up, and hanging up releases the handle the dial gave. */
#define _GNU_SOURCE
#include <errno.h>
#include <ifaddrs.h>
#include <locale.h>
#include <net/if.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_CONNECTION 668

/* ---------------------------------------------------------------- kernel32 */

typedef struct {
	int16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

/* Locales of the LCIDs that the program's languages use; others fall back to the C locale. */
static const struct { int lcid; const char *name; } locales[] = {
	{ 0x0409, "en_US" }, { 0x0809, "en_GB" }, { 0x0c09, "en_AU" }, { 0x1009, "en_CA" },
	{ 0x0407, "de_DE" }, { 0x0807, "de_CH" }, { 0x0c07, "de_AT" }, { 0x040c, "fr_FR" },
	{ 0x080c, "fr_BE" }, { 0x0c0c, "fr_CA" }, { 0x0410, "it_IT" }, { 0x040a, "es_ES" },
	{ 0x0c0a, "es_ES" }, { 0x080a, "es_MX" }, { 0x0413, "nl_NL" }, { 0x0813, "nl_BE" },
	{ 0x0416, "pt_BR" }, { 0x0816, "pt_PT" }, { 0x0419, "ru_RU" }, { 0x0411, "ja_JP" },
	{ 0x0412, "ko_KR" }, { 0x0804, "zh_CN" }, { 0x0404, "zh_TW" }, { 0x0415, "pl_PL" },
	{ 0x0405, "cs_CZ" }, { 0x040e, "hu_HU" }, { 0x041d, "sv_SE" }, { 0x0406, "da_DK" },
	{ 0x0414, "nb_NO" }, { 0x040b, "fi_FI" }, { 0x0408, "el_GR" }, { 0x041f, "tr_TR" },
	{ 0x0422, "uk_UA" }, { 0x042a, "vi_VN" }, { 0x041e, "th_TH" }, { 0x040d, "he_IL" },
	{ 0x0401, "ar_SA" }
};

static locale_t open_locale(int lcid)
{
	char name[32];
	size_t i;
	locale_t loc;
	if (lcid == 0x0400 || lcid == 0x0800) /* LOCALE_USER_DEFAULT, LOCALE_SYSTEM_DEFAULT */
		if ((loc = newlocale(LC_TIME_MASK, "", (locale_t) 0)) != (locale_t) 0)
			return loc;
	for (i = 0; i < sizeof(locales) / sizeof(locales[0]); i++)
		if (locales[i].lcid == lcid) {
			snprintf(name, sizeof(name), "%s.UTF-8", locales[i].name);
			if ((loc = newlocale(LC_TIME_MASK, name, (locale_t) 0)) != (locale_t) 0)
				return loc;
			break;
		}
	return newlocale(LC_TIME_MASK, "C.UTF-8", (locale_t) 0);
}

static int days_in_month(int y, int m)
{
	static const int days[] = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
	int leap = (y % 4 == 0 && y % 100 != 0) || y % 400 == 0;
	return m == 2 && leap ? 29 : days[m - 1];
}

/* Day of the week of a Gregorian date, 0 = Sunday (Windows computes it and ignores wDayOfWeek). */
static int day_of_week(int y, int m, int d)
{
	static const int t[] = { 0, 3, 2, 5, 0, 3, 5, 1, 4, 6, 2, 4 };
	if (m < 3)
		y--;
	return (y + y / 4 - y / 100 + y / 400 + t[m - 1] + d) % 7;
}

/* Appends text to out as far as room allows and counts it all in *len. */
static void put(char *out, int room, int *len, const char *text, size_t n)
{
	size_t i;
	for (i = 0; i < n; i++, (*len)++)
		if (out && *len < room)
			out[*len] = text[i];
}

/* A name of the month or the day through strftime_l: %B/%b in a picture with a day number (the
   genitive where the language has one), else %OB/%Ob. */
static void put_name(char *out, int room, int *len, const char *spec, const struct tm *tm, locale_t loc)
{
	char name[128];
	size_t n = strftime_l(name, sizeof(name), spec, tm, loc);
	put(out, room, len, name, n);
}

int GetDateFormat(int Locale, int dwFlags, SYSTEMTIME *lpDate, const char *lpFormat, char *lpDateStr, int cchDate)
{
	char num[16];
	const char *p;
	int len = 0, room = lpDateStr ? cchDate : 0, withDay = 0;
	struct tm tm;
	locale_t loc;
	SYSTEMTIME now;
	if (cchDate < 0 || (cchDate > 0 && !lpDateStr)) {
		errno = ERROR_INVALID_PARAMETER;
		return 0;
	}
	if (!lpDate) {
		time_t t = time(NULL);
		localtime_r(&t, &tm);
		now.wYear = tm.tm_year + 1900; now.wMonth = tm.tm_mon + 1; now.wDay = tm.tm_mday;
		lpDate = &now;
	}
	if (lpDate->wYear < 1 || lpDate->wYear > 9999 || lpDate->wMonth < 1 || lpDate->wMonth > 12
		|| lpDate->wDay < 1 || lpDate->wDay > days_in_month(lpDate->wYear, lpDate->wMonth)) {
		errno = ERROR_INVALID_PARAMETER;
		return 0;
	}
	memset(&tm, 0, sizeof(tm));
	tm.tm_year = lpDate->wYear - 1900;
	tm.tm_mon = lpDate->wMonth - 1;
	tm.tm_mday = lpDate->wDay;
	tm.tm_wday = day_of_week(lpDate->wYear, lpDate->wMonth, lpDate->wDay);
	loc = open_locale(Locale);
	if (!lpFormat) { /* the locale's short date */
		put_name(lpDateStr, room, &len, "%x", &tm, loc);
		lpFormat = "";
	}
	for (p = lpFormat; *p; ) { /* a day number outside quotes */
		int n = 0;
		if (*p == '\'') {
			p = strchr(p + 1, '\'');
			p = p ? p + 1 : "";
			continue;
		}
		while (p[n] == 'd')
			n++;
		if (n == 1 || n == 2)
			withDay = 1;
		p += n ? n : 1;
	}
	for (p = lpFormat; *p; ) {
		int n = 1;
		char c = *p;
		if (c == '\'') { /* quoted text; '' is a quote */
			for (p++; *p; p++) {
				if (*p == '\'') {
					if (p[1] != '\'')
						break;
					p++;
				}
				put(lpDateStr, room, &len, p, 1);
			}
			if (*p)
				p++;
			continue;
		}
		if (c != 'd' && c != 'M' && c != 'y' && c != 'g') {
			put(lpDateStr, room, &len, p++, 1);
			continue;
		}
		while (p[n] == c)
			n++;
		p += n;
		if (c == 'd' && n <= 2)
			put(lpDateStr, room, &len, num, snprintf(num, sizeof(num), n == 1 ? "%d" : "%02d", lpDate->wDay));
		else if (c == 'd')
			put_name(lpDateStr, room, &len, n == 3 ? "%a" : "%A", &tm, loc);
		else if (c == 'M' && n <= 2)
			put(lpDateStr, room, &len, num, snprintf(num, sizeof(num), n == 1 ? "%d" : "%02d", lpDate->wMonth));
		else if (c == 'M')
			put_name(lpDateStr, room, &len, n == 3 ? (withDay ? "%b" : "%Ob") : (withDay ? "%B" : "%OB"), &tm, loc);
		else if (c == 'y' && n <= 2)
			put(lpDateStr, room, &len, num, snprintf(num, sizeof(num), n == 1 ? "%d" : "%02d", lpDate->wYear % 100));
		else if (c == 'y')
			put(lpDateStr, room, &len, num, snprintf(num, sizeof(num), "%d", lpDate->wYear));
		else
			put(lpDateStr, room, &len, "A.D.", 4);
	}
	if (loc != (locale_t) 0)
		freelocale(loc);
	len++; /* the terminating null */
	if (!lpDateStr || cchDate == 0)
		return len;
	if (len > cchDate) {
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	lpDateStr[len - 1] = '\0';
	return len;
}

/* ---------------------------------------------------------------- winmm */

#define SND_ASYNC 0x0001
#define SND_LOOP 0x0008
#define SND_NOSTOP 0x0010
#define SND_PURGE 0x0040

static pid_t player = 0;
static uint32_t volume = 0xFFFFFFFFu; /* left in the low word, right in the high word: full */

static int player_running(void)
{
	return player > 0 && waitpid(player, NULL, WNOHANG) == 0;
}

static void stop_player(void)
{
	if (player > 0) {
		kill(-player, SIGTERM);
		waitpid(player, NULL, 0);
	}
	player = 0;
}

/* Searches PATH for a program. */
static int on_path(const char *program)
{
	char file[4096];
	const char *path = getenv("PATH"), *end;
	for (; path && *path; path = *end ? end + 1 : end) {
		end = strchr(path, ':');
		if (!end)
			end = path + strlen(path);
		snprintf(file, sizeof(file), "%.*s/%s", (int) (end - path), path, program);
		if (access(file, X_OK) == 0)
			return 1;
	}
	return 0;
}

/* The sound is a file name (the code passes SND_FILENAME); backslashes become slashes. */
int PlaySound(const char *pszSound, int fdwSound)
{
	char file[4096];
	char *q;
	pid_t pid;
	if (!pszSound || (fdwSound & SND_PURGE)) {
		stop_player();
		return 1;
	}
	snprintf(file, sizeof(file), "%s", pszSound);
	for (q = file; *q; q++)
		if (*q == '\\')
			*q = '/';
	if (access(file, R_OK) != 0 || !on_path("aplay"))
		return 0;
	if (fdwSound & SND_NOSTOP && player_running())
		return 0;
	stop_player();
	pid = fork();
	if (pid < 0)
		return 0;
	if (pid == 0) {
		setpgid(0, 0);
		if (fdwSound & SND_LOOP)
			execlp("sh", "sh", "-c", "while aplay -q \"$0\"; do :; done", file, (char *) NULL);
		else
			execlp("aplay", "aplay", "-q", file, (char *) NULL);
		_exit(127);
	}
	setpgid(pid, pid);
	player = pid;
	if (!(fdwSound & SND_ASYNC)) {
		int status = 0;
		waitpid(pid, &status, 0);
		player = 0;
		return WIFEXITED(status) && WEXITSTATUS(status) == 0;
	}
	return 1;
}

/* The stand-in is a wave device of its own, whatever sound cards the machine has. */
unsigned int waveOutGetNumDevs(void)
{
	return 1;
}

int waveOutGetVolume(void *hwo, uint32_t *pdwVolume)
{
	if (!pdwVolume)
		return 11; /* MMSYSERR_INVALPARAM */
	*pdwVolume = volume;
	return 0;
}

int waveOutSetVolume(void *hwo, uint32_t dwVolume)
{
	volume = dwVolume;
	return 0;
}

/* ---------------------------------------------------------------- wininet */

#define INTERNET_CONNECTION_MODEM 0x01
#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_PROXY 0x04

static unsigned int dialled = 0;

/* The index of an interface other than loopback that is up and has an address, or 0; *modem tells
   a point-to-point link. */
static unsigned int connected_interface(int *modem)
{
	struct ifaddrs *list, *a;
	unsigned int index = 0;
	if (getifaddrs(&list) != 0)
		return 0;
	for (a = list; a && !index; a = a->ifa_next)
		if (a->ifa_addr && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6)
			&& (a->ifa_flags & IFF_UP) && (a->ifa_flags & IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK)) {
			index = if_nametoindex(a->ifa_name);
			if (modem)
				*modem = (a->ifa_flags & IFF_POINTOPOINT) != 0;
		}
	freeifaddrs(list);
	return index;
}

int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
	int modem = 0, flags = 0;
	unsigned int index = connected_interface(&modem);
	if (index) {
		flags = modem ? INTERNET_CONNECTION_MODEM : INTERNET_CONNECTION_LAN;
		if (getenv("http_proxy") || getenv("HTTP_PROXY"))
			flags |= INTERNET_CONNECTION_PROXY;
	}
	if (lpdwFlags)
		*lpdwFlags = flags;
	return index != 0;
}

int InternetDial(void *hwndParent, const char *lpszConnectoid, unsigned int dwFlags, int *lpdwConnection, int dwReserved)
{
	unsigned int index;
	if (!lpdwConnection)
		return ERROR_INVALID_PARAMETER;
	*lpdwConnection = 0;
	index = connected_interface(NULL);
	if (!index)
		return ERROR_NO_CONNECTION;
	dialled = index;
	*lpdwConnection = (int) index;
	return ERROR_SUCCESS;
}

int InternetHangup(unsigned int dwConnection, unsigned int dwReserved)
{
	if (dwConnection == 0 || dwConnection != dialled)
		return ERROR_INVALID_PARAMETER;
	dialled = 0;
	return ERROR_SUCCESS;
}
