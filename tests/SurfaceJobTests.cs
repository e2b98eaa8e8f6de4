using System.Collections.Generic;
using System.Linq;
using GenSurface.SurfaceIO;
using GenSurfaceForm;
using GeostatisticalServices.Geometry;
using ProjectWrapper;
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
            Kpoint[,] grid = null;
            GenSurfAlgoParam.KrigingAlgoPara parameter = null;
            LayerDataWriteRead.readGridDatas(new GenSurfProjectWrapper(project).GetSurfacePath(surfaceGuid), ref grid, ref parameter);
            return grid.Cast<Kpoint>().OrderBy(node => (node.X - x) * (node.X - x) + (node.Y - y) * (node.Y - y)).First().W;
        }

        [Fact]
        public void J1_MarkerLayerSurfaceHonoursTheWells()
        {
            TGSProject project = Sample.Open();
            List<string> added = Sample.AnswerEvents(Sample.Node(Sample.MarkerT1, (int)TGSModuleName.TgsAreaSeisNode_Name, "T1"));
            using (GenSurfaceSettingForm form = new GenSurfaceSettingForm(project))
            {
                Dialog.Click(form, "inputBtn");
                Dialog.Click(form, "btnApply");
            }

            Assert.Single(added);
            GenSurfProjectWrapper wrapper = new GenSurfProjectWrapper(project);
            MarkItemProperty marker = (MarkItemProperty)wrapper.GetProperty(PropertyType.MarkItemProperty, Sample.MarkerT1);
            List<GenSurfAlgoParam.WellLocationBasic> wells = wrapper.GetWellPointsFromCurrentLayer(marker);
            Assert.Equal(10, wells.Count);
            foreach (GenSurfAlgoParam.WellLocationBasic well in wells)
            {
                Assert.InRange(ValueAt(project, added[0], well.x, well.y), well.w - 2, well.w + 2);
            }
        }
    }
}
