using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Commands;
using PowerPointHost;
using Application = System.Windows.Forms.Application;
using Valmeria.SharedAddIn;
using Valmeria.Tests;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Tests
{
    /// <summary>
    /// The program as a user runs it: the host stand-in started on a deck the test writes (in a
    /// temporary home, so the trial starts fresh), ThisAddIn started by it, the task pane shown from
    /// the ribbon. Jobs are invoked the way their menu entry or button invokes them, and dialogs
    /// that they open are answered by the handlers queued with <see cref="Answer{T}"/>.
    /// </summary>
    public sealed class Session : IDisposable
    {
        static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly TempHome home;
        readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        readonly List<string> shown = new List<string>();

        public Session(Action<TestDeck> build, Action<TempHome> beforeStart = null)
        {
            home = new TempHome();
            Path = System.IO.Path.Combine(home.Dir, "deck.pptx");
            var deck = new TestDeck();
            build?.Invoke(deck);
            deck.Save(Path);
            beforeStart?.Invoke(home);
            Application.Idle += AnswerDialogs;
            // Mono's file dialogs open in the last folder used, kept process-wide (and in ~/.mono): a deleted session's folder would make them complain.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", home.Dir });
            Host = Host.Start(Path);
            DoEvents();
        }

        public string Path { get; }

        public string Dir => home.Dir;

        public Host Host { get; }

        public ThisAddIn AddIn => Host.AddIn;

        public PP.Presentation Presentation => Host.Application.ActivePresentation;

        /// <summary>Captions of the forms that were shown and answered, in order.</summary>
        public IReadOnlyList<string> Shown => shown;

        internal MainViewControl Main => Get<MainViewControl>(Pane, "mainViewControl");

        /// <summary>The pane of the active window (each document window has its own).</summary>
        internal SlidewiseTaskPane Pane =>
            Host.TaskPanes.Cast<TaskPane>().Where(p => p.Window == null || p.Window == Host.Form.ActiveWindow)
                .Select(p => p.Control).OfType<SlidewiseTaskPane>().Single(p => !p.IsDisposed);

        public static T Get<T>(object target, string member)
        {
            var type = target.GetType();
            while (type != null)
            {
                var field = type.GetField(member, Any);
                if (field != null)
                    return (T)field.GetValue(target);
                var property = type.GetProperty(member, Any);
                if (property != null)
                    return (T)property.GetValue(target);
                type = type.BaseType;
            }
            throw new MissingMemberException(target.GetType().Name, member);
        }

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);

        public void DoEvents(int milliseconds = 50)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Host.DoEvents();
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>Pumps messages until the condition holds, failing after the timeout.</summary>
        public void WaitFor(Func<bool> condition, int timeoutMilliseconds = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMilliseconds, "timed out waiting");
                DoEvents(20);
            }
        }

        /// <summary>Clicks the ribbon's show/hide button and waits until the pane has analysed the deck.</summary>
        public void ShowPane()
        {
            Host.ClickRibbonControl("SlidewiseTabShowHideButton");
            WaitForAnalysis();
        }

        internal AddInStatus Status => Get<AddInStatus>(Main, "status");

        public void WaitForAnalysis()
        {
            WaitFor(() => AddIn.IsTaskPaneVisible && Status != AddInStatus.Loading);
            DoEvents();
        }

        internal TreeList Tree(string name) => Get<TreeList>(Main, name);

        internal static IEnumerable<TreeListNode> All(TreeList tree)
        {
            var stack = new Stack<TreeListNode>(tree.Nodes.Cast<TreeListNode>().Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                foreach (var child in node.Nodes.Cast<TreeListNode>().Reverse())
                    stack.Push(child);
            }
        }

        /// <summary>Text of a node's first column, with the tree's markup taken out.</summary>
        internal static string Text(TreeListNode node) =>
            System.Text.RegularExpressions.Regex.Replace(Convert.ToString(node.GetValue(node.TreeList.Columns[0])) ?? "", "<[^>]*>", "");

        internal TreeListNode Node(string tree, string startOfText) =>
            All(Tree(tree)).First(n => Text(n).StartsWith(startOfText, StringComparison.Ordinal));

        internal TreeListNode Node(string tree, Func<TreeListNode, bool> predicate) => All(Tree(tree)).First(predicate);

        /// <summary>The action menu entries that the pane offers for a node, as its "..." button shows them.</summary>
        internal IEnumerable<CommandBase> Actions(TreeListNode node) =>
            Get<List<ActionMenuItem>>(Main, "actionMenuItems")
                .Where(item => (bool)Call(Main, "ShouldShowAction", node, item))
                .Select(item => item.Command);

        /// <summary>Runs the action menu entry of type T on the node, as a click on it does.</summary>
        internal void Run<T>(TreeListNode node) where T : CommandBase
        {
            var item = Get<List<ActionMenuItem>>(Main, "actionMenuItems")
                .Single(i => i.Command.GetType() == typeof(T) && (bool)Call(Main, "ShouldShowAction", node, i));
            // An inspector row stands for the main-tree node in its Tag, as the row's "..." button takes it.
            var invoked = node.TreeList == Tree("inspectorTreeList") ? (node.Tag as TreeListNode ?? node) : node;
            typeof(MainViewControl).GetField("actionMenuInvokedNode", Any).SetValue(Main, invoked);
            item.BarItem.PerformClick();
            DoEvents();
        }

        /// <summary>Answers the next form of type T that is shown; the action fills it in and closes it.</summary>
        public void Answer<T>(Action<T> action) where T : Form
        {
            answers.Enqueue(form =>
            {
                if (!(form is T typed))
                    return false;
                action(typed);
                return true;
            });
        }

        /// <summary>Answers the next form that the answer takes (returns true for); forms it leaves wait for the answers after it.</summary>
        public void Answer(Func<Form, bool> answer) => answers.Enqueue(answer);

        /// <summary>Answers the next message box (or any other form) by clicking its button with the given text.</summary>
        public void AnswerMessage(string buttonText = "OK") => answers.Enqueue(form =>
        {
            var button = AllControls(form).OfType<Button>()
                .FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
            if (button == null)
                return false;
            button.PerformClick();
            return true;
        });

        /// <summary>Answers the next file or folder dialog (Mono shows it as a form) with the path, as typing it and clicking its button does; a null path cancels it.</summary>
        public void AnswerFile(string path) => answers.Enqueue(form =>
        {
            var dialog = form.GetType().GetField("owner", Any)?.GetValue(form) as CommonDialog;
            if (dialog is System.Windows.Forms.FileDialog file && path != null)
            {
                // Mono checks its own current folder (the last one used, which may since be gone), not the typed path's.
                file.CheckPathExists = false;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            }
            else if (dialog is FolderBrowserDialog folder && path != null)
                folder.SelectedPath = path;
            else if (dialog == null)
                return false;
            Get<Button>(dialog, path == null ? "cancelButton" : dialog is FolderBrowserDialog ? "okButton" : "openSaveButton").PerformClick();
            return true;
        });

        static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        void AnswerDialogs(object sender, EventArgs e)
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.IsDisposed);
            if (form == null)
                return;
            var message = form.GetType().GetField("msgbox_text", Any)?.GetValue(form);
            if (answers.Count == 0)
            {
                // A message box that no answer awaits (an error, say) is listed and closed, so the test fails instead of hanging.
                if (message != null)
                {
                    shown.Add("Unanswered " + form.Text + ": " + message);
                    form.Close();
                }
                return;
            }
            var next = answers.Peek();
            if (next(form))
            {
                answers.Dequeue();
                shown.Add(message == null ? form.Text : form.Text + ": " + message);
            }
        }

        public void Dispose()
        {
            Application.Idle -= AnswerDialogs;
            Host.Dispose();
            home.Dispose();
        }
    }
}
