/*
 * Moves kriged surface grids between memory, project files and exchange formats. writeGridDatas
 * and writeGridAdjustDatas create a guid-named file under the project's LayerData folder through a
 * writeGridData overload that passes X, Y and Z limits to the core binary writer; only when that
 * file exists do they register a surface entity and a surface property filled by
 * SetSurfaceProperty, then raise the tree view event. readGridDatas reads the same header and
 * point order back into a grid and kriging parameters. WriteDataCps3 and WriteDataZmap export a
 * PlaneData3d layer as text grids, sharing ConvertZValue's reordering, the NaN replacement value
 * and five values per line.
 */
using TGS.DataInterface.DataModel.Entity;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using GeostatisticalServices;
using GenSurface;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TGSProjectManage;
using System.Collections.Generic;
using System.Linq;
using ProjectWrapper;
using TGS.ModuleInterface;
using TGS.ModuleInterface.PropertyManager.Property;
using TGS.ModuleInterface.EventCenter;
using DevExpress.XtraEditors;
using GenSurfAlgoParam;
using GeostatisticalServices.Contour;
using TGS.ConfigModel;
using TGS;
using TGS.GeoBase;

namespace GenSurface.SurfaceIO
{
    /// <summary>
    /// 处理layerDate数据写读文件、读取txt文件
    /// </summary>
    public class LayerDataWriteRead
    {
        #region 同步数据工程
        /// <summary>
        /// Creates a surface entity holding the given guid and project-relative path, adds it to
        /// the project, and returns the entity built here.
        /// </summary>
        private static TGS.DataInterface.DataModel.Entity.SurfaceEntity SaveSurface(
            TGSProject tgsProject,
            string relativePath,
            string dataGuid
            )
        {
            TGS.DataInterface.DataModel.Entity.SurfaceEntity SurfaceEntity = new TGS.DataInterface.DataModel.Entity.SurfaceEntity();
            SurfaceEntity.Guid = dataGuid;
            SurfaceEntity.FilePath = relativePath;
            int iRetVal = 0;
            tgsProject.addEntity<TGS.DataInterface.DataModel.Entity.SurfaceEntity>(SurfaceEntity, out iRetVal);
            return SurfaceEntity;
        }

        /// <summary>
        /// Validates before touching property: it returns false, changing nothing, when property is
        /// null, the guid is empty, the Z minimum exceeds the maximum (equal values pass), or the X
        /// or Y range is empty or inverted. On success the column count becomes INum and the row
        /// count JNum, and the template and color names are fixed strings.
        /// </summary>
        public static bool SetSurfaceProperty(string strMarkItemGuid, double dZMinValue, double dZMaxValue, GridParameter range, ref SurfaceProperty property)
        {
            if (property == null || string.IsNullOrEmpty(strMarkItemGuid) || dZMinValue > dZMaxValue)
            {
                return false;
            }
            if (range.XMin >= range.XMax || range.YMin >= range.YMax)
            {
                return false;
            }
            property.MaxValue = dZMaxValue;
            property.MinValue = dZMinValue;
            property.MarkItemGuid = strMarkItemGuid;
            property.XMin = range.XMin;               //范围
            property.XMax = range.XMax;
            property.YMin = range.YMin;
            property.YMax = range.YMax;
            property.INum = range.ColumnCount;        //列
            property.JNum = range.RowCount;           //行
            property.IDirInterval = range.IncX;       //列距
            property.JDirInterval = range.IncY;       //行距
            property.TemplateName = "海拔深度";
            property.ColorTagName = "通用连续颜色";
            return true;
        }
        #endregion

