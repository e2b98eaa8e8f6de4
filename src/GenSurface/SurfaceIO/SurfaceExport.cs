/*
 * Exports a configuration model to disk in one of several formats. CfgModelIO chooses the path
 * from the file type: the default type goes to a custom binary writer and FAB to its own writer.
 * Every other type first sends a protobuf request with the model, boundary points and grid extent
 * through CfgModelExportWrapper, takes back the converted model, and writes its top and bottom
 * surfaces to separate CPS-3 or ZMap files. The custom binary format from CfgWriteReadByDefine is
 * a tree of tagged objects, each an int tag followed by a long byte count, where a surface holds a
 * point set and a triangle index set.
 */
using GenSurface.Parse;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TGS;
using TGS.ConfigModel;
using TGS.DataInterface;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBase;

namespace GenSurface.SurfaceIO
{
    #region ---配置体输出参数与方法---
    /// <summary>
    /// Plain field bag whose defaults are 50-unit increments and a zero extent, so the caller must
    /// fill in the extent before a CPS-3 or ZMap export.
    /// </summary>
    public class CfgExportRangeParam
    {
        /// <summary>
        /// x方向增量
        /// </summary>
        public double dIncXValue;
        /// <summary>
        /// y方向增量
        /// </summary>
        public double dIncYValue;
        /// <summary>
        /// x方向数据范围最小值
        /// </summary>
        public double minx;
        /// <summary>
        /// y方向数据范围最大值
        /// </summary>
        public double maxy;
        /// <summary>
        /// x方向数据范围最大值
        /// </summary>
        public double maxx;
        /// <summary>
        /// y方向数据范围最小值
        /// </summary>
        public double miny;
        /// <summary>
        /// 数据范围宽度
        /// </summary>
        public double dWidth;
        /// <summary>
        /// 数据范围高度
        /// </summary>
        public double dHeight;
        /// <summary>
        /// x方向格信点数目
        /// </summary>
        public uint xNums;
        /// <summary>
        /// y方向格信点数目
        /// </summary>
        public uint yNums;

        public CfgExportRangeParam()
        {
            dIncXValue = 50.0;
            dIncYValue = 50.0;
            minx = 0.0;
            maxy = 0.0;
            maxx = 0.0;
            miny =0.0;
            dWidth = 0.0;
            dHeight = 0.0;
            xNums = 0;
            yNums = 0;
        }
    }

    /// <summary>
    /// All fields are public and left unset by the constructor. _rangeParam is required for CPS-3
    /// and ZMap exports, _pts may be null and then yields an empty boundary, and _cfgType is cast
    /// to ConfigModelType. _modelData is replaced by the converted model during those exports.
    /// </summary>
    public class ConfigModelExportParam
    {
        /// <summary>
        /// 要导出的模型文件类型
        /// </summary>
        public CfgModelFileType fileType;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string _filePath;
        /// <summary>
        /// 文件后缀
        /// </summary>
        public string _suffix;
        /// <summary>
        /// 配置体数据
        /// </summary>
        public CommonCfgModelData _modelData;
        /// <summary>
        /// 配置体类型
        /// </summary>
        public int _cfgType; 
        /// <summary>
        /// 配置体边界坐标点
        /// </summary>
        public List<LineEntity> _pts;
        /// <summary>
        /// 配置体输出范围参数
        /// </summary>
        public CfgExportRangeParam _rangeParam;

        public ConfigModelExportParam() { }
    }

    /// <summary>
    /// 配置体模型输出控制类
    /// </summary>
    public class CfgModelIO
    {
        #region-----Define-----
        /// <summary>
        /// 顶部地质体文件名后缀
        /// </summary>
        private const string TOP = "(top)";
        /// <summary>
        /// 底部地质体文件名后缀
        /// </summary>
        private const string BOT = "(bot)";

        /// <summary>
        /// 模型文件导出参数
        /// </summary>
        private ConfigModelExportParam _exportParam;
        /// <summary>
        /// 配置体模型文件生成参数
        /// </summary>
        private CfgModelExportParam _cfgExportParam;
        #endregion

