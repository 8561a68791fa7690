/*
 * Creates fault amplitude output by passing the properties of a FaultAmplitudeParameter to the
 * native CreateFaultAmplitude export through platform invoke with the cdecl convention. Create is
 * the only public entry point, and it returns the native boolean result unchanged.
 */
using System.Runtime.InteropServices;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 断层振幅创建
    /// </summary>
    public class FaultAmplitudeCreator
    {
        /// <summary>
        /// Dll文件名
        /// </summary>
        private const string DLL_FILE_Fault = "FaultAmplitudeLib.dll";

        /// <summary>
        /// 创建断层振幅
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="resultFile"></param>
        /// <param name="faultLayer"></param>
        /// <returns></returns>
        [DllImport(DLL_FILE_Fault, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateFaultAmplitude")]
        private static extern bool CreateFaultAmplitude(
            string inputFile,
            string resultFile,
            string statisticFile,
            string faultLayer,
            bool calByStep,
            double calStep,
            double divideValue,
            double pillarWidth,
            double pillarScale,
            double textHeight,
            int heighColor,
            int lowColor,
            bool bLocalFltDirect,
            bool bWithIncline,
            double inclineScale,
            int inclineColor,
            string surveyLayer,
            string faultNames);

        public static bool Create(FaultAmplitudeParameter parameter)
        {
            // Arguments are positional and must follow the native signature's order, which is not
            // the property order of FaultAmplitudeParameter; for example, FaultNames goes last,
            // after SurveyLayer. No CharSet is set, so strings are marshalled as ANSI. Each bool
            // uses the default 4-byte BOOL marshalling.
            return CreateFaultAmplitude(
                parameter.SourceFile,
                parameter.DestFile,
                parameter.StatisticFile,
                parameter.FaultLayer,
                parameter.IsCalculateByStep,
                parameter.CalculateStep,
                parameter.DivideValue,
                parameter.PillarWidth,
                parameter.PillarScale,
                parameter.TextHeight,
                parameter.HeighColor,
                parameter.LowColor,
                parameter.LocalFltDirect,
                parameter.WithIncline,
                parameter.InclineScale,
                parameter.InclineColor,
                parameter.SurveyLayer,
                parameter.FaultNames);
        }
    }
}
