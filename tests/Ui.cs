/*
 * Shared harness for every test class. Run queues each test onto one background forms thread,
 * Setup writes known settings, and queues filled by Reply and PickFile feed the dialog answers.
 * Get reads private fields by reflection, which is how tests reach controls and how message boxes
 * are read. Myob restores the database file before each test and queries it over its own ODBC
 * connection. Because the queues, Messages and the program's static connection are shared,
 * parallel tests are turned off for the assembly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Runs each test's forms on one thread and answers the program's message boxes and file
    /// dialogs, which Mono shows as forms, from a timer that ticks inside their modal loops.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Work items for the forms thread, which takes them in order. Run adds one per test.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// One entry per answered message box, written as caption, colon, space, then text.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        static readonly Queue<DialogResult> replies = new Queue<DialogResult>();
        static readonly Queue<string> files = new Queue<string>();
        /// <summary>
        /// Holds file dialogs that were already given a name. A dialog still visible on a later
        /// tick, before its queued accept click runs, is not filled again.
        /// </summary>
        static readonly HashSet<Form> answered = new HashSet<Form>();
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs once, on first use of Ui. The thread is a background thread so it does not keep the
        /// process alive, and it is STA as Windows Forms expects of a UI thread.
        /// </summary>
        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs a test on the forms thread with fresh settings and a fresh MYOB file.</summary>
        public static void Run(Action test)
        {
            // Set on the forms thread and read here after the wait. ExceptionDispatchInfo rethrows
            // it on the caller's thread with its original stack.
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    // Created on the forms thread so its 50 ms ticks arrive through that thread's
                    // message loop.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => AnswerDialogs();
                    timer.Start();
                    try
                    {
                        Messages.Clear();
                        replies.Clear();
                        files.Clear();
                        // Reset closes the program's connection and restores the database before
                        // Setup writes settings.
                        Myob.Reset();
                        Setup();
                        test();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        Console.WriteLine(string.Join("\n", Messages));
                    }
                    finally
                    {
                        timer.Dispose();
                        // Copied with ToList because disposing changes OpenForms. Since no form
                        // outlives a test, Open<T> sees only the current test's windows.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            form.Dispose();
                        }
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>Settings for a copy that is set up for the MYOB stand-in and the bank file.</summary>
        static void Setup()
        {
            Settings1 settings = new Settings1();
            foreach (System.Configuration.SettingsProperty property in settings.Properties)
            {
                // Strings become empty, ints 30 and anything else false, so an int use count
                // starts at 30.
                settings[property.Name] = property.PropertyType == typeof(string) ? (object)"" : property.PropertyType == typeof(int) ? (object)30 : false;
            }
            settings.UseMYOBDSN = true;
            settings.MYOBDSNName = "MYOB";
            settings.ODBCWorking = true;
            settings.FinancialInstitutionIdentifier = "CBA";
            settings.NameOfUser = "Harbour Holdings";
            settings.UserIdentificationNumber = "301500";
            settings.EntryDescription = "DD FEES";
            settings.OriginatorBSB = "062-000";
            settings.OriginatorAccount = "10002000";
            settings.NameOfRemitter = "HARBOUR HOLDINGS";
            settings.AccountName = "Harbour Holdings Pty";
            settings.Save();
            // These static flags outlive the forms disposed after each test.
            EasyBusiness.EasyDebitsOpen = EasyBusiness.EasyPayOpen = EasyBusiness.EasyAddCustomersOpen = false;
        }

        /// <summary>Answers the next Yes/No questions in this order; unqueued ones get Yes.</summary>
        public static void Reply(params DialogResult[] answers)
        {
            foreach (DialogResult answer in answers) replies.Enqueue(answer);
        }

        /// <summary>The next file dialog picks this path.</summary>
        public static void PickFile(string path)
        {
            files.Enqueue(path);
        }

        static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                string kind = form.GetType().Name;
                // Reads the box's private text and buttons fields, and setting DialogResult ends
                // its modal loop. OK-only boxes get OK and others get the next queued reply or
                // Yes: after Reply(No), two questions get No, then Yes.
                if (kind == "MessageBoxForm" && form.Visible)
                {
                    Messages.Add(form.Text + ": " + Get<string>(form, "msgbox_text"));
                    bool question = Get<MessageBoxButtons>(form, "msgbox_buttons") != MessageBoxButtons.OK;
                    form.DialogResult = !question ? DialogResult.OK : replies.Count > 0 ? replies.Dequeue() : DialogResult.Yes;
                }
                else if (kind == "DialogForm" && form.Visible && answered.Add(form))
                {
                    // The name box is the first visible editable combo box found depth-first. With
                    // nothing queued, it is left empty.
                    ComboBox name = All(form).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = files.Count > 0 ? files.Dequeue() : "";
                    // Clicked after this tick returns: the timer does not tick again inside its own
                    // handler, and saving may ask a question of its own.
                    Button accept = (Button)form.AcceptButton;
                    form.BeginInvoke((Action)accept.PerformClick);
                }
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        public static T Get<T>(object owner, string field)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class. The cast throws if the field holds another type.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Any);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Clicks a button or menu item of a form, as the user does.</summary>
        public static void Click(object owner, string field)
        {
            object item = Get<object>(owner, field);
            // Menu items go through ToolStripItem, and anything else is cast to Button.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
        }

        /// <summary>A key pressed and let go on a control, as the keyboard sends it.</summary>
        public static void Press(Control control, Keys key)
        {
            // 0x100 and 0x101 are the Windows key-down and key-up messages. Key-down reaches
            // WndProc only when PreProcessMessage did not handle it, while key-up is always sent.
            // WndProc is protected, so it is invoked by reflection.
            Message down = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            Message up = Message.Create(control.Handle, 0x101, (IntPtr)key, IntPtr.Zero);
            if (!control.PreProcessMessage(ref down)) typeof(Control).GetMethod("WndProc", Any).Invoke(control, new object[] { down });
            typeof(Control).GetMethod("WndProc", Any).Invoke(control, new object[] { up });
        }

        public static T Open<T>() where T : Form
        {
            // Returns the last form of that type listed in OpenForms, and throws if none is open.
            return Application.OpenForms.OfType<T>().Last();
        }

        public static bool IsOpen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Any(f => !f.IsDisposed);
        }

        /// <summary>Starts the program as Main does and shows its window.</summary>
        public static EasyBusiness Start()
        {
            // The start-up messages the tests check are raised by this construction and Show.
            EasyBusiness main = new EasyBusiness();
            main.Show();
            return main;
        }

        public static string Text(Form report)
        {
            return All(report).OfType<TextBox>().First().Text;
        }

        public static bool Said(string text)
        {
            return Messages.Any(m => m.Contains(text));
        }
    }

    /// <summary>The MYOB stand-in's database, put back to its sample data before each test.</summary>
    static class Myob
    {
        /// <summary>
        /// Path of the database file, read once from the first line of the ODBCINI file that starts
        /// with Database.
        /// </summary>
        static string database;

        public static void Reset()
        {
            // Closed first so the program's connection is not left open on the file being
            // replaced.
            EasyBusiness.JalvoVanConnection.Close();
            if (database == null)
            {
                string ini = File.ReadAllText(Environment.GetEnvironmentVariable("ODBCINI"));
                database = ini.Split('\n').First(l => l.StartsWith("Database")).Split('=')[1].Trim();
                // The first Reset keeps a .sample copy of the untouched file, and each Reset
                // copies it back.
                File.Copy(database, database + ".sample", true);
            }
            File.Copy(database + ".sample", database, true);
        }

        public static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            // Opens its own ODBC connection, separate from the program's static one.
            using (OdbcConnection connection = new OdbcConnection("DSN=MYOB"))
            {
                new OdbcDataAdapter(sql, connection).Fill(table);
            }
            return table;
        }

        public static object Value(string sql)
        {
            // Returns the first column of the first row, and throws if the query returns no rows.
            return Query(sql).Rows[0][0];
        }
    }
}