        #region 保存网格数据
        /// <summary>
        /// Binary layout, in BinaryWriter's little-endian encoding: int32 type 0 and blank value 0,
        /// six doubles for the X, Y and Z limits, int32 last row index, last column index and point
        /// count, then X, Y, W for every point, then four int32 point positions per grid cell; the
        /// face count itself is not stored.
        /// </summary>
        private static void writeGridData(Kpoint[,] data, string filePath,
            double dXmin, double dXmax, double dYmin, double dYmax, double dZmin, double dZmax)
        {
            if (data == null || string.IsNullOrEmpty(filePath))
            {
                return;
            }          
            // Invalid input writes nothing and raises no error; the callers then register nothing.
            if (dXmax < dXmin || dYmax < dYmin || dZmax < dZmin)
            {
                return;
            }

            // FileMode.Create replaces a file already at the path; grids saved through
            // writeGridDatas always get a fresh guid name.
            BinaryWriter binaryWriter = new BinaryWriter(File.Open(filePath, FileMode.Create));
            //hzsurfer 格式 前8字节存储2个整型 
            int dataType = 0; // 数据类型为规则数据类型
            int blankValue = 0; //空白值
            int row = data.GetLength(0);
            int col = data.GetLength(1);
            // Stored as counts minus one; readGridDatas adds one back. For a 3 by 2 grid the
            // header holds 2, 1 and 6.
            int iMaxRow = row - 1;
            int iMaxCol = col - 1;
            int iPointCount = row * col;
            binaryWriter.Write(dataType);
            binaryWriter.Write(blankValue);
            //range db
            binaryWriter.Write(dXmin);
            binaryWriter.Write(dXmax);
            binaryWriter.Write(dYmin);
            binaryWriter.Write(dYmax);
            binaryWriter.Write(dZmin);
            binaryWriter.Write(dZmax);
            //row col pointCount
            binaryWriter.Write(iMaxRow);
            binaryWriter.Write(iMaxCol);
            binaryWriter.Write(iPointCount);
            //points
            for (int j = 0; j < col; j++)
            {
                // Points go out column by column with the first array index varying fastest, so
                // data[i, j] lands at position j * row + i, the order the faces and readGridDatas
                // use.
                for (int i = 0; i < row; i++)
                {
                    Kpoint point = data[i, j];
                    binaryWriter.Write(point.X);
                    binaryWriter.Write(point.Y);
                    binaryWriter.Write(point.W);
                }
            }
            //faces 
            for (int i = 0; i < row - 1; i++)
            {
                for (int j = 0; j < col - 1; j++)
                {
                    // Each cell is a quad of positions p, p + 1, p + 1 + row, p + row. For row =
                    // 3, j = 0: i = 0 gives 0, 1, 4, 3 and i = 1 gives 1, 2, 5, 4. A grid of row
                    // by col points gives (row − 1)(col − 1) quads.
                    int pIndex0 = j * row + i;
                    int pIndex1 = pIndex0 + 1;
                    int pIndex2 = pIndex1 + row;
                    int pIndex3 = pIndex0 + row;
                    binaryWriter.Write(pIndex0);
                    binaryWriter.Write(pIndex1);
                    binaryWriter.Write(pIndex2);
                    binaryWriter.Write(pIndex3);
                }
            }
            binaryWriter.Close();
        }
        /// <summary>
        /// 落数据到工程
        /// </summary>
        /// <param name="project"></param>
        /// <param name="data"></param>
        /// <param name="krigingPara"></param>
        /// <param name="nodeShowName"></param>
        /// <param name="markItemPropGuid"></param>
        public static void writeGridDatas(TGSProject project, ref Kpoint[,] data, ref KrigingAlgoPara krigingPara, 
            string nodeShowName, string markItemPropGuid)
        {
            // The project path is joined to LayerData by plain concatenation, so it must end with
            // a separator. Despite the .txt extension the file holds the binary layout of the core
            // writeGridData; the ref parameters are only read.
            string layerDataDir = project.getProjectPath() + "LayerData\\";
            if (!Directory.Exists(layerDataDir))
            {
                Directory.CreateDirectory(layerDataDir);
            }
            string strGuid = System.Guid.NewGuid().ToString();
            string layerDataRelativePath = "LayerData\\" + strGuid + ".txt";
            string layerDataFullPath = project.getProjectPath() + layerDataRelativePath;
            // The file must exist before the entity and property are registered and the tree node
            // event is raised, since the node refers to the guid. When nothing was written, nothing
            // is registered.
            writeGridData(data, krigingPara, layerDataFullPath);
            if (!File.Exists(layerDataFullPath))
            {
                return;
            }
            SaveSurface(project, layerDataRelativePath, strGuid);           
            // The property starts with black color, a solid line and an empty string, then
            // SetSurfaceProperty fills it using the contour start and end values as Z limits and
            // the kriging range.
            var property = GenSurfProjectWrapper.GetPropertyInfo(project).AddSurfaceProperty(strGuid, nodeShowName,
              Color.Black.ToArgb(), "", SurfaceLineType.Solid);
            SetSurfaceProperty(markItemPropGuid, krigingPara.m_contourParameter.StarValue, krigingPara.m_contourParameter.EndValue, krigingPara.m_range, ref property);
            EventHelper.Instance.Invoke(EventDefine.AddSurfceNodToTreeView, strGuid);
        }

