/*
 * Stand-in for kernel32.dll's INI functions, which Ini.IniFile declares and which Windows alone has.
 * Built as libkernel32.so beside TimeCard.exe, where Mono looks for DllImport("kernel32").
 * Strings arrive as UTF-8. Sections and keys match without regard to case; values are trimmed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 4096

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = '\0';
    return s;
}

/* The section's name where the line is "[name]", else NULL. Changes the line. */
static char *section_of(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || !(e = strchr(s, ']'))) return NULL;
    *e = '\0';
    return trim(s + 1);
}

/* The value's start where the line is "key=value" for the key, else NULL. Changes the line. */
static char *value_of(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    *eq = '\0';
    return strcasecmp(trim(line), key) == 0 ? eq + 1 : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char line[LINE_MAX_LEN], work[LINE_MAX_LEN], *name;
    const char *value = NULL;
    int in_section = 0;
    FILE *f = fopen(filePath, "r");
    if (f) {
        while (!value && fgets(line, sizeof line, f)) {
            strcpy(work, line);
            if ((name = section_of(work))) {
                in_section = strcasecmp(name, section) == 0;
            } else if (in_section && (value = value_of(line, key))) {
                value = trim((char *)value);
            }
        }
        fclose(f);
    }
    if (!value) value = def ? def : "";
    if (size <= 0) return 0;
    strncpy(retVal, value, size - 1);
    retVal[size - 1] = '\0';
    return (int)strlen(retVal);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char line[LINE_MAX_LEN], work[LINE_MAX_LEN + 1], *name, **lines = NULL;
    int n = 0, i, sec = -1, end = -1, hit = -1, ins;
    size_t len;
    FILE *f = fopen(filePath, "r");
    if (f) {
        while (fgets(line, sizeof line, f)) {
            len = strlen(line);
            lines = realloc(lines, (n + 1) * sizeof *lines);
            lines[n] = malloc(len + 2);
            strcpy(lines[n], line);
            if (len == 0 || line[len - 1] != '\n') strcat(lines[n], "\n");
            n++;
        }
        fclose(f);
    }
    for (i = 0; i < n; i++) {
        strcpy(work, lines[i]);
        if ((name = section_of(work))) {
            if (sec >= 0 && end < 0) end = i;
            if (sec < 0 && strcasecmp(name, section) == 0) sec = i;
        } else if (sec >= 0 && end < 0 && hit < 0 && value_of(work, key)) {
            hit = i;
        }
    }
    if (sec >= 0 && end < 0) end = n;
    /* a new key goes after the section's last line that is not blank */
    for (ins = end; ins > sec + 1; ins--) {
        strcpy(work, lines[ins - 1]);
        if (*trim(work)) break;
    }
    f = fopen(filePath, "w");
    if (!f) return 0;
    for (i = 0; i <= n; i++) {
        if (sec >= 0 && hit < 0 && i == ins) fprintf(f, "%s=%s\n", key, val);
        if (i == n) break;
        if (i == hit) fprintf(f, "%s=%s\n", key, val);
        else fputs(lines[i], f);
        free(lines[i]);
    }
    if (sec < 0) fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    free(lines);
    return fclose(f) == 0;
}
