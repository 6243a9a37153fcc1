/*
 * Stand-in for the Windows API functions that LMDump imports, for running it on Mono.
 * Built to libwinapi.so; App.config maps KERNEL32.DLL and USER32.DLL to it.
 *
 * KERNEL32.DLL profile functions (used by LibIniFile.IniFile): a working replacement that
 * reads and writes the ini file. Sections and keys match without regard to case, values are
 * trimmed, strings arrive as UTF-8.
 * USER32.DLL window functions (used by LibAppSingleton.AppSingleton): a plain stand-in for
 * the window system, which only reports success.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The file's lines, each without its line end. */
typedef struct {
    char **lines;
    int count;
} IniLines;

static char *trim(char *s)
{
    char *end = s + strlen(s);
    while (isspace((unsigned char)*s)) s++;
    while (end > s && isspace((unsigned char)end[-1])) end--;
    *end = '\0';
    return s;
}

static IniLines read_lines(const char *fileName)
{
    IniLines ini = { NULL, 0 };
    FILE *fp = fopen(fileName, "r");
    char buf[4096];
    if (fp == NULL) return ini;
    while (fgets(buf, sizeof buf, fp) != NULL) {
        buf[strcspn(buf, "\r\n")] = '\0';
        ini.lines = realloc(ini.lines, (ini.count + 1) * sizeof(char *));
        ini.lines[ini.count++] = strdup(buf);
    }
    fclose(fp);
    return ini;
}

static void free_lines(IniLines *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Is the line "[section]"? */
static int is_section(const char *line, const char *section)
{
    char copy[4096], *s;
    snprintf(copy, sizeof copy, "%s", line);
    s = trim(copy);
    if (*s != '[' || s[strlen(s) - 1] != ']') return 0;
    s[strlen(s) - 1] = '\0';
    return section == NULL || strcasecmp(trim(s + 1), section) == 0;
}

/* The trimmed value when the line is "key=value", else NULL; value points into copy. */
static char *key_value(const char *line, const char *key, char *copy, size_t size)
{
    char *eq;
    snprintf(copy, size, "%s", line);
    eq = strchr(copy, '=');
    if (eq == NULL) return NULL;
    *eq = '\0';
    return strcasecmp(trim(copy), key) == 0 ? trim(eq + 1) : NULL;
}

/* Index of the key's line in the section, or -1; *last gets the section's last non-blank line. */
static int find_key(IniLines *ini, const char *section, const char *key, int *last)
{
    char copy[4096];
    int inSection = 0;
    *last = -1;
    for (int i = 0; i < ini->count; i++) {
        if (is_section(ini->lines[i], NULL)) {
            inSection = is_section(ini->lines[i], section);
            if (inSection) *last = i;
        } else if (inSection) {
            if (key_value(ini->lines[i], key, copy, sizeof copy) != NULL) return i;
            if (*trim(strcpy(copy, ini->lines[i])) != '\0') *last = i;
        }
    }
    return -1;
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                     const char *lpDefault, char *lpReturnedString,
                                     unsigned int nSize, const char *lpFileName)
{
    char copy[4096];
    const char *value = lpDefault != NULL ? lpDefault : "";
    IniLines ini = read_lines(lpFileName);
    int last, i = find_key(&ini, lpAppName, lpKeyName, &last);
    size_t len;
    if (i >= 0) value = key_value(ini.lines[i], lpKeyName, copy, sizeof copy);
    len = strlen(value);
    if (len > nSize - 1) len = nSize - 1;
    memcpy(lpReturnedString, value, len);
    lpReturnedString[len] = '\0';
    free_lines(&ini);
    return (unsigned int)len;
}

unsigned int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault,
                                  const char *lpFileName)
{
    char copy[4096];
    IniLines ini = read_lines(lpFileName);
    int last, i = find_key(&ini, lpAppName, lpKeyName, &last);
    int value = nDefault;
    if (i >= 0) value = (int)strtol(key_value(ini.lines[i], lpKeyName, copy, sizeof copy), NULL, 10);
    free_lines(&ini);
    return (unsigned int)value;
}

unsigned int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                       const char *lpString, const char *lpFileName)
{
    IniLines ini = read_lines(lpFileName);
    int last, i = find_key(&ini, lpAppName, lpKeyName, &last);
    FILE *fp = fopen(lpFileName, "w");
    if (fp == NULL) {
        free_lines(&ini);
        return 0;
    }
    for (int n = 0; n < ini.count; n++) {
        if (n == i) {
            fprintf(fp, "%s=%s\r\n", lpKeyName, lpString);
            continue;
        }
        fprintf(fp, "%s\r\n", ini.lines[n]);
        if (i < 0 && n == last) fprintf(fp, "%s=%s\r\n", lpKeyName, lpString);
    }
    if (i < 0 && last < 0) fprintf(fp, "[%s]\r\n%s=%s\r\n", lpAppName, lpKeyName, lpString);
    fclose(fp);
    free_lines(&ini);
    return 1;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    return 1;
}
