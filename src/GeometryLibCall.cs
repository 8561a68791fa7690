using System;
using System.Runtime.InteropServices;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 对于folder，进行过挖孔操作
    /// </summary>
    public class GeometryLibCall
    {
        /// <summary>
        ///Dll文件名
        /// </summary>
        private const string DLL_FILE = "GeometryLibD.dll";

        /// <summary>
        ///GeoSigmaDraw文件名
        /// </summary>
        private const string DLL_FILE_GeoSigmaDraw = "GeoSigmaDraw.dll";
        /// <summary>
        /// 挖孔 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        [DllImport(DLL_FILE, EntryPoint = "GeometryLibDigHoles", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GeometryLibDigHoles(string xml);

        /// <summary>
        /// 等值线相接
        /// </summary>
        /// <param name="curve1"></param>
        /// <param name="curve2"></param>
        /// <param name="mode">0:只做相接处理;1:增加曲线边界线;2:曲线边界线</param>
        /// <returns></returns>
        [DllImport(DLL_FILE_GeoSigmaDraw, EntryPoint = "MergeCurve", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr MergeCurve(string curve1, string curve2, string mode);
    }
}
