/*
 * Holds the settings for one gridding and contouring run. The Category, DisplayName, Browsable and
 * ReadOnly attributes control how a property grid shows them. The settings persist to an INI-style
 * parameter file. ReadData resolves FilePath against DataRootPath and reads the [pages], [curve],
 * [model], [other] and [conver] sections into this class's and the base class's properties.
 * WriteData writes the same keys back, so the two methods must change together. Choice values are
 * stored by member name and parsed by GetValueByType. CreateType and IsAddSlantWell are stored as
 * integers. The copy constructor, which Clone uses, carries every property of this class over.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

using IniParser;
using IniParser.Model;

using UtfUnknown;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 网格化参数
    /// </summary>
    public class GridCreateParameter : GridCreateParameterBase
    {
        /// <summary>
        /// Read from and written to the [pages] auto key as an integer.
        /// </summary>
        [Category("\t文件")]
        [DisplayName("自动打开")]
        [Browsable(false)]
        public int Auto { get; set; } = 0;

        /// <summary>
        /// Stored by name under [curve] outType. Reading maps the text 是 and 与网格同步 to those members
        /// and any other text to 否.
        /// </summary>
        [Category("等值线")]
        [DisplayName("控制输出范围")]
        [ReadOnly(false)]
        public ConverLableType IsLableOutType { get; set; } = ConverLableType.否;

        /// <summary>
        /// This and LableOutMaxValue are stored as [curve] outMinValue and outMaxValue, and an
        /// empty value reads back as 0.
        /// </summary>
        [Category("等值线")]
        [DisplayName("最小值")]
        [ReadOnly(true)]
        public double LableOutMinValue { get; set; } = 0.0;

        [Category("等值线")]
        [DisplayName("最大值")]
        [ReadOnly(true)]
        public double LableOutMaxValue { get; set; } = 0.0;

        /// <summary>
        /// Stored by name under [conver] converType. Only the exact text 是 reads back as 是.
        /// </summary>
        [Category("收敛参数")]
        [DisplayName("是否收敛处理")]
        [ReadOnly(false)]
        public ConverType IsConverType { get; set; } = ConverType.否;

        [Category("收敛参数")]
        [DisplayName("收敛半径")]
        [ReadOnly(false)]
        public double ConvergentRadius { get; set; } = 10;

        [Category("收敛参数")]
        [DisplayName("收敛临界值")]
        [ReadOnly(false)]
        public double ConvergentFillValue { get; set; } = 0.0;

        /// <summary>
        /// Saved as (int)CreateType under [other] createType and cast back from that integer on
        /// read. An empty value restores XY.
        /// </summary>
        [Category("计算参数")]
        [DisplayName("网格化\t\t算法")]
        public ModelCreateType CreateType { get; set; } = ModelCreateType.XY;

        /// <summary>
        /// Persisted under the [curve] section together with OutLineZ.
        /// </summary>
        [Category("边界参数")]
        [DisplayName("\t是否计算边界Z值")]
        [ReadOnly(false)]
        public ConverType IsOutLineZ { get; set; } = ConverType.否;

        /// <summary>
        /// Stored by name under [model] outType. The text 抹平 or 剔除 selects that member, and
        /// anything else gives 否.
        /// </summary>
        [Category("计算参数")]
        [DisplayName("网格化输出控制")]
        [ReadOnly(false)]
        public ConverGridType IsModelOutType { get; set; } = ConverGridType.否;

        [Category("计算参数")]
        [DisplayName("最小值")]
        [ReadOnly(true)]
        public double ModelOutMinValue { get; set; } = 0.0;

        [Category("计算参数")]
        [DisplayName("最大值")]
        [ReadOnly(true)]
        public double ModelOutMaxValue { get; set; } = 0.0;

        [Category("\t文件")]
        [DisplayName("等值线")]
        [Browsable(false)]
        public string Contour { get; set; }

        [Category("\t文件")]
        [DisplayName("断层")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string Faultage { get; set; }

        /// <summary>
        /// May be relative to DataRootPath. ReadData combines the two without changing this
        /// property, while WriteData stores the combined path back here.
        /// </summary>
        [Category("\t文件")]
        [DisplayName("参数文件")]
        [Browsable(false)]
        public string FilePath { get; set; }

        [Category("\t文件")]
        [DisplayName("散点")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Input { get; set; }

        [Category("\t文件")]
        [DisplayName("\t\t边界")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string Outline { get; set; }

        [Category("\t文件")]
        [DisplayName("结果")]
        [Browsable(false)]
        public string Output { get; set; }

        /// <summary>
        /// A plain field so that ReadData can parse straight into it with double.TryParse. The
        /// default of 5 is also what an empty key restores.
        /// </summary>
        private double curveSpace = 5;
        [Category("等值线")]
        [DisplayName("\t等值线步长")]
        public double CurveSpace
        {
            get { return curveSpace; }
            set { curveSpace = value;}
        }

        /// <summary>
        /// An empty key restores this default of 5. Text that is not an integer makes
        /// Convert.ToInt32 throw during ReadData.
        /// </summary>
        private int lableSpace = 5;
        [Category("等值线")]
        [DisplayName("标注间隔")]
        public int LableSpace
        {
            get { return lableSpace; }
            set { lableSpace = value; }
        }
        [Category("边界参数")]
        [DisplayName("边界Z值")]
        [ReadOnly(false)]
        public double OutLineZ { get; set; }

        [Category("其它数据")]
        [DisplayName("深度类型")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int DepthType { get; set; }

        /// <summary>
        /// Prefix for relative parameter paths. It must be set before ReadData or WriteData,
        /// because both pass it to FilePath.StartsWith.
        /// </summary>
        [Browsable(false)]
        public string DataRootPath { get; set; }
        #region 构造
        /// <summary>
        /// 默认构造
        /// </summary>
        public GridCreateParameter()
        {
        }

        /// <summary>
        /// 赋值构造
        /// </summary>
        /// <param name="other"></param>
        public GridCreateParameter(GridCreateParameter other)
        {
            // A null source leaves every property at its declared default instead of throwing.
            if (other == null)
            {
                return;
            }
            // Any new property must also be copied here; otherwise Clone returns it at its default
            // value.
            Input = other.Input;
            Outline = other.Outline;
            Faultage = other.Faultage;
            Output = other.Output;
            Contour = other.Contour;
            Smooth = other.Smooth;
            Times = other.Times;
            XMin = other.XMin;
            YMin = other.YMin;
            XMax = other.XMax;
            YMax = other.YMax;
            ZMin = other.ZMin;
            ZMax = other.ZMax;
            Auto = other.Auto;

            CurveSpace = other.CurveSpace;
            LableSpace = other.LableSpace;

            XStep = other.XStep;
            YStep = other.YStep;

            FilePath = other.FilePath;

            CreateType = other.CreateType;
            DataRootPath = other.DataRootPath;

            IsModelOutType = other.IsModelOutType;
            ModelOutMaxValue = other.ModelOutMaxValue;
            ModelOutMinValue = other.ModelOutMinValue;
            IsLableOutType = other.IsLableOutType;
            LableOutMaxValue = other.LableOutMaxValue;
            LableOutMinValue = other.LableOutMinValue;
            DepthType = other.DepthType;
            
            IsConverType = other.IsConverType;
            ConvergentFillValue = other.ConvergentFillValue;
            ConvergentRadius = other.ConvergentRadius;
            // M and N are copied as they are: the XStep and YStep setters above derive them from
            // the extent, which gives 0 when the extent is blank.
            m = other.M;
            n = other.N;
            IsAddSlantWell = other.IsAddSlantWell;
            IsOutLineZ = other.IsOutLineZ;
            OutLineZ = other.OutLineZ; 
        }

        /// <summary>
        /// 通过文件名构造
        /// </summary>
        /// <param name="filePath"></param>
        public GridCreateParameter(string filePath)
        {
            // Only records the path. The settings keep their defaults until ReadData is called.
            FilePath = filePath;
        }
        #endregion

        /// <summary>
        /// Virtual so a subclass can return its own type. This version builds the copy through the
        /// copy constructor.
        /// </summary>
        public virtual GridCreateParameter Clone()
        {
            return new GridCreateParameter(this);
        }

        /// <summary>
        /// 是否添加井斜
        /// </summary>
        [Category("其它数据")]
        [DisplayName("是否生成井斜")]
        public ConverType IsAddSlantWell { get; set; } = ConverType.是;
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        public virtual bool ReadData()
        {
            string path = this.FilePath;
            // A FilePath that already starts with the root is used as it is; otherwise it is
            // joined to DataRootPath. Path.Combine returns FilePath unchanged when FilePath is
            // itself rooted.
            if (!this.FilePath.StartsWith(DataRootPath))
            {
                path = Path.Combine(DataRootPath, this.FilePath);
            }

            // A missing file returns false before any property is touched, so the object keeps its
            // previous values.
            if (!File.Exists(path))
            {
                return false;
            }

            var parser = new FileIniDataParser();
            // Files without a byte order mark are read with Encoding.Default, the encoding
            // WriteData uses, so the Chinese member names it wrote read back intact. A file that
            // has a byte order mark uses the detected encoding instead.
            Encoding encoding = Encoding.Default;
            DetectionResult detection = CharsetDetector.DetectFromFile(path);
            if (detection?.Detected != null && detection.Detected.HasBOM && detection.Detected.Encoding != null)
            {
                encoding = detection.Detected.Encoding;
            }
            IniData file = parser.ReadFile(path, encoding);

            Input = file["pages"]["input"];
            Output = file["pages"]["output"];
            Faultage = file["pages"]["faultage"];
            Outline = file["pages"]["outline"];
            Contour = file["pages"]["contour"];

            string smooth = file["pages"]["smooth"];
            // An empty value leaves the current Smooth unchanged. Text that is not an integer
            // throws FormatException here, unlike the coordinates below.
            if (smooth.Length>0)
            {
                Smooth = Convert.ToInt32(smooth);
            }

            string times = file["pages"]["times"];
            if (times.Length > 0)
            {
                Times = Convert.ToInt32(times);
            }

            // Coordinates parse with the current culture, the same culture string.Format used when
            // WriteData wrote them. Unparsable text becomes NaN instead of ending the read.
            string x1 = file["pages"]["xmin"];
            if (x1.Length > 0)
            {
                try
                {
                    XMin = Convert.ToDouble(x1);
                }
                catch
                {
                    XMin = double.NaN;
                }
            }

            string y1 = file["pages"]["ymin"];
            if (y1.Length>0)
            {
                try
                {
                    YMin = Convert.ToDouble(y1);
                }
                catch
                {
                    YMin = double.NaN;
                }
            }

            string x2 = file["pages"]["xmax"];
            if (x2.Length > 0)
            {
                try
                {
                    XMax = Convert.ToDouble(x2);
                }
                catch
                {
                    XMax = double.NaN;
                }
            }

            string y2 = file["pages"]["ymax"];
            if (y2.Length > 0)
            {
                try
                {
                    YMax = Convert.ToDouble(y2);
                }
                catch
                {
                    YMax = double.NaN;
                }
            }

            string M = file["pages"]["m"];
            if (M.Length > 0)
            {
                // The local string M hides the property, so the property has to be reached through
                // this.M. The file's grid counts are assigned after the extent has been read.
                this.M = Convert.ToInt32(M);
            }

            string N = file["pages"]["n"];
            if (N.Length > 0)
            {
                this.N = Convert.ToInt32(N);
            }

            string zmin = file["pages"]["zmin"];
            // These two keys also allow null, not just empty text.
            if (!string.IsNullOrEmpty(zmin))
            {
                try
                {
                    ZMin = Convert.ToDouble(zmin);
                }
                catch
                {
                    ZMin = double.NaN;
                }
            }

            string zmax = file["pages"]["zmax"];
            if (!string.IsNullOrEmpty(zmax))
            {
                try
                {
                    ZMax = Convert.ToDouble(zmax);
                }
                catch
                {
                    ZMax = double.NaN;
                }
            }
            


            string auto = file["pages"]["auto"];
            if (auto.Length > 0)
            {
                Auto = Convert.ToInt32(auto);
            }

            string curveSpace = file["curve"]["curveSpace"];
            if (curveSpace.Length > 0)
            {
                // TryParse writes 0 into the field when it fails, so the failure branch replaces
                // that with NaN. For example, "abc" gives NaN, while an empty value gives 5.
                if(!double.TryParse(curveSpace, out this.curveSpace))
                {
                    this.curveSpace = double.NaN;
                }
            }
            else
            {
                this.curveSpace = 5;
            }
            string lableSpace = file["curve"]["lableSpace"];
            if (lableSpace.Length > 0)
            {
                this.lableSpace = Convert.ToInt32(lableSpace);
            }
            else
            {
                this.lableSpace = 5;
            }
            string createType = file["other"]["createType"];
            if (createType.Length > 0)
            {
                // Reads back the integer that WriteData stores. For example, createType=1 gives
                // (ModelCreateType)1.
                CreateType = (ModelCreateType)Convert.ToInt32(createType);
            }
            else
            {
                CreateType = ModelCreateType.XY;
            }

            // IsAddSlantWell is read twice. The second read below overwrites this text-based
            // result by parsing the integer that WriteData writes.
            string addSlantWell = file["other"]["IsAddSlantWell"];
            if (string.IsNullOrEmpty(addSlantWell))
            {
                addSlantWell = "是";
            }
            IsAddSlantWell = GetValueByType<ConverType>(addSlantWell);

            // Each remaining key follows the same pattern. An empty value is replaced by a default
            // text, "0" or "否", before GetValueByType converts it. A blank entry therefore yields
            // 0 or 否 and does not throw.
            string value = file["other"]["DepthType"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            DepthType = GetValueByType<int>(value);

            value = file["curve"]["outType"];
            if (string.IsNullOrEmpty(value))
            {
                value = "否";
            }
             IsLableOutType = GetValueByType<ConverLableType>(value);

            value = file["curve"]["outMinValue"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            LableOutMinValue = GetValueByType<double>(value);

            value = file["curve"]["outMaxValue"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            LableOutMaxValue = GetValueByType<double>(value);

            value = file["model"]["outType"];
            if (string.IsNullOrEmpty(value))
            {
                value = "否";
            }
            IsModelOutType = GetValueByType<ConverGridType>(value);

            value = file["model"]["outMinValue"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            ModelOutMinValue = GetValueByType<double>(value);

            value = file["model"]["outMaxValue"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            ModelOutMaxValue = GetValueByType<double>(value);

            value = file["conver"]["converType"];
            if (string.IsNullOrEmpty(value))
            {
                value = "否";
            }
            IsConverType = GetValueByType<ConverType>(value);

            // An empty radius becomes 0 here, not the property's declared default of 10.
            value = file["conver"]["convergentRadius"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            ConvergentRadius = GetValueByType<double>(value);

            value = file["conver"]["convergentFillValue"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            ConvergentFillValue = GetValueByType<double>(value);


            // Boundary Z settings come from the [curve] section, where WriteData puts them.
            value = file["curve"]["IsOutLineZ"];
            if (string.IsNullOrEmpty(value))
            {
                value = "否";
            }
            IsOutLineZ = GetValueByType<ConverType>(value);

            value = file["curve"]["OutLineZ"];
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }
            OutLineZ = GetValueByType<double>(value);

            // This assignment is the one that holds. An empty key gives (ConverType)1, and text
            // that is not an integer throws FormatException.
            addSlantWell = file["other"]["IsAddSlantWell"];
            if (string.IsNullOrEmpty(addSlantWell))
            {
                addSlantWell = "1";
            }
            IsAddSlantWell = (ConverType)Convert.ToInt32(addSlantWell);

            return true;
        }

        /// <summary>
        /// Converts trimmed text to T by testing T against each supported type in turn. double and
        /// int use Convert with the current culture and give 0 for empty text. The three enums
        /// match exact member names and fall back to 否. Any other T yields default(T). The input
        /// must not be null, because Trim is called on it first.
        /// </summary>
        private T GetValueByType<T>(string input)
        {
            // Trimming lets values that have stray spaces, such as lines written as "outMaxValue
            // ={25} ", still convert or match.
            input = input.Trim();
            object res = default(T);
            if (typeof(T) == typeof(double))
            {
                if (string.IsNullOrEmpty(input))
                {
                    res = 0.0;
                }
                else
                {
                    res = Convert.ToDouble(input);
                }
            }
            if (typeof(T) == typeof(int))
            {
                if (string.IsNullOrEmpty(input))
                {
                    res = 0;
                }
                else
                {
                    res = Convert.ToInt32(input);
                }
            }
            if (typeof(T) == typeof(ConverType))
            {
                // For example, " 是 " becomes 是 after trimming, while "1" or "yes" becomes 否.
                if (input.Equals("是"))
                {
                    res = ConverType.是;
                }
                else
                {
                    res = ConverType.否;
                }
            }
            if (typeof(T) == typeof(ConverLableType))
            {
                if (input.Equals("是"))
                {
                    res = ConverLableType.是;
                }
                else if (input.Equals("与网格同步"))
                {
                    res = ConverLableType.与网格同步;
                }
                else
                {
                    res = ConverLableType.否;
                }
            }
            if (typeof(T) == typeof(ConverGridType))
            {
                if (input.Equals("抹平"))
                {
                    res = ConverGridType.抹平;
                }
                else if (input.Equals("剔除"))
                {
                    res = ConverGridType.剔除;
                }
                else
                {
                    res = ConverGridType.否;
                }
            }

            // Each branch stores a boxed value of exactly type T, so this unboxing cast succeeds.
            return (T)res;
        }

        /// <summary>
        /// 输出数据
        /// </summary>
        /// <returns></returns>
        public virtual bool WriteData()
        {
            string filePath = FilePath;
            // Without a path, nothing is written and the method returns false.
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }

            // Only a path outside DataRootPath is rebased, stored back into FilePath and given its
            // parent folder. A path already under the root is written directly, so its folder must
            // already exist.
            if (!FilePath.StartsWith(DataRootPath))
            {
                filePath = Path.Combine(DataRootPath, FilePath);
                FilePath = filePath;

                var writerPath = Directory.GetParent(FilePath).FullName;
                if (!Directory.Exists(writerPath))
                {
                    Directory.CreateDirectory(writerPath);
                }
            }
            // Passing false for append overwrites any existing parameter file.
            using (var sWriter = new StreamWriter(filePath, false, System.Text.Encoding.Default))
            {
                // Placeholders follow argument order, except DepthType: it is argument 31 but is
                // written under [other], before the [conver] section. CreateType and
                // IsAddSlantWell are written as integers, and the other enums are written by name.
                // A new key needs an argument, a placeholder and a matching read in ReadData.
                string headstr = string.Format("[pages]\r\ninput={0}\r\noutput={1}\r\nfaultage={2}\r\noutline={3}\r\ncontour={4}\r\nsmooth={5}\r\nm={6}\r\nn={7}\r\ntimes={8}\r\nxmin={9}\r\nymin={10}\r\nxmax={11}\r\nymax={12}\r\nauto={13}\r\nzmin={14}\r\nzmax={15}\r\n[curve]\r\ncurveSpace={16}\r\nlableSpace={17}\r\noutType ={18}\r\noutMinValue ={19}\r\noutMaxValue ={20} \r\nIsOutLineZ ={21}\r\nOutLineZ ={22}\r\n[model]\r\noutType ={23}\r\noutMinValue ={24}\r\noutMaxValue ={25} \r\n[other]\r\ncreateType={26}\r\n\r\nIsAddSlantWell={27}\r\nDepthType={31}\r\n[conver]\r\nconverType={28}\r\nconvergentFillValue ={29}\r\nconvergentRadius ={30}", Input, Output, Faultage, Outline, Contour, Smooth, M, N, Times, XMin, YMin, XMax, YMax, Auto,ZMin,ZMax,CurveSpace,LableSpace,IsLableOutType,LableOutMinValue,LableOutMaxValue,IsOutLineZ,OutLineZ,IsModelOutType,ModelOutMinValue,ModelOutMaxValue,(int)CreateType,(int)IsAddSlantWell,IsConverType,ConvergentFillValue,ConvergentRadius,DepthType);
                sWriter.Write(headstr);
            }

            return true;
        }
    }
}
