using System;
using System.Collections.Generic;

namespace CxModel.Model
{
    /// <summary>
    /// The part a sheet row plays in its zone.
    /// </summary>
    public enum ZoneType
    {
        MainRow,
        HeadRow,
        FootRow,
        PageHeaderRow,
        PageRow,
        TableRow,
    }

    /// <summary>
    /// One sheet row: ID is the row number, Zone the zone it belongs to.
    /// </summary>
    public class ZoneRow
    {
        public int ID { get; set; }
        public string DistintID { get; set; }
        public Zone Zone { get; set; }
        public ZoneType ZoneType { get; set; }
        public bool 自动扩大 { get; set; }
        public bool 填充至底部 { get; set; }
    }

    /// <summary>
    /// A zone of the main sheet with its band options; ChildRow holds the zones nested in it.
    /// </summary>
    public class Zone
    {
        public Guid ID { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public string DistintID { get; set; }
        public string SourceName { get; set; }
        public int SourceNameXh { get; set; }
        public DataFilter dataFilter { get; set; }
        public List<Zone> ChildRow { get; set; } = new List<Zone>();
        public bool IsHeadRow { get; set; }
        public bool IsFootRow { get; set; }
        public bool 从新页开始 { get; set; }
        public bool 允许跨页断行 { get; set; }
        public bool 子项明细为空 { get; set; }
        public bool 数据区不显示 { get; set; }
        public string 数据区不显示选项 { get; set; }
        public bool 数据源为空标题显示 { get; set; }
        public bool 标题每页显示 { get; set; }
        public bool 脚注每页显示 { get; set; }
    }
}
