namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 调用
    /// </summary>
    public class FaultProcessUtility
    {
        /// <summary>
        /// Dll文件名
        /// </summary>
        private const string DLL_FILE_Fault = "FaultageProcessLibD.dll";

        /// <summary>
        /// 断层拆分
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="resultFile"></param>
        /// <param name="faultNames"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DLL_FILE_Fault, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "FaultsProcessSplit")]
        private static extern bool FaultsProcessSplit(string inputFile, string resultFile, string faultNames);

        /// <summary>
        /// 标注控制点
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="resultFile"></param>
        /// <param name="faultNames"></param>
        /// <param name="minWidth"></param>
        /// <param name="angle"></param>
        /// <param name="meshType"></param>
        /// <param name="bSplittingFirst"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DLL_FILE_Fault, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "FaultsProcessMarkName")]
        private static extern bool FaultsProcessMarkName(string inputFile, string resultFile, string faultNames, double minWidth, double angle, int meshType, bool bSplittingFirst);

        /// <summary>
        /// 断层拆分
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="resultFile"></param>
        /// <param name="faultNames"></param>
        public static bool ProcessSplit(string inputFile, string resultFile, string faultNames)
        {
            // Returns the native result unchanged; a false value is not turned into an exception,
            // so callers must check it.
            return FaultsProcessSplit(inputFile, resultFile, faultNames);
        }
        /// <summary>
        /// 标注控制点
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="resultFile"></param>
        /// <param name="faultNames"></param>
        /// <param name="minWidth"></param>
        /// <param name="angle"></param>
        /// <param name="meshType"></param>
        /// <param name="bSplittingFirst"></param>
        /// <returns></returns>
        public static bool ProcessMarkName(string inputFile, string resultFile, string faultNames, double minWidth, double angle, int meshType, bool bSplittingFirst=false)
        {
            // bSplittingFirst defaults to false, so a call that leaves it out labels names without
            // asking the native side to split first; minWidth, angle and meshType pass through
            // unchecked.
            return FaultsProcessMarkName(inputFile, resultFile, faultNames,  minWidth,  angle,  meshType,  bSplittingFirst);
        }
    }
}
