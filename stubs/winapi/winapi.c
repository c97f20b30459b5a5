/* Stand-in for the Windows DLL entry points that the project P/Invokes and Mono lacks on Linux:
 * kernel32's GetPrivateProfileString and WritePrivateProfileString (the IniFile classes of BelmeTor, RequestFormGenerator,
 * IniSettings and PortManagementUtility) and advapi32's SetServiceStatus (DalleNix). Mapped by <dllmap ... target="libwinapi.so"/>
 * in the .config of the assembly that declares the DllImport. Only the forms the callers use. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* One overload passes the key as an int 0 to ask for the list of key names. */
static int is_null(const void *p) { return ((uintptr_t)p & 0xffffffffu) == 0; }

/* Windows paths use backslashes. */
static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file into lines (trailing CR/LF removed); returns the line count, -1 if absent. */
static int read_lines(const char *file, char ***out)
{
    char *path = unix_path(file), buf[65536];
    FILE *f = fopen(path, "r");
    int n = 0, cap = 16;
    free(path);
    *out = NULL;
    if (!f) return -1;
    *out = malloc(cap * sizeof(char *));
    while (fgets(buf, sizeof buf, f)) {
        size_t l = strlen(buf);
        while (l && (buf[l - 1] == '\n' || buf[l - 1] == '\r')) buf[--l] = 0;
        if (n == cap) *out = realloc(*out, (cap *= 2) * sizeof(char *));
        (*out)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    int i;
    for (i = 0; i < n; i++) free(lines[i]);
    free(lines);
}

/* Section name of a "[name]" line into name (trimmed); 0 if the line is no section header. */
static int section_of(const char *line, char *name, size_t size)
{
    char tmp[4096], *t, *e;
    snprintf(tmp, sizeof tmp, "%s", line);
    t = trim(tmp);
    if (*t != '[' || !(e = strchr(t, ']'))) return 0;
    *e = 0;
    snprintf(name, size, "%s", trim(t + 1));
    return 1;
}

/* Splits a "key=value" line (copied into tmp); 0 for comments and lines without '='. */
static int key_of(const char *line, char *tmp, size_t size, char **key, char **val)
{
    char *eq, *t;
    snprintf(tmp, size, "%s", line);
    t = trim(tmp);
    if (*t == ';' || *t == '[' || !(eq = strchr(t, '='))) return 0;
    *eq = 0;
    *key = trim(t);
    *val = trim(eq + 1);
    size_t l = strlen(*val);
    if (l >= 2 && ((*val)[0] == '"' || (*val)[0] == '\'') && (*val)[l - 1] == (*val)[0]) {
        (*val)[l - 1] = 0;
        (*val)++;
    }
    return 1;
}

/* Copies src; a value that does not fit is cut and nSize - 1 is returned. */
static unsigned copy_value(char *dst, unsigned size, const char *src)
{
    size_t l = strlen(src);
    if (size == 0) return 0;
    if (l > size - 1) l = size - 1;
    memcpy(dst, src, l);
    dst[l] = 0;
    return (unsigned)l;
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *ret, unsigned size, const char *file)
{
    char **lines, cur[4096], tmp[65536], *k, *v;
    int n = read_lines(file, &lines), i, in = 0;
    unsigned used = 0;
    char defbuf[4096];

    if (size == 0) { if (n >= 0) free_lines(lines, n); return 0; }
    if (is_null(key)) {
        /* Key names of the section, each NUL-terminated, then one more NUL. */
        ret[0] = 0;
        if (size > 1) ret[1] = 0;
        for (i = 0; i < n; i++) {
            if (section_of(lines[i], cur, sizeof cur)) { in = section && !strcasecmp(cur, section); continue; }
            if (!in || !key_of(lines[i], tmp, sizeof tmp, &k, &v)) continue;
            size_t l = strlen(k);
            if (used + l + 2 > size) {
                /* Cut to fit: as on Windows the list ends in two NULs and size - 2 is returned. */
                if (size >= 2) {
                    size_t room = size - 2 - used;
                    memcpy(ret + used, k, room);
                    ret[size - 2] = 0;
                    ret[size - 1] = 0;
                }
                free_lines(lines, n);
                return size >= 2 ? size - 2 : 0;
            }
            memcpy(ret + used, k, l + 1);
            used += l + 1;
            ret[used] = 0;
        }
        if (n >= 0) free_lines(lines, n);
        return used;
    }
    for (i = 0; i < n; i++) {
        if (section_of(lines[i], cur, sizeof cur)) { in = section && !strcasecmp(cur, section); continue; }
        if (in && key_of(lines[i], tmp, sizeof tmp, &k, &v) && !strcasecmp(k, key)) {
            unsigned r = copy_value(ret, size, v);
            free_lines(lines, n);
            return r;
        }
    }
    if (n >= 0) free_lines(lines, n);
    /* Not found: the default, with trailing blanks removed. */
    snprintf(defbuf, sizeof defbuf, "%s", def ? def : "");
    for (i = (int)strlen(defbuf); i > 0 && isspace((unsigned char)defbuf[i - 1]); i--) defbuf[i - 1] = 0;
    return copy_value(ret, size, defbuf);
}

/* Declared with a long return by the callers; nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char **lines, cur[4096], tmp[65536], *k, *v, *path;
    int n = read_lines(file, &lines), i, in = 0, sec = -1, last = -1, hit = -1;
    FILE *f;

    if (n < 0) n = 0;
    for (i = 0; i < n; i++) {
        if (section_of(lines[i], cur, sizeof cur)) {
            in = !strcasecmp(cur, section);
            if (in && sec < 0) { sec = i; last = i; }
            continue;
        }
        if (in && sec >= 0 && key_of(lines[i], tmp, sizeof tmp, &k, &v)) {
            last = i;
            if (hit < 0 && !strcasecmp(k, key)) hit = i;
        }
    }
    path = unix_path(file);
    f = fopen(path, "w");
    free(path);
    if (!f) { free_lines(lines, n); return 0; }
    for (i = 0; i < n; i++) {
        if (i == hit) fprintf(f, "%s=%s\r\n", key, val);
        else fprintf(f, "%s\r\n", lines[i]);
        if (hit < 0 && i == last) fprintf(f, "%s=%s\r\n", key, val);
    }
    if (sec < 0) fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    fclose(f);
    free_lines(lines, n);
    return 1;
}

/* advapi32: a process run outside the service control manager has no status to report. */
int SetServiceStatus(void *handle, void *status)
{
    (void)handle; (void)status;
    return 1;
}
