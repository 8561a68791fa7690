/* Stand-in for the maker's GeometryLibD.dll, which can't be had: it digs no holes.
   GeometryLibDigHoles returns a UTF-16 copy of the xml it is given. */
#include "utf16.h"

const uint16_t *GeometryLibDigHoles(const uint16_t *xml)
{
    size_t length = utf16_length(xml);
    return memcpy(utf16_reserve(length), xml, length * sizeof(uint16_t));
}
