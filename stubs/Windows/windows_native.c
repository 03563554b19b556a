/* Stand-in for the Windows DLL functions the add-in P/Invokes (shlwapi, ole32, shell32), built with gcc and mapped by Mono dllmap. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t WCHAR;
typedef int32_t HRESULT;

#define S_OK ((HRESULT)0)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define CO_E_CLASSSTRING ((HRESULT)0x800401F3)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static int is_digit(WCHAR c) { return c >= '0' && c <= '9'; }

/* Simple case folding: ASCII and Latin-1 letters. */
static WCHAR fold(WCHAR c)
{
    if ((c >= 'A' && c <= 'Z') || (c >= 0xC0 && c <= 0xDE && c != 0xD7))
        return (WCHAR)(c + 32);
    return c;
}

/* Natural order: runs of digits compare by value, everything else case-insensitively. */
int StrCmpLogicalW(const WCHAR *x, const WCHAR *y)
{
    if (!x || !y)
        return x == y ? 0 : (x ? 1 : -1);
    while (*x && *y) {
        if (is_digit(*x) && is_digit(*y)) {
            const WCHAR *xs, *ys;
            size_t xl, yl;
            while (*x == '0') x++;
            while (*y == '0') y++;
            for (xs = x; is_digit(*x); x++) ;
            for (ys = y; is_digit(*y); y++) ;
            xl = (size_t)(x - xs);
            yl = (size_t)(y - ys);
            if (xl != yl)
                return xl < yl ? -1 : 1;
            for (; xs < x; xs++, ys++)
                if (*xs != *ys)
                    return *xs < *ys ? -1 : 1;
            continue;
        }
        if (fold(*x) != fold(*y))
            return fold(*x) < fold(*y) ? -1 : 1;
        x++;
        y++;
    }
    return *x ? 1 : (*y ? -1 : 0);
}

/* No OLE classes are registered here. */
HRESULT CLSIDFromProgID(const WCHAR *progId, void *clsid)
{
    if (clsid)
        memset(clsid, 0, 16);
    return progId && clsid ? CO_E_CLASSSTRING : E_INVALIDARG;
}

HRESULT OleRegGetUserType(const void *clsid, uint32_t formOfType, WCHAR **userType)
{
    if (userType)
        *userType = NULL;
    return REGDB_E_CLASSNOTREG;
}

/* A "pidl" here is the path as UTF-8, freed by the caller with CoTaskMemFree (free under Mono). */
HRESULT SHParseDisplayName(const WCHAR *name, void *bindCtx, char **pidl, uint32_t sfgaoIn, uint32_t *sfgaoOut)
{
    size_t n = 0, i;
    char *s, *p;
    if (sfgaoOut)
        *sfgaoOut = 0;
    if (!name || !pidl)
        return E_INVALIDARG;
    while (name[n]) n++;
    s = p = malloc(n * 3 + 1);
    if (!s)
        return E_OUTOFMEMORY;
    for (i = 0; i < n; i++) {
        uint32_t c = name[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (name[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | (c >> 12 & 0x3F)); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    *pidl = s;
    return S_OK;
}

/* No Explorer here: print the folder and the items asked for. With no items, the pidl itself is the item. */
HRESULT SHOpenFolderAndSelectItems(const char *pidlFolder, uint32_t cidl, const char **apidl, uint32_t flags)
{
    uint32_t i;
    if (!pidlFolder)
        return E_INVALIDARG;
    if (cidl == 0) {
        const char *slash = strrchr(pidlFolder, '/');
        const char *back = strrchr(pidlFolder, '\\');
        if (!slash || (back && back > slash))
            slash = back;
        if (slash)
            printf("SHOpenFolderAndSelectItems: folder %.*s item %s\n", (int)(slash == pidlFolder ? 1 : slash - pidlFolder), pidlFolder, slash + 1);
        else
            printf("SHOpenFolderAndSelectItems: folder . item %s\n", pidlFolder);
    } else {
        for (i = 0; i < cidl; i++)
            printf("SHOpenFolderAndSelectItems: folder %s item %s\n", pidlFolder, apidl[i] ? apidl[i] : "");
    }
    fflush(stdout);
    return S_OK;
}
