/* Stand-in for the maker's FaultAmplitudeLib.dll, which can't be had: it computes no fault
   throws or pillar charts. CreateFaultAmplitude copies inputFile to resultFile and writes each
   argument it received to statisticFile as a name=value line. */
#include "copy_file.h"

int CreateFaultAmplitude(const char *inputFile, const char *resultFile, const char *statisticFile,
                         const char *faultLayer, int calByStep, double calStep, double divideValue,
                         double pillarWidth, double pillarScale, double textHeight, int heighColor,
                         int lowColor, int bLocalFltDirect, int bWithIncline, double inclineScale,
                         int inclineColor, const char *surveyLayer, const char *faultNames)
{
    FILE *result = copy_file(inputFile, resultFile);
    if (result == NULL)
        return 0;
    fclose(result);
    FILE *stat = fopen(statisticFile, "wb");
    if (stat == NULL)
        return 0;
    fprintf(stat,
            "inputFile=%s\nresultFile=%s\nstatisticFile=%s\nfaultLayer=%s\ncalByStep=%d\n"
            "calStep=%g\ndivideValue=%g\npillarWidth=%g\npillarScale=%g\ntextHeight=%g\n"
            "heighColor=%d\nlowColor=%d\nbLocalFltDirect=%d\nbWithIncline=%d\ninclineScale=%g\n"
            "inclineColor=%d\nsurveyLayer=%s\nfaultNames=%s\n",
            inputFile, resultFile, statisticFile, faultLayer, calByStep, calStep, divideValue,
            pillarWidth, pillarScale, textHeight, heighColor, lowColor, bLocalFltDirect,
            bWithIncline, inclineScale, inclineColor, surveyLayer, faultNames);
    fclose(stat);
    return 1;
}
