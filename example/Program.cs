// The example host: does the platform's part for the module's two dialogs and no more. It opens
// the stand-in project, answers the tree-node event with a picker of the project's nodes, prints
// each surface the module adds, and shows the dialog asked for.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using GenSurface.Dialog;
using GenSurfaceForm;
using TGS.Controls.Tree.NodeTag;
using TGS.GeoBaseData;
using TGS.ModuleInterface;
using TGS.ModuleInterface.EventCenter;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;

namespace GenSurfaceHost
{
    public static class Program
    {
        /// <summary>
        /// Printed to standard error whenever the arguments match neither form; Main then returns 2
        /// and shows no dialog.
        /// </summary>
        private const string Usage = "usage: GenSurfaceHost <projectDir> surface\n       GenSurfaceHost <projectDir> export <configModelGuid>";

        [STAThread]
        public static int Main(string[] args)
        {
            // Needs at least a directory and a mode, and the directory must contain project.xml.
            // This is checked before TGSProject is built, so a bad path gives the usage text and
            // exit code 2.
            if (args.Length < 2 || !File.Exists(Path.Combine(args[0], "project.xml")))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            TGSProject project = new TGSProject(args[0]);
            // This single PropertyInfo is shared by the export lookup, both event handlers and
            // PickNode, so all of them see the same project properties.
            PropertyInfo propertyInfo = PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath());
            Form dialog = null;
            // "surface" takes exactly two arguments and "export" exactly three. Any other mode or
            // argument count leaves dialog null.
            if (args[1] == "surface" && args.Length == 2)
            {
                dialog = new GenSurfaceSettingForm(project);
            }
            else if (args[1] == "export" && args.Length == 3)
            {
                // The third argument is looked up as a CfgModuleData guid. If the guid is unknown
                // or the property is not a CfgModuleDataProperty, the as-cast gives null and the
                // usage path runs.
                CfgModuleDataProperty model = propertyInfo.GetProperty(PropertyType.CfgModuleData, args[2]) as CfgModuleDataProperty;
                if (model != null)
                {
                    dialog = new CfgModelExportForm(model, project);
                }
            }
            if (dialog == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            // Both handlers are registered after the dialog is built and before it is shown, so
            // events raised while it runs reach them. The payload is cast to an int array of node
            // type ids, and the handler's result is the picked node or null.
            EventHelper.Instance.Register((int)EventDefine.EventMain.SelectedTreeNode, typeIds => PickNode(project, propertyInfo, (int[])typeIds));
            // The payload is the new surface's guid. An unknown guid prints an empty name instead
            // of failing.
            EventHelper.Instance.Register(EventDefine.AddSurfceNodToTreeView, guid =>
            {
                DataProperty surface = propertyInfo.GetProperty(PropertyType.Surface, (string)guid);
                Console.WriteLine("surface added: {0} {1}", guid, surface == null ? "" : surface.ShowName);
                return null;
            });
            Application.EnableVisualStyles();
            // Blocks until the dialog closes. The exit code is 0 however it was closed.
            dialog.ShowDialog();
            return 0;
        }

