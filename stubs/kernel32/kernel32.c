/*
 * Stand-in for KERNEL32.DLL's GetPrivateProfileSectionW, which Mono lacks.
 * The programs' App.config maps KERNEL32.DLL to this library (libkernel32.so).
 * It reads the INI file (UTF-8, BOM allowed) and copies the section's "key=value" lines into
 * the caller's UTF-16 buffer, each ended by a NUL, the list ended by one more NUL, as Windows does.
 * Section names match without regard to case; blank lines and ';' comment lines are skipped.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

typedef uint16_t wchar16;

static char *to_utf8(const wchar16 *s)
{
    size_t n = 0, i = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (; i < n; i++) {
        unsigned c = s[i];
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

/* Decodes UTF-8 into UTF-16 (characters of the basic plane); returns the count. */
static size_t from_utf8(const unsigned char *s, size_t len, wchar16 *out)
{
    size_t i = 0, n = 0;
    if (len >= 3 && s[0] == 0xEF && s[1] == 0xBB && s[2] == 0xBF) i = 3;
    while (i < len) {
        unsigned c = s[i];
        if (c < 0x80) { out[n++] = c; i += 1; }
        else if ((c & 0xE0) == 0xC0 && i + 1 < len) { out[n++] = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F); i += 2; }
        else if ((c & 0xF0) == 0xE0 && i + 2 < len) { out[n++] = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F); i += 3; }
        else { out[n++] = '?'; i += 1; }
    }
    return n;
}

static wchar16 lower(wchar16 c) { return (c >= 'A' && c <= 'Z') ? c + 32 : c; }
static int is_space(wchar16 c) { return c == ' ' || c == '\t' || c == '\r'; }

int GetPrivateProfileSectionW(const wchar16 *appName, wchar16 *buffer, int size, const wchar16 *fileName)
{
    int written = 0;
    if (size < 2) return 0;
    buffer[0] = buffer[1] = 0;

    char *path = to_utf8(fileName);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    long len = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *bytes = malloc(len + 1);
    len = (long)fread(bytes, 1, len, f);
    fclose(f);
    wchar16 *text = malloc((len + 1) * sizeof(wchar16));
    size_t count = from_utf8(bytes, len, text);
    free(bytes);

    size_t nameLen = 0;
    while (appName[nameLen]) nameLen++;

    int inSection = 0;
    size_t pos = 0;
    while (pos < count) {
        size_t start = pos, end;
        while (pos < count && text[pos] != '\n') pos++;
        end = pos++;
        while (start < end && is_space(text[start])) start++;
        while (end > start && is_space(text[end - 1])) end--;
        if (start == end || text[start] == ';') continue;

        if (text[start] == '[') {
            size_t close = start + 1;
            while (close < end && text[close] != ']') close++;
            inSection = (close - start - 1 == nameLen);
            for (size_t k = 0; inSection && k < nameLen; k++)
                inSection = lower(text[start + 1 + k]) == lower(appName[k]);
            continue;
        }
        if (!inSection) continue;

        for (size_t k = start; k < end; k++) {
            if (written >= size - 3) goto full;
            buffer[written++] = text[k];
        }
        buffer[written++] = 0;
    }
full:
    buffer[written] = 0;
    free(text);
    return written;
}
