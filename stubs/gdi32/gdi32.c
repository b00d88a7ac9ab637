/* Stand-in for the one gdi32.dll call the program makes (gdi32 is part of Windows, which is not
 * here). App.config maps gdi32.dll to this library under Mono. The font itself is loaded by
 * PrivateFontCollection, so this only reports one font added and hands back a non-null handle. */
#include <stddef.h>

void *AddFontMemResourceEx(void *pbFont, unsigned int cbFont, void *pdv, unsigned int *pcFonts)
{
    static int handle;
    (void)pdv;
    if (pbFont == NULL || cbFont == 0)
        return NULL;
    if (pcFonts != NULL)
        *pcFonts = 1;
    return &handle;
}