        #region ---Interface(接口)---
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="exportParam">地质模型文件输出参数</param>
        public CfgModelIO(ConfigModelExportParam exportParam)
        {
            // Keeps a reference to the caller's object rather than a copy, so the caller sees
            // _modelData swapped when ExportProcess runs.
            _exportParam = exportParam;
        }
        /// <summary>
        /// 外部统一导出接口
        /// </summary>
        public void ExportCfgModel()
        {
            //保存自定义配置体模型文件
            if (_exportParam.fileType == CfgModelFileType.Default_Type)
            {
                // Default and FAB formats write the model directly and never build the protobuf
                // request; all other types go through the wrapper conversion below.
                ExportCustomFileType();
                return;
            }
            //保存自定义fab模型文件
            if (_exportParam.fileType == CfgModelFileType.FAB_Type)
            {
                ExportFABFile();
                return;
            }
            // FormCfgExportParam must run first, because ExportProcess serialises _cfgExportParam,
            // which exists only after it.
            FormCfgExportParam();
            ExportProcess();
        }
        /// <summary>
        /// 自定义文件格式导出过程
        /// </summary>
        private void ExportCustomFileType()
        {
            // The output name has no tag before the extension, e.g. base path model and suffix dat
            // give model.dat.
            string strFilePath = GetFilePath(_exportParam._filePath, _exportParam._suffix, "");
            // A file that could not be written fails the export.
            if (!CfgWriteReadByDefine.WriterCfgFileDefine(_exportParam._modelData
                , strFilePath, (ConfigModelType)_exportParam._cfgType))
            {
                throw new IOException(strFilePath);
            }
        }

        protected void ExportFABFile()
        {
            string strFilePath = GetFilePath(_exportParam._filePath, _exportParam._suffix, "");
            CfgWriteReadByFAB.WriterFile(_exportParam._modelData
                , strFilePath, (ConfigModelType)_exportParam._cfgType);
        }
        #endregion