        /// <summary>
        /// Takes the X and Y limits from the kriging range and the Z limits from the contour start
        /// and end values, so a contour with start above end writes no file.
        /// </summary>
        public static void writeGridData(Kpoint[,] data, KrigingAlgoPara krigingPara, string filePath)
        {
            double dXmin = krigingPara.m_range.XMin;
            double dXmax = krigingPara.m_range.XMax;
            double dYmin = krigingPara.m_range.YMin;
            double dYmax = krigingPara.m_range.YMax;
            double dZmin = krigingPara.m_contourParameter.StarValue;
            double dZmax = krigingPara.m_contourParameter.EndValue;
            writeGridData(data, filePath, dXmin, dXmax, dYmin, dYmax, dZmin, dZmax);
        }                    
        #endregion
        #region 读取数据
        /// <summary>
        /// Reads the layout written by writeGridData; the type, blank value, stored point count and
        /// face section are read or skipped without being used. A truncated file gives a null grid.
        /// </summary>
        public static void readGridDatas(string fileName, ref Kpoint[,] gridData, ref KrigingAlgoPara krigingPara)
        {
            // A null krigingPara is replaced, so the caller always gets parameters back; its
            // contour and range are overwritten even when the point data later fails to read.
            if (krigingPara == null)
            {
                krigingPara = new KrigingAlgoPara();
            }
            // Both are closed when the method leaves, also when the header cannot be read.
            using FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            using BinaryReader reader = new BinaryReader(fileStream);
            int type = reader.ReadInt32();
            int blankValue = reader.ReadInt32();
            GridParameter range = new GridParameter();
            range.XMin = reader.ReadDouble();
            range.XMax = reader.ReadDouble();
            range.YMin = reader.ReadDouble();
            range.YMax = reader.ReadDouble();
            double dStart = reader.ReadDouble();
            double dEnd = reader.ReadDouble();
            double dInterval = 0.0;
            // GetFitContourLineParam may adjust start and end and set the interval; when it
            // returns false the interval is a twentieth of the span, e.g. 100 to 300 gives 10.
            if (!GenSurfaceAlgo.GetFitContourLineParam(ref dStart, ref dEnd, ref dInterval))
            {
                dInterval = (dEnd - dStart) / 20;
            }
            ContourParamters contourParameter = new ContourParamters(dStart, dEnd, dInterval);
            krigingPara.m_contourParameter = contourParameter;
            // Adds back the one removed by the writer. Each increment divides its span by one less
            // than its count: XMin 0, XMax 100 with a stored 10 gives 11 rows and IncX 10; a
            // stored 0 makes the divisor 0, giving an infinite or NaN increment rather than an
            // exception.
            int irow = reader.ReadInt32() + 1;
            int icol = reader.ReadInt32() + 1;
            range.IncX = (range.XMax - range.XMin) / (irow - 1);
            range.IncY = (range.YMax - range.YMin) / (icol - 1);
            krigingPara.m_range = range;
            int count = reader.ReadInt32();
            gridData = new Kpoint[irow, icol];
            // Only the point loop is guarded: a file cut short there shows a message and leaves
            // gridData null, while a short header throws EndOfStreamException to the caller.
            try
            {
                for (int j = 0; j < icol; j++)
                {
                    for (int i = 0; i < irow; i++)
                    {
                        gridData[i, j].X = reader.ReadDouble();
                        gridData[i, j].Y = reader.ReadDouble();
                        gridData[i, j].W = reader.ReadDouble();
                    }
                }
            }
            catch (EndOfStreamException)
            {
                XtraMessageBox.Show("数据读取异常！", "提示");
                gridData = null;
            }
            reader.Close();
            fileStream.Close();
        }
        #endregion

        #region 落cps文件

