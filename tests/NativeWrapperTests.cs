/*
 * Tests the P/Invoke wrappers through each call's return value, the files the native code writes,
 * and the UTF-16 text behind the pointers the geometry calls return. The expected files echo the
 * input and then list the parameters as key=value pairs. That shows each managed value reached the
 * native side under its own key.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using Xunit;

namespace Construction.BatchCreateMap.Tests
{
    /// <summary>
    /// The P/Invoke wrappers, run on the stand-ins built from stubs/.
    /// </summary>
    public class NativeWrapperTests
    {
        /// <summary>
        /// Each test gets a fresh temporary folder, since xUnit creates a new instance per test.
        /// </summary>
        private readonly string root = Directory.CreateTempSubdirectory().FullName;

        /// <summary>
        /// Writes the one-line fault file 断层.txt and returns its path, so each caller starts from
        /// the same input.
        /// </summary>
        private string Source()
        {
            string path = Path.Combine(root, "断层.txt");
            File.WriteAllText(path, "F1 0 0 100 50\n");
            return path;
        }

        [Fact]
        public void Create_PassesEveryParameterUnderItsOwnName()
        {
            var parameter = new FaultAmplitudeParameter
            {
                SourceFile = Source(),
                DestFile = Path.Combine(root, "dest.txt"),
                StatisticFile = Path.Combine(root, "statistic.txt"),
                FaultLayer = "断层A",
                IsCalculateByStep = false,
                CalculateStep = 1.5,
                DivideValue = 2.5,
                PillarWidth = 3.5,
                PillarScale = 4.5,
                TextHeight = 5.5,
                HeighColor = ColorTranslator.ToWin32(Color.Green),
                LowColor = ColorTranslator.ToWin32(Color.Yellow),
                LocalFltDirect = true,
                WithIncline = false,
                InclineScale = 6.5,
                InclineColor = ColorTranslator.ToWin32(Color.Purple),
                SurveyLayer = "测线B",
                FaultNames = "F1,F2",
            };

            Assert.True(FaultAmplitudeCreator.Create(parameter));

            Assert.Equal(File.ReadAllText(parameter.SourceFile), File.ReadAllText(parameter.DestFile));
            // Booleans arrive as 1 or 0 and doubles in short form, such as 1.5; all eighteen
            // parameters appear once each.
            Assert.Equal(
                $"inputFile={parameter.SourceFile}\nresultFile={parameter.DestFile}\nstatisticFile={parameter.StatisticFile}\n" +
                "faultLayer=断层A\ncalByStep=0\ncalStep=1.5\ndivideValue=2.5\npillarWidth=3.5\npillarScale=4.5\ntextHeight=5.5\n" +
                $"heighColor={0x008000}\nlowColor={0x00FFFF}\nbLocalFltDirect=1\nbWithIncline=0\ninclineScale=6.5\n" +
                $"inclineColor={0x800080}\nsurveyLayer=测线B\nfaultNames=F1,F2\n",
                File.ReadAllText(parameter.StatisticFile));

            // A missing source file makes Create return false.
            parameter.SourceFile = Path.Combine(root, "missing.txt");
            Assert.False(FaultAmplitudeCreator.Create(parameter));
        }

        [Fact]
        public void ProcessSplit_CopiesInputAndPassesFaultNames()
        {
            string result = Path.Combine(root, "split.txt");

            Assert.True(FaultProcessUtility.ProcessSplit(Source(), result, "F1"));

            Assert.Equal("F1 0 0 100 50\nfaultNames=F1\n", File.ReadAllText(result));
        }

        [Fact]
        public void ProcessMarkName_LeavesSplittingFirstOff()
        {
            string result = Path.Combine(root, "mark.txt");

            Assert.True(FaultProcessUtility.ProcessMarkName(Source(), result, "F2", 2.5, 45, 3));

            // The fields follow the names tab-separated; the wrapper takes no argument for
            // bSplittingFirst, and the test expects 0.
            Assert.Equal("F1 0 0 100 50\nfaultNames=F2\tminWidth=2.5\tangle=45\tmeshType=3\tbSplittingFirst=0\n",
                File.ReadAllText(result));
        }

        [Fact]
        public void GeometryCalls_ReturnUnicodeText()
        {
            // PtrToStringUni reads the returned pointer as UTF-16 up to its terminator. The test
            // expects dig-holes to echo its input and MergeCurve to join both curves with a
            // newline.
            Assert.Equal("<挖孔 id=\"1\"/>", Marshal.PtrToStringUni(GeometryLibCall.GeometryLibDigHoles("<挖孔 id=\"1\"/>")));
            Assert.Equal("等值线1\n等值线2", Marshal.PtrToStringUni(GeometryLibCall.MergeCurve("等值线1", "等值线2", "0")));
        }
    }
}