        #region---分布文件类型导出模型及Help Function---
        /// <summary>
        /// 构造模型输出参数
        /// </summary>
        private void FormCfgExportParam()
        {
            // The request is rebuilt on every non-default export from the current contents of
            // _exportParam.
            _cfgExportParam = new CfgModelExportParam();
            _cfgExportParam.CfgModel = _exportParam._modelData;
            _cfgExportParam.Type = (ConfigModelType)_exportParam._cfgType;
            _cfgExportParam.FileType = (int)_exportParam.fileType;
            
            FormBoundary();
            FormCps3ExportParam();
        }
        /// <summary>
        /// 构造模型边界输出参数
        /// </summary>
        private void FormBoundary()
        {
            // Boundary points are copied into three parallel coordinate lists; when _pts is null,
            // an empty PointClouds is still attached.
            PointClouds bound = new PointClouds();
            if (_exportParam._pts != null)
            {
                foreach (LineEntity pt in _exportParam._pts)
                {
                    bound.X.Add(pt.X);
                    bound.Y.Add(pt.Y);
                    bound.Z.Add(pt.Z);
                }
            }
            _cfgExportParam.BoundPts = bound;
        }
        /// <summary>
        /// cps3 范围参数
        /// </summary>
        private void FormCps3ExportParam()
        {
            CfgCps3ExportParam param = new CfgCps3ExportParam();
            // Only the extent and the increments reach the request; dWidth, dHeight, xNums and
            // yNums are not copied.
            param.Minx = _exportParam._rangeParam.minx;
            param.Maxx = _exportParam._rangeParam.maxx;
            param.Miny = _exportParam._rangeParam.miny;
            param.Maxy = _exportParam._rangeParam.maxy;
            param.XInterval = _exportParam._rangeParam.dIncXValue;
            param.YInterval = _exportParam._rangeParam.dIncYValue;
            _cfgExportParam.Cps3Param = param;
        }
        /// <summary>
        /// 构造模型输出过程
        /// </summary>
        private void ExportProcess()
        {
            CfgModelExportWrapper wrapper = new CfgModelExportWrapper();
            // The request goes to the wrapper as protobuf bytes, and the result comes back as
            // bytes in inData.ResultData, which are merged into a fresh CommonCfgModelData.
            InteropEventArgs inData = new InteropEventArgs(_cfgExportParam.ToByteArray());
            wrapper.genExportData(inData);
            CommonCfgModelData modelData = new CommonCfgModelData();
            modelData.MergeFrom(inData.ResultData.DataArray);//数据导出结果
            // Overwrites the caller's model with the converted result, which the top and bottom
            // checks below then read.
            _exportParam._modelData = modelData;

            // Only surfaces that are present get written, each to its own file, e.g. base path
            // model and suffix grd give model(top).grd and model(bot).grd.
            if (_exportParam._modelData.HasSurfTop())//顶部构造
            {
                string path = GetFilePath(_exportParam._filePath, _exportParam._suffix, TOP);
                ExportCfgSurface(_exportParam._modelData.SurfTop, path);
            }
            if (_exportParam._modelData.HasSurfBot())//底部构造
            {
                string path = GetFilePath(_exportParam._filePath, _exportParam._suffix, BOT);
                ExportCfgSurface(_exportParam._modelData.SurfBot, path);
            }
        }
        /// <summary>
        /// CPS-3 类型配置体构造面文件输出
        /// </summary>
        /// <param name="plane3d">单个构造面数据</param>
        /// <param name="filePath">输出构造面文件路径区分类型后</param>
        private void ExportCfgSurface(PlaneData3d plane3d, string filePath)
        {
            // 1、创建新文件
            if (File.Exists(filePath))
            {
                // Any existing file is replaced by an empty one before writing, and Close releases
                // the handle that File.Create opened. A file type other than CPS-3 or ZMap ends
                // with just that empty file.
                File.Delete(filePath);
            }
            File.Create(filePath).Close();
            switch (_exportParam.fileType)
            {
                case CfgModelFileType.CPS3_Type://Cps-3格式
                    LayerDataWriteRead.WriteDataCps3(plane3d, filePath);
                    break;
                case CfgModelFileType.ZMap_Type:
                    LayerDataWriteRead.WriteDataZmap(plane3d, filePath);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="suffix"></param>
        /// <param name="strExtend"></param>
        /// <returns></returns>
        private string GetFilePath(string path, string suffix, string strExtend = "")
        {
            // strExtend goes between the base path and the dot, so a, (top) and dat give
            // a(top).dat; the suffix is expected without its leading dot.
            return string.Format(@"{0}{1}.{2}", path, strExtend, suffix);
        }
        #endregion
    }
    #endregion

    #region ---定值文件输出控制类---
    /// <summary>
    /// 输出构造/地层模型
    /// </summary>
    public class CfgWriteReadByDefine
    {
        #region ---FILE DEFINE---
        /// <summary>
        /// VP5 构造模型输出文件定值
        /// report_size 数据区字节数
        /// child_num   子数据段数 构造文件只有3段 top side bottom
        /// </summary>
        private enum ObjectType : int
        {
            /// <summary>
            /// Each object starts with one of these int tags. The two top-level kinds mark
            /// interlayer or closure models, and a surface object contains a point set and a
            /// triangle cell set.
            /// </summary>
            InterlayerObj = 1,
            ClosureObj = 2,
            SurfaceObj = 1000,
            PointSetObj = 2000,
            TriCellSetObj = 2001
        };

        /// <summary>
        /// report_size 和 child_num 所占的字节数
        /// </summary>
        private const int DATA_SIZE = 8;
        /// <summary>
        /// Together with DATA_SIZE, this makes up the 12-byte gap reserved after a top-level tag: a
        /// long data size followed by an int child count.
        /// </summary>
        private const int CHILD_NUM_SIZE = 4;
        #endregion
        #region ---Interface---
        /// <summary>
        /// 将配置体数据转为VP5文件输出（只输出构造面数据）
        /// </summary>
        /// <param name="model">要输出的构造面</param>
        /// <param name="path">文件输出路径</param>
        /// <param name="type">指定构造面类型（地质面/构造面）</param>
        /// <returns></returns>
        public static bool WriterCfgFileDefine(CommonCfgModelData model,
            string path, ConfigModelType type)
        {
            // Writes exactly one top-level object. FileMode.Create truncates any existing file,
            // and any exception becomes a false return, which ExportCustomFileType turns into an
            // IOException.
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                //创建文件流 保存数据到文件
                fs = new FileStream(path, FileMode.Create);
                bw = new BinaryWriter(fs);

                // Only SurfaceInterlayer maps to the interlayer tag; every other model type is
                // written as a closure object.
                if (type == ConfigModelType.SurfaceInterlayer)
                {
                    WriteSurfaceObject(model, bw, ObjectType.InterlayerObj);
                }
                else
                {
                    WriteSurfaceObject(model, bw, ObjectType.ClosureObj);
                }

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                //关闭打开的文件
                if (null != bw)
                {
                    bw.Close();
                }
                if (null != fs)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 输出多个模型
        /// </summary>
        /// <param name="path"></param>
        /// <param name="models"></param>
        /// <returns></returns>
        public static bool WriteModels(string path, Dictionary<ConfigModelType, List<CommonCfgModelData>> models)
        {
            // Appends one top-level object per model into a single file, entry by entry through
            // the dictionary; an empty dictionary still creates an empty file and returns true.
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                //创建文件流 保存数据到文件
                fs = new FileStream(path, FileMode.Create);
                bw = new BinaryWriter(fs);
                foreach (var item in models)
                {
                    ObjectType type = ObjectType.ClosureObj;
                    if (item.Key == ConfigModelType.SurfaceInterlayer)
                    {
                        type = ObjectType.InterlayerObj;
                    }

                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        WriteSurfaceObject(item.Value[i], bw, type);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (null != bw)
                {
                    bw.Close();
                }
                if (null != fs)
                {
                    fs.Close();
                }
            }
        }
        #endregion

        #region ---help function---
        /// <summary>
        /// 输出构造面类型的Object
        /// </summary>
        /// <param name="modelData"></param>
        /// <param name="bw"></param>
        /// <param name="type"></param>
        private static void WriteSurfaceObject(CommonCfgModelData modelData,
            BinaryWriter bw, ObjectType type)
        {
            // Layout: int tag, long data_size, int child count, then whichever of the top, side
            // and bottom surfaces exist, in that order. Size and count are unknown until the
            // children are written, so their 12 bytes are skipped now and filled in afterwards.
            bw.Write((int)type); //写入数据类型标志

            long data_pos = bw.BaseStream.Position;
            //偏移数据段&子数据段的空间
            bw.Seek(DATA_SIZE + CHILD_NUM_SIZE, SeekOrigin.Current);

            // Missing faces leave no placeholder, so this count, from 0 to 3, is the only record
            // of how many surfaces follow.
            int childCount = 0;
            //保存构造面数据
            if (modelData.HasSurfTop())
            {
                WriteFaceData(modelData.SurfTop, bw);
                childCount = childCount + 1;
            }

            if (modelData.HasSurfSide())
            {
                WriteFaceData(modelData.SurfSide, bw);
                childCount = childCount + 1;
            }

            if (modelData.HasSurfBot())
            {
                WriteFaceData(modelData.SurfBot, bw);
                childCount = childCount + 1;
            }

            //写入data_size
            bw.Seek((int)data_pos, SeekOrigin.Begin);
            // After seeking back, Position is the start of the size field. Subtracting DATA_SIZE
            // makes data_size count every byte after the size field, including the child count.
            bw.Write(bw.BaseStream.Length - bw.BaseStream.Position - DATA_SIZE);//data_size
            bw.Write(childCount); //写入子数据段的个数
            // Returning to the end lets the next object, or the next model in WriteModels, be
            // appended after this one.
            bw.Seek(0, SeekOrigin.End); //返回到数据文件流的末尾
        }
        /// <summary>
        /// 写入构造面数据
        /// </summary>
        /// <param name="plane">构造面数据</param>
        /// <param name="bw"></param>
        private static void WriteFaceData(PlaneData3d plane, BinaryWriter bw)
        {
            // Surface layout: int SurfaceObj tag, long data_size, int 2, then the point set and
            // the cell set, with data_size counting from the end of the size field. Example: 100
            // points and 300 indices give 4 + (4 + 8 + 2404) + (4 + 8 + 1204) = 3636.
            bw.Write((int)ObjectType.SurfaceObj);
            //存在两个数据区域 点集和三角点集合
            long data_pos = bw.BaseStream.Position;
            //偏移数据段的空间
            bw.Seek(DATA_SIZE, SeekOrigin.Current);
            //保存两个子数据段
            bw.Write(2);

            //保存数据段
            WritePointData(plane, bw);
            WriteCellData(plane, bw);
            //写入data_size
            bw.Seek((int)data_pos, SeekOrigin.Begin);
            bw.Write(bw.BaseStream.Length - data_pos - DATA_SIZE);//data_size
            bw.Seek(0, SeekOrigin.End); //返回到数据文件流的末尾
        }
        /// <summary>
        /// 写入点集数据
        /// </summary>
        /// <param name="plane"></param>
        /// <param name="bw"></param>
        private static void WritePointData(PlaneData3d plane, BinaryWriter bw)
        {
            // Point set: tag, a long size of 24 bytes per point plus 4 for the count, the int
            // count, then x, y and z doubles for each point. The long cast keeps the product from
            // overflowing int, and YList and ZList must hold at least XList.Count entries.
            // Example: 100 points give a size of 2404.
            bw.Write((int)ObjectType.PointSetObj);
            bw.Write((long)plane.XList.Count * 3 * 8 + 4);
            bw.Write(plane.XList.Count);

            for (int i = 0; i < plane.XList.Count; ++i)
            {
                bw.Write(plane.XList[i]);
                bw.Write(plane.YList[i]);
                bw.Write(plane.ZList[i]);
            }
        }

        /// <summary>
        /// 三角形点集数据
        /// </summary>
        /// <param name="plane"></param>
        /// <param name="bw"></param>
        private static void WriteCellData(PlaneData3d plane, BinaryWriter bw)
        {
            // Cell set: tag, a long size of 4 bytes per index plus 4 for the count, the int count,
            // then the indices. Size and count come from TopoIndexCount while the loop writes
            // every TopoIndex entry, so the two must agree for the stored size to match the bytes.
            bw.Write((int)ObjectType.TriCellSetObj);
            bw.Write((long)plane.TopoIndexCount * 4 + 4);
            bw.Write(plane.TopoIndexCount);
            foreach (int value in plane.TopoIndex)
            {
                bw.Write(value);
            }
        }
        #endregion
    }
    #endregion
}
