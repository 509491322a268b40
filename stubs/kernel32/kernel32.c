/*
 * Stand-in for the Windows kernel32 ini profile calls (GetPrivateProfileString/W,
 * GetPrivateProfileInt, WritePrivateProfileString/W), built as libkernel32.so beside each
 * exe, where Mono loads it for [DllImport("kernel32")]. The plain names take UTF-8 char*
 * (Mono's ANSI marshalling), the W names UTF-16. Files are plain text, read and written as
 * UTF-8; the path is used exactly as given.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

typedef struct { char **line; int n; const char *eol; } ini_t;

static char *dupn(const char *s, size_t n)
{
    char *r = malloc(n + 1);
    memcpy(r, s, n);
    r[n] = 0;
    return r;
}

/* Reads the file into lines (without their ends); a missing file gives no lines. */
static void ini_load(const char *path, ini_t *ini)
{
    FILE *f = fopen(path, "rb");
    char *buf, *p, *q;
    long len;
    ini->line = NULL; ini->n = 0; ini->eol = "\r\n";
    if (!f) return;
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(len + 1);
    len = (long)fread(buf, 1, len, f);
    buf[len] = 0;
    fclose(f);
    p = buf;
    if (len >= 3 && memcmp(p, "\xEF\xBB\xBF", 3) == 0) p += 3;
    q = strchr(p, '\n');
    if (q && (q == p || q[-1] != '\r')) ini->eol = "\n";
    ini->line = malloc(sizeof(char *) * (len + 1));
    while (*p) {
        size_t n;
        q = strchr(p, '\n');
        n = q ? (size_t)(q - p) : strlen(p);
        ini->line[ini->n++] = dupn(p, (n && p[n - 1] == '\r') ? n - 1 : n);
        p += q ? n + 1 : n;
    }
    free(buf);
}

static void ini_free(ini_t *ini)
{
    int i;
    for (i = 0; i < ini->n; i++) free(ini->line[i]);
    free(ini->line);
}

static const char *skipws(const char *s) { while (*s == ' ' || *s == '\t') s++; return s; }

static size_t trimlen(const char *s, size_t n) { while (n && isspace((unsigned char)s[n - 1])) n--; return n; }

/* If line i is "[name]", copies the trimmed name; returns 1. */
static int is_section(const char *l, const char **name, size_t *n)
{
    const char *e;
    l = skipws(l);
    if (*l != '[') return 0;
    l = skipws(l + 1);
    e = strchr(l, ']');
    if (!e) return 0;
    *name = l;
    *n = trimlen(l, e - l);
    return 1;
}

static int name_is(const char *s, size_t n, const char *want)
{
    return strlen(want) == n && strncasecmp(s, want, n) == 0;
}

/* First line after the section header, or -1 when the section is missing. */
static int find_section(ini_t *ini, const char *sec)
{
    const char *nm; size_t n; int i;
    for (i = 0; i < ini->n; i++)
        if (is_section(ini->line[i], &nm, &n) && name_is(nm, n, sec)) return i + 1;
    return -1;
}

/* Index of "key=..." in the section starting at line from, or -1; *end is the section's end. */
static int find_key(ini_t *ini, int from, const char *key, int *end)
{
    const char *nm; size_t n; int i;
    for (i = from; i < ini->n; i++) {
        const char *l = skipws(ini->line[i]), *eq;
        if (is_section(l, &nm, &n)) break;
        if (*l == ';' || !(eq = strchr(l, '='))) continue;
        if (name_is(l, trimlen(l, eq - l), key)) { *end = i; return i; }
    }
    *end = i;
    return -1;
}

/* The value of section/key (trimmed, one pair of enclosing quotes removed), or NULL. */
static char *profile_get(const char *sec, const char *key, const char *file)
{
    ini_t ini; int s, k, end; char *r = NULL;
    if (!sec || !key || !file) return NULL;
    ini_load(file, &ini);
    s = find_section(&ini, sec);
    if (s >= 0 && (k = find_key(&ini, s, key, &end)) >= 0) {
        const char *v = skipws(strchr(ini.line[k], '=') + 1);
        size_t n = trimlen(v, strlen(v));
        if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v++; n -= 2; }
        r = dupn(v, n);
    }
    ini_free(&ini);
    return r;
}

