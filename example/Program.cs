/*
 * Reads a grid parameter file and prints its grid size and steps. It saves a clone of the
 * parameters beside it, then runs each fault and geometry wrapper on one data file and prints what
 * each returns. Exit code 2 means a wrong argument count, 1 an unreadable parameter file, and 0 a
 * finished run, even when a wrapper reports false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Construction.BatchCreateMap;

namespace Construction.BatchCreateMap.Example
{
    /// <summary>
    /// 示例：读取网格化参数并调用各个本地库。
    /// Usage: dotnet run --project example -- PARAMETER_FILE DATA_FILE
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- PARAMETER_FILE DATA_FILE");
                return 2;
            }
            // Both paths are made absolute, so GetDirectoryName yields the parameter file's real
            // folder, which becomes the DataRootPath below.
            string parameterFile = Path.GetFullPath(args[0]);
            string dataFile = Path.GetFullPath(args[1]);
            string folder = Path.GetDirectoryName(parameterFile);

            var parameter = new GridCreateParameter(parameterFile) { DataRootPath = folder };
            if (!parameter.ReadData())
            {
                Console.Error.WriteLine("cannot read " + parameterFile);
                return 1;
            }
            Console.WriteLine($"M={parameter.M} N={parameter.N} XStep={parameter.XStep} YStep={parameter.YStep} RefinedM={parameter.RefinedM} RefinedN={parameter.RefinedN}");

            // The clone gets its own ".copy.ini" path, so WriteData leaves the file just read
            // untouched; for example, grid.ini is copied to grid.copy.ini.
            GridCreateParameter copy = parameter.Clone();
            copy.FilePath = Path.Combine(folder, Path.GetFileNameWithoutExtension(parameterFile) + ".copy.ini");
            Console.WriteLine($"WriteData {copy.FilePath}: {copy.WriteData()}");

            Console.WriteLine("ProcessSplit: " + FaultProcessUtility.ProcessSplit(dataFile, dataFile + ".split.out", "F1"));
            // The numbers are minimum width 10, angle 0 and mesh type 0, in the order the wrapper
            // tests check them.
            Console.WriteLine("ProcessMarkName: " + FaultProcessUtility.ProcessMarkName(dataFile, dataFile + ".mark.out", "F1", 10, 0, 0));

            var amplitude = new FaultAmplitudeParameter
            {
                SourceFile = dataFile,
                DestFile = dataFile + ".amplitude.out",
                StatisticFile = dataFile + ".statistic.out",
            };
            Console.WriteLine("FaultAmplitudeCreator.Create: " + FaultAmplitudeCreator.Create(amplitude));

            string text = File.ReadAllText(dataFile);
            // The wrappers return pointers to UTF-16 text, read here as strings; MergeCurve gets
            // the file's text as both curves.
            Console.WriteLine("GeometryLibDigHoles: " + Marshal.PtrToStringUni(GeometryLibCall.GeometryLibDigHoles(text)));
            Console.WriteLine("MergeCurve: " + Marshal.PtrToStringUni(GeometryLibCall.MergeCurve(text, text, "0")));
            return 0;
        }
    }
}
