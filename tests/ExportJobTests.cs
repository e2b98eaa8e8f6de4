/*
 * Drives the export dialog over the sample project's config models and checks the CPS-3, Zmap, ES
 * and FAB files it writes, then calls the grid, FAB and ES writers directly on small hand-built
 * surfaces. Each dialog export runs through Export: open a CfgModelExportForm, run an optional
 * preparation such as a custom range or a boundary polygon, then fill in folder, name and file
 * type and click OK while message boxes are collected. Dialog exports write into a fresh folder
 * under the project, so one export's files never mix with another's. Numbers, Values, Cps3ValueAt
 * and ReadEsObject read the written files back for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using GenSurface.Config;
using GenSurface.Dialog;
using GenSurface.SurfaceIO;
using ProjectWrapper;
using TGS.ConfigModel;
using TGS.GeoBase;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGSProjectManage;
using Xunit;

namespace GenSurface.Tests
{
    /// <summary>
    /// Exports of a config model and the writers' rules.
    /// </summary>
    public class ExportJobTests
    {
        /// <summary>
        /// The value the grid files are expected to hold for a node without a value; the CPS-3
        /// order test shows a NaN z coming out as this number.
        /// </summary>
        private const double NullValue = -999.25;

        private static CfgModuleDataProperty ModelProperty(TGSProject project, string guid)
        {
            // The wrapper looks the model up by property type and guid, and the result is used as
            // the model property the dialog and the writers take.
            return (CfgModuleDataProperty)new GenSurfProjectWrapper(project).GetProperty(PropertyType.CfgModuleData, guid);
        }

        private static string NewFolder(TGSProject project)
        {
            // The project path ends with a directory separator, so plain concatenation gives a
            // subfolder. The "N" guid format makes each folder name unique. The full path is
            // returned because the remembered-folder test compares it with the stored path.
            return Directory.CreateDirectory(project.getProjectPath() + "Export-" + Guid.NewGuid().ToString("N")).FullName;
        }

        /// <summary>
        /// Switches the dialog to the custom range and types the steps and, when given, Xmin key
        /// by key over the selected old value.
        /// </summary>
        private static void TypeCustomRange(CfgModelExportForm form, string step, string xmin = null)
        {
            // Checking the custom range comes first. As CustomRangeExpandsAndShrinks shows, this
            // also clears the polygon option and disables its button. Both steps get the same
            // value.
            form.Show();
            Dialog.Field<CheckEdit>(form, "checkEdit_UseDefine").Checked = true;
            Dialog.Field<TextEdit>(form, "textEdit_Xstep").Text = step;
            Dialog.Field<TextEdit>(form, "textEdit_Ystep").Text = step;
            if (xmin != null)
            {
                // Typing X min key by key lets the dialog react to each partial value, as it would
                // for a user. For example, "2300" passes through "2", "23" and "230" first.
                TypeKeyByKey(form, "spinEdit_Xmin", xmin);
            }
        }

        /// <summary>
        /// Types the text into the field key by key, then tabs on as a user leaves the field.
        /// </summary>
        private static void TypeKeyByKey(CfgModelExportForm form, string fieldName, string text)
        {
            TextEdit field = Dialog.Field<TextEdit>(form, fieldName);
            field.Focus();
            // The first key replaces the old value and the rest are appended, so the text must
            // have at least one character or Substring throws.
            field.Text = text.Substring(0, 1);
            foreach (char key in text.Substring(1))
            {
                field.Text += key;
            }
            // Moving focus to the next tab stop makes the field lose focus. That is the moment a
            // user's typed value is taken or put back.
            form.SelectNextControl(field, true, true, true, true);
        }

        /// <summary>
        /// Fills in folder, name and file type and clicks OK; returns the message boxes shown.
        /// </summary>
        private static List<string> ClickOk(CfgModelExportForm form, string folder, string name, int fileTypeIndex)
        {
            // Only message boxes shown while this block is open are collected, so the texts are
            // read before it is disposed.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Dialog.Field<TextEdit>(form, "textEdit_FilePath").Text = folder;
                Dialog.Field<TextEdit>(form, "textEdit_FileName").Text = name;
                // Across these exports, index 0 writes a CPS-3 grid, 1 a zmap grid, 2 an .es file
                // and 3 a .fab file.
                Dialog.Field<ComboBoxEdit>(form, "comboBoxEdit_FileType").SelectedIndex = fileTypeIndex;
                Dialog.Click(form, "btnOK");
                return boxes.Texts;
            }
        }

        /// <summary>
        /// Exports the model through a new export dialog, after the given preparation.
        /// </summary>
        private static List<string> Export(TGSProject project, CfgModuleDataProperty model, string folder, string name, int fileTypeIndex, Action<CfgModelExportForm> prepare = null)
        {
            using (CfgModelExportForm form = new CfgModelExportForm(model, project))
            {
                // The preparation runs before ClickOk, because ClickOk fills in the output fields
                // and presses OK at once.
                prepare?.Invoke(form);
                return ClickOk(form, folder, name, fileTypeIndex);
            }
        }

        private static double[] Numbers(string line)
        {
            // The first token is dropped as the line's label, so callers put "x " or "x, " before
            // a data line that has no label. Tokens are parsed in the current culture.
            return line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                .Select(token => double.Parse(token, CultureInfo.CurrentCulture)).ToArray();
        }

        /// <summary>
        /// The node values of a grid file, after its header lines.
        /// </summary>
        private static List<double> Values(string file, int headerLines)
        {
            // Every space-separated token after the header becomes one value, whatever the line
            // breaks are.
            return File.ReadLines(file).Skip(headerLines)
                .SelectMany(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(token => double.Parse(token, CultureInfo.CurrentCulture)).ToList();
        }

        /// <summary>
        /// The value of a CPS-3 file at node (x, y): columns one after another, rows from the top.
        /// </summary>
        private static double Cps3ValueAt(string file, double x, double y)
        {
            string[] lines = File.ReadAllLines(file);
            double[] limits = Numbers(lines[2]);
            double[] size = Numbers(lines[3]);
            double[] step = Numbers(lines[4]);
            int rows = (int)size[0];
            int column = (int)Math.Round((x - limits[0]) / step[0]);
            int row = (int)Math.Round((y - limits[2]) / step[1]);
            // Worked through with the polygon test: limits 1300..5600 by 1250..5300, step 50 and
            // 82 rows. For (3000, 3000), column = 34 and row = 35, so the index is 34 × 82 + 81 −
            // 35 = 2834.
            return Values(file, 6)[column * rows + rows - 1 - row];
        }

        /// <summary>
        /// Reads one object of an ES file and returns its faces as (point count, index count).
        /// </summary>
        private static List<int[]> ReadEsObject(BinaryReader reader, int expectedTag)
        {
            // Layout read here: a tag, then an Int64 byte count of the rest of the object, then
            // the face count.
            Assert.Equal(expectedTag, reader.ReadInt32());
            long objectSize = reader.ReadInt64();
            long objectEnd = reader.BaseStream.Position + objectSize;
            int childCount = reader.ReadInt32();
            List<int[]> faces = new List<int[]>();
            for (int child = 0; child < childCount; child++)
            {
                // Each face has a 1000 header with its byte count and a required 2. Then comes a
                // 2000 block with a point count and 24 bytes per point. Last is a 2001 block with
                // an index count and 4 bytes per index. Each block's size covers its count field
                // plus its data.
                Assert.Equal(1000, reader.ReadInt32());
                long faceSize = reader.ReadInt64();
                long faceEnd = reader.BaseStream.Position + faceSize;
                Assert.Equal(2, reader.ReadInt32());
                Assert.Equal(2000, reader.ReadInt32());
                long pointSize = reader.ReadInt64();
                int pointCount = reader.ReadInt32();
                Assert.Equal(pointCount * 24L + 4, pointSize);
                reader.BaseStream.Seek(pointCount * 24L, SeekOrigin.Current);
                Assert.Equal(2001, reader.ReadInt32());
                long cellSize = reader.ReadInt64();
                int indexCount = reader.ReadInt32();
                Assert.Equal(indexCount * 4L + 4, cellSize);
                reader.BaseStream.Seek(indexCount * 4L, SeekOrigin.Current);
                // The positions reached must equal the declared ends, so every size field is
                // checked against the bytes actually written.
                Assert.Equal(faceEnd, reader.BaseStream.Position);
                faces.Add(new[] { pointCount, indexCount });
            }
            Assert.Equal(objectEnd, reader.BaseStream.Position);
            return faces;
        }

        /// <summary>
        /// A square of four nodes (0,0) (10,0) (0,10) (10,10) as two triangles, z = 1..4.
        /// </summary>
        private static PlaneData3d Square()
        {
            // In these planes RowCount and ColCount are one less than the node counts: 1 and 1
            // give 2 × 2 nodes. The nodes go row by row from the bottom: 0 (0,0), 1 (10,0), 2
            // (0,10), 3 (10,10).
            PlaneData3d plane = new PlaneData3d { RowCount = 1, ColCount = 1, TopoIndexCount = 6 };
            plane.XList.Add(new double[] { 0, 10, 0, 10 });
            plane.YList.Add(new double[] { 0, 0, 10, 10 });
            plane.ZList.Add(new double[] { 1, 2, 3, 4 });
            // Two triangles over the nodes 0-1-3 and 0-3-2, six indices in all.
            plane.TopoIndex.Add(new[] { 0, 1, 3, 0, 3, 2 });
            return plane;
        }

        [Fact]
        public void ExportWritesCps3GridOnTheRequestedRange()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            // The X min of 2300 lies one step left of the bar's nodes, which start at x = 2400.
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 0, form => TypeCustomRange(form, "100", "2300")));

            string top = Path.Combine(folder, "bar(top).CPS-3 grid");
            string[] header = File.ReadLines(top).Take(6).ToArray();
            // 2300..4800 at step 100 gives 26 columns, and 2300..4100 gives 19 rows. The top's z
            // range is different from the bottom's.
            Assert.Equal(new[] { 2300, 4800, 2300, 4100, -1566.89, -1523.15 }, Numbers(header[2]));
            Assert.Equal(new double[] { 19, 26 }, Numbers(header[3]));
            Assert.Equal(new double[] { 100, 100 }, Numbers(header[4]));
            List<double> values = Values(top, 6);
            Assert.Equal(19 * 26, values.Count);
            // The bar's nodes start at x = 2400: the first column, x = 2300, is null.
            Assert.Equal(Enumerable.Repeat(NullValue, 19), values.Take(19));
            // Only the first column is null, as its 19 values are the only nulls.
            Assert.Equal(19, values.Count(value => value == NullValue));
            Assert.Equal(new[] { 2300, 4800, 2300, 4100, -1579.75, -1534.38 }, Numbers(File.ReadLines(Path.Combine(folder, "bar(bot).CPS-3 grid")).ElementAt(2)));
        }

        [Fact]
        public void ExportWritesZmapGrid()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 1, form => TypeCustomRange(form, "100")));

            string top = Path.Combine(folder, "bar(top).zmap grid");
            // The Zmap body starts after six lines, with the "@Grid HEADER" line.
            string[] header = File.ReadLines(top).Skip(6).Take(5).ToArray();
            Assert.Equal("@Grid HEADER, GRID, 5", header[0]);
            Assert.Equal(NullValue, Numbers("x, " + header[1])[1]);
            // With no X min typed, the range starts at the bar's own 2400, so there are 25 columns
            // at step 100.
            Assert.Equal(new double[] { 19, 25, 2400, 4800, 2300, 4100 }, Numbers("x, " + header[2]));
            Assert.Equal(new double[] { 0, 100, 100 }, Numbers("x, " + header[3]));
            Assert.Equal("@", header[4]);
            // The node values start after eleven header lines.
            Assert.Equal(19 * 25, Values(top, 11).Count);
            Assert.True(File.Exists(Path.Combine(folder, "bar(bot).zmap grid")));
        }

        [Fact]
        public void ExportWritesEsBinaryObject()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 2));

            using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(folder, "bar.es"))))
            {
                // The bar is not an interlayer (CfgType 1): a closure object with its top and bottom.
                List<int[]> faces = ReadEsObject(reader, 2);
                Assert.Equal(new[] { new[] { 20, 72 }, new[] { 20, 72 } }, faces);
                // The file holds exactly that one object.
                Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
            }
        }

        [Fact]
        public void ExportWritesFabFractureFile()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 3));

            string[] lines = File.ReadAllLines(Path.Combine(folder, "bar.fab"));
            // A second export to the same file replaces it.
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 3));
            // Identical lines show the second export replaced the file and did not append to it.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(folder, "bar.fab")));
            // Top and bottom: 4 x 3 cells of two triangles each.
            Assert.Contains("    No_Fractures = 48", lines);
            // Each of the 48 triangles counts its own three nodes: 48 × 3 = 144.
            Assert.Contains("    No_Nodes = 144", lines);
            int begin = Array.IndexOf(lines, "BEGIN FRACTURE");
            int end = Array.IndexOf(lines, "END FRACTURE");
            // Five lines per fracture between the BEGIN and END markers.
            Assert.Equal(48 * 5, end - begin - 1);
        }

        [Fact]
        public void BoundaryPolygonLimitsAndMasksTheExport()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            // As an interlayer the model's default step is 50, which keeps the grid small.
            CfgModuleDataProperty river = ModelProperty(project, Sample.BraidedRiver);
            river.CfgType = (int)ConfigModelType.SurfaceInterlayer;
            // The answer prepared here is the polygon the dialog gets when btn_AddBound is
            // clicked.
            Sample.AnswerEvents(Sample.Node(Sample.Polygon, (int)SysDataAdmin.PG_DATATYPE.PG_POLYGON, "Study area"));
            string border = null;
            Assert.Empty(Export(project, river, folder, "river", 0, form =>
            {
                Dialog.Click(form, "btn_AddBound");
                border = Dialog.Field<TextEdit>(form, "textEdit_Border").Text;
            }));

            Assert.Equal("Study area", border);
            string top = Path.Combine(folder, "river(top).CPS-3 grid");
            string[] header = File.ReadLines(top).Take(5).ToArray();
            // The polygon's bounding box.
            Assert.Equal(new double[] { 1300, 5600, 1250, 5300 }, Numbers(header[2]).Take(4));
            // (5300 − 1250) / 50 + 1 = 82 rows and (5600 − 1300) / 50 + 1 = 87 columns.
            Assert.Equal(new double[] { 82, 87 }, Numbers(header[3]));
            Assert.Equal(new double[] { 50, 50 }, Numbers(header[4]));
            // Inside the polygon: the model's nearest node; inside the model but outside the polygon: null.
            Assert.Equal(-1533.49, Cps3ValueAt(top, 3000, 3000));
            Assert.Equal(NullValue, Cps3ValueAt(top, 5500, 1500));
        }

        [Fact]
        public void CustomRangeExpandsAndShrinksByOneStepAndIgnoresThePolygon()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            Sample.AnswerEvents(Sample.Node(Sample.Polygon, (int)SysDataAdmin.PG_DATATYPE.PG_POLYGON, "Study area"));
            List<string> messages;
            using (CfgModelExportForm form = new CfgModelExportForm(ModelProperty(project, Sample.Bar), project))
            {
                Dialog.Click(form, "btn_AddBound");
                TypeCustomRange(form, "100", "2345");
                // Choosing the custom range after the polygon turns the polygon option off and
                // disables its button.
                Assert.False(Dialog.Field<CheckEdit>(form, "checkEdit_UseBound").Checked);
                Assert.False(Dialog.Field<SimpleButton>(form, "btn_AddBound").Enabled);

                // One step outwards, then snapped outwards to whole steps.
                Dialog.Click(form, "btnExpand");
                string[] fields = { "spinEdit_Xmin", "spinEdit_Xmax", "spinEdit_Ymin", "spinEdit_Ymax", "textEdit_Xnums", "textEdit_Ynums" };
                // Worked example: X min 2345 − 100 = 2245 snaps down to 2200, and X max 4800 + 100
                // = 4900. The dialog's counts are steps, not nodes: (4900 − 2200) / 100 = 27 and
                // (4200 − 2200) / 100 = 20.
                Assert.Equal(new double[] { 2200, 4900, 2200, 4200, 27, 20 }, fields.Select(name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue)));
                Dialog.Click(form, "btnShrink");
                Dialog.Click(form, "btnShrink");
                // Each Shrink moves every bound one step inwards, giving 2400..4700 and
                // 2400..4000, or 23 × 16 steps.
                Assert.Equal(new double[] { 2400, 4700, 2400, 4000, 23, 16 }, fields.Select(name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue)));
                messages = ClickOk(form, folder, "bar", 0);
            }

            Assert.Empty(messages);
            string top = Path.Combine(folder, "bar(top).CPS-3 grid");
            Assert.Equal(new double[] { 2400, 4700, 2400, 4000 }, Numbers(File.ReadLines(top).ElementAt(2)).Take(4));
            // The range lies inside the bar's nodes and no polygon masks it: no null node.
            Assert.DoesNotContain(NullValue, Values(top, 6));
        }

        [Fact]
        public void CustomRangeKeepsATypedBoundPutsBackAnInvalidOneAndShrinksToOneStepAtMost()
        {
            TGSProject project = Sample.Open();
            using (CfgModelExportForm form = new CfgModelExportForm(ModelProperty(project, Sample.Bar), project))
            {
                TypeCustomRange(form, "10");
                TypeKeyByKey(form, "spinEdit_Ymin", "2750");
                string[] fields = { "spinEdit_Ymin", "textEdit_height", "textEdit_Ynums" };
                // Y max stays at 4100, so the height is 4100 − 2750 = 1350 and the Y count is 1350
                // / 10 = 135.
                Assert.Equal(new double[] { 2750, 1350, 135 }, fields.Select(name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue)));
                // Y min above Y max is put back.
                TypeKeyByKey(form, "spinEdit_Ymin", "6000");
                Assert.Equal(new double[] { 2750, 1350, 135 }, fields.Select(name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue)));

                // A new X step refits the X count; an empty or zero step is put back.
                TextEdit step = Dialog.Field<TextEdit>(form, "textEdit_Xstep");
                step.Text = "20";
                // The X range 2400..4800 at step 20 gives 2400 / 20 = 120.
                Assert.Equal(120.0, Convert.ToDouble(Dialog.Field<TextEdit>(form, "textEdit_Xnums").EditValue));
                foreach (string typed in new[] { "", "0" })
                {
                    step.Text = typed;
                    Assert.Equal(20.0, Convert.ToDouble(step.EditValue));
                }

                // Step 1000 snaps the bar to 2000..5000 both ways; the first Shrink leaves one
                // step, the second keeps it.
                TypeCustomRange(form, "1000");
                Dialog.Click(form, "btnShrink");
                Dialog.Click(form, "btnShrink");
                string[] range = { "spinEdit_Xmin", "spinEdit_Xmax", "spinEdit_Ymin", "spinEdit_Ymax", "textEdit_Xnums", "textEdit_Ynums" };
                // From 2000..5000, the first Shrink gives 3000..4000. A second Shrink would leave
                // less than one step, so it keeps the range.
                Assert.Equal(new double[] { 3000, 4000, 3000, 4000, 1, 1 }, range.Select(name => Convert.ToDouble(Dialog.Field<TextEdit>(form, name).EditValue)));
            }
        }

        [Fact]
        public void DefaultStepFollowsTheModelType()
        {
            TGSProject project = Sample.Open();
            CfgModuleDataProperty bar = ModelProperty(project, Sample.Bar);
            using (CfgModelExportForm gridForm = new CfgModelExportForm(bar, project))
            {
                Assert.Equal(10.0, Dialog.Field<TextEdit>(gridForm, "textEdit_Xstep").EditValue);
                // EditValue is compared boxed, so the count must be a uint and the step a double.
                // 2400 / 10 = 240.
                Assert.Equal(240u, Dialog.Field<TextEdit>(gridForm, "textEdit_Xnums").EditValue);
            }
            bar.CfgType = (int)ConfigModelType.SurfaceInterlayer;
            using (CfgModelExportForm interlayerForm = new CfgModelExportForm(bar, project))
            {
                Assert.Equal(50.0, Dialog.Field<TextEdit>(interlayerForm, "textEdit_Ystep").EditValue);
                // The interlayer's default step of 50 gives 2400 / 50 = 48.
                Assert.Equal(48u, Dialog.Field<TextEdit>(interlayerForm, "textEdit_Xnums").EditValue);
            }
        }

        [Fact]
        public void ExportRemembersTheFolderForTheNextDialog()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            Assert.Empty(Export(project, ModelProperty(project, Sample.Bar), folder, "bar", 2));

            Assert.Equal(folder, ExportRecordConfig.Instance.exportRecordInfo.Path);
            // A new session reads the settings file again.
            typeof(ExportRecordConfig).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (CfgModelExportForm next = new CfgModelExportForm(ModelProperty(project, Sample.Channel), project))
            {
                Assert.Equal(folder, Dialog.Field<TextEdit>(next, "textEdit_FilePath").Text);
            }
        }

        [Fact]
        public void ExportRefusesAnEmptyFolderOrFileName()
        {
            TGSProject project = Sample.Open();
            string folder = NewFolder(project);
            using (CfgModelExportForm form = new CfgModelExportForm(ModelProperty(project, Sample.Bar), project))
            {
                // The messages mean "file path cannot be empty, please choose a storage path..."
                // and "please enter a file name...". Each refusal leaves the dialog open.
                Assert.Equal(new[] { "文件路径不能为空,请选择存放路径..." }, ClickOk(form, "", "bar", 2));
                Assert.Equal(new[] { "请输入文件名称..." }, ClickOk(form, folder, "", 2));
                Assert.True(form.Visible);
            }
            // Neither refusal wrote a file.
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void Cps3WritesColumnByColumnWithRowsFromTheTop()
        {
            // 3 columns x 2 rows, row by row from the bottom: z 1 2 3, then 4 NaN 6.
            PlaneData3d plane = new PlaneData3d { RowCount = 1, ColCount = 2 };
            plane.XList.Add(new double[] { 0, 10, 20, 0, 10, 20 });
            plane.YList.Add(new double[] { 0, 0, 0, 5, 5, 5 });
            plane.ZList.Add(new[] { 1, 2, 3, 4, double.NaN, 6 });
            string file = Path.Combine(Sample.Open().getProjectPath(), "order.grd");

            LayerDataWriteRead.WriteDataCps3(plane, file);

            string[] lines = File.ReadAllLines(file);
            // The z range 1..6 leaves out the NaN node.
            Assert.Equal(new double[] { 0, 20, 0, 5, 1, 6 }, Numbers(lines[2]));
            Assert.Equal(new double[] { 2, 3 }, Numbers(lines[3]));
            Assert.Equal(new double[] { 10, 5 }, Numbers(lines[4]));
            // One line a column, each from the top row down.
            Assert.Equal(new[] { new double[] { 4, 1 }, new[] { NullValue, 2 }, new double[] { 6, 3 } },
                lines.Skip(6).Select(line => Numbers("x " + line)));
        }

        [Fact]
        public void GridWritersReplaceTheFileAndStartEachColumnOnANewLine()
        {
            // 2 columns x 5 rows: each column fills exactly one line of five values.
            PlaneData3d plane = new PlaneData3d { RowCount = 4, ColCount = 1 };
            for (int row = 0; row < 5; row++)
            {
                plane.XList.Add(new double[] { 0, 10 });
                plane.YList.Add(new double[] { row * 10, row * 10 });
                plane.ZList.Add(new double[] { row + 1, row + 11 });
            }
            string folder = Sample.Open().getProjectPath();
            Action<PlaneData3d, string>[] writers = { LayerDataWriteRead.WriteDataCps3, LayerDataWriteRead.WriteDataZmap };
            int[] headerLines = { 6, 11 };

            for (int i = 0; i < writers.Length; i++)
            {
                string file = Path.Combine(folder, "five" + i + ".grd");
                writers[i](plane, file);
                // A second write to the same file must replace it, or the lines would appear
                // twice.
                writers[i](plane, file);

                // Exactly two lines of five values each: a blank line after a full line would come
                // out as an empty array and fail the assertion.
                Assert.Equal(new[] { new double[] { 5, 4, 3, 2, 1 }, new double[] { 15, 14, 13, 12, 11 } },
                    File.ReadLines(file).Skip(headerLines[i]).Select(line => Numbers("x " + line)));
            }
        }

        [Fact]
        public void FabDropsExactlyTheTrianglesThatUseANullNode()
        {
            CommonCfgModelData model = new CommonCfgModelData { SurfTop = Square(), SurfBot = Square() };
            // Node 1 (10, 0) is in the first triangle of the top only.
            model.SurfTop.ZList[1] = double.NaN;
            string file = Path.Combine(Sample.Open().getProjectPath(), "square.fab");

            CfgWriteReadByFAB.WriterFile(model, file, ConfigModelType.SurfaceInterlayer);

            string[] lines = File.ReadAllLines(file);
            // The top triangle 0-1-3 uses the NaN node and is dropped. The top's 0-3-2 and both
            // bottom triangles remain: 3 fractures with 9 nodes.
            Assert.Contains("    No_Fractures = 3", lines);
            Assert.Contains("    No_Nodes = 9", lines);
            int begin = Array.IndexOf(lines, "BEGIN FRACTURE");
            // The kept top triangle is nodes 0, 3, 2.
            Assert.Equal(new double[] { 1, 0, 0, 1 }, Numbers("x " + lines[begin + 2]));
            Assert.Equal(new double[] { 2, 10, 10, 4 }, Numbers("x " + lines[begin + 3]));
            Assert.Equal(new double[] { 3, 0, 10, 3 }, Numbers("x " + lines[begin + 4]));
        }

        [Fact]
        public void EsObjectTagsTheTypeAndCountsOnlyThePresentFaces()
        {
            string folder = Sample.Open().getProjectPath();
            string topOnly = Path.Combine(folder, "top.es");

            Assert.True(CfgWriteReadByDefine.WriterCfgFileDefine(new CommonCfgModelData { SurfTop = Square() }, topOnly, ConfigModelType.SurfaceInterlayer));

            using (BinaryReader reader = new BinaryReader(File.OpenRead(topOnly)))
            {
                // The interlayer is tagged 1, while the bar's export above is tagged 2. Only the
                // present top face is counted.
                Assert.Equal(new[] { new[] { 4, 6 } }, ReadEsObject(reader, 1));
                // 4 + 8 + 4 for the object head, 4 + 8 + 4 for the face head, then 4 points × 24
                // and 6 indices × 4 with their block heads: 184 bytes in all.
                Assert.Equal(4 + 8 + 4 + 4 + 8 + 4 + (4 + 8 + 4 + 96) + (4 + 8 + 4 + 24), reader.BaseStream.Length);
            }
        }

        [Fact]
        public void WriteModelsPutsEveryModelInOneFile()
        {
            TGSProject project = Sample.Open();
            // A model's stored bytes are parsed as a CommonCfgModelData message.
            Func<string, CommonCfgModelData> model = guid => CommonCfgModelData.Parser.ParseFrom(ModelProperty(project, guid).arrayData);
            Dictionary<ConfigModelType, List<CommonCfgModelData>> models = new Dictionary<ConfigModelType, List<CommonCfgModelData>>
            {
                { ConfigModelType.SurfaceInterlayer, new List<CommonCfgModelData> { model(Sample.Bar) } },
                { (ConfigModelType)1, new List<CommonCfgModelData> { model(Sample.Channel), model(Sample.LastStageChannel) } },
            };
            string file = Path.Combine(project.getProjectPath(), "models.es");

            Assert.True(CfgWriteReadByDefine.WriteModels(file, models));

            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                Assert.Equal(new[] { new[] { 20, 72 }, new[] { 20, 72 } }, ReadEsObject(reader, 1));
                Assert.Equal(new[] { new[] { 18, 60 }, new[] { 18, 60 } }, ReadEsObject(reader, 2));
                Assert.Equal(new[] { new[] { 18, 60 }, new[] { 18, 60 } }, ReadEsObject(reader, 2));
                // Three objects, one per model with its type's tag, and nothing after them.
                Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
            }
        }
    }
}
