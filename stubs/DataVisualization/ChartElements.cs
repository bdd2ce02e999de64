// Plain stand-in for the framework's chart control (System.Windows.Forms.DataVisualization):
// Mono's build of it cannot run these charts (Legends and Titles stay null, DataBindXY and HitTest
// throw). These are the chart elements and their collections, only the members the charts use.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// 图表类型
    /// </summary>
    public enum SeriesChartType
    {
        Column,
        StackedColumn,
        StackedColumn100,
        StackedArea,
        Pie,
        Doughnut
    }

    /// <summary>
    /// 调色板
    /// </summary>
    public enum ChartColorPalette
    {
        Pastel
    }

    /// <summary>
    /// 图例分隔线样式
    /// </summary>
    public enum LegendSeparatorStyle
    {
        None,
        ThickLine
    }

    /// <summary>
    /// 带名称的图表元素
    /// </summary>
    public abstract class ChartNamedElement
    {
        private string _name = string.Empty;

        /// <summary>
        /// 所属图表，加入集合时设置
        /// </summary>
        internal Chart Chart { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get => _name;
            set { _name = value; Invalidate(); }
        }

        /// <summary>
        /// 通知图表重绘
        /// </summary>
        internal void Invalidate()
        {
            Chart?.Invalidate();
        }
    }

    /// <summary>
    /// 可按名称索引的图表元素集合
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// Asking this collection for a name it does not hold gives null in this stub, whereas the
        /// framework's collection throws an ArgumentException. Adding or setting an element whose
        /// name is already in the collection is accepted here, whereas the framework throws.
        /// </summary>
        private readonly Chart _chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            _chart = chart;
        }

        /// <summary>
        /// 按名称取元素，没有时为 null
        /// </summary>
        public T this[string name] => Items.FirstOrDefault(e => e.Name == name);

        protected override void InsertItem(int index, T item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = _chart;
            base.SetItem(index, item);
            _chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            Items[index].Chart = null;
            base.RemoveItem(index);
            _chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (var item in Items)
            {
                item.Chart = null;
            }
            base.ClearItems();
            _chart.Invalidate();
        }
    }

    /// <summary>
    /// 绘图区集合
    /// </summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart) { }
    }

    /// <summary>
    /// 序列集合
    /// </summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }
    }

    /// <summary>
    /// 图例集合
    /// </summary>
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart) { }
    }

    /// <summary>
    /// 标题集合
    /// </summary>
    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }
    }

    /// <summary>
    /// 绘图区
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        /// <summary>
        /// 三维样式（只保存，不绘制三维）
        /// </summary>
        public ChartArea3DStyle Area3DStyle { get; set; } = new ChartArea3DStyle();

        /// <summary>
        /// X 轴
        /// </summary>
        public Axis AxisX { get; set; } = new Axis();

        /// <summary>
        /// 绘图区在图表中的位置（百分比）
        /// </summary>
        public ElementPosition Position { get; set; } = new ElementPosition();
    }

    /// <summary>
    /// 绘图区三维样式
    /// </summary>
    public class ChartArea3DStyle
    {
        /// <summary>
        /// 是否启用三维
        /// </summary>
        public bool Enable3D { get; set; }
    }

    /// <summary>
    /// 坐标轴
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// 标签间隔，0 为自动
        /// </summary>
        public double Interval { get; set; }

        /// <summary>
        /// 轴标题
        /// </summary>
        public string Title { get; set; } = string.Empty;

        /// <summary>
        /// 轴标题对齐
        /// </summary>
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;

        /// <summary>
        /// 标签样式
        /// </summary>
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
    }

    /// <summary>
    /// 轴标签样式
    /// </summary>
    public class LabelStyle
    {
        /// <summary>
        /// 标签旋转角度
        /// </summary>
        public int Angle { get; set; }
    }

    /// <summary>
    /// 元素位置（百分比）
    /// </summary>
    public class ElementPosition
    {
        /// <summary>
        /// 是否自动布局
        /// </summary>
        public bool Auto { get; set; } = true;

        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }

    /// <summary>
    /// 数据序列
    /// </summary>
    public class Series : ChartNamedElement
    {
        private SeriesChartType _chartType = SeriesChartType.Column;
        private Color _color = Color.Empty;
        private int _borderWidth = 1;
        private bool _isValueShownAsLabel;
        private string _legendText = string.Empty;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// 图表类型
        /// </summary>
        public SeriesChartType ChartType
        {
            get => _chartType;
            set { _chartType = value; Invalidate(); }
        }

        /// <summary>
        /// 所在绘图区名称
        /// </summary>
        public string ChartArea { get; set; } = string.Empty;

        /// <summary>
        /// 所在图例名称
        /// </summary>
        public string Legend { get; set; } = string.Empty;

        /// <summary>
        /// 颜色，为空时由调色板取色
        /// </summary>
        public Color Color
        {
            get => _color;
            set { _color = value; Invalidate(); }
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        public int BorderWidth
        {
            get => _borderWidth;
            set { _borderWidth = value; Invalidate(); }
        }

        /// <summary>
        /// 是否显示数值标签
        /// </summary>
        public bool IsValueShownAsLabel
        {
            get => _isValueShownAsLabel;
            set { _isValueShownAsLabel = value; Invalidate(); }
        }

        /// <summary>
        /// X 值是否按序号排列（本替代件总是按序号绘制）
        /// </summary>
        public bool IsXValueIndexed { get; set; }

        /// <summary>
        /// 自定义属性（只保存）
        /// </summary>
        public string CustomProperties { get; set; } = string.Empty;

        /// <summary>
        /// 图例文字，为空时用名称
        /// </summary>
        public string LegendText
        {
            get => _legendText;
            set { _legendText = value; Invalidate(); }
        }

        /// <summary>
        /// 数据点
        /// </summary>
        public DataPointCollection Points { get; }
    }

    /// <summary>
    /// 数据点集合
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series _series;

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        /// <summary>
        /// 添加一个点，AxisLabel 为 X 值的文字
        /// </summary>
        public int AddXY(object xValue, object yValue)
        {
            Add(CreatePoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// 清空后按 X、Y 值序列绑定数据点
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            var xs = xValue.Cast<object>().ToArray();
            var ys = yValues.Select(y => y.Cast<object>().ToArray()).ToArray();
            for (int i = 0; i < xs.Length; i++)
            {
                var point = CreatePoint(xs[i], null);
                point.YValues = ys.Select(y => Convert.ToDouble(y[i])).ToArray();
                Add(point);
            }
        }

        private static DataPoint CreatePoint(object xValue, object yValue)
        {
            var point = new DataPoint
            {
                AxisLabel = Convert.ToString(xValue),
                XValue = xValue is string ? 0 : Convert.ToDouble(xValue),
                YValues = new[] { yValue == null ? 0 : Convert.ToDouble(yValue) }
            };
            return point;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = _series;
            base.InsertItem(index, item);
            _series.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            item.Series = _series;
            base.SetItem(index, item);
            _series.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            Items[index].Series = null;
            base.RemoveItem(index);
            _series.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (var item in Items)
            {
                item.Series = null;
            }
            base.ClearItems();
            _series.Invalidate();
        }
    }

    /// <summary>
    /// 数据点
    /// </summary>
    public class DataPoint
    {
        private string _axisLabel = string.Empty;
        private double[] _yValues = { 0 };
        private Color _color = Color.Empty;
        private Color _borderColor = Color.Empty;
        private string _legendText = string.Empty;
        private bool? _isValueShownAsLabel;
        private Color _labelForeColor = Color.Black;

        /// <summary>
        /// 所属序列，加入集合时设置
        /// </summary>
        internal Series Series { get; set; }

        /// <summary>
        /// 轴标签
        /// </summary>
        public string AxisLabel
        {
            get => _axisLabel;
            set { _axisLabel = value; Invalidate(); }
        }

        /// <summary>
        /// X 值
        /// </summary>
        public double XValue { get; set; }

        /// <summary>
        /// Y 值
        /// </summary>
        public double[] YValues
        {
            get => _yValues;
            set { _yValues = value; Invalidate(); }
        }

        /// <summary>
        /// 颜色，为空时用序列颜色或调色板
        /// </summary>
        public Color Color
        {
            get => _color;
            set { _color = value; Invalidate(); }
        }

        /// <summary>
        /// 边框颜色，为空或透明时不画边框
        /// </summary>
        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 图例文字
        /// </summary>
        public string LegendText
        {
            get => _legendText;
            set { _legendText = value; Invalidate(); }
        }

        /// <summary>
        /// 是否显示数值标签，未设置时取序列的设置
        /// </summary>
        public bool IsValueShownAsLabel
        {
            get => _isValueShownAsLabel ?? (Series?.IsValueShownAsLabel ?? false);
            set { _isValueShownAsLabel = value; Invalidate(); }
        }

        /// <summary>
        /// 标签文字颜色，透明时不显示
        /// </summary>
        public Color LabelForeColor
        {
            get => _labelForeColor;
            set { _labelForeColor = value; Invalidate(); }
        }

        private void Invalidate()
        {
            Series?.Invalidate();
        }
    }

    /// <summary>
    /// 图例
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Legend()
        {
        }

        public Legend(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 表头分隔线样式（本替代件不画表头）
        /// </summary>
        public LegendSeparatorStyle HeaderSeparator { get; set; }
    }

    /// <summary>
    /// 标题
    /// </summary>
    public class Title : ChartNamedElement
    {
        private string _text = string.Empty;
        private Font _font = new Font("Microsoft Sans Serif", 8F);

        public Title(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        public string Text
        {
            get => _text;
            set { _text = value; Invalidate(); }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        public Font Font
        {
            get => _font;
            set { _font = value; Invalidate(); }
        }
    }

    /// <summary>
    /// 命中测试结果
    /// </summary>
    public class HitTestResult
    {
        /// <summary>
        /// 命中的序列，未命中为 null
        /// </summary>
        public Series Series { get; internal set; }

        /// <summary>
        /// 命中的点序号，未命中为 -1
        /// </summary>
        public int PointIndex { get; internal set; } = -1;
    }
}
