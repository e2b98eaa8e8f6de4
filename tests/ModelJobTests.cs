/*
 * Runs bar and channel model generation and correction against a freshly opened sample project,
 * then checks the results against the wells inside each model's outline. Helpers parse a model
 * from the project's stored bytes, rebuild its outline from a flat coordinate list, and load wells
 * the same way the module does, so every check compares a job's output with the module's own well
 * selection. Each job runs inside a MessageBoxes scope whose Texts collect the messages shown, so
 * a test can demand that none appeared, or exactly certain ones. Surfaces are sampled either at
 * the nearest node or by bilinear interpolation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GenSurface.Correction;
using GenSurface.GenerateCfgModel;
using GenSurfAlgoParam;
using ProjectWrapper;
using TGS.ConfigModel;
using TGS.GeoBase;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;
using Xunit;

namespace GenSurface.Tests
{
    /// <summary>
    /// Generation and correction of bar and channel models, called as the platform's other
    /// modules call them.
    /// </summary>
    public class ModelJobTests
    {
        private static CommonCfgModelData Model(TGSProject project, string guid)
        {
            // Each call parses the stored bytes again, so a test that edits a returned model (such
            // as the 20 m shift below) still gets the stored version from the next call.
            CfgModuleDataProperty property = (CfgModuleDataProperty)new GenSurfProjectWrapper(project).GetProperty(PropertyType.CfgModuleData, guid);
            return CommonCfgModelData.Parser.ParseFrom(property.arrayData);
        }

        private static ConfigUnitFolderProperty UnitFolder(TGSProject project)
        {
            return (ConfigUnitFolderProperty)new GenSurfProjectWrapper(project).GetProperty(PropertyType.ConfigUnitFolderProp, Sample.UnitFolder);
        }

        private static MarkFolderProperty MarkerFolder(TGSProject project)
        {
            return (MarkFolderProperty)new GenSurfProjectWrapper(project).GetProperty(PropertyType.MarkFolder, Sample.MarkerFolder);
        }

        private static PointF[] Outline(CommonCfgModelData model)
        {
            // Pts holds x and y alternately, so pair i is (Pts[2i], Pts[2i+1]). For example, the
            // eight values written in the outline test give the corners (3300,3700), (3700,3700),
            // (3700,4100) and (3300,4100). An odd trailing value is dropped by the integer
            // division.
            return Enumerable.Range(0, model.Lineinfo.Pts.Count / 2)
                .Select(i => new PointF((float)model.Lineinfo.Pts[2 * i], (float)model.Lineinfo.Pts[2 * i + 1])).ToArray();
        }

        /// <summary>
        /// The wells inside the model's outline at the top (or bottom) of the unit, as the module
        /// loads them.
        /// </summary>
        private static List<WellLocationBasic> Wells(TGSProject project, CommonCfgModelData model, string code, bool top)
        {
            // The same marker names "T1" and "T2" are given to the jobs under test. The outline
            // and the top flag decide which wells come back and whether their z is at the top or
            // the base of the unit.
            return new GenSurfProjectWrapper(project).LoadWellPoint(UnitFolder(project), MarkerFolder(project), "T1", "T2", code, Outline(model), top);
        }

        private static double NearestZ(PlaneData3d plane, double x, double y)
        {
            // Brute-force search for the nearest node by squared distance. Ties go to the lower
            // index because OrderBy is stable, and a NaN z at that node is returned as it is.
            return Enumerable.Range(0, plane.XList.Count)
                .OrderBy(i => Math.Pow(plane.XList[i] - x, 2) + Math.Pow(plane.YList[i] - y, 2)).Select(i => plane.ZList[i]).First();
        }

        /// <summary>
        /// Bilinear value at (x, y) of a grid surface stored row by row from its lowest row.
        /// </summary>
        private static double Bilinear(PlaneData3d plane, double x, double y)
        {
            // ColCount counts cells, so each row has ColCount + 1 nodes. That makes YList[columns]
            // the first node of the second row, which gives the row spacing; with ColCount 4, the
            // y step is YList[5] - YList[0].
            int columns = (int)plane.ColCount + 1;
            double column = (x - plane.XList[0]) / (plane.XList[1] - plane.XList[0]);
            double row = (y - plane.YList[0]) / (plane.YList[columns] - plane.YList[0]);
            // Clamping to the last cell lets a point on the far edge interpolate with a fraction
            // of 1 instead of reading past the row. For example, with 5 nodes per row, column 4.0
            // gives left 3 and tx 1.
            int left = Math.Min((int)column, columns - 2);
            int bottom = Math.Min((int)row, (int)plane.RowCount - 1);
            double tx = column - left;
            double ty = row - bottom;
            // Nodes are stored row-major, so node (c, r) sits at r * columns + c.
            Func<int, int, double> z = (c, r) => plane.ZList[r * columns + c];
            return (1 - ty) * ((1 - tx) * z(left, bottom) + tx * z(left + 1, bottom))
                + ty * ((1 - tx) * z(left, bottom + 1) + tx * z(left + 1, bottom + 1));
        }

        [Fact]
        public void UpdateCustomDiaraGeneratesTheBarInsideItsOutlineThroughTheWells()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData bar = Model(project, Sample.Bar);
            List<CommonCfgModelData> generated;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The braided-river model is the parent. The true flag is the one that, in the
                // test without wells, makes generation refuse a bar that has no well inside its
                // outline.
                generated = new CfgModelGenerate(Model(project, Sample.BraidedRiver), project, true)
                    .UpdateCustomDiara(new List<CommonCfgModelData> { bar }, UnitFolder(project), MarkerFolder(project), "T1", "T2", "Bar");
                Assert.Empty(boxes.Texts);
            }

            PlaneData3d top = Assert.Single(generated).SurfTop;
            PointF[] outline = Outline(bar);
            // Fails if any node's inside-outline test equals its NaN test, that is, a NaN inside
            // the outline or a value outside it.
            Assert.DoesNotContain(Enumerable.Range(0, top.XList.Count), i =>
                GenSurfProjectWrapper.IsInPolygon(new PointF((float)top.XList[i], (float)top.YList[i]), outline) == double.IsNaN(top.ZList[i]));
            List<WellLocationBasic> wells = Wells(project, bar, "Bar", true);
            Assert.Equal(2, wells.Count);
            foreach (WellLocationBasic well in wells)
            {
                // The generated top must pass within 0.5 m of each well's unit top at the nearest
                // node.
                Assert.InRange(NearestZ(top, well.x, well.y), well.z - 0.5, well.z + 0.5);
            }
        }

        [Fact]
        public void GenDiataSurfPlanePassesThroughTheOutlineOnTheParentAndTheWells()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData river = Model(project, Sample.BraidedRiver);
            CommonCfgModelData bar = Model(project, Sample.Bar);
            PlaneData3d plane;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The bar goes in as a clone, so nothing the job does to it can reach the bar
                // whose outline and wells are checked below.
                plane = new CfgModelGenerate(river, project, true).GenDiataSurfPlane(new GenDiaraParam { CfgModel = bar.Clone() }, Sample.MarkerT1, Sample.MarkerT2);
                Assert.Empty(boxes.Texts);
            }

            // Unlike UpdateCustomDiara's output, this plane must carry a value at every node, not
            // just inside the outline.
            Assert.DoesNotContain(plane.ZList, double.IsNaN);
            foreach (PointF vertex in Outline(bar))
            {
                // Each outline vertex must sit within 0.5 m of the parent river's top there.
                double parentTop = NearestZ(river.SurfTop, vertex.X, vertex.Y);
                Assert.InRange(NearestZ(plane, vertex.X, vertex.Y), parentTop - 0.5, parentTop + 0.5);
            }
            foreach (WellLocationBasic well in Wells(project, bar, "Bar", true))
            {
                Assert.InRange(NearestZ(plane, well.x, well.y), well.z - 0.5, well.z + 0.5);
            }
        }

        [Fact]
        public void CorrectDiaraPullsTheBarTopToTheWells()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData bar = Model(project, Sample.Bar);
            // The bar's top 20 m too high.
            for (int i = 0; i < bar.SurfTop.ZList.Count; i++)
            {
                // Raising every node by 20 m makes the surface the correction has to pull back
                // down.
                bar.SurfTop.ZList[i] += 20;
            }
            List<WellLocationBasic> wells = Wells(project, bar, "Bar", true);
            // Captured after the shift, these are the values the correction starts from at each
            // well.
            double[] before = wells.Select(well => Bilinear(bar.SurfTop, well.x, well.y)).ToArray();
            CommonCfgModelData corrected;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                corrected = new CfgModelCorrection(Model(project, Sample.BraidedRiver), bar, project)
                    .CorrectDiara(UnitFolder(project), MarkerFolder(project), "T1", "T2", "Bar");
                Assert.Empty(boxes.Texts);
            }

            // On the bar's coarse grid the top moves well towards each well, and not past it.
            Assert.Equal(2, wells.Count);
            for (int i = 0; i < wells.Count; i++)
            {
                // The range runs from the well's z up to 5 m below the starting value. For
                // example, a start of -1480 with a well at -1500 requires a result between -1500
                // and -1485: at least 5 m of movement, and never below the well.
                Assert.InRange(Bilinear(corrected.SurfTop, wells[i].x, wells[i].y), wells[i].z, before[i] - 5);
            }
        }

        [Fact]
        public void CorrectMeandringPullsTheChannelBottomToTheWells()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData channel = Model(project, Sample.Channel);
            // The channel's bottom 20 m too deep.
            for (int i = 0; i < channel.SurfBot.ZList.Count; i++)
            {
                channel.SurfBot.ZList[i] -= 20;
            }
            CommonCfgModelData corrected;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The correction takes the channel plus its last-stage channels; the final test
                // shows that an empty list stops it.
                corrected = new MeanderingCorrection(channel, new List<CommonCfgModelData> { Model(project, Sample.LastStageChannel) }, project)
                    .CorrectMeandring(UnitFolder(project), MarkerFolder(project), "T1", "T2", "Channel");
                Assert.Empty(boxes.Texts);
            }

            // false selects the unit's base, since the correction here acts on SurfBot.
            List<WellLocationBasic> bottoms = Wells(project, channel, "Channel", false);
            Assert.Equal(2, bottoms.Count);
            foreach (WellLocationBasic well in bottoms)
            {
                // Looser than the bar's check: the corrected base must be within 1 m of each well.
                Assert.InRange(Bilinear(corrected.SurfBot, well.x, well.y), well.z - 1, well.z + 1);
            }
        }

        [Fact]
        public void GenerationStopsOrGoesOnWithoutWellsAsAsked()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData river = Model(project, Sample.BraidedRiver);
            CommonCfgModelData bar = Model(project, Sample.Bar);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // No well has the unit at all: nothing is generated.
                Assert.Null(new CfgModelGenerate(river, project, true)
                    .UpdateCustomDiara(new List<CommonCfgModelData> { bar }, UnitFolder(project), MarkerFolder(project), "T1", "T2", "Levee"));
                // Comparing with a one-element array also proves that exactly one message was
                // shown.
                Assert.Equal(new[] { "没有满足条件的井点，不能升级模型！" }, boxes.Texts);
            }
            // Wells but no model: nothing to generate.
            Assert.Empty(new CfgModelGenerate(river, project, true)
                .UpdateCustomDiara(new List<CommonCfgModelData>(), UnitFolder(project), MarkerFolder(project), "T1", "T2", "Bar"));

            // An outline with no well inside: with tips the bar is refused, without them it is made from the outline alone.
            bar.Lineinfo.Pts.Clear();
            // A 400 m square that, as the asserts below require, contains no bar well.
            bar.Lineinfo.Pts.Add(new double[] { 3300, 3700, 3700, 3700, 3700, 4100, 3300, 4100 });
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // With the true flag, the result still has one entry per model, but that entry is
                // null, and one message is shown.
                Assert.Null(Assert.Single(new CfgModelGenerate(river, project, true)
                    .UpdateCustomDiara(new List<CommonCfgModelData> { bar }, UnitFolder(project), MarkerFolder(project), "T1", "T2", "Bar")));
                Assert.Equal(new[] { "没有满足条件的井点，生成模型不会使用井点数据！" }, boxes.Texts);
            }
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // With the false flag, the same bar is built from its outline alone: no message,
                // and at least one node gets a value.
                CommonCfgModelData outlineOnly = Assert.Single(new CfgModelGenerate(river, project, false)
                    .UpdateCustomDiara(new List<CommonCfgModelData> { bar }, UnitFolder(project), MarkerFolder(project), "T1", "T2", "Bar"));
                Assert.Empty(boxes.Texts);
                Assert.Contains(outlineOnly.SurfTop.ZList, z => !double.IsNaN(z));
            }
        }

        [Fact]
        public void CorrectionsStopWithoutWellsOrLastStageChannels()
        {
            TGSProject project = Sample.Open();
            CommonCfgModelData river = Model(project, Sample.BraidedRiver);
            CommonCfgModelData channel = Model(project, Sample.Channel);
            List<CommonCfgModelData> lastStage = new List<CommonCfgModelData> { Model(project, Sample.LastStageChannel) };
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // All three calls share one scope, so Texts must list their messages in call
                // order. "Levee" has no wells for the first two calls.
                Assert.Null(new CfgModelCorrection(river, Model(project, Sample.Bar), project)
                    .CorrectDiara(UnitFolder(project), MarkerFolder(project), "T1", "T2", "Levee"));
                Assert.Null(new MeanderingCorrection(channel, lastStage, project)
                    .CorrectMeandring(UnitFolder(project), MarkerFolder(project), "T1", "T2", "Levee"));
                // The well code is valid here; only the empty last-stage list stops this call.
                Assert.Null(new MeanderingCorrection(channel, new List<CommonCfgModelData>(), project)
                    .CorrectMeandring(UnitFolder(project), MarkerFolder(project), "T1", "T2", "Channel"));
                Assert.Equal(new[] { "校正失败，未找到井点数据！", "未找到井点数据, 不进行校正！", "当前单一河道下面没有末期河道，不需要校正！" }, boxes.Texts);
            }
        }
    }
}
