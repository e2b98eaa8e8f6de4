/*
 * Tests the surface module by driving the settings dialog through clicks and field edits, or by
 * calling the gridding and adjustment helpers directly, then reading the grids back to check that
 * wells and points are honoured. As these tests use it, Sample.AnswerEvents takes the tree nodes
 * the dialog's input buttons pick, in click order. It returns a list that receives the guid of
 * each surface added to the project. StoreSurface makes a surface without the dialog, and
 * CorrectInDialog then runs the correction tab on it. Values are read at the nearest node of a
 * written grid file, or at an exactly matched PlaneData3d node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GenSurface.SurfaceIO;
using GenSurfaceForm;
using GenSurfAlgoParam;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using ProjectWrapper;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBase;
using TGS.ModuleInterface;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;
using Xunit;

namespace GenSurface.Tests
{
    public class SurfaceJobTests
    {
        /// <summary>
        /// Reads the surface file the module wrote and returns its value nearest (x, y).
        /// </summary>
        private static double ValueAt(TGSProject project, string surfaceGuid, double x, double y)
        {
            // readGridDatas fills both by ref, so both start as null.
            Kpoint[,] grid = null;
            KrigingAlgoPara parameter = null;
            LayerDataWriteRead.readGridDatas(new GenSurfProjectWrapper(project).GetSurfacePath(surfaceGuid), ref grid, ref parameter);
            // Returns W of the nearest node by brute force. Masked nodes return NaN, which the
            // mask checks rely on.
            return grid.Cast<Kpoint>().OrderBy(node => (node.X - x) * (node.X - x) + (node.Y - y) * (node.Y - y)).First().W;
        }

        /// <summary>
        /// The value of a plane at the node at (x, y).
        /// </summary>
        private static double PlaneValueAt(PlaneData3d plane, double x, double y)
        {
            // Single throws unless exactly one node lies within 1e-6 in both x and y, so asking
            // about a point off the grid fails the test instead of being interpolated.
            int index = Enumerable.Range(0, plane.XList.Count).Single(i => Math.Abs(plane.XList[i] - x) < 1e-6 && Math.Abs(plane.YList[i] - y) < 1e-6);
            return plane.ZList[index];
        }

        private static List<WellLocationBasic> Tops(TGSProject project, string markerGuid)
        {
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);
            // Gives the marker's well points; the tests compare surfaces with their w.
            return wrapper.GetWellPointsFromCurrentLayer((MarkItemProperty)wrapper.GetProperty(PropertyType.MarkItemProperty, markerGuid));
        }

        private static List<WellLocationBasic> Points(TGSProject project)
        {
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);
            return wrapper.GetPointsFromPointProp((PointDataProperty)wrapper.GetProperty(PropertyType.PointDataProperty, Sample.PointSet));
        }

        /// <summary>
        /// Stores a surface made from a marker layer or the point set on 1200..5800 x 1200..5600
        /// by 50 (the point set's extent), masked by the study-area polygon when asked, and
        /// returns its guid.
        /// </summary>
        private static string StoreSurface(TGSProject project, DataProperty input, bool masked = false)
        {
            // Called with no nodes, so the list only collects the added surface's guid. Single
            // below insists on exactly one.
            List<string> added = Sample.AnswerEvents();
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);
            GenSurfaceAlgo algorithm = new GenSurfaceAlgo();
            algorithm.BindProjectWrapper(wrapper);
            KrigingAlgoPara parameter = algorithm.InitKrigingAlgoPara();
            // Sets a range of 4600 by 4400 at step 50, that is, 92 steps in x and 88 in y.
            parameter.m_range = new GridParameter { XMin = 1200, XMax = 5800, YMin = 1200, YMax = 5600, IncX = 50, IncY = 50 };
            if (masked)
            {
                // The mask is keyed by the polygon's guid; nodes outside the polygon later read
                // back as NaN.
                parameter.m_adjustAreaList = new Dictionary<string, List<LineEntity>> { { Sample.Polygon, wrapper.GetPolygonData(Sample.Polygon) } };
            }
            // The pattern match picks the overload. Any input that is not a MarkItemProperty is
            // cast to PointDataProperty, and that cast throws for other property types.
            bool made = input is MarkItemProperty marker
                ? algorithm.GenSurface(parameter, marker, "stored")
                : algorithm.GenSurface(parameter, (PointDataProperty)input, "stored");
            Assert.True(made);
            return added.Single();
        }

        [Fact]
        public void MarkerLayerSurfaceHonoursTheWells()
        {
            TGSProject project = Sample.Open();
            // A TgsAreaSeisNode node makes the marker layer the input.
            List<string> added = Sample.AnswerEvents(Sample.Node(Sample.MarkerT1, (int)TGSModuleName.TgsAreaSeisNode_Name, "T1"));
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Dialog.Click(form, "inputBtn");
                Dialog.Click(form, "btnApply");
            }

            Assert.Single(added);
            List<WellLocationBasic> wells = Tops(project, Sample.MarkerT1);
            Assert.Equal(10, wells.Count);
            foreach (WellLocationBasic well in wells)
            {
                // Marker surfaces get a 2 m tolerance, while point-set surfaces below must match
                // to 0.01.
                Assert.InRange(ValueAt(project, added[0], well.x, well.y), well.w - 2, well.w + 2);
            }
        }

        [Fact]
        public void PointSetSurfaceHonoursThePoints()
        {
            TGSProject project = Sample.Open();
            List<string> added = Sample.AnswerEvents(Sample.Node(Sample.PointSet, (int)TGSModuleName.PointsDataNode_Name, "T1 seismic picks"));
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Dialog.Click(form, "inputBtn");
                Dialog.Click(form, "btnApply");
            }

            Assert.Single(added);
            List<WellLocationBasic> points = Points(project);
            Assert.Equal(18, points.Count);
            foreach (WellLocationBasic point in points)
            {
                Assert.InRange(ValueAt(project, added[0], point.x, point.y), point.w - 0.01, point.w + 0.01);
            }
        }

        [Fact]
        public void ConfigUnitSurfaceHonoursTheChosenUnitDepth()
        {
            TGSProject project = Sample.Open();
            // A unit-code node: its text is the code, its parent the config-unit folder's node.
            TreeListNode folder = Sample.Node(Sample.UnitFolder, (int)TGSModuleName.ConfigUnitFolder, "Units");
            // The unit node's text "Bar" is the code, and the folder node is its parent.
            List<string> added = Sample.AnswerEvents(Sample.Node(Sample.UnitFolder, (int)TGSModuleName.ConfigUnitFolder, "Bar", folder));
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Dialog.Click(form, "inputBtn");
                // 底面 (bottom)
                Dialog.Field<ComboBoxEdit>(form, "comboBoxEdit_depthPos").SelectedIndex = 1;
                Dialog.Click(form, "btnApply");
            }

            Assert.Single(added);
            // Vertical wells W01, W02, W04, W05: Tvdss = kelly elevation - Md at the base of "Bar".
            Assert.Equal(-1524.2, ValueAt(project, added[0], 1800, 1700), 2);
            Assert.Equal(-1537.8, ValueAt(project, added[0], 3100, 1600), 2);
            Assert.Equal(-1572.2, ValueAt(project, added[0], 5400, 2300), 2);
            Assert.Equal(-1532.9, ValueAt(project, added[0], 1600, 3000), 2);
        }

        /// <summary>
        /// Corrects the stored surface in the settings dialog: the surface as input, the given
        /// node as correction input, then Apply, after the given steps. Returns the added surfaces.
        /// </summary>
        private static List<string> CorrectInDialog(TGSProject project, string stored, TreeListNode adjustInput, Action<GenSurfaceSettingForm> beforeApply = null)
        {
            // The first node answers inputBtn with the stored surface; the second answers
            // btn_inputAdjust.
            List<string> added = Sample.AnswerEvents(Sample.Node(stored, (int)TGSModuleName.TgsSurfGridNode_Name, "stored"), adjustInput);
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Dialog.Click(form, "inputBtn");
                // Switches to tab 2 before the correction-input button is clicked.
                form.updateTabControl(2);
                Dialog.Click(form, "btn_inputAdjust");
                // Runs the optional steps between picking the correction input and the final
                // Apply.
                beforeApply?.Invoke(form);
                Dialog.Click(form, "btnApply");
            }
            return added;
        }

        [Fact]
        public void StoredSurfaceCorrectedToWellTops()
        {
            TGSProject project = Sample.Open();
            string stored = StoreSurface(project, new GenSurfProjectWrapper(project).GetProperty(PropertyType.PointDataProperty, Sample.PointSet), true);
            string property = null;
            List<string> added = CorrectInDialog(project, stored, Sample.Node(Sample.MarkerT2, (int)TGSModuleName.TgsAreaSeisNode_Name, "T2"), form =>
            {
                // An empty effect radius is refused with a message; the typed property is taken.
                Dialog.Field<TextEdit>(form, "textedit_effectRadius").Text = "";
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Dialog.Click(form, "btnApply");
                    Assert.Equal(new[] { "有效半径数据非法" }, boxes.Texts);
                }
                Dialog.Field<TextEdit>(form, "textedit_effectRadius").Text = "100";
                Dialog.Field<ComboBoxEdit>(form, "combox_adjustModelProp").Text = "Z";
                // m_property is read when the form is disposed, after the final Apply, so the
                // check sees the value the run used.
                form.Disposed += (sender, e) => property = Dialog.Field<KrigingAdjustModelPara>(form, "m_modelAdjustPara").m_property;
            });

            Assert.Single(added);
            Assert.Equal("Z", property);
            // Wells on nodes the polygon masks stay masked; the others are matched.
            List<WellLocationBasic> tops = Tops(project, Sample.MarkerT2);
            // Ensures the masked branch below is exercised by at least one well.
            Assert.Contains(tops, well => double.IsNaN(ValueAt(project, stored, well.x, well.y)));
            foreach (WellLocationBasic well in tops)
            {
                double before = ValueAt(project, stored, well.x, well.y);
                double after = ValueAt(project, added[0], well.x, well.y);
                if (double.IsNaN(before))
                {
                    Assert.True(double.IsNaN(after));
                    continue;
                }
                // The start must be more than 20 away, so a match afterwards shows the correction
                // moved the surface.
                Assert.True(Math.Abs(before - well.w) > 20);
                Assert.InRange(after, well.w - 1, well.w + 1);
            }
        }

        [Fact]
        public void StoredSurfaceCorrectedToThePointSet()
        {
            TGSProject project = Sample.Open();
            // Made from marker T2 with no mask, then corrected to the point set.
            string stored = StoreSurface(project, new GenSurfProjectWrapper(project).GetProperty(PropertyType.MarkItemProperty, Sample.MarkerT2));
            List<string> added = CorrectInDialog(project, stored, Sample.Node(Sample.PointSet, (int)TGSModuleName.PointsDataNode_Name, "T1 seismic picks"));

            Assert.Single(added);
            foreach (WellLocationBasic point in Points(project))
            {
                Assert.True(Math.Abs(ValueAt(project, stored, point.x, point.y) - point.w) > 20);
                Assert.InRange(ValueAt(project, added[0], point.x, point.y), point.w - 0.01, point.w + 0.01);
            }
        }

        [Fact]
        public void GridRangeStepMaskAndNameReachTheSurface()
        {
            TGSProject project = Sample.Open();
            List<string> added = Sample.AnswerEvents(
                Sample.Node(Sample.PointSet, (int)TGSModuleName.PointsDataNode_Name, "T1 seismic picks"),
                Sample.Node(Sample.Polygon, (int)TGSModuleName.PolygonAreaNode_Name, "Study area"));
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Func<string, double> value = name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue);
                Dialog.Click(form, "inputBtn");
                // The point set spans 1200..5800 x 1200..5600, snapped to the default step 50.
                Assert.Equal(1200, value("xMin"));
                Assert.Equal(5800, value("xMax"));
                // (5800 - 1200) / 50 = 92, so se_xsize counts steps, not nodes.
                Assert.Equal(92, value("se_xsize"));

                // xMinDown lowers xMin by one step to 1150 and yMaxUp raises yMax to 5650. The
                // width becomes 5800 - 1150 = 4650 and the height 5650 - 1200 = 4450.
                Dialog.Click(form, "xMinDown");
                Dialog.Click(form, "yMaxUp");
                Assert.Equal(1150, value("xMin"));
                Assert.Equal(4650, value("widthTextEdit"));
                Assert.Equal(5650, value("yMax"));
                Assert.Equal(4450, value("heightTextEdit"));

                // Expand moves each end out by one step: x 1100..5850 gives 4750 / 50 = 95, and y
                // 1150..5700 gives 4550 / 50 = 91.
                Dialog.Click(form, "Expand");
                Assert.Equal(1100, value("xMin"));
                Assert.Equal(5850, value("xMax"));
                Assert.Equal(95, value("se_xsize"));
                Assert.Equal(91, value("se_ysize"));

                // Shrink moves each end back in by one step: x 1150..5800 gives 4650 / 50 = 93,
                // and y returns to 1200..5650.
                Dialog.Click(form, "Shrink");
                Assert.Equal(1150, value("xMin"));
                Assert.Equal(93, value("se_xsize"));

                // A new step refits the range outward to its multiples; a zero step is refused.
                Dialog.Field<TextEdit>(form, "xInc").EditValue = "100";
                // With step 100, xMin 1150 goes down to 1100 and 5800 stays, giving 4700 / 100 =
                // 47 steps.
                Assert.Equal(1100, value("xMin"));
                Assert.Equal(5800, value("xMax"));
                Assert.Equal(47, value("se_xsize"));
                Dialog.Field<TextEdit>(form, "xInc").EditValue = "0";
                // The zero is rejected and the field keeps 100.
                Assert.Equal(100, value("xInc"));

                // bndBtn takes the second answered node, the study-area polygon, as the mask.
                Dialog.Click(form, "bndBtn");
                Dialog.Field<TextEdit>(form, "textEdit_output").EditValue = "Gridded picks";
                Dialog.Click(form, "btnApply");
            }

            SurfaceProperty surface = (SurfaceProperty)new GenSurfProjectWrapper(project).GetProperty(PropertyType.Surface, added.Single());
            Assert.Equal("Gridded picks", surface.ShowName);
            // x keeps step 100 while y keeps step 50 and the range left by Shrink.
            Assert.Equal(new double[] { 1100, 5800, 1200, 5650, 100, 50 },
                new[] { surface.XMin, surface.XMax, surface.YMin, surface.YMax, surface.IDirInterval, surface.JDirInterval });
            // Nodes outside the study-area polygon hold no value, nodes inside do.
            Assert.True(double.IsNaN(ValueAt(project, surface.Guid, 1100, 1200)));
            Assert.False(double.IsNaN(ValueAt(project, surface.Guid, 3000, 3000)));
        }

        [Fact]
        public void PlaneFromPointListHonoursThePoints()
        {
            GenSurfaceAlgo algorithm = new GenSurfaceAlgo();
            algorithm.BindProjectWrapper(new GenSurfProjectWrapper(Sample.Open()));
            List<WellLocationBasic> wells = new List<WellLocationBasic>
            {
                new WellLocationBasic { x = 1000, y = 1000, w = -1500 },
                new WellLocationBasic { x = 1400, y = 1000, w = -1512 },
                new WellLocationBasic { x = 1000, y = 1300, w = -1505 },
                new WellLocationBasic { x = 1400, y = 1300, w = -1520 },
                new WellLocationBasic { x = 1200, y = 1100, w = -1503 },
            };
            PlaneData3d plane = new PlaneData3d();

            // The result shows 100 is the x step and 50 the y step: 400 / 100 = 4 columns and 300
            // / 50 = 6 rows of cells, giving 5 × 7 = 35 nodes.
            Assert.True(algorithm.GenSurface(wells, ref plane, KrigingModelType.ModelSpherical, 100, 50));

            Assert.Equal(4u, plane.ColCount);
            Assert.Equal(6u, plane.RowCount);
            Assert.Equal(35, plane.ZList.Count);
            Assert.Equal(new double[] { 1000, 1400, 1000, 1300 }, new[] { plane.Range.Minx, plane.Range.Maxx, plane.Range.Miny, plane.Range.Maxy });
            foreach (WellLocationBasic well in wells)
            {
                // Kriging reproduces each input point exactly at its node, to six decimals.
                Assert.Equal(well.w, PlaneValueAt(plane, well.x, well.y), 6);
            }
        }

        [Fact]
        public void PointsKrigedOntoThePlaneGridAndWritten()
        {
            PlaneData3d surface = new PlaneData3d();
            // 1000..1400 by 100 gives 5 columns and 1000..1300 gives 4 rows, 20 nodes in all, with
            // z = -1500 - 0.01x.
            GenerateGridDataHelp.convertToPlaneData3d(Grid(1000, 1400, 1000, 1300, 100, (x, y) => -1500 - 0.01 * x), ref surface);
            surface.Range.Minx = 1000;
            surface.Range.Maxx = 1400;
            surface.Range.Miny = 1000;
            surface.Range.Maxy = 1300;
            // result starts from a clone of this range, so it gets a Range object of its own.
            PlaneData3d result = new PlaneData3d { Range = surface.Range.Clone() };
            List<double[]> points = new List<double[]>
            {
                new double[] { 1100, 1100, -1490 },
                new double[] { 1300, 1200, -1530 },
                new double[] { 1200, 1000, -1510 },
            };
            string path = Path.Combine(Sample.Open().getProjectPath(), "kriged.txt");

            // The grid is written to the path as well as returned in result.
            Assert.True(GenerateGridDataHelp.CreateGridData(path, surface, points, ref result));

            // 5 × 4 = 20 nodes, the same grid as the input plane.
            Assert.Equal(20, result.ZList.Count);
            foreach (double[] point in points)
            {
                Assert.Equal(point[2], PlaneValueAt(result, point[0], point[1]), 6);
            }
            Assert.Equal(new double[] { 1000, 1400, 1000, 1300 }, new[] { result.Range.Minx, result.Range.Maxx, result.Range.Miny, result.Range.Maxy });
            // Minz and Maxz must match the extremes of the kriged values.
            Assert.Equal(result.ZList.Min(), result.Range.Minz, 6);
            Assert.Equal(result.ZList.Max(), result.Range.Maxz, 6);
            Kpoint[,] written = null;
            KrigingAlgoPara parameter = null;
            LayerDataWriteRead.readGridDatas(path, ref written, ref parameter);
            // The written grid is indexed [column, row]: 5 by 4. Node [3, 2] is at (1300, 1200),
            // the point whose value is -1530.
            Assert.Equal(5, written.GetLength(0));
            Assert.Equal(4, written.GetLength(1));
            Assert.Equal(-1530, written[3, 2].W, 6);
        }

        [Fact]
        public void AdjustedPlanesPassThroughThePoints()
        {
            // An 11 by 11 flat trend at -1500.
            Kpoint[,] trend = Grid(1000, 2000, 1000, 2000, 100, (x, y) => -1500);
            List<double[]> points = new List<double[]>
            {
                new double[] { 1200, 1300, -1490 },
                new double[] { 1700, 1800, -1510 },
                new double[] { 1500, 1400, -1495 },
            };
            PlaneData3d surface = new PlaneData3d();
            GenerateGridDataHelp.convertToPlaneData3d(trend, ref surface);
            surface.Range.Minx = 1000;
            surface.Range.Maxx = 2000;
            surface.Range.Miny = 1000;
            surface.Range.Maxy = 2000;
            PlaneData3d adjusted = new PlaneData3d();

            Assert.True(GenerateModelAdjustHelp.AdjustData(surface, points, ref adjusted));

            // The result keeps the plane's grid.
            Assert.Equal(new double[] { 1000, 2000, 1000, 2000 }, new[] { adjusted.Range.Minx, adjusted.Range.Maxx, adjusted.Range.Miny, adjusted.Range.Maxy });
            // (2000 - 1000) / 100 = 10 cells across.
            Assert.Equal(10u, adjusted.ColCount);
            foreach (double[] point in points)
            {
                Assert.Equal(point[2], PlaneValueAt(adjusted, point[0], point[1]), 6);
            }
            // (1300, 1300) is a node with no point on it; a change there shows the adjustment
            // spreads beyond the points.
            Assert.NotEqual(-1500, PlaneValueAt(adjusted, 1300, 1300));

            SurfaceGrid regridded = null;
            List<Kpoint> wells = points.Select(point => new Kpoint(point[0], point[1], 0, point[2])).ToList();
            // Regridding at steps 50 and 25 gives 1000 / 50 + 1 = 21 columns and 1000 / 25 + 1 =
            // 41 rows. Node [4, 12] is (1200, 1300) and [14, 32] is (1700, 1800), the first two
            // points; [5, 13] is off the points but should still change.
            Assert.True(GenerateModelAdjustHelp.InterploationGrid(new SurfaceGrid(trend), wells, ref regridded, 50, 25));
            Assert.Equal(21, regridded.ColumnCount);
            Assert.Equal(41, regridded.RowCount);
            Assert.Equal(-1490, regridded[4, 12].W, 6);
            Assert.Equal(-1510, regridded[14, 32].W, 6);
            Assert.NotEqual(-1500, regridded[5, 13].W);
        }

        /// <summary>
        /// A grid [column, row] from xMin..xMax by yMin..yMax at step, with values f(x, y).
        /// </summary>
        internal static Kpoint[,] Grid(double xMin, double xMax, double yMin, double yMax, double step, Func<double, double, double> f)
        {
            // Rounding before adding one keeps a quotient such as 3.9999999 from truncating to 3;
            // for example, 1000..1400 by 100 gives 5 columns.
            int columns = (int)Math.Round((xMax - xMin) / step) + 1;
            int rows = (int)Math.Round((yMax - yMin) / step) + 1;
            Kpoint[,] grid = new Kpoint[columns, rows];
            for (int column = 0; column < columns; column++)
            {
                for (int row = 0; row < rows; row++)
                {
                    double x = xMin + column * step;
                    double y = yMin + row * step;
                    // f is stored in both the third and the fourth slot; the tests read W.
                    grid[column, row] = new Kpoint(x, y, f(x, y), f(x, y));
                }
            }
            return grid;
        }
    }
}
