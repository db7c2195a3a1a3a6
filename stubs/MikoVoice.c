/*
 * Stand-in for MikoVoice.dll, the speech device that Form020ScanIdCard calls.
 * Built as libMikoVoice.so beside TimeCard.exe. Instead of speaking, MikoVoiceOutSync writes the
 * UTF-16 text it is given as one UTF-8 line to standard output, and returns 0.
 */
#include <stdio.h>
#include <stdint.h>

int MikoVoiceOutSync(const uint16_t *text)
{
    for (; text && *text; text++) {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (text[1] - 0xDC00);
            text++;
        }
        if (c < 0x80) {
            putchar(c);
        } else if (c < 0x800) {
            putchar(0xC0 | c >> 6);
            putchar(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            putchar(0xE0 | c >> 12);
            putchar(0x80 | (c >> 6 & 0x3F));
            putchar(0x80 | (c & 0x3F));
        } else {
            putchar(0xF0 | c >> 18);
            putchar(0x80 | (c >> 12 & 0x3F));
            putchar(0x80 | (c >> 6 & 0x3F));
            putchar(0x80 | (c & 0x3F));
        }
    }
    putchar('\n');
    fflush(stdout);
    return 0;
}
