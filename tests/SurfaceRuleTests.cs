/*
 * Checks the rules behind surface generation one by one, mostly as worked numbers: snapping the
 * grid range and its cell counts to the step, choosing a contour step, polygon and range filtering
 * of well points, interpolating depths along a well track, matching a unit to its markers, the
 * layer file round trip, and model adjustment. Tests that need a project open a fresh copy of the
 * sample project from Sample, so each writes only to its own temporary folder. The last test
 * drives the algorithm and the settings dialog with empty or invalid input and compares the
 * message texts that MessageBoxes captures, in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using GenSurface.SurfaceIO;
using GenSurfaceForm;
using GenSurfAlgoParam;
using GeostatisticalServices.Contour;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using ProjectWrapper;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBaseData;
using TGS.ModuleInterface;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;
using Xunit;

namespace GenSurface.Tests
{
    public class SurfaceRuleTests
    {
        /// <summary>
        /// Builds one survey station; GetCoordRange and GetWellLocation interpolate between such
        /// stations by measured depth.
        /// </summary>
        private static WellDataPoint Station(double md, double x, double y, double tvd, double tvdss)
        {
            return new WellDataPoint { Md = md, X = x, Y = y, Tvd = tvd, Tvdss = tvdss };
        }

        /// <summary>
        /// Builds one interpreted interval, which GetCorrectWellPoint matches by its code against a
        /// marker pair.
        /// </summary>
        private static WellDataRange Interval(string code, double top, double bottom)
        {
            return new WellDataRange { Code = code, Top = top, Bottom = bottom };
        }

        [Fact]
        public void FitInterpolationParam_SnapsOutwardToTheStepAndRejectsBadInput()
        {
            GenSurfaceAlgo algorithm = new GenSurfaceAlgo();
            SurfaceLayerParam surface = new SurfaceLayerParam();

            // The X limits snap outward to multiples of the X step (50) and the Y limits to
            // multiples of the Y step (100): 1234 becomes 1200, 5678 becomes 5700, 2345 becomes
            // 2300 and 6789 becomes 6800. Both spans are then 4500, giving 4500 / 50 = 90 columns
            // and 4500 / 100 = 45 rows.
            Assert.True(algorithm.FitInterpolationParam(new WorkspaceRange { Minx = 1234, Maxx = 5678, Miny = 2345, Maxy = 6789 }, 50, 100, ref surface));
            Assert.Equal(new double[] { 1200, 5700, 2300, 6800, 4500, 4500 },
                new[] { surface.m_range.XMin, surface.m_range.XMax, surface.m_range.YMin, surface.m_range.YMax, surface.dWidth, surface.dHeight });
            Assert.Equal(90u, surface.uXGridNum);
            Assert.Equal(45u, surface.uYGridNum);

            WorkspaceRange good = new WorkspaceRange { Minx = 0, Maxx = 100, Miny = 0, Maxy = 100 };
            SurfaceLayerParam missing = null;
            // A null range or null layer, a minimum above its maximum, a span of zero, or a step
            // that is zero or negative is refused.
            Assert.False(algorithm.FitInterpolationParam(null, 50, 50, ref surface));
            Assert.False(algorithm.FitInterpolationParam(good, 50, 50, ref missing));
            Assert.False(algorithm.FitInterpolationParam(new WorkspaceRange { Minx = 100, Maxx = 0, Miny = 0, Maxy = 100 }, 50, 50, ref surface));
            Assert.False(algorithm.FitInterpolationParam(new WorkspaceRange { Minx = 0, Maxx = 100, Miny = 50, Maxy = 50 }, 50, 50, ref surface));
            Assert.False(algorithm.FitInterpolationParam(good, 0, 50, ref surface));
            Assert.False(algorithm.FitInterpolationParam(good, 50, -50, ref surface));
            // The refused calls leave the earlier result in place, so the layer still holds 1200.
            Assert.Equal(1200, surface.m_range.XMin);
        }

        [Fact]
        public void ContourStep_IsTheNearestNiceTwentiethOfTheRange()
        {
            // Starts at -1 so that the later assertion shows the call itself sets the step to 0
            // when it refuses.
            double step = -1;
            // range / 20 normalised to [1, 10) and snapped to 1, 2, 2.5, 3 or 5 (5 and above stays 5).
            Assert.True(GenSurfaceAlgo.GetFitContourLineStep(0, 100, ref step));
            // 100 / 20 = 5, which is already a nice value.
            Assert.Equal(5, step, 12);
            Assert.True(GenSurfaceAlgo.GetFitContourLineStep(0, 30, ref step));
            // 30 / 20 = 1.5 snaps up to 2.
            Assert.Equal(2, step, 12);
            Assert.True(GenSurfaceAlgo.GetFitContourLineStep(0, 440, ref step));
            // 440 / 20 = 22, normalised to 2.2, snaps to 2 and is scaled back to 20.
            Assert.Equal(20, step, 12);
            Assert.True(GenSurfaceAlgo.GetFitContourLineStep(0, 0.74, ref step));
            // 0.74 / 20 = 0.037, normalised to 3.7, snaps to 3, giving 0.03.
            Assert.Equal(0.03, step, 12);
            Assert.True(GenSurfaceAlgo.GetFitContourLineStep(0, 1900, ref step));
            // 1900 / 20 = 95, normalised to 9.5, is at least 5 and so stays 5, giving 50.
            Assert.Equal(50, step, 12);
            Assert.False(GenSurfaceAlgo.GetFitContourLineStep(5, 5, ref step));
            Assert.Equal(0, step);

            // The limits move inward onto multiples of the step.
            double start = -1543.2;
            double end = -1494.7;
            Assert.True(GenSurfaceAlgo.GetFitContourLineParam(ref start, ref end, ref step));
            // The span of 48.5 / 20 = 2.425 snaps to 2.5. The start then rises to the next
            // multiple of 2.5, which is -1542.5, and the end falls to -1495.
            Assert.Equal(2.5, step, 12);
            Assert.Equal(-1542.5, start, 9);
            Assert.Equal(-1495, end, 9);
            start = 10;
            end = 10;
            Assert.False(GenSurfaceAlgo.GetFitContourLineParam(ref start, ref end, ref step));
        }

        [Fact]
        public void PolygonTest_IsEvenOddAndSeveralPolygonsIntersect()
        {
            // The second square overlaps the first only on 5..10 in both axes. The L shape is the
            // first square with its upper-right 6 by 6 corner cut away.
            PointF[] square = { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 10) };
            PointF[] shifted = { new PointF(5, 5), new PointF(15, 5), new PointF(15, 15), new PointF(5, 15) };
            PointF[] lShape = { new PointF(0, 0), new PointF(10, 0), new PointF(10, 4), new PointF(4, 4), new PointF(4, 10), new PointF(0, 10) };

            Assert.True(GenSurfProjectWrapper.IsInPolygon(new PointF(5, 5), square));
            Assert.False(GenSurfProjectWrapper.IsInPolygon(new PointF(15, 5), square));
            Assert.False(GenSurfProjectWrapper.IsInPolygon(new PointF(-1, 5), square));
            Assert.True(GenSurfProjectWrapper.IsInPolygon(new PointF(2, 7), lShape));
            Assert.True(GenSurfProjectWrapper.IsInPolygon(new PointF(7, 2), lShape));
            // (7, 7) lies in the L shape's cut-away notch, so the even-odd test puts it outside
            // even though it is inside the bounding box.
            Assert.False(GenSurfProjectWrapper.IsInPolygon(new PointF(7, 7), lShape));

            // With no polygons, or with an empty list, every point is accepted.
            Assert.True(GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF(-100, -100), null));
            Assert.True(GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF(-100, -100), new List<PointF[]>()));
            // With several polygons a point must lie in all of them: (7, 7) is in both squares,
            // while (2, 2) is only in the first and (12, 12) only in the second.
            Assert.True(GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF(7, 7), new List<PointF[]> { square, shifted }));
            Assert.False(GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF(2, 2), new List<PointF[]> { square, shifted }));
            Assert.False(GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF(12, 12), new List<PointF[]> { square, shifted }));
        }

        [Fact]
        public void ScreeningWellsInGridRange_KeepsBoundaryPointsAndDropsOutsideOnes()
        {
            (double X, double Y)[] points = { (0, 0), (100, 50), (50, 25), (100.001, 10), (50, -0.1), (-5, 60) };
            List<WellLocationBasic> wells = points.Select(point => new WellLocationBasic { x = point.X, y = point.Y }).ToList();

            // The list is filtered in place through ref. The wrapper needs no project here, so it
            // is given null.
            new GenSurfProjectWrapper(null).ScreeningWellsInGridRange(ref wells, new GridParameter { XMin = 0, XMax = 100, YMin = 0, YMax = 50 });

            // The bounds are inclusive and have no tolerance: the survivors keep their order, and
            // a point outside by 0.001 is dropped.
            Assert.Equal(new[] { 0.0, 100, 50 }, wells.Select(well => well.x));
        }

        [Fact]
        public void ScanRange_WidensASpanBelowOneStepToOneStepAndIsNullWithoutPoints()
        {
            // Each point set is chosen by a point's Version equal to the property's Guid. The out
            // result of addEntity is not checked.
            TGSProject project = Sample.Open();
            int result;
            project.addEntity(new PointEntity { Version = "narrow", X = 1234, Y = 1000, Z = -1 }, out result);
            project.addEntity(new PointEntity { Version = "narrow", X = 1240, Y = 3000, Z = -2 }, out result);
            project.addEntity(new PointEntity { Version = "single", X = 1234, Y = 2345, Z = -1 }, out result);
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);

            WorkspaceRange narrow = wrapper.ScanPointsRange(new PointDataProperty { Guid = "narrow" }, 50, 50);
            WorkspaceRange single = wrapper.ScanPointsRange(new PointDataProperty { Guid = "single" }, 50, 100);

            // X 1234..1240 snaps out to 1200..1250 with a step of 50, while Y 1000..3000 already
            // lies on the step and is kept.
            Assert.Equal(new double[] { 1200, 1250, 1000, 3000 }, new[] { narrow.Minx, narrow.Maxx, narrow.Miny, narrow.Maxy });
            // A single point still gets a range one step wide: X 1234 gives 1200..1250 with a step
            // of 50, and Y 2345 gives 2300..2400 with a step of 100.
            Assert.Equal(new double[] { 1200, 1250, 2300, 2400 }, new[] { single.Minx, single.Maxx, single.Miny, single.Maxy });
            // A Guid that no point carries yields null rather than an empty range.
            Assert.Null(wrapper.ScanPointsRange(new PointDataProperty { Guid = "none" }, 50, 50));
        }

        [Fact]
        public void MarkerTops_SkipUnplacedAndCoincidentWells()
        {
            // W02's T1 without a position, W03's T1 within 1 m of W01's.
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "project.xml"))
                .Replace("Name=\"T1\" Md=\"1556.5\" X=\"3100\" Y=\"1600\"", "Name=\"T1\" Md=\"1556.5\" X=\"0.5\" Y=\"0.5\"")
                .Replace("Name=\"T1\" Md=\"1577.7\" X=\"4400\" Y=\"1800\"", "Name=\"T1\" Md=\"1577.7\" X=\"1800.5\" Y=\"1700.5\"");
            // Each run writes into its own new folder, so the edited project never touches the
            // shared sample file.
            string folder = Path.Combine(Path.GetTempPath(), "gensurface-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "project.xml"), text);
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(new TGSProject(folder));

            // The T1 marker is looked up by its id in the edited project.
            List<WellLocationBasic> wells = wrapper.GetWellPointsFromCurrentLayer((MarkItemProperty)wrapper.GetProperty(PropertyType.MarkItemProperty, Sample.MarkerT1));

            // W02 and W03 are both missing and the rest keep their order, so W01 comes first.
            Assert.Equal(new[] { "W01", "W04", "W05", "W06", "W07", "W08", "W09", "W10" }, wells.Select(well => well.wellCode));
            // w is W01's T1 depth, the same value the contour test uses as its end.
            Assert.Equal(-1494.7, wells[0].w);
        }

        [Fact]
        public void TrackInterpolation_AtMeasuredDepths()
        {
            // The track helpers use only the list they are given, so no project is needed.
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(null);
            // The stations are 100 m apart in Md. Each step moves X by 40, Y by 60, Tvd by 90 and
            // Tvdss by -90.
            List<IPoint> track = new List<IPoint>
            {
                Station(1000, 100, 200, 1000, -900),
                Station(1100, 140, 260, 1090, -990),
                Station(1200, 180, 320, 1180, -1080),
            };
            WorkspaceRange range = new WorkspaceRange();
            double[] xyz = new double[3];
            double thickness = 0;

            // Md 1025 is a quarter of the way from 1000 to 1100.
            Assert.True(wrapper.GetCoordRange(ref range, track, 1025));
            // Interpolating at a quarter gives X = 100 + 0.25 * 40 = 110 and Y = 200 + 0.25 * 60 =
            // 215, so the range collapses to a single point.
            Assert.Equal(new double[] { 110, 110, 215, 215 }, new[] { range.Minx, range.Maxx, range.Miny, range.Maxy });
            // Md 1300 lies past the last station, so there is nothing to interpolate between.
            Assert.False(wrapper.GetCoordRange(ref range, track, 1300));
            Assert.True(wrapper.GetWellLocation(ref xyz, track, 1025));
            // The third value is Tvdss: -900 + 0.25 * (-90) = -922.5.
            Assert.Equal(new double[] { 110, 215, -922.5 }, xyz);
            Assert.False(wrapper.GetWellLocation(ref xyz, track, 999));

            // Top and bottom: the top's position and the Tvdss thickness.
            Assert.True(wrapper.GetWellLocation(ref xyz, track, 1025, 1150));
            // The bottom at Md 1150 has Tvdss -990 - 45 = -1035, and -922.5 - (-1035) = 112.5.
            Assert.Equal(new double[] { 110, 215, 112.5 }, xyz);
            // A bottom below the last station fails the whole call.
            Assert.False(wrapper.GetWellLocation(ref xyz, track, 1025, 1250));

            // The stations inside the interval bound the range; thickness is their Tvd span.
            Assert.True(wrapper.GetCoordRange(ref range, ref thickness, track, 1050, 1200));
            Assert.Equal(new double[] { 140, 180, 260, 320 }, new[] { range.Minx, range.Maxx, range.Miny, range.Maxy });
            // Inside 1050..1200 lie the stations at 1100 and 1200, and their Tvd values 1090 and
            // 1180 give 90.
            Assert.Equal(90, thickness);
            // No station lies inside 1010..1090, so the call fails even though both ends lie on
            // the track.
            Assert.False(wrapper.GetCoordRange(ref range, ref thickness, track, 1010, 1090));
        }

        [Fact]
        public void ConfigUnitPoints_AreTheUnitTopBottomOrThickness()
        {
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(Sample.Open());
            ConfigUnitFolderProperty units = (ConfigUnitFolderProperty)wrapper.GetProperty(PropertyType.ConfigUnitFolderProp, Sample.UnitFolder);
            // depthPos selects what w holds: 0 is the unit's top, 1 its bottom and 2 its
            // thickness. Each call picks one well by code.
            Func<int, string, WellLocationBasic> well = (depthPos, code) => wrapper.GetPointsFromConfigUnitProp(units, "Bar", depthPos).Single(point => point.wellCode == code);

            // "bar" finds the unit named "Bar", so the unit name is matched without regard to
            // case.
            Assert.Equal(10, wrapper.GetPointsFromConfigUnitProp(units, "bar", 0).Count);
            Assert.Empty(wrapper.GetPointsFromConfigUnitProp(units, "Lobe", 0));
            // W01 is vertical: Bar 1558.2..1569.2 Md, kelly at 45 m.
            Assert.Equal(-1513.2, well(0, "W01").w, 6);
            // 1569.2 - 1558.2 = 11.
            Assert.Equal(11, well(2, "W01").w, 6);
            // W06 is deviated: its top at Md 1583.6 lies 0.72 of the way from station 1580 to 1585.
            Assert.Equal(2857.4328, well(0, "W06").x, 6);
            Assert.Equal(-1530.924, well(0, "W06").w, 6);
            Assert.Equal(2858.65, well(1, "W06").x, 6);
            Assert.Equal(-1543.2, well(1, "W06").w, 6);
            Assert.Equal(2857.4328, well(2, "W06").x, 6);
            // The thickness is the top's Tvdss minus the bottom's, -1530.924 - (-1543.2) = 12.276,
            // and its point takes the top's X.
            Assert.Equal(12.276, well(2, "W06").w, 6);
        }

        [Fact]
        public void UnitBetweenMarkers_IsKeptWithinTheTolerance()
        {
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(Sample.Open());
            List<IRange> intervals = new List<IRange> { Interval("Channel", 1542.7, 1553.6), Interval("Bar", 1558.2, 1569.2) };
            double top = 0;
            double bottom = 0;

            // The interval must lie between the marker depths and may overhang either one by up to
            // the tolerance. Here it sticks out 0.5 above and 0.2 below, is accepted, and its own
            // limits are returned.
            Assert.True(wrapper.GetCorrectWellPoint(intervals, "Bar", 1558.7, 1569, ref top, ref bottom));
            Assert.Equal(new[] { 1558.2, 1569.2 }, new[] { top, bottom });
            // A 1.3 overhang above the top marker is beyond the default tolerance and fails.
            Assert.False(wrapper.GetCorrectWellPoint(intervals, "Bar", 1559.5, 1569, ref top, ref bottom));
            // The same overhang passes when the tolerance is set to 2.
            Assert.True(wrapper.GetCorrectWellPoint(intervals, "Bar", 1559.5, 1569, ref top, ref bottom, 2));
            // Here the unit extends 1.2 below the bottom marker at 1568, which is past the default
            // tolerance.
            Assert.False(wrapper.GetCorrectWellPoint(intervals, "Bar", 1550, 1568, ref top, ref bottom));
            List<IRange> twice = new List<IRange> { Interval("Bar", 1540, 1545), Interval("Bar", 1558.2, 1569.2) };
            // The first Bar lies wholly above the upper marker and is skipped. The second lies
            // between 1555 and 1570, so its top is returned.
            Assert.True(wrapper.GetCorrectWellPoint(twice, "Bar", 1555, 1570, ref top, ref bottom));
            Assert.Equal(1558.2, top);

            ConfigUnitFolderProperty units = (ConfigUnitFolderProperty)wrapper.GetProperty(PropertyType.ConfigUnitFolderProp, Sample.UnitFolder);
            MarkFolderProperty markers = (MarkFolderProperty)wrapper.GetProperty(PropertyType.MarkFolder, Sample.MarkerFolder);
            // W01 is the well at (1800, 1700), the position the marker test also refers to.
            Func<List<WellLocationBasic>, WellLocationBasic> w01 = wells => wells.Single(well => well.x == 1800 && well.y == 1700);
            // Ten of the sample's wells have a Bar between T1 and T2. W01 gets the same top,
            // -1513.2, as the config-unit lookup gives.
            List<WellLocationBasic> tops = wrapper.LoadWellPoint(units, markers, "T1", "T2", "Bar");
            Assert.Equal(10, tops.Count);
            Assert.Equal(-1513.2, w01(tops).w, 6);
            // Using one marker as both top and bottom leaves no interval between them, so no well
            // is returned.
            Assert.Empty(wrapper.LoadWellPoint(units, markers, "T2", "T2", "Bar"));
            PointF[] aroundW01 = { new PointF(1700, 1600), new PointF(1900, 1600), new PointF(1900, 1800), new PointF(1700, 1800) };
            // The polygon is a 200 m square around W01 and leaves only that well.
            Assert.Single(wrapper.LoadWellPoint(units, markers, "T1", "T2", "Bar", aroundW01));
        }

        [Fact]
        public void LayerFile_RoundTripsTheGridAndSkipsAnInvertedRange()
        {
            // The grid spans 1000..1200 by 500..600 at a step of 100, which gives 3 nodes along X
            // and 2 along Y. Depth falls to the east and north.
            Kpoint[,] grid = SurfaceJobTests.Grid(1000, 1200, 500, 600, 100, (x, y) => -1500 - (x - 1000) / 20 - (y - 500) / 10);
            // A NaN node must survive the round trip. Tuple equality on doubles treats NaN as
            // equal to NaN, so the comparison can still pass.
            grid[1, 1].W = double.NaN;
            KrigingAlgoPara parameter = new KrigingAlgoPara
            {
                m_range = new GridParameter { XMin = 1000, XMax = 1200, YMin = 500, YMax = 600, IncX = 100, IncY = 100 },
                m_contourParameter = new ContourParamters(-1520, -1500, 1),
            };
            string folder = Sample.Open().getProjectPath();

            LayerDataWriteRead.writeGridData(grid, parameter, Path.Combine(folder, "grid.txt"));
            Kpoint[,] read = null;
            KrigingAlgoPara readParameter = null;
            LayerDataWriteRead.readGridDatas(Path.Combine(folder, "grid.txt"), ref read, ref readParameter);

            Assert.Equal(3, read.GetLength(0));
            Assert.Equal(2, read.GetLength(1));
            // Every node matches in X, Y and W, in the same order.
            Assert.Equal(grid.Cast<Kpoint>().Select(node => (node.X, node.Y, node.W)), read.Cast<Kpoint>().Select(node => (node.X, node.Y, node.W)));
            GridParameter range = readParameter.m_range;
            Assert.Equal(new double[] { 1000, 1200, 500, 600, 100, 100 }, new[] { range.XMin, range.XMax, range.YMin, range.YMax, range.IncX, range.IncY });
            Assert.Equal(new double[] { -1520, -1500, 1 }, new[] { readParameter.m_contourParameter.StarValue, readParameter.m_contourParameter.EndValue, readParameter.m_contourParameter.Step });

            // XMax now lies below XMin, and the writer produces no file at all for that range.
            parameter.m_range.XMax = 900;
            LayerDataWriteRead.writeGridData(grid, parameter, Path.Combine(folder, "inverted.txt"));
            Assert.False(File.Exists(Path.Combine(folder, "inverted.txt")));
        }

        [Fact]
        public void ModelAdjust_LocalMovesTheWellCellGlobalSpreadsAndOtherAreasFail()
        {
            // The trend is flat at -1500 on a 5 by 5 grid with a spacing of 100. The first well is
            // 10 m shallower than the trend and the second matches it.
            Kpoint[,] trend = SurfaceJobTests.Grid(1000, 1400, 1000, 1400, 100, (x, y) => -1500);
            List<Kpoint> wells = new List<Kpoint> { new Kpoint(1150, 1150, 0, -1490), new Kpoint(1350, 1350, 0, -1500) };
            KrigingAdjustModelPara parameter = GenerateModelAdjustHelp.NewDefaultAdjustParam();
            SurfaceGrid adjusted = null;

            parameter.m_adjustArea = AdjustArea.Local;
            Assert.True(GenerateModelAdjustHelp.CreateModelAdjuatDatas(ref trend, ref parameter, wells, ref adjusted));
            // Local adjustment sets the cell holding (1150, 1150) to the well's -1490 and leaves
            // the corner cell at -1500.
            Assert.Equal(new double[] { -1490, -1500 }, new[] { adjusted[1, 1].W, adjusted[0, 0].W });

            parameter.m_adjustArea = AdjustArea.Global;
            Assert.True(GenerateModelAdjustHelp.CreateModelAdjuatDatas(ref trend, ref parameter, wells, ref adjusted));
            // Global adjustment spreads the first well's correction as far as the corner cell.
            Assert.NotEqual(-1500, adjusted[0, 0].W);

            // Any area value other than Local or Global is refused.
            parameter.m_adjustArea = (AdjustArea)5;
            Assert.False(GenerateModelAdjustHelp.CreateModelAdjuatDatas(ref trend, ref parameter, wells, ref adjusted));
        }

        [Fact]
        public void EmptyInput_IsRefusedWithAMessage()
        {
            TGSProject project = Sample.Open();
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);
            MarkItemProperty t1 = (MarkItemProperty)wrapper.GetProperty(PropertyType.MarkItemProperty, Sample.MarkerT1);
            GenSurfaceAlgo algorithm = new GenSurfaceAlgo();
            algorithm.BindProjectWrapper(wrapper);
            KrigingAlgoPara parameter = algorithm.InitKrigingAlgoPara();
            // This range lies far from every sample well, so no well point falls inside it.
            parameter.m_range = new GridParameter { XMin = 100000, XMax = 101000, YMin = 0, YMax = 1000, IncX = 50, IncY = 50 };
            // Queues the T1 node as the answer to the next tree-node request and collects the id
            // of every surface node the module adds.
            List<string> added = Sample.AnswerEvents(Sample.Node(Sample.MarkerT1, (int)TGSModuleName.TgsAreaSeisNode_Name, "T1"));

            // Each refusal shows a message box, which this object closes and records, so the test
            // never blocks on one.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The first refusal is for a null marker.
                Assert.False(algorithm.GenSurface(parameter, (MarkItemProperty)null, "none"));
                // T1 is valid, but none of its wells lies inside the far range.
                Assert.False(algorithm.GenSurface(parameter, t1, "far away"));
                // Adjustment without a marker is refused with its own message.
                Assert.False(algorithm.GenAdjustSurface(GenerateModelAdjustHelp.NewDefaultAdjustParam(), null, null, "none"));
                using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
                {
                    // Apply with a zero-width range.
                    Dialog.Click(form, "inputBtn");
                    TextEdit xMin = Dialog.Field<TextEdit>(form, "xMin");
                    Dialog.Field<TextEdit>(form, "xMax").EditValue = xMin.EditValue;
                    Dialog.Click(form, "btnApply");
                }

                // The four texts appear in call order: no marker to create a model from, no valid
                // well points in the current range, no marker to adjust a model from, and an
                // invalid XY range.
                Assert.Equal(new[] { "未选择分层数据，不能创建模型", "当前范围内没有有效的插值井点数据!", "未选择分层数据，不能校正模型", "XY最大值与最小值数据范围非法" }, boxes.Texts);
            }
            // None of the refused calls added a surface node.
            Assert.Empty(added);
        }
    }
}
