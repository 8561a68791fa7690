using System.Drawing;
using System.ComponentModel;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 断层振幅参数
    /// </summary>
    public class FaultAmplitudeParameter
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        [Category("\t\t数据")]
        [DisplayName("\t\t\t\t\t数据文件")]
        [ReadOnly(true)]
        public string SourceFile { get; set; }
        /// <summary>
        /// 输出文件
        /// </summary>
        [Category("\t\t数据")]
        [DisplayName("\t\t\t\t输出文件")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string DestFile { get; set; }
        /// <summary>
        /// 统计数据
        /// </summary>
        [Category("\t\t数据")]
        [DisplayName("\t\t\t统计数据")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string StatisticFile { get; set; }
        /// <summary>
        /// 断层图层
        /// </summary>
        [Category("\t\t数据")]
        [DisplayName("\t\t断层图层")]
        public string FaultLayer { get; set; } = "断层";
        /// <summary>
        /// 断层名称筛选
        /// </summary>
        [Category("\t\t数据")]
        [DisplayName("\t断层名称筛选")]
        public string FaultNames { get; set; } = string.Empty;
        /// <summary>
        /// 是否按等间隔计算
        /// </summary>
        [Category("\t计算方式")]
        [DisplayName("\t\t\t等间隔/测线")]
        public bool IsCalculateByStep { get; set; } = true;
        /// <summary>
        /// 等间隔
        /// </summary>
        [Category("\t计算方式")]
        [DisplayName("\t\t计算间隔")]
        public double CalculateStep { get; set; } = 100.0;
        /// <summary>
        /// 测线图层
        /// </summary>
        [Category("\t计算方式")]
        [DisplayName("\t测线图层")]
        public string SurveyLayer { get; set; } = "测线";
        /// <summary>
        /// 局部走向
        /// </summary>
        [Category("\t计算方式")]
        [DisplayName("局部走向")]
        public bool LocalFltDirect { get; set; } = false;
        /// <summary>
        /// 计算倾角
        /// </summary>
        [Category("\t计算方式")]
        [DisplayName("计算倾角")]
        public bool WithIncline { get; set; } = false;
        /// <summary>
        /// 倾角系数
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t倾角系数")]
        public double InclineScale { get; set; } = 10.0;
        /// <summary>
        /// 高低值分界
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t\t\t\t\t\t高低值分界")]
        public double DivideValue { get; set; } = 10;
        /// <summary>
        /// 柱子宽度
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t\t\t\t\t柱子宽度")]
        public double PillarWidth { get; set; } = 20;
        /// <summary>
        /// 柱子高度系数
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t\t\t\t柱子高度系数")]
        public double PillarScale { get; set; } = 10;
        /// <summary>
        /// 文字高度
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t\t\t文字高度")]
        public double TextHeight { get; set; } = 5;
        /// <summary>
        /// 高值颜色
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t\t高值颜色")]
        public int HeighColor { get; set; } = ColorTranslator.ToWin32(Color.Red);
        /// <summary>
        /// 低值颜色
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t低值颜色")]
        public int LowColor { get; set; } = ColorTranslator.ToWin32(Color.Blue);
        /// <summary>
        ///倾角颜色
        /// </summary>
        [Category("显示设置")]
        [DisplayName("\t倾角颜色")]
        public int InclineColor { get; set; } = ColorTranslator.ToWin32(Color.Blue);

    }
}
