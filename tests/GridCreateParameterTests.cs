/*
 * Tests GridCreateParameter's grid arithmetic: counts and steps derived from each other over the
 * extent, and the refined grid. They also cover a full write-and-read round trip of its INI file,
 * reading a hand-written UTF-16 file with blank values, and cloning. The last test checks that a
 * missing file or an empty path gives false.
 */
using System.IO;
using System.Text;

using Xunit;

namespace Construction.BatchCreateMap.Tests
{
    /// <summary>
    /// Grid arithmetic and the INI file that GridCreateParameter reads and writes.
    /// </summary>
    public class GridCreateParameterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty temporary
        /// folder as data root.
        /// </summary>
        private readonly string root = Directory.CreateTempSubdirectory().FullName;

        [Fact]
        public void GridCountsAndStepsAgree()
        {
            var parameter = new GridCreateParameter { XMin = 0, XMax = 100, YMin = 0, YMax = 50 };

            // Steps follow the counts over the extent: (100-0)/(11-1)=10 and (50-0)/(6-1)=10.
            parameter.M = 11;
            parameter.N = 6;
            Assert.Equal(10, parameter.XStep, 9);
            Assert.Equal(10, parameter.YStep, 9);

            // Setting a step recomputes the count the other way: 100/20+1=6 and 50/12.5+1=5.
            parameter.XStep = 20;
            parameter.YStep = 12.5;
            Assert.Equal(6, parameter.M);
            Assert.Equal(5, parameter.N);

            parameter.M = 21;
            // After M=21, ComputeStep gives XStep 100/20=5. The expected YStep of 5 and N of 11
            // (50/5+1) show Y following the X step.
            parameter.ComputeStep();
            Assert.Equal(5, parameter.XStep, 9);
            Assert.Equal(5, parameter.YStep, 9);
            Assert.Equal(11, parameter.N);

            // The refined grid has eight times the intervals: (21-1)*8+1=161 and (11-1)*8+1=81,
            // and its steps still span the full 100 by 50 extent.
            Assert.Equal(161, parameter.RefinedM);
            Assert.Equal(81, parameter.RefinedN);
            Assert.Equal(100, (parameter.RefinedM - 1) * parameter.RefinedXStep, 9);
            Assert.Equal(50, (parameter.RefinedN - 1) * parameter.RefinedYStep, 9);
        }

        [Fact]
        public void WriteThenRead_KeepsEverySavedValue()
        {
            var saved = new GridCreateParameter
            {
                DataRootPath = root,
                FilePath = Path.Combine("参数", "grid.ini"),
                Input = "散点.dat", Output = "结果.grd", Faultage = "断层.dat", Outline = "边界.dat", Contour = "等值线.dat",
                Smooth = 4, Times = 2, Auto = 1,
                XMin = 10, XMax = 110, YMin = 20, YMax = 70, ZMin = -5, ZMax = 5,
                CurveSpace = 2.5, LableSpace = 3,
                IsLableOutType = ConverLableType.与网格同步, LableOutMinValue = 1, LableOutMaxValue = 2,
                IsOutLineZ = ConverType.是, OutLineZ = 3,
                IsModelOutType = ConverGridType.剔除, ModelOutMinValue = 4, ModelOutMaxValue = 6,
                IsAddSlantWell = ConverType.否, DepthType = 2,
                IsConverType = ConverType.是, ConvergentFillValue = 7, ConvergentRadius = 8,
            };
            // With the 100 by 50 extent these counts give steps of 5, which are checked on the
            // read copy below.
            saved.M = 21;
            saved.N = 11;

            Assert.True(saved.WriteData());
            // WriteData resolves the relative FilePath against DataRootPath and stores the
            // absolute path back.
            Assert.Equal(Path.Combine(root, "参数", "grid.ini"), saved.FilePath);
            string text = File.ReadAllText(saved.FilePath);
            // Enum values are written by name, and the space before the equals sign is part of the
            // expected text.
            Assert.Contains("outType =与网格同步", text);
            Assert.Contains("outType =剔除", text);

            var read = new GridCreateParameter(saved.FilePath) { DataRootPath = root };
            Assert.True(read.ReadData());
            // Every public property is compared by reflection, so a property that is not both
            // saved and read fails here, with its name as the message.
            foreach (var property in typeof(GridCreateParameter).GetProperties())
            {
                Assert.True(Equals(property.GetValue(saved), property.GetValue(read)), property.Name);
            }
            Assert.Equal(5, read.XStep, 9);
        }

        [Fact]
        public void ReadData_HandWrittenFileWithBom_AndItsClone()
        {
            // Encoding.Unicode writes a UTF-16 byte order mark, which ReadData must handle;
            // several keys are present but blank.
            string path = Path.Combine(root, "grid.ini");
            File.WriteAllText(path,
                "[pages]\r\ninput=\r\noutput=\r\nfaultage=断层.dat\r\noutline=\r\ncontour=\r\nsmooth=8\r\nm=11\r\nn=6\r\ntimes=3\r\n" +
                "xmin=0\r\nymin=0\r\nxmax=100\r\nymax=50\r\nauto=0\r\n[curve]\r\ncurveSpace=\r\nlableSpace=\r\n[model]\r\noutType=抹平\r\n" +
                "[other]\r\ncreateType=\r\n[conver]\r\nconverType=是\r\n",
                Encoding.Unicode);

            var read = new GridCreateParameter(path) { DataRootPath = root };
            Assert.True(read.ReadData());
            Assert.Equal("断层.dat", read.Faultage);
            Assert.Equal(ConverGridType.抹平, read.IsModelOutType);
            Assert.Equal(ConverType.是, read.IsConverType);
            // The file has no key for the slant-well switch, yet the test expects 是.
            Assert.Equal(ConverType.是, read.IsAddSlantWell);

            GridCreateParameter clone = read.Clone();
            // The clone must carry both the counts and the steps derived from them: 100/(11-1)=10
            // and 50/(6-1)=10.
            foreach (GridCreateParameter parameter in new[] { read, clone })
            {
                Assert.Equal(11, parameter.M);
                Assert.Equal(6, parameter.N);
                Assert.Equal(10, parameter.XStep, 9);
                Assert.Equal(10, parameter.YStep, 9);
            }

            // A file with m and n but its extent left blank: the clone keeps m and n too.
            File.WriteAllText(path, File.ReadAllText(path).Replace("xmin=0\r\nymin=0\r\nxmax=100\r\nymax=50", "xmin=\r\nymin=\r\nxmax=\r\nymax="), Encoding.Unicode);
            read = new GridCreateParameter(path) { DataRootPath = root };
            Assert.True(read.ReadData());
            clone = read.Clone();
            Assert.Equal((11, 6), (read.M, read.N));
            Assert.Equal((11, 6), (clone.M, clone.N));
        }

        [Fact]
        public void MissingFileOrEmptyPath_ReturnsFalse()
        {
            // A missing file makes ReadData return false rather than throw, and an empty FilePath
            // makes WriteData return false.
            Assert.False(new GridCreateParameter("missing.ini") { DataRootPath = root }.ReadData());
            Assert.False(new GridCreateParameter(string.Empty) { DataRootPath = root }.WriteData());
        }
    }
}
