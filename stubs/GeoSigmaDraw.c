/* Stand-in for the maker's GeoSigmaDraw.dll, which can't be had: it joins no contours.
   MergeCurve returns, in UTF-16, curve1, a new line and curve2; mode is not used. */
#include "utf16.h"

const uint16_t *MergeCurve(const uint16_t *curve1, const uint16_t *curve2, const uint16_t *mode)
{
    (void)mode;
    size_t length1 = utf16_length(curve1), length2 = utf16_length(curve2);
    uint16_t *result = utf16_reserve(length1 + 1 + length2);
    memcpy(result, curve1, length1 * sizeof(uint16_t));
    result[length1] = '\n';
    memcpy(result + length1 + 1, curve2, length2 * sizeof(uint16_t));
    return result;
}
