/*
 * Supports the form tests in three parts. TestDatabase builds a throwaway SQLite database in a
 * fresh temp folder, points |DataDirectory| at it, loads the schema script and sample rows, and
 * deletes it all on dispose. Ui queues each test body onto one shared STA thread, blocks the
 * caller until the body ends and rethrows any failure. While a body runs, a WinForms timer answers
 * open modal dialogs. Private reaches into a form's non-public fields and methods by name,
 * searching up its base types, so tests can call, raise and attach the form's own handlers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

// The forms share one message loop per thread and one |DataDirectory|, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CustomerDataUpdation.Tests
{
    /// <summary>A database made from the shipped schema, with a few groups, members and areas.</summary>
    internal sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// Most inserts give no column list, so their values must follow the schema's column order.
        /// Address and member ids cross-refer: for example, member 2 lives at address 3 and has no
        /// ULGrouDeta row.
        /// </summary>
        private const string SampleData = @"
INSERT INTO vwStates VALUES (1, 'Maharashtra'), (2, 'Gujarat');
INSERT INTO vwCountry VALUES (1, 'India');
INSERT INTO vwRelations VALUES (2, 'Spouse'), (3, 'Son'), (4, 'Daughter');
INSERT INTO vwReligions VALUES (1, 'Hindu'), (2, 'Jain');
INSERT INTO vwLanguage VALUES (1, 'Hindi'), (2, 'Gujarati');
INSERT INTO UCAreaMast VALUES (1, 'Andheri', 'AND'), (2, 'Navrangpura', 'NAV');
INSERT INTO UCSubAreaMast VALUES (1, 1, 'Andheri East', 'Mumbai', 1, 1, '400069'), (2, 1, 'Andheri West', 'Mumbai', 1, 1, '400058'),
    (3, 2, 'CG Road', 'Ahmedabad', 2, 1, '380009');
INSERT INTO UCAddrMast VALUES (1, 1, 'Mumbai', 1, 1, '400069'), (2, 1, 'Mumbai', 1, 1, '400069'), (3, 2, 'Mumbai', 1, 1, '400058'),
    (4, 1, 'Mumbai', 1, 1, '400069'), (5, 3, 'Ahmedabad', 2, 1, '380009'), (6, 3, 'Ahmedabad', 2, 1, '380009');
INSERT INTO UCGrouMast VALUES (1, 'G001', 'Sharma Family', '9000000001', 'ramesh@mail.com'), (2, 'G002', 'Patel Family', '9000000003', 'kiran@mail.com');
INSERT INTO UCGrouDeta (MembID, GrouID, MembInde, ShorName, FullName, RelaCode, ReliCode, LangCode, PersMobi, BusiMobi, PersEmai, BusiEmai,
    SendSMSOnPers, BirtDate, BirtDateGree, PAN, ResiAddrID, OffiAddrID, CommAddrID) VALUES
    (1, 1, 1, 'Ramesh', 'Ramesh Sharma', 1, 1, 1, '9000000001', '', 'ramesh@mail.com', '', 1, '1970-05-10 00:00:00', '1970-05-10 00:00:00', 'ABCDE1234F', 1, 2, 1),
    (2, 1, 2, 'Sita', 'Sita Sharma', 2, 1, 1, '9000000002', '', '', '', 0, '1975-08-20 00:00:00', NULL, '', 3, 4, 3),
    (3, 2, 1, 'Kiran', 'Kiran Patel', 1, 2, 2, '9000000003', '', 'kiran@mail.com', '', 0, NULL, NULL, 'PQRST6789Z', 5, 6, 5);
INSERT INTO ULGrouDeta VALUES (1, '111122223333', 'Mohan', 'Radha'), (3, '444455556666', 'Suresh', 'Meena');
INSERT INTO Tel VALUES ('G001', '9000000001', 'ramesh@mail.com'), ('G002', '9000000003', 'kiran@mail.com');";

        /// <summary>
        /// A new Guid per instance gives each database an empty folder. The "N" format gives 32 hex
        /// digits with no dashes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cdu-tests-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(folder);
            // This is set before any SQL runs, so |DataDirectory| in connection strings resolves
            // to this folder from the start.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            // The whole schema script is passed as one command text. SQLite creates
            // CustomerData.db on the first open.
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "schema.sql")));
            Execute(SampleData);
        }

        public void Execute(string sql)
        {
            // Runs the SQL and discards the scalar result.
            Scalar(sql);
        }

        public object Scalar(string sql)
        {
            // Each call opens its own connection and closes it on return, so no connection is held
            // between calls.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "CustomerData.db")))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    // ExecuteScalar returns the first column of the first row, or null when the
                    // statement yields no rows.
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            // Cleared so a later test cannot reach this folder after it is deleted.
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            // Pooled connections could keep the database file open and make the delete below fail.
            SqliteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Runs a test body on its own STA thread, as the program's UI thread, and answers every
    /// message box (recording its text) and every other dialog that opens while it runs.
    /// </summary>
    internal sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();

        /// <summary>How message boxes are answered.</summary>
        public DialogResult Answer = DialogResult.OK;

        /// <summary>Answers a modal form other than a message box or the loading form.</summary>
        public Action<Form> OnDialog;

        /// <summary>
        /// Mono's WinForms marshals to the first thread that made a control, so every test body
        /// runs on this one thread, in turn.
        /// </summary>
        private static readonly BlockingCollection<Action> Bodies = new BlockingCollection<Action>();

        static Ui()
        {
            // Started once, by the static constructor. It takes bodies in queue order, so two test
            // bodies never overlap.
            Thread thread = new Thread(() =>
            {
                foreach (Action body in Bodies.GetConsumingEnumerable())
                {
                    body();
                }
            });
            // A background thread does not keep the test process alive after the runner finishes.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static Ui Run(Action<Ui> body)
        {
            Ui ui = new Ui();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The body is queued, and this thread then waits on done. Failures reach the caller
            // through error.
            Bodies.Add(() =>
            {
                // The thread is shared, so a culture a body sets is undone after it (restored
                // below).
                System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // A Forms timer ticks on this thread through its message loop. Dialogs are
                // therefore answered while a modal loop is pumping, such as inside ShowDialog,
                // roughly every 50 ms.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => ui.AnswerOpenDialogs();
                timer.Start();
                try
                {
                    body(ui);
                }
                catch (Exception ex)
                {
                    // Catching here lets the cleanup run and keeps the shared thread alive for
                    // later tests.
                    error = ex;
                }
                timer.Dispose();
                Thread.CurrentThread.CurrentCulture = culture;
                // Copied first, because disposing a form changes Application.OpenForms during the
                // loop.
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    form.Dispose();
                }
                // Drops the quit message that Application.Exit leaves, which would end the next
                // test's first modal loop at once.
                Application.DoEvents();
                done.Set();
            });
            done.WaitOne();
            if (error != null)
            {
                // Rethrown on the caller's thread with the same message, keeping the original as
                // the inner exception.
                throw new Exception(error.Message, error);
            }
            // Returned so the test can check Messages after the body has ended.
            return ui;
        }

        /// <summary>
        /// Each form is handled once, although the timer keeps ticking while it closes.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        private void AnswerOpenDialogs()
        {
            foreach (Form form in new List<Form>(OpenForms()))
            {
                // Skips hidden and modeless forms, the loading form, and forms already handled.
                if (!form.Visible || !form.Modal || form is Loading || answered.Contains(form))
                {
                    continue;
                }
                answered.Add(form);
                // Mono's message box form keeps its text in the private field msgbox_text.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Setting DialogResult on a modal form closes it with that result.
                    form.DialogResult = Answer;
                }
                else if (OnDialog != null)
                {
                    // When OnDialog is null, such a dialog stays open.
                    OnDialog(form);
                }
            }
        }

        /// <summary>Ticks the rows whose column holds one of the values in a filter button's dialog, then OK.</summary>
        public static Action<Form> TickFilterRows(string column, params string[] values)
        {
            // For example, TickFilterRows("Area", "Andheri") ticks the row whose Area cell is
            // "Andheri" and unticks every other row. An empty cell converts to "" and is ticked
            // only if "" is one of the values.
            return dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells["Select"].Value = Array.IndexOf(values, Convert.ToString(row.Cells[column].Value)) >= 0;
                }
                dialog.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Searches only direct children and returns the first match, or null when none matches.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    return (T)control;
                }
            }
            return null;
        }
    }

    /// <summary>Reflection on a form's private fields and handlers.</summary>
    internal static class Private
    {
        /// <summary>
        /// Only instance non-public members are found. Public members are not matched.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object form, string field)
        {
            return (T)FindField(form.GetType(), field).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            try
            {
                return FindMethod(form.GetType(), method).Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwrapped so the test sees the handler's own exception, not the reflection
                // wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>Calls a click or change handler as the control would.</summary>
        public static void Raise(object form, string handler)
        {
            // Passes the form itself as the sender, with empty event args.
            Call(form, handler, form, EventArgs.Empty);
        }

        public static void Attach(object form, string control, string eventName, string handler)
        {
            object source = Get<object>(form, control);
            EventInfo info = source.GetType().GetEvent(eventName);
            // The delegate is bound to the form, so the handler runs as the form's own method.
            info.AddEventHandler(source, Delegate.CreateDelegate(info.EventHandlerType, form, FindMethod(form.GetType(), handler)));
        }

        public static T Handler<T>(object form, string handler) where T : class
        {
            // The new delegate has the same target and method as the one the form attached, so it
            // compares equal and "Load -=" removes the form's handler.
            return Delegate.CreateDelegate(typeof(T), form, FindMethod(form.GetType(), handler)) as T;
        }

        private static FieldInfo FindField(Type type, string name)
        {
            // Climbs the base types until a type declares the field. If none does, the climb
            // reaches a null type and throws rather than returning null.
            return type.GetField(name, Flags) ?? FindField(type.BaseType, name);
        }

        private static MethodInfo FindMethod(Type type, string name)
        {
            return type.GetMethod(name, Flags) ?? FindMethod(type.BaseType, name);
        }
    }
}
