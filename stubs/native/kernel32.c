/* Stand-in for the Windows API's kernel32 INI functions (Ini.cs): reads and writes a real INI
 * file of "[section]" and "key=value" lines. Built into libkernel32.so beside WinForm.exe. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *load(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *text;
    *len = 0;
    if (!f) return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = calloc(*len + 1, 1);
    *len = (long)fread(text, 1, *len, f);
    fclose(f);
    return text;
}

/* Trims spaces, tabs and a '\r' off both ends of [s, e), in place. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && strchr(" \t\r", **s)) (*s)++;
    while (*e > *s && strchr(" \t\r", (*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Finds key in section. On a hit, *vs/*ve bound its value and *ls/*le its line; *sectionEnd is
 * where a new key of the section goes (NULL when the section is missing). */
static int find(const char *text, const char *section, const char *key,
                const char **vs, const char **ve, const char **ls, const char **le, const char **sectionEnd)
{
    const char *p = text;
    int inSection = 0;
    *sectionEnd = NULL;
    while (*p) {
        const char *nl = strchr(p, '\n');
        const char *end = nl ? nl : p + strlen(p);
        const char *s = p, *e = end;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *n = s + 1, *ne = memchr(n, ']', e - n);
            if (ne) { trim(&n, &ne); inSection = same(n, ne, section); }
        } else if (inSection && s < e) {
            const char *eq = memchr(s, '=', e - s);
            if (eq) {
                const char *k = s, *ke = eq, *v = eq + 1, *vend = e;
                trim(&k, &ke);
                trim(&v, &vend);
                if (same(k, ke, key)) {
                    *vs = v; *ve = vend; *ls = p; *le = nl ? nl + 1 : end;
                    return 1;
                }
            }
        }
        if (inSection) *sectionEnd = nl ? nl + 1 : end;
        p = nl ? nl + 1 : end;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *path)
{
    long len;
    char *text = load(path, &len);
    const char *vs, *ve, *ls, *le, *se;
    const char *value = def ? def : "";
    size_t n = strlen(value);
    if (find(text, section, key, &vs, &ve, &ls, &le, &se)) { value = vs; n = ve - vs; }
    if (size <= 0) { free(text); return 0; }
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(retVal, value, n);
    retVal[n] = 0;
    free(text);
    return (int)n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len;
    char *text = load(path, &len);
    const char *vs, *ve, *ls, *le, *se;
    FILE *f;
    int found = find(text, section, key, &vs, &ve, &ls, &le, &se);
    f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    if (found) {
        fwrite(text, 1, ls - text, f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(le, f);
    } else if (se) {
        fwrite(text, 1, se - text, f);
        if (se > text && se[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(se, f);
    } else {
        fputs(text, f);
        if (len > 0 && text[len - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
