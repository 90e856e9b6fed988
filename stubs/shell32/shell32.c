/* Stand-in for Windows' shell32.dll on Linux, with the one function that the program calls:
   SHGetKnownFolderPath, for the Downloads folder only. The path is $XDG_DOWNLOAD_DIR, else
   $HOME/Downloads, handed back as a UTF-16 string allocated with malloc, which the caller frees. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

/* 374DE290-123F-4565-9164-39C4925E467B */
static const GUID FOLDERID_Downloads =
    { 0x374DE290, 0x123F, 0x4565, { 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B } };

#define E_FAIL 0x80004005
#define E_INVALIDARG 0x80070057

int SHGetKnownFolderPath(const GUID *rfid, uint32_t flags, void *token, uint16_t **path)
{
    *path = NULL;
    if (memcmp(rfid, &FOLDERID_Downloads, sizeof(GUID)) != 0)
        return (int)E_INVALIDARG;

    char buf[4096];
    const char *dir = getenv("XDG_DOWNLOAD_DIR");
    if (dir == NULL || *dir == '\0') {
        const char *home = getenv("HOME");
        if (home == NULL)
            return (int)E_FAIL;
        snprintf(buf, sizeof buf, "%s/Downloads", home);
        dir = buf;
    }

    size_t inLeft = strlen(dir), outLeft = (inLeft + 1) * 2;
    uint16_t *out = malloc(outLeft);
    char *in = (char *)dir, *o = (char *)out;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    if (out == NULL || cd == (iconv_t)-1 || iconv(cd, &in, &inLeft, &o, &outLeft) == (size_t)-1) {
        if (cd != (iconv_t)-1)
            iconv_close(cd);
        free(out);
        return (int)E_FAIL;
    }
    iconv_close(cd);
    *(uint16_t *)o = 0;
    *path = out;
    return 0;
}
