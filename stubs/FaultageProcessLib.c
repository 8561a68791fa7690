/* Stand-in for the maker's FaultageProcessLibD.dll, which can't be had: it neither splits faults
   nor places name labels. Each call copies inputFile to resultFile and appends one line with the
   other arguments it received, as tab-separated name=value pairs. */
#include "copy_file.h"

int FaultsProcessSplit(const char *inputFile, const char *resultFile, const char *faultNames)
{
    FILE *result = copy_file(inputFile, resultFile);
    if (result == NULL)
        return 0;
    fprintf(result, "faultNames=%s\n", faultNames);
    fclose(result);
    return 1;
}

int FaultsProcessMarkName(const char *inputFile, const char *resultFile, const char *faultNames,
                          double minWidth, double angle, int meshType, int bSplittingFirst)
{
    FILE *result = copy_file(inputFile, resultFile);
    if (result == NULL)
        return 0;
    fprintf(result, "faultNames=%s\tminWidth=%g\tangle=%g\tmeshType=%d\tbSplittingFirst=%d\n",
            faultNames, minWidth, angle, meshType, bSplittingFirst);
    fclose(result);
    return 1;
}