        /// <summary>
        /// Same as the public overload, but reads the limits from the adjust model's grid and
        /// contour parameters.
        /// </summary>
        private static void writeGridData(Kpoint[,] data, KrigingAdjustModelPara adjustPara, string filePath)
        {
            double dXmin = adjustPara.m_gridPara.XMin;
            double dXmax = adjustPara.m_gridPara.XMax;
            double dYmin = adjustPara.m_gridPara.YMin;
            double dYmax = adjustPara.m_gridPara.YMax;
            double dZmin = adjustPara.m_contourPara.StarValue;
            double dZmax = adjustPara.m_contourPara.EndValue;
            writeGridData(data, filePath, dXmin, dXmax, dYmin, dYmax, dZmin, dZmax);
        }
        /// <summary>
        /// 落数据到工程
        /// </summary>
        /// <param name="project"></param>
        /// <param name="data"></param>
        /// <param name="adjustPara"></param>
        /// <param name="nodeShowName"></param>
        /// <param name="markItemPropGuid"></param>
        public static void writeGridAdjustDatas(TGSProject project, Kpoint[,] data, KrigingAdjustModelPara adjustPara,
            string nodeShowName, string markItemPropGuid)
        {
            // Follows writeGridDatas step for step: a fresh guid file under LayerData,
            // registration only if the file was written, then the property and the tree view
            // event.
            string layerDataDir = project.getProjectPath() + "LayerData\\";
            if (!Directory.Exists(layerDataDir))
            {
                Directory.CreateDirectory(layerDataDir);
            }
            string strGuid = System.Guid.NewGuid().ToString();
            string layerDataRelativePath = "LayerData\\" + strGuid + ".txt";
            string layerDataFullPath = project.getProjectPath() + layerDataRelativePath;
            writeGridData(data, adjustPara, layerDataFullPath);
            if (!File.Exists(layerDataFullPath))
            {
                return;
            }
            SaveSurface(project, layerDataRelativePath, strGuid);
            var property = GenSurfProjectWrapper.GetPropertyInfo(project).AddSurfaceProperty(strGuid, nodeShowName,
              Color.Black.ToArgb(), "", SurfaceLineType.Solid);
            SetSurfaceProperty(markItemPropGuid, adjustPara.m_contourPara.StarValue, adjustPara.m_contourPara.EndValue,
                adjustPara.m_gridPara, ref property);
            EventHelper.Instance.Invoke(EventDefine.AddSurfceNodToTreeView, strGuid);
        }

        public static void WriteDataCps3(PlaneData3d layer, string filePath)
        {
            // Replaces an existing file; the writer is closed even when the data throws.
            using StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.Default);

            // The Z limits in FSLIMI come from the non-NaN values only; if every Z is NaN, Min
            // throws InvalidOperationException.
            var zs = layer.ZList.Where(a => !double.IsNaN(a));
            var zList = layer.ZList.ToList();

            // The X step comes from the first two points and the Y step from point 0 and point
            // ColCount + 1, one full row later, so the lists must be laid out row by row with
            // ColCount + 1 points per row.
            double xInterval = Math.Abs(layer.XList[0] - layer.XList[1]);
            double yInterval = Math.Abs(layer.YList[0] - layer.YList[(int)layer.ColCount + 1]);

            double xMax = layer.XList.Max();
            double xMin = layer.XList.Min();
            double yMax = layer.YList.Max();
            double yMin = layer.YList.Min();

            // RowCount and ColCount are treated as last indices, so one is added to get counts.
            int rownow = (int)layer.RowCount + 1;
            int colnow = (int)layer.ColCount + 1;

            // Declares -999.25 as the null value, which is written in place of every NaN in the
            // body.
            sw.WriteLine("FSASCI 0 1 COMPUTED 0 " + nullValue);
            sw.WriteLine("FSATTR 0 0");
            sw.WriteLine("FSLIMI " + xMin + " " + xMax + " " + yMin + " " + yMax + " " + zs.Min() + " " + zs.Max());
            sw.WriteLine("FSNROW " + rownow + " " + colnow);
            sw.WriteLine("FSXINC " + xInterval + " " + yInterval);
            sw.WriteLine("->MSMODL: Surface of z1");

            // Reorders Z into columns with the input rows reversed; see ConvertZValue.
            List<double> zsParam = ConvertZValue(colnow, rownow, zList);
            int count = 0;
            for (int i = 0; i < colnow; i++)
            {
                // Each column is written as lines of up to 5 values, as many lines as the column
                // needs; the count % rownow break ends a line at the column end, so a column never
                // shares a line with the next.
                for (int k = 0; k < (rownow + outputCount - 1) / outputCount; k++)
                {
                    string str = "";
                    for (int j = 0; j < outputCount; j++)
                    {
                        // The columns hold colnow * rownow positions in total, equal to zsParam's
                        // length, so this bound only stops reads past the end.
                        if (count < zsParam.Count())
                        {
                            double value = zsParam[count];
                            if (double.IsNaN(zsParam[count]))
                            {
                                value = nullValue;
                            }
                            str += (string.Format("{0:F6}", value) + " ");
                        }
                        count++;
                        // With rownow = 7 each column takes two lines: five values, then two,
                        // after which count reaches 7 and this check ends the line.
                        if (count % rownow == 0)
                        {
                            break;
                        }
                    }
                    sw.WriteLine(str);
                }
            }
            sw.Close();
        }

