// Stand-in for the platform (host program): the well data views (point and interval rows of
// well tables, marker and track records read from them).

using System.Collections.Generic;
using TGSProjectManage;

namespace TGS.GeoBaseData
{
    public enum SortOrder
    {
        Ascend,
    }

    /// <summary>
    /// A row of a well's point table.
    /// </summary>
    public interface IPoint
    {
        /// <summary>
        /// The measured depth.
        /// </summary>
        double getDepth();
    }

    public interface IPointList
    {
        List<IPoint> getAllPoint();
    }

    /// <summary>
    /// A row of a well's interval table.
    /// </summary>
    public interface IRange
    {
        double getTopDepth();

        double getBottomDepth();

        object getValue(string fieldName);
    }

    public interface IRangeList
    {
        List<IRange> getAllRange(SortOrder order);
    }

    /// <summary>
    /// A marker (well top) read from a row of a marker table.
    /// </summary>
    public class MarkData
    {
        public MarkData(IPoint point)
        {
            WellDataPoint row = (WellDataPoint)point;
            Name = row.Name;
            Md = row.Md;
            X = row.X;
            Y = row.Y;
            Tvdss = row.Tvdss;
        }

        public string Name { get; private set; }

        public double Md { get; private set; }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Tvdss { get; private set; }
    }

    /// <summary>
    /// A track station read from a row of a track table.
    /// </summary>
    public class WellTrackData
    {
        public WellTrackData(IPoint point)
        {
            WellDataPoint row = (WellDataPoint)point;
            X = row.X;
            Y = row.Y;
            Tvd = row.Tvd;
            Tvdss = row.Tvdss;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Tvd { get; private set; }

        public double Tvdss { get; private set; }
    }
}
