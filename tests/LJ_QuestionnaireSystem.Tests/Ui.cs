using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LJ_QuestionnaireSystem.Tests
{
    /// <summary>
    /// Runs a test on one UI thread with a fresh database: a temporary working directory two
    /// levels below a DataBase folder that holds the schema. It answers the message boxes, file
    /// dialogs and modal windows the code opens, keeping the message texts.
    /// </summary>
    public sealed class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers for the next message boxes; without one the first button is taken.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Actions for the next modal windows; without one the window is closed.</summary>
        public readonly Queue<Action<Form>> Windows = new Queue<Action<Form>>();
        /// <summary>Types of the modal windows shown, in order.</summary>
        public readonly List<Type> Shown = new List<Type>();
        /// <summary>The file the next file dialog chooses; null cancels it.</summary>
        public string FileName;
        /// <summary>The DataBase folder of this test.</summary>
        public string DataBase;

        private readonly HashSet<Form> handled = new HashSet<Form>();
        private Exception failure;

        public static void Run(Action<Ui> body)
        {
            Ui ui = new Ui();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { ui.RunHere(body); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("the test did not end; messages: " + string.Join(" | ", ui.Messages) + "; windows: " + string.Join(", ", ui.Shown));
            if (error != null)
                throw new Exception("test failed", error);
        }

        private void RunHere(Action<Ui> body)
        {
            string root = Path.Combine(Path.GetTempPath(), "ljqs-" + Guid.NewGuid().ToString("N"));
            DataBase = Path.Combine(root, "DataBase");
            string work = Path.Combine(Path.Combine(root, "a"), "b");
            Directory.CreateDirectory(DataBase);
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Questionnaire.sql"), Path.Combine(DataBase, "Questionnaire.sql"));
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            Application.ThreadException += (s, e) => failure = failure ?? e.Exception;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 20;
            timer.Tick += (s, e) => Answer();
            timer.Start();
            try
            {
                body(this);
                Pump();
                if (failure != null) throw new Exception("failed in the UI", failure);
            }
            finally
            {
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                Environment.CurrentDirectory = before;
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        /// <summary>Lets queued events run.</summary>
        public void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Answer()
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (form == null) return;
            handled.Add(form);
            Type type = form.GetType();
            if (type.Name == "MessageBoxForm")
            {
                Messages.Add((string)type.GetField("msgbox_text", Any).GetValue(form));
                MessageBoxButtons buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", Any).GetValue(form);
                DialogResult answer = Answers.Count > 0 ? Answers.Dequeue()
                    : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                form.DialogResult = answer;
            }
            else if (type.Name == "DialogForm")
            {
                // The chosen file is handed to the dialog as its result: Mono's own dialog would
                // first look for the folder it last showed, which may be gone.
                object dialog = type.GetField("owner", Any).GetValue(form);
                if (FileName != null)
                {
                    typeof(FileDialog).GetField("fileNames", Any).SetValue(dialog, new[] { FileName });
                    typeof(FileDialog).GetField("disable_form_closed_event", Any).SetValue(dialog, true);
                }
                form.DialogResult = FileName == null ? DialogResult.Cancel : DialogResult.OK;
            }
            else
            {
                Shown.Add(type);
                Action<Form> action = Windows.Count > 0 ? Windows.Dequeue() : (f => f.Close());
                form.BeginInvoke(new Action(() =>
                {
                    try { action(form); }
                    catch (Exception e) { failure = failure ?? e; form.Close(); }
                }));
            }
        }

        /// <summary>A named control inside a window.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>A private field of an object, such as a menu item of MainForm.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Type(Control root, string name, string text)
        {
            Find<Control>(root, name).Text = text;
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>Clicks the link cell in the given column of the given grid row.</summary>
        public static void ClickCell(Control root, string gridName, int column, int row)
        {
            DataGridView grid = Find<DataGridView>(root, gridName);
            grid.CurrentCell = grid[column, row];
            typeof(DataGridView).GetMethod("OnCellContentClick", Any).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>Clicks the header of the given grid column, which .NET's grid reports as a
        /// content click on row -1 (Mono's grid does not report it, and its own raiser cannot).</summary>
        public static void ClickHeader(Control root, string gridName, int column)
        {
            DataGridView grid = Find<DataGridView>(root, gridName);
            object key = typeof(DataGridView).GetField("CellContentClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", Any).GetValue(grid, null);
            events[key].DynamicInvoke(grid, new DataGridViewCellEventArgs(column, -1));
        }

        /// <summary>Clicks a link label.</summary>
        public static void ClickLink(Control root, string name)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(Find<LinkLabel>(root, name), new object[] { new LinkLabelLinkClickedEventArgs(null) });
        }

        /// <summary>Shows a window the way the program shows it and lets it load.</summary>
        public T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump();
            return form;
        }
    }
}
