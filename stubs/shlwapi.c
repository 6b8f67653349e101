/* Stand-in for Windows' shlwapi.dll, which Linux does not have: StrCmpLogicalW over UTF-16 strings,
   the natural order of file names (case-insensitive, digit runs compared as numbers: file2 < file10).
   Built as libshlwapi.so, where Mono finds it for DllImport("shlwapi.dll"). */
#include <stdint.h>

static int digit(uint16_t c) { return c >= '0' && c <= '9'; }

static uint16_t lower(uint16_t c) { return c >= 'A' && c <= 'Z' ? c + 32 : c; }

int StrCmpLogicalW(const uint16_t *a, const uint16_t *b)
{
    while (*a && *b) {
        if (digit(*a) && digit(*b)) {
            const uint16_t *x, *y;
            while (*a == '0') a++;
            while (*b == '0') b++;
            for (x = a; digit(*x); x++);
            for (y = b; digit(*y); y++);
            if (x - a != y - b) return x - a < y - b ? -1 : 1;
            for (; a < x; a++, b++)
                if (*a != *b) return *a < *b ? -1 : 1;
        } else {
            if (lower(*a) != lower(*b)) return lower(*a) < lower(*b) ? -1 : 1;
            a++;
            b++;
        }
    }
    return *a ? 1 : *b ? -1 : 0;
}