/* The value of section/key, else the default (trimmed; "" for none). */
static char *profile_get_or(const char *sec, const char *key, const char *def, const char *file)
{
    char *v = profile_get(sec, key, file);
    if (!def) def = "";
    return v ? v : dupn(def, trimlen(def, strlen(def)));
}

/* Sets section/key to val, adding what is missing and keeping every other line. */
static int profile_write(const char *sec, const char *key, const char *val, const char *file)
{
    ini_t ini; int s, k, end, i, at; FILE *f; char *l;
    if (!sec || !key || !val || !file) return 0;
    ini_load(file, &ini);
    ini.line = realloc(ini.line, sizeof(char *) * (ini.n + 2));
    l = malloc(strlen(key) + strlen(val) + 2);
    sprintf(l, "%s=%s", key, val);
    s = find_section(&ini, sec);
    if (s < 0) {
        char *h = malloc(strlen(sec) + 3);
        sprintf(h, "[%s]", sec);
        ini.line[ini.n++] = h;
        ini.line[ini.n++] = l;
    } else if ((k = find_key(&ini, s, key, &end)) >= 0) {
        char *old = ini.line[k];
        const char *ks = skipws(old);
        size_t kn = trimlen(ks, strchr(ks, '=') - ks);
        sprintf(l, "%.*s=%s", (int)kn, ks, val);
        ini.line[k] = l;
        free(old);
    } else {
        for (at = end; at > s && *skipws(ini.line[at - 1]) == 0; at--) ;
        for (i = ini.n; i > at; i--) ini.line[i] = ini.line[i - 1];
        ini.line[at] = l;
        ini.n++;
    }
    f = fopen(file, "wb");
    if (f) {
        for (i = 0; i < ini.n; i++) fprintf(f, "%s%s", ini.line[i], ini.eol);
        fclose(f);
    }
    ini_free(&ini);
    return f != NULL;
}

/* Copies src into dst of size chars (bytes here) as Windows does: cut to size-1, returns the count. */
static int copy_out(char *dst, int size, const char *src)
{
    int n = (int)strlen(src);
    if (!dst || size <= 0) return 0;
    if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80) n--;
    }
    memcpy(dst, src, n);
    dst[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *sec, const char *key, const char *def, char *ret, int size, const char *file)
{
    char *v = profile_get_or(sec, key, def, file);
    int n = copy_out(ret, size, v);
    free(v);
    return n;
}

int GetPrivateProfileInt(const char *sec, const char *key, int def, const char *file)
{
    char *v = profile_get(sec, key, file);
    int r;
    if (!v) return def;
    r = (int)strtol(v, NULL, 10);
    free(v);
    return r;
}

int WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *file)
{
    return profile_write(sec, key, val, file);
}

/* UTF-16 <-> UTF-8 for the W forms. */
static char *to8(const uint16_t *w)
{
    size_t n = 0, i = 0; char *r, *p;
    if (!w) return NULL;
    while (w[n]) n++;
    p = r = malloc(n * 3 + 1);
    for (; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return r;
}

int GetPrivateProfileStringW(const uint16_t *sec, const uint16_t *key, const uint16_t *def, uint16_t *ret, int size, const uint16_t *file)
{
    char *s = to8(sec), *k = to8(key), *d = to8(def), *f = to8(file);
    char *v = profile_get_or(s, k, d, f);
    const unsigned char *p;
    int n = 0;
    if (ret && size > 0) {
        for (p = (const unsigned char *)v; *p && n < size - 1; ) {
            uint32_t c = *p++;
            int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
            c &= more ? 0x3F >> more : 0x7F;
            while (more-- && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
            if (c >= 0x10000) {
                if (n + 2 > size - 1) break;
                ret[n++] = 0xD800 + ((c - 0x10000) >> 10);
                c = 0xDC00 + ((c - 0x10000) & 0x3FF);
            }
            ret[n++] = (uint16_t)c;
        }
        ret[n] = 0;
    }
    free(s); free(k); free(d); free(f); free(v);
    return n;
}

int WritePrivateProfileStringW(const uint16_t *sec, const uint16_t *key, const uint16_t *val, const uint16_t *file)
{
    char *s = to8(sec), *k = to8(key), *v = to8(val), *f = to8(file);
    int r = profile_write(s, k, v, f);
    free(s); free(k); free(v); free(f);
    return r;
}