        /// <summary>
        /// Input is row-major with ICount values per row; value i sits in row i / ICount and column
        /// i % ICount and is placed at column * JCount + (JCount − 1 − row), giving columns with
        /// the last input row first. Example ICount 3, JCount 2: i = 0 goes to 1, i = 3 to 0, i = 1
        /// to 3. NaN becomes nullValue, and zList must hold at least ICount * JCount values or the
        /// indexer throws.
        /// </summary>
        private static List<double> ConvertZValue(int ICount, int JCount, List<double> zList)
        {
            int count = ICount * JCount;
            double[] ConvertXY = new double[count];
            for (int i = 0; i < count; i++)
            {
                double temp = zList[i];
                if (double.IsNaN(temp))
                {
                    temp = nullValue;
                }
                int CountMod = i % ICount;
                int CountPar = i / ICount;
                ConvertXY[(CountMod * JCount) + (JCount - 1 - CountPar)] = temp;
            }
            return ConvertXY.ToList();
        }
        #endregion

        #region 落zimap文件
        /// <summary>
        /// Writes the same reordered body as WriteDataCps3 under a header of "!" comment lines with
        /// today's date and the current time, a GRID header line, the null value line, a line of
        /// rows, columns and X and Y limits, and a line of 0.000 with the Y and X steps; "@" ends
        /// the header. Steps and counts are derived as in WriteDataCps3.
        /// </summary>
        public static void WriteDataZmap(PlaneData3d layer, string filePath)
        {
            using StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.Default);

            var zs = layer.ZList.Where(a => !double.IsNaN(a));
            var zList = layer.ZList.ToList();

            double xInterval = Math.Abs(layer.XList[0] - layer.XList[1]);
            double yInterval = Math.Abs(layer.YList[0] - layer.YList[(int)layer.ColCount + 1]);

            double xMax = layer.XList.Max();
            double xMin = layer.XList.Min();
            double yMax = layer.YList.Max();
            double yMin = layer.YList.Min();

            int rownow = (int)layer.RowCount + 1;
            int colnow = (int)layer.ColCount + 1;

            List<double> zsParam = ConvertZValue(colnow, rownow, zList);
            sw.WriteLine("! ");
            sw.WriteLine("!     ZIMS FILE NAME :  ");
            // The date is formatted dd/MM/yyyy; the time uses the current culture's long time
            // pattern.
            string strInfo = string.Format("!     FORMATTED FILE CREATION DATE: {0}", DateTime.Today.ToString("dd/MM/yyyy"));
            sw.WriteLine(strInfo);
            strInfo = string.Format("!     FORMATTED FILE CREATION TIME: {0}", DateTime.Now.ToLongTimeString());
            sw.WriteLine(strInfo);
            sw.WriteLine("!     COORDINATE REFERENCE SYSTEM: <null>");
            sw.WriteLine("! ");
            strInfo = string.Format("@Grid HEADER, GRID, 5");
            sw.WriteLine(strInfo);
            strInfo = string.Format("15, {0},  , 7, 1", nullValue);
            sw.WriteLine(strInfo);
            strInfo = string.Format("{0},  {1},  {2},  {3},  {4},  {5}", rownow, colnow, xMin, xMax, yMin, yMax);
            sw.WriteLine(strInfo);
            // Uses the WriteLine format overload, putting the Y step before the X step.
            sw.WriteLine("0.000,  {0},  {1}", yInterval, xInterval);
            sw.WriteLine("@");
            int count = 0;
            for (int i = 0; i < colnow; i++)
            {
                for (int k = 0; k < (rownow + outputCount - 1) / outputCount; k++)
                {
                    string str = "";
                    for (int j = 0; j < outputCount; j++)
                    {
                        if (count < zsParam.Count())
                        {
                            double value = zsParam[count];
                            if (double.IsNaN(zsParam[count]))
                            {
                                value = nullValue;
                            }
                            str += (string.Format("{0:F6}", value) + " ");
                        }
                        count++;
                        if (count % rownow == 0)
                        {
                            break;
                        }
                    }
                    sw.WriteLine(str);
                }
            }
            sw.Close();
        }
        /// <summary>
        /// Values per text line in both exports; the column loops size their line count from it.
        /// </summary>
        private static int outputCount = 5;//一行有5个数
        /// <summary>
        /// Written in place of NaN in the CPS-3 and ZMAP bodies and declared in both headers.
        /// </summary>
        private const double nullValue = -999.25;
        #endregion
    }
}
