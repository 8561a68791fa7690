namespace Construction.BatchCreateMap
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Grid settings edited in a property sheet; the step and node-count setters update each other,
    /// so the extent (XMin..YMax) must be set before M, N, XStep or YStep.
    /// </summary>
    public class GridCreateParameterBase
    {
        // 网格行数和列数（默认值分别为40和80）
        protected int m = 80;

        protected int n = 40;

        // 网格x、y方向的步长
        private double xStep;

        private double yStep;

        /// <summary>
        /// 成矿元素、学科名称或地理变量名称。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\t\t\t\t\t名称"), ReadOnly(true)]
        public string DataName { get; set; }

        /// <summary>
        /// 重新指定数据类型。
        /// </summary>
        [Browsable(false)]
        public GeoDataType DataType { get; set; }

        /// <summary>
        /// X方向网格数，反向更改XStep。默认为80
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\tX网格数"), ReadOnly(true)]
        public int M
        {
            get
            {
                return m;
            }
            set
            {
                m = value;
                // M counts nodes, so the extent spans M - 1 steps, as in ComputeStep.
                xStep = (XMax - XMin) / (value - 1);
            }
        }

        /// <summary>
        /// Y方向网格数，反向更改YStep。默认为40。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\tY网格数"), ReadOnly(true)]
        public int N
        {
            get
            {
                return n;
            }
            set
            {
                n = value;
                // N = 1 makes this an infinite or NaN step instead of throwing, since the division
                // is in double.
                yStep = (YMax - YMin) / (value - 1);
            }
        }

        /// <summary>
        /// 光滑后Y方向网格数。
        /// </summary>
        [Category("计算参数"), DisplayName("\t\t加密Y网格数"), ReadOnly(true)]
        public int RefinedN
        {
            get
            {
                int factor = (int)Math.Pow(2, Times);
                // Each pass halves the spacing between nodes, so n nodes become n*2^Times -
                // (2^Times - 1). With n = 40 and Times = 3: 40*8 - 7 = 313.
                return n * factor - (factor - 1);
            }
        }

        /// <summary>
        /// 光滑后X方向网格数。
        /// </summary>
        [Category("计算参数"), DisplayName("\t\t\t加密X网格数"), ReadOnly(true)]
        public int RefinedM
        {
            get
            {
                int factor = (int)Math.Pow(2, Times);
                return m * factor - (factor - 1);
            }
        }

        /// <summary>
        /// 光滑后Y方向步长。
        /// </summary>
        [Category("计算参数"), DisplayName("加密Y间隔"), ReadOnly(true)]
        public double RefinedYStep
        {
            get
            {
                // Matches RefinedN: with Times = 3 the step is one eighth of yStep.
                return yStep / Math.Pow(2, Times);
            }
        }

        /// <summary>
        /// 光滑后X方向步长。
        /// </summary>
        [Category("计算参数"), DisplayName("\t加密X间隔"), ReadOnly(true)]
        public double RefinedXStep
        {
            get
            {
                return xStep / Math.Pow(2, Times);
            }
        }

        /// <summary>
        /// X方向步长，反向更改M。
        /// </summary>
        [Category("\t\t参数"), DisplayName("\t\t\t\tX间隔")]
        public double XStep
        {
            get
            {
                return xStep;
            }
            set
            {
                xStep = value;
                // Node count including both ends, rounded to nearest: extent 100, step 30 gives
                // 3.33 + 1 + 0.5, which truncates to 4. A step of 0 gives infinity, which the cast
                // does not reject.
                m = (int)((XMax - XMin) / xStep + 1 + 0.5);
            }
        }

        /// <summary>
        /// Y方向步长，反向更改N。
        /// </summary>
        [Category("\t\t参数"), DisplayName("\t\tY间隔")]
        public double YStep
        {
            get
            {
                return yStep;
            }
            set
            {
                yStep = value;
                n = (int)((YMax - YMin) / yStep + 1 + 0.5);
            }
        }

        /// <summary>
        /// Z最小值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\tZ最小"), ReadOnly(true)]
        public double ZMin { get; set; } = 0;

        /// <summary>
        /// Z最大值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\tZ最大"), ReadOnly(true)]
        public double ZMax { get; set; } = 0;

        /// <summary>
        /// Y最大值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\tY最大"), ReadOnly(true)]
        public double YMax { get; set; } = -1;

        /// <summary>
        /// 加密次数。
        /// </summary>
        [Category("\t\t参数"), DisplayName("\t\t加密次数")]
        public int Times { get; set; } = 3;

        /// <summary>
        /// 光滑值。
        /// </summary>
        [Category("\t\t参数"), DisplayName("\t光滑度")]
        public int Smooth { get; set; } = 8;

        /// <summary>
        /// X最大值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\t\t\tX最大"), ReadOnly(true)]
        public double XMax { get; set; } = -1;

        /// <summary>
        /// X最小值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\t\t\t\tX最小"), ReadOnly(true)]
        public double XMin { get; set; } = -1;

        /// <summary>
        /// Y最小值。
        /// </summary>
        [Category("\t\t\t基础数据"), DisplayName("\t\t\t\t\tY最小"), ReadOnly(true)]
        public double YMin { get; set; } = -1;

        /// <summary>
        /// 根据X网格数计算步长，并据此计算Y网格数。
        /// </summary>
        public void ComputeStep()
        {
            // Treats M as a node count, so the step spans M - 1 intervals. The square cells make
            // yStep equal xStep, and N is then derived from the Y extent.
            xStep = (XMax - XMin) / (M - 1);
            yStep = xStep;
            n = (int)((YMax - YMin) / yStep + 1 + 0.5);
        }
    }
}
