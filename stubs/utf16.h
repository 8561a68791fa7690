/* Stand-in helper shared by the geometry stand-ins: a UTF-16 result buffer kept until the next
   call, as the returned pointers must outlive the call. */
#ifndef UTF16_H
#define UTF16_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static uint16_t *utf16_result;

static size_t utf16_length(const uint16_t *text)
{
    size_t length = 0;
    while (text[length] != 0)
        length++;
    return length;
}

/* Replaces the kept buffer with one of the given length plus a terminating zero. */
static uint16_t *utf16_reserve(size_t length)
{
    free(utf16_result);
    utf16_result = malloc((length + 1) * sizeof(uint16_t));
    utf16_result[length] = 0;
    return utf16_result;
}

#endif