        /// <summary>
        /// Lists the project's nodes of the given types and returns the one the user picks, or
        /// null on Cancel.
        /// </summary>
        private static TreeListNode PickNode(TGSProject project, PropertyInfo propertyInfo, int[] typeIds)
        {
            // The list order matches the picker rows one to one, so the selected index maps
            // straight back to a node.
            List<TreeListNode> nodes = new List<TreeListNode>();
            foreach (int typeId in typeIds)
            {
                // Type ids that match no case add nothing. A repeated id adds its nodes again.
                switch ((TGSModuleName)typeId)
                {
                    case TGSModuleName.TgsAreaSeisNode_Name:
                        AddNodes(nodes, propertyInfo.GetPropertyList(PropertyType.MarkItemProperty), typeId, "marker");
                        break;
                    case TGSModuleName.PointsDataNode_Name:
                        AddNodes(nodes, propertyInfo.GetPropertyList(PropertyType.PointDataProperty), typeId, "point set");
                        break;
                    case TGSModuleName.TgsSurfGridNode_Name:
                        AddNodes(nodes, propertyInfo.GetPropertyList(PropertyType.Surface), typeId, "surface");
                        break;
                    case TGSModuleName.PolygonAreaNode_Name:
                        AddNodes(nodes, propertyInfo.GetPropertyList(PropertyType.Polygon), typeId, "polygon");
                        break;
                    case TGSModuleName.ConfigUnitFolder:
                        foreach (ConfigUnitFolderProperty folder in propertyInfo.GetPropertyList(PropertyType.ConfigUnitFolderProp))
                        {
                            // The folder node is only a parent that labels its codes in the
                            // picker. It is never added to the list, so it cannot be picked, and
                            // its tag uses type id 0.
                            TreeListNode folderNode = new TreeListNode("unit code: " + folder.ShowName, new NodeTagData(folder.Guid, 0), null);
                            // Each distinct code becomes a pickable node tagged with the folder's
                            // guid and the requested type id.
                            foreach (string code in GetSedimentaryCodes(project, folder.TableName))
                            {
                                nodes.Add(new TreeListNode(code, new NodeTagData(folder.Guid, typeId), folderNode));
                            }
                        }
                        break;
                }
            }

            using (Form picker = new Form())
            using (ListBox list = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                picker.Text = "选择节点(Pick a node)";
                picker.ClientSize = new System.Drawing.Size(360, 300);
                picker.StartPosition = FormStartPosition.CenterParent;
                list.SetBounds(10, 10, 340, 240);
                // Row text is the parent's text, " / ", then the node's text; for example, a
                // surface named Top1 shows as "surface / Top1".
                list.Items.AddRange(nodes.Select(node => (object)((node.ParentNode == null ? "" : node.ParentNode.Text + " / ") + node.Text)).ToArray());
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(190, 262, 75, 26);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(275, 262, 75, 26);
                // Double-clicking a row closes the picker with OK, the same as the OK button.
                list.DoubleClick += (sender, e) => picker.DialogResult = DialogResult.OK;
                picker.Controls.AddRange(new Control[] { list, ok, cancel });
                picker.AcceptButton = ok;
                picker.CancelButton = cancel;
                // OK with no row selected returns null, the same as Cancel.
                if (picker.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                {
                    return null;
                }
                return nodes[list.SelectedIndex];
            }
        }

        /// <summary>
        /// One node a property; its parent node only names the kind in the picker.
        /// </summary>
        private static void AddNodes(List<TreeListNode> nodes, List<DataProperty> properties, int typeId, string kind)
        {
            // One untagged kind node is the parent of every node this call adds. An empty property
            // list adds nothing.
            TreeListNode kindNode = new TreeListNode(kind, null, null);
            foreach (DataProperty property in properties)
            {
                nodes.Add(new TreeListNode(property.ShowName, new NodeTagData(property.Guid, typeId), kindNode));
            }
        }

        /// <summary>
        /// The distinct sedimentary codes of a config-unit table, one node each.
        /// </summary>
        private static IEnumerable<string> GetSedimentaryCodes(TGSProject project, string tableName)
        {
            // The set drops codes repeated across wells and returns them sorted by the default
            // string comparer.
            SortedSet<string> codes = new SortedSet<string>();
            foreach (string wellCode in project.getAllWellCodeAndName().Keys)
            {
                // A well with no ranges in this table gives null and is skipped.
                IRangeList ranges = project.getWellDataRange(wellCode, tableName);
                if (ranges == null)
                {
                    continue;
                }
                foreach (IRange range in ranges.getAllRange(TGS.GeoBaseData.SortOrder.Ascend))
                {
                    // Each range's sedimentary_code value, converted to a string, is one candidate
                    // code.
                    codes.Add(Convert.ToString(range.getValue("sedimentary_code")));
                }
            }
            return codes;
        }
    }
}
