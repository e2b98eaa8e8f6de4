using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using TGS.Controls.Tree.NodeTag;
using TGS.ModuleInterface.EventCenter;
using TGSProjectManage;
using Xunit;

// The dialogs and the platform's event center are shared state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenSurface.Tests
{
    /// <summary>
    /// The sample project (example/data) copied into a new temporary folder, and the ids of its
    /// nodes.
    /// </summary>
    public static class Sample
    {
        public const string MarkerFolder = "10000000-0000-4000-8000-000000000001";
        public const string MarkerT1 = "10000000-0000-4000-8000-000000000011";
        public const string MarkerT2 = "10000000-0000-4000-8000-000000000012";
        public const string PointSet = "20000000-0000-4000-8000-000000000001";
        public const string Polygon = "30000000-0000-4000-8000-000000000001";
        public const string UnitFolder = "40000000-0000-4000-8000-000000000001";
        public const string BraidedRiver = "50000000-0000-4000-8000-000000000001";
        public const string Bar = "50000000-0000-4000-8000-000000000002";
        public const string Channel = "50000000-0000-4000-8000-000000000003";
        public const string LastStageChannel = "50000000-0000-4000-8000-000000000004";

        public static TGSProject Open()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gensurface-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "project.xml"), Path.Combine(folder, "project.xml"));
            return new TGSProject(folder);
        }

        /// <summary>
        /// A tree node as the host hands it to the module.
        /// </summary>
        public static TreeListNode Node(string guid, int typeId, string text, TreeListNode parent = null)
        {
            return new TreeListNode(text, new NodeTagData(guid, typeId), parent);
        }

        /// <summary>
        /// Answers the tree-node event with the given nodes, one a request, and records the
        /// surfaces the module adds.
        /// </summary>
        public static List<string> AnswerEvents(params TreeListNode[] picks)
        {
            Queue<TreeListNode> queue = new Queue<TreeListNode>(picks);
            List<string> added = new List<string>();
            EventHelper.Instance.Register((int)EventDefine.EventMain.SelectedTreeNode, typeIds => queue.Count > 0 ? queue.Dequeue() : null);
            EventHelper.Instance.Register(EventDefine.AddSurfceNodToTreeView, guid => { added.Add((string)guid); return null; });
            return added;
        }
    }

    public static class Dialog
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Clicks a button of the form, showing the form first: a hidden button takes no click.
        /// </summary>
        public static void Click(Form form, string buttonName)
        {
            form.Show();
            Field<Button>(form, buttonName).PerformClick();
        }
    }

    /// <summary>
    /// Closes every message box that opens while it is alive and records its text.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };

        public List<string> Texts { get; } = new List<string>();

        public MessageBoxes()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Texts.Add((string)text.GetValue(form));
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
