// Stand-in for the platform (host program): the project that the module reads and adds to.
// Its data is the ProjectData of the project folder (project.xml).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBaseData;

namespace TGSProjectManage
{
    public class TGSProject
    {
        /// <summary>
        /// A condition of the form field = 'value'; two single quotes in the value stand for one.
        /// </summary>
        private static readonly Regex conditionPattern = new Regex(@"^\s*(\w+)\s*=\s*'((?:[^']|'')*)'\s*$");

        private readonly ProjectData data;

        public TGSProject(string projectPath)
        {
            data = ProjectData.Open(projectPath);
        }

        /// <summary>
        /// The project folder, ending with a directory separator.
        /// </summary>
        public string getProjectPath()
        {
            return data.ProjectPath;
        }

        /// <summary>
        /// Well code to well name, in the order of the wells in the project.
        /// </summary>
        public Dictionary<string, string> getAllWellCodeAndName()
        {
            Dictionary<string, string> wells = new Dictionary<string, string>();
            foreach (WellInfo well in data.Wells)
            {
                wells[well.Code] = well.Name;
            }
            return wells;
        }

        /// <summary>
        /// The well's rows of a point table (track or markers), or null when it has none.
        /// </summary>
        public IPointList getWellDataPoint(string wellCode, string tableName)
        {
            List<WellDataPoint> rows = data.WellPoints.Where(row => row.Well == wellCode && row.Table == tableName).ToList();
            if (rows.Count == 0)
            {
                return null;
            }
            return new WellDataPointList(rows);
        }

        /// <summary>
        /// The well's rows of an interval table, or null when it has none.
        /// </summary>
        public IRangeList getWellDataRange(string wellCode, string tableName)
        {
            List<WellDataRange> rows = data.WellRanges.Where(row => row.Well == wellCode && row.Table == tableName).ToList();
            if (rows.Count == 0)
            {
                return null;
            }
            return new WellDataRangeList(rows);
        }

        /// <summary>
        /// The entities of type T (LineEntity, PointEntity or SurfaceEntity) whose field equals
        /// the value of a condition such as "version = 'abc'". False, with an empty list, for
        /// another type, a condition of another form or a field that T does not have.
        /// </summary>
        public bool getEntityList<T>(string condition, out List<T> entityList)
        {
            entityList = new List<T>();
            List<T> entities = GetEntities<T>();
            Match match = conditionPattern.Match(condition ?? "");
            if (entities == null || !match.Success)
            {
                return false;
            }
            System.Reflection.PropertyInfo field = typeof(T).GetProperty(match.Groups[1].Value,
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            if (field == null)
            {
                return false;
            }
            string value = match.Groups[2].Value.Replace("''", "'");
            foreach (T entity in entities)
            {
                if (Convert.ToString(field.GetValue(entity, null), CultureInfo.InvariantCulture) == value)
                {
                    entityList.Add(entity);
                }
            }
            return true;
        }

        /// <summary>
        /// Adds an entity of type T (LineEntity, PointEntity or SurfaceEntity) and writes the
        /// project. retVal is 0 on success and -1 for another type.
        /// </summary>
        public bool addEntity<T>(T entity, out int retVal)
        {
            List<T> entities = GetEntities<T>();
            if (entities == null)
            {
                retVal = -1;
                return false;
            }
            entities.Add(entity);
            data.SaveAfterAdd();
            retVal = 0;
            return true;
        }

        private List<T> GetEntities<T>()
        {
            if (typeof(T) == typeof(LineEntity))
            {
                return (List<T>)(object)data.LineEntities;
            }
            if (typeof(T) == typeof(PointEntity))
            {
                return (List<T>)(object)data.PointEntities;
            }
            if (typeof(T) == typeof(SurfaceEntity))
            {
                return (List<T>)(object)data.SurfaceEntities;
            }
            return null;
        }

        /// <summary>
        /// A well's rows of a point table, in order of measured depth.
        /// </summary>
        private class WellDataPointList : IPointList
        {
            private readonly List<WellDataPoint> rows;

            public WellDataPointList(List<WellDataPoint> rows)
            {
                this.rows = rows;
            }

            public List<IPoint> getAllPoint()
            {
                return rows.OrderBy(row => row.Md).Cast<IPoint>().ToList();
            }
        }

        /// <summary>
        /// A well's rows of an interval table.
        /// </summary>
        private class WellDataRangeList : IRangeList
        {
            private readonly List<WellDataRange> rows;

            public WellDataRangeList(List<WellDataRange> rows)
            {
                this.rows = rows;
            }

            /// <summary>
            /// The rows ordered by top depth, shallowest first.
            /// </summary>
            public List<IRange> getAllRange(SortOrder order)
            {
                return rows.OrderBy(row => row.Top).Cast<IRange>().ToList();
            }
        }
    }
}
