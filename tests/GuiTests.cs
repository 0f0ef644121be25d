/*
 * Drives the main window, its characteristic and probe pages, the routine name dialog and the
 * export, about and device forms through their menus, buttons and text boxes, the way a user
 * would. Each test starts on fresh copies of the empty databases, created by the base class.
 * Reflection helpers reach private controls, menu items and methods by name. Every form opened
 * through show is recorded so that Dispose can close and free it. Actions that open modal windows
 * run inside Dialogs.Run, whose timer answers each window from a queue of match-and-act steps and
 * collects the message texts. Assertions then check both the controls and the rows read back
 * through the accessors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Aldetec.Protron.GUI.Forms;
using Aldetec.Protron.GUI.UserControls;
using Aldetec.Protron.Logic.Resources;
using Xunit;
using Language = Aldetec.Protron.Logic.Resources.TextResourceReader.enuSupportedLanguage;
using Timer = System.Windows.Forms.Timer;

// Formulare (eine X-Verbindung) und die statische Sprache vertragen keine parallelen Tests
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aldetec.Protron.Tests
{
    /// <summary>
    /// Hauptfenster, Seiten und Namensdialog, bedient wie vom Benutzer (xvfb-run -a) auf frischen
    /// Kopien der leeren Datenbanken. Modale Dialoge und Meldungen beantwortet ein Timer
    /// (Dialogs), der der Reihe nach je einen Schritt auf das oberste modale Fenster anwendet.
    /// </summary>
    public class GuiTests : FreshDatabases
    {
        /// <summary>
        /// Forms opened through show, closed and disposed in Dispose in the order they were opened.
        /// </summary>
        private readonly List<Form> m_lstForms = new List<Form>();
        /// <summary>
        /// Captures the thread culture before the constructor replaces it, so that Dispose can put
        /// it back.
        /// </summary>
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

        public GuiTests()
        {
            // Invariant culture makes the number texts use a dot, as in "10.75" and "11.5", which
            // the assertions compare literally.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The language is static and carries over between tests, so each test starts in German
            // to match the German texts it expects.
            TextResourceReader.Language = Language.German;
        }

        public override void Dispose()
        {
            // Forms that a test already closed are still in the list; Close and Dispose are called
            // on each of them again.
            foreach (Form frm in m_lstForms)
            {
                if (frm is frmMain)
                {
                    // Clears the main window's private unsaved-changes flag, so that closing it
                    // does not follow the dirty path for edits a test left unsaved.
                    typeof(frmMain).GetField("m_bIsDirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, false);
                }
                frm.Close();
                frm.Dispose();
            }
            // Resets the static language in case a test switched it, for example to Polish.
            TextResourceReader.Language = Language.German;
            Thread.CurrentThread.CurrentCulture = m_culture;
            // Runs last, so the database folder is deleted only after every form using it has been
            // disposed.
            base.Dispose();
        }

        #region Hilfen
        private static int newCheckroutine(string strName, string strNameProtron)
        {
            // Creates a check routine with default characteristics directly in the database and
            // returns its ID; the tests call it before the main window is shown, so the window
            // loads it at start.
            return Procedures.createNewDefaultCheckroutine(strName, strNameProtron, false, "Merkmal", "M");
        }

        private static T get<T>(object obj, string strName)
        {
            // Climbs the type hierarchy, because a private field declared on a base class is not
            // returned when looking up the derived type.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(obj);
                // DeclaredOnly limits the property lookup to the current level, so each level is
                // searched once while the loop climbs; at each level a field wins over a property.
                PropertyInfo pi = t.GetProperty(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (pi != null)
                    return (T)pi.GetValue(obj);
            }
            // Reached only when no level up to object has a matching field or property.
            throw new MissingMemberException(obj.GetType().Name, strName);
        }

        private static object call(object obj, string strName, params object[] args)
        {
            // A Type argument selects a static call on that type, as the error-logger test does
            // with the program class; any other object is used as the instance.
            Type t = obj as Type ?? obj.GetType();
            MethodInfo mi = t.GetMethod(strName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            // A static method is invoked with a null target; args is the params array, so the
            // caller's explicit null ends up as the first argument.
            return mi.Invoke(obj is Type ? null : obj, args);
        }

        private static void click(object frm, string strMenu)
        {
            // Menu items are private fields of the form, so they are found by name through get
            // rather than through the Controls collection.
            get<ToolStripItem>(frm, strMenu).PerformClick();
            // Processes the messages queued by the click before the caller asserts on the result.
            Application.DoEvents();
        }

        private static T find<T>(Control parent, string strName) where T : Control
        {
            // Searches all nested controls; Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(strName, true).Single();
        }

        private T show<T>(T frm) where T : Form
        {
            // Registered before Show so that Dispose still closes the form if Show or a later
            // assertion fails.
            m_lstForms.Add(frm);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private frmMain showMain()
        {
            return show(new frmMain());
        }

        private static void close(Form frm)
        {
            frm.Close();
            Application.DoEvents();
        }

        private static ListBox routines(frmMain frm)
        {
            return get<ListBox>(frm, "lstCheckroutines");
        }

        private static TabControl pages(frmMain frm)
        {
            return get<TabControl>(frm, "tabPages");
        }

        private static Control page(frmMain frm, int iIndex)
        {
            // Each tab page holds its user control as its first child; index 0 to 3 are the
            // characteristic pages and index 4 is the probe page in the tests below.
            return pages(frm).TabPages[iIndex].Controls[0];
        }

        /// <summary>
        /// Schritte für die modalen Fenster, die während action aufgehen: ein Timer wendet den
        /// nächsten Schritt auf das oberste modale Fenster an (Meldungen vor Dialogen), sobald es
        /// seit einem Tick sichtbar ist und zum Schritt passt. Meldungstexte werden gesammelt.
        /// </summary>
        private sealed class Dialogs
        {
            /// <summary>
            /// Message box texts in the order they were answered, with carriage returns removed;
            /// windows closed after waiting too long are added with a prefix.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Pairs of a match test and the action applied to the top modal window; tick only
            /// looks at the front pair, so the steps must be queued in the order the windows
            /// appear.
            /// </summary>
            private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> m_steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            /// <summary>
            /// Windows already seen by tick; a window gets its step only on a later tick than the
            /// one that first found it.
            /// </summary>
            private readonly HashSet<Form> m_seen = new HashSet<Form>();
            /// <summary>
            /// Set while a step is queued through BeginInvoke, so no further step is started before
            /// the queued one has run.
            /// </summary>
            private bool m_bPending;
            /// <summary>
            /// Ticks spent on an unmatched top window; reset only when a step is applied.
            /// </summary>
            private int m_iWait;

            private static bool isMessageBox(Form frm)
            {
                // Matched by the runtime type name, since the message box form type is not
                // referenced directly here.
                return frm.GetType().Name == "MessageBoxForm";
            }

            public Dialogs Then(Func<Form, bool> match, Action<Form> step)
            {
                // Returns the same instance so that steps can be chained in the order the windows
                // are expected.
                m_steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, step));
                return this;
            }

            /// <summary>Meldung (MessageBox) merken und mit dem Knopf strButton beantworten</summary>
            public Dialogs Answer(string strButton)
            {
                return Then(isMessageBox, frm =>
                {
                    // Reads the private text field of the message box before clicking, while the
                    // form still exists.
                    Messages.Add(get<string>(frm, "msgbox_text").Replace("\r", ""));
                    // Compares button texts without the "&" mnemonic marker, so "Yes" matches
                    // "&Yes"; Single throws if no button or more than one carries that text.
                    frm.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == strButton).PerformClick();
                });
            }

            /// <summary>Namensdialog ausfüllen und mit OK schließen</summary>
            public Dialogs Names(string strName, string strNameProtron)
            {
                // Matches the name dialog by type, so it fills whichever instance is currently on
                // top.
                return Then(frm => frm is frmCheckroutine, frm =>
                {
                    find<TextBox>(frm, "txtName").Text = strName;
                    find<TextBox>(frm, "txtNameProtron").Text = strNameProtron;
                    find<Button>(frm, "btnOK").PerformClick();
                });
            }

            private void tick()
            {
                // Only modal, visible forms are candidates; the main window and forms opened with
                // show are not modal and are ignored.
                var modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                // A message box wins over another modal window, because it may sit above a dialog
                // that stays open, as when a name is refused; otherwise the most recently opened
                // modal form is taken.
                Form top = modal.LastOrDefault(isMessageBox) ?? modal.LastOrDefault();
                // HashSet.Add returns true for a window seen for the first time, so that tick only
                // records it and returns.
                if (m_bPending || top == null || m_seen.Add(top))
                {
                    return;
                }
                // A window with no matching front step is not given a later step out of order; the
                // queue stays as it is.
                if (m_steps.Count == 0 || !m_steps.Peek().Key(top))
                {
                    // kein passender Schritt: nach 3 s schließen, damit der Test nicht hängt
                    if (++m_iWait > 60)
                    {
                        // With 50 ms ticks the limit of more than 60 ticks is reached after 61
                        // ticks, about 3.05 s.
                        Messages.Add("unerwartet: " + top.Text);
                        top.Close();
                    }
                    return;
                }
                m_iWait = 0;
                // nicht im Tick ausführen: Mono ruft den Timer nicht erneut auf, solange sein Tick
                // läuft, und der Schritt kann das nächste modale Fenster öffnen
                Action<Form> step = m_steps.Dequeue().Value;
                m_bPending = true;
                // The closure captures top and step of this tick, so the step acts on the window
                // that matched even if another window comes on top meanwhile.
                top.BeginInvoke((Action)(() => { m_bPending = false; step(top); }));
            }

            public void Run(Action action)
            {
                // The Windows Forms timer ticks on the calling thread, through the message loop
                // that the modal windows run while action blocks.
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate { tick(); };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    // The timer is disposed even when action throws, so it cannot answer windows
                    // of a later test.
                    timer.Dispose();
                }
                // geschlossene Dialoge freigeben, solange ihr Besitzer noch besteht (der Finalizer
                // meldete sie sonst beim schon freigegebenen Hauptfenster ab)
                foreach (Form frm in m_seen.Where(f => !f.Visible))
                {
                    // Only windows that the timer saw and that are now hidden are disposed; a
                    // window still visible is left alone.
                    frm.Dispose();
                }
                // Fails the test when any queued step was never applied, meaning an expected
                // window did not appear.
                Assert.Empty(m_steps);
            }
        }
        #endregion

        [Fact]
        public void Start_ShowsRoutinesAndFirstRoutinesPages()
        {
            newCheckroutine("Welle 1", "W1");
            newCheckroutine("Welle 2", "W2");

            frmMain frm = showMain();

            // Items are read through their Value member, in the order the routines were created.
            Assert.Equal(new[] { "Welle 1", "Welle 2" }, routines(frm).Items.Cast<object>().Select(i => get<string>(i, "Value")));
            // The first routine is selected at start, so its characteristics fill the pages
            // checked below.
            Assert.Equal(0, routines(frm).SelectedIndex);
            Assert.Equal(new[] { "Merkmal 1", "Merkmal 2", "Merkmal 3", "Merkmal 4", "Taster" }, pages(frm).TabPages.Cast<TabPage>().Select(p => p.Text));
            ucCharacteristic uc = (ucCharacteristic)page(frm, 0);
            Assert.Equal("Merkmal1", find<TextBox>(uc, "txtCharacteristicName").Text);
            Assert.Equal("10.75", find<TextBox>(uc, "txtUT").Text);
            // Default factors of the first characteristic: the first is 1 and the other seven are
            // 0.
            Assert.Equal(new[] { "1", "0", "0", "0", "0", "0", "0", "0" }, Enumerable.Range(1, 8).Select(i => find<TextBox>(uc, "txtFactor_NR" + i).Text));
            Assert.True(find<ComboBox>(uc, "cmbMathematicalFunction").Items.Count > 1);
            ucProbes probes = (ucProbes)page(frm, 4);
            // The probe fields with suffix _NR8 show that the probe page also holds values for the
            // eighth probe.
            Assert.Equal("0.25", find<TextBox>(probes, "txtFangbereich_NR8").Text);
            Assert.NotNull(find<ComboBox>(probes, "cmbProbeType_NR8").SelectedItem);
            // No trailing asterisk, so a freshly loaded window is not marked as changed.
            Assert.Equal("Prüfplanung", frm.Text);
        }

        [Fact]
        public void New_RefusesEmptyAndDuplicateNames_ThenAddsRoutineWithDefaults()
        {
            newCheckroutine("Welle 1", "W1");
            frmMain frm = showMain();

            // First both names are empty and the required-fields message is answered, then "welle
            // 1" differs from the existing routine only in case and is refused, then valid names
            // are accepted; no OK answer follows the last step because no message appears then.
            Dialogs dialogs = new Dialogs()
                .Names("", "").Answer("OK")
                .Names("welle 1", "W9").Answer("OK")
                .Names("Welle 9", "Wälle9");
            dialogs.Run(() => click(frm, "mnuCheckroutineNew"));

            // die Test-Konfiguration ersetzt "Protron" durch "P-100"
            Assert.Equal(new[] { "Folgende Felder müssen ausgefüllt werden:\nName\nName am P-100", "Der Name 'welle 1' ist bereits vergeben." },
                dialogs.Messages);
            // The lookup uses the short name with "?" in place of the umlaut entered in the
            // dialog.
            int iID = new CheckRoutineAccessor().getIDByNameProtron("W?lle9").Value;
            Assert.Equal(4, new CharacteristicAccessor().getByIDCheckroutine(iID).Count);
            Assert.Equal(32, new ProbeCharacteristicFactorsJoinAccessor().getByIDCheckroutine(iID).Count);
            // The new routine is selected after creation, and its pages are shown.
            Assert.Equal("Welle 9", get<string>(routines(frm).SelectedItem, "Value"));
            Assert.Equal(5, pages(frm).TabCount);
        }

        [Fact]
        public void Rename_WritesTheNewNames()
        {
            int iID = newCheckroutine("Welle 1", "W1");
            frmMain frm = showMain();

            // Renames the routine selected at start, the only one here.
            new Dialogs().Names("Welle neu", "WNEU").Run(() => click(frm, "mnuCheckroutineRename"));

            Assert.Equal("Welle neu", new CheckRoutineAccessor().getByID(iID)[0].Name);
            Assert.Equal("WNEU", get<string>(routines(frm).SelectedItem, "ValueProtron"));
        }

        [Fact]
        public void Rename_OntoAnotherRoutinesName_IsRefusedWithTheRenameError_OwnNameInOtherCaseIsKept()
        {
            int iID = newCheckroutine("Welle 1", "W1");
            int iIDNext = newCheckroutine("Welle 2", "W2");
            frmMain frm = showMain();
            // Selects the second routine, so each rename below applies to it.
            routines(frm).SelectedIndex = 1;
            string strError = null;
            // The error window is matched by exact type: a plain Form, not one of the program's
            // form classes, with a single text box and a single button.
            Func<Form, bool> isErrorLogger = f => f.GetType() == typeof(Form);
            // Appends the error text of each refused rename so the number of refusals can be
            // counted afterwards.
            Action<Form> readAndClose = f => { strError += f.Controls.OfType<TextBox>().Single().Text; f.Controls.OfType<Button>().Single().PerformClick(); };

            // "welle 1" clashes with the first routine's name apart from case; the second call
            // clashes with its short name "w1" in the same way.
            new Dialogs().Names("welle 1", "W2").Then(isErrorLogger, readAndClose).Run(() => click(frm, "mnuCheckroutineRename"));
            new Dialogs().Names("Welle 2", "w1").Then(isErrorLogger, readAndClose).Run(() => click(frm, "mnuCheckroutineRename"));
            // The selected routine's own name in other letter case is accepted and stored as
            // typed.
            new Dialogs().Names("WELLE 2", "W2").Run(() => click(frm, "mnuCheckroutineRename"));

            // Both refused renames produced the rename error, and the first routine's row below
            // still holds its original names.
            Assert.Equal(2, Regex.Matches(strError, "Der Prüfplan konnte nicht umbenannt werden.").Count);
            Database.CheckRoutineRow routine = new CheckRoutineAccessor().getByID(iID)[0], next = new CheckRoutineAccessor().getByID(iIDNext)[0];
            Assert.Equal(new[] { "Welle 1", "W1" }, new[] { routine.Name, routine.NameProtron });
            Assert.Equal(new[] { "WELLE 2", "W2" }, new[] { next.Name, next.NameProtron });
        }

        [Fact]
        public void Delete_AsksFirst_ThenRemovesRoutine()
        {
            newCheckroutine("Welle 1", "W1");
            int iID = newCheckroutine("Welle 2", "W2");
            frmMain frm = showMain();
            routines(frm).SelectedIndex = 1;

            // The first answer is No, so nothing is deleted and the question text is kept for the
            // check that it names the routine.
            Dialogs dialogs = new Dialogs().Answer("No");
            dialogs.Run(() => click(frm, "mnuCheckroutineDelete"));
            Assert.Equal(2, routines(frm).Items.Count);
            // The second delete is confirmed and removes the routine row together with its
            // characteristics.
            new Dialogs().Answer("Yes").Run(() => click(frm, "mnuCheckroutineDelete"));

            Assert.Contains("Welle 2", dialogs.Messages[0]);
            Assert.Equal(0, new CheckRoutineAccessor().getByID(iID).Count);
            Assert.Equal(0, new CharacteristicAccessor().getByIDCheckroutine(iID).Count);
            Assert.Equal(new[] { "Welle 1" }, routines(frm).Items.Cast<object>().Select(i => get<string>(i, "Value")));
        }

        [Fact]
        public void Export_OKWithEmptyTargetFolder_MarksFieldAndStaysOpen_WritesNothing()
        {
            newCheckroutine("Welle 1", "W1");
            // Gives the export form a stored target folder to start from, so the test can check
            // that it stays unchanged.
            new SettingsAccessor().setLastExportFolder(m_strDir);
            frmMain frm = showMain();
            string strError = null;

            new Dialogs().Then(f => f is frmExport, f =>
            {
                // Clicking btnExport comes first in the export form before the target folder is
                // cleared and OK is clicked.
                find<Button>(f, "btnExport").PerformClick();
                TextBox txtTargetFolder = find<TextBox>(f, "txtTargetFolder");
                txtTargetFolder.Text = "";
                find<Button>(f, "btnOK").PerformClick();
                Application.DoEvents();
                // If the export form closed on OK, the text "geschlossen" is stored and the
                // Contains check below fails.
                strError = f.Visible ? get<ErrorProvider>(f, "errorProvider").GetError(txtTargetFolder) : "geschlossen";
                find<Button>(f, "btnCancel").PerformClick();
            }).Run(() => click(frm, "mnuFileExport"));

            Assert.Contains("Zielverzeichnis", strError);
            // The stored export folder is still the earlier one, so the refused OK did not save
            // the empty value.
            Assert.Equal(m_strDir, new SettingsAccessor().getLastExportFolder());
            // No files starting with PRG were written to the folder.
            Assert.Empty(Directory.GetFiles(m_strDir, "PRG*"));
        }

        [Fact]
        public void EditMarksDirty_SaveWrites_WrongValueIsMarkedAndRefused()
        {
            int iID = newCheckroutine("Welle 1", "W1");
            frmMain frm = showMain();
            // Page 1 is the second characteristic, which is why its row is read back with index 1.
            Control uc = page(frm, 1);

            find<TextBox>(uc, "txtNominalValue").Text = "11.5";
            // Any edit adds " *" to the title as the unsaved mark; a successful save removes it
            // again.
            Assert.Equal("Prüfplanung *", frm.Text);
            click(frm, "mnuFileSave");
            Assert.Equal("Prüfplanung", frm.Text);
            Assert.Equal(11.5f, new CharacteristicAccessor().getByIDCheckroutine(iID)[1].ValueNominal);

            TextBox txtUT = find<TextBox>(uc, "txtUT");
            // 9 is below the lower tolerance of 9.25, so the check refuses the save.
            txtUT.Text = "9";
            Dialogs dialogs = new Dialogs().Answer("OK");
            dialogs.Run(() => click(frm, "mnuFileSave"));

            // The message ends with the characteristic's label and the rule that was broken, using
            // both values.
            Assert.EndsWith("- Merkmal 2: Die obere Toleranz (9) muss größer als die untere Toleranz (9.25) sein.", dialogs.Messages.Single());
            Assert.NotEqual("", get<ErrorProvider>(frm, "errorProvider").GetError(txtUT));
            Assert.Equal("Prüfplanung *", frm.Text);
            // The refused save left the database at the default upper tolerance of 10.75.
            Assert.Equal(10.75f, new CharacteristicAccessor().getByIDCheckroutine(iID)[1].ValueUT);
        }

        [Fact]
        public void LeavingUnsavedRoutine_AsksFirst_CancelStays_NoDiscards()
        {
            int iID = newCheckroutine("Welle 1", "W1");
            newCheckroutine("Welle 2", "W2");
            frmMain frm = showMain();
            find<TextBox>(page(frm, 0), "txtNominalValue").Text = "12";

            Dialogs dialogs = new Dialogs().Answer("Cancel");
            // Changing the selection while the routine is unsaved raises the question; Cancel
            // restores the previous selection.
            dialogs.Run(() => routines(frm).SelectedIndex = 1);
            Assert.Equal(0, routines(frm).SelectedIndex);
            Assert.Equal("Prüfplanung *", frm.Text);

            // No drops the edit: the other routine is selected, the mark is gone and the database
            // keeps the default nominal value 10.
            new Dialogs().Answer("No").Run(() => routines(frm).SelectedIndex = 1);
            Assert.Equal(1, routines(frm).SelectedIndex);
            Assert.Equal("Prüfplanung", frm.Text);
            Assert.Equal("Merkmal1", find<TextBox>(page(frm, 0), "txtCharacteristicName").Text);
            Assert.Equal(10f, new CharacteristicAccessor().getByIDCheckroutine(iID)[0].ValueNominal);
            // The single question asked on Cancel mentions saving.
            Assert.Contains("gespeichert", dialogs.Messages.Single());
        }

        [Fact]
        public void LeavingUnsavedRoutine_YesSavesAndStampsTheEditedRoutine()
        {
            DateTime dtOld = new DateTime(2015, 7, 9, 13, 45, 30);
            CheckRoutineAccessor accessor = new CheckRoutineAccessor();
            int iID = newCheckroutine("Welle 1", "W1");
            int iIDNext = newCheckroutine("Welle 2", "W2");
            // Both routines get the same old time stamp, so only the routine that is saved when
            // leaving it changes below.
            accessor.updateTimestamp(dtOld, iID);
            accessor.updateTimestamp(dtOld, iIDNext);
            frmMain frm = showMain();
            find<TextBox>(page(frm, 0), "txtNominalValue").Text = "12";

            // Yes saves the edited routine before switching to the second one.
            new Dialogs().Answer("Yes").Run(() => routines(frm).SelectedIndex = 1);

            Assert.Equal(12f, new CharacteristicAccessor().getByIDCheckroutine(iID)[0].ValueNominal);
            Assert.True(accessor.getByID(iID)[0].TimeLastSaved > dtOld);
            // The second routine was not saved, so its time stamp is unchanged.
            Assert.Equal(dtOld, accessor.getByID(iIDNext)[0].TimeLastSaved);
        }

        [Fact]
        public void Language_SwitchesTexts_IsKeptForNextStart_AndDoesNotMarkDirty()
        {
            int iID = newCheckroutine("Welle 1", "W1");
            newCheckroutine("Welle 2", "W2");
            new CharacteristicAccessor().updateReferenceMathFunction(12, iID, 4);    // *Avg(M1..3) an Merkmal 4, in der Liste verborgen
            frmMain frm = showMain();
            // Taken from the page shown at start; switching routines back and forth replaces the
            // pages, so this label no longer belongs to the window's current page.
            Label lblOld = find<Label>(page(frm, 0), "lblNominalValue");
            routines(frm).SelectedIndex = 1;
            routines(frm).SelectedIndex = 0;

            click(frm, "mnuLanguageEnglish");
            Assert.Equal("Nennmaß", lblOld.Text);       // Seite vor dem Wechsel: freigegeben, abgemeldet
            Assert.Equal("&File", get<ToolStripItem>(frm, "mnuMainFile").Text);
            Assert.Equal("Characteristic 1", pages(frm).TabPages[0].Text);
            Assert.Equal("Check Routine Planning", frm.Text);
            // Switching to Polish reformats the numbers on every characteristic page, including
            // page 3 that was never shown.
            click(frm, "mnuLanguagePolski");
            // Zahlen im polnischen Format, auch auf noch nicht gezeigten Seiten; beim Speichern so gelesen
            Assert.Equal("10,75", find<TextBox>(page(frm, 3), "txtUT").Text);
            Dialogs dialogs = new Dialogs();
            // An empty Dialogs fails the run only through its final check; any message box would
            // be closed after the wait and recorded, which the next assertion catches.
            dialogs.Run(() => click(frm, "mnuFileSave"));
            Assert.Empty(dialogs.Messages);
            // "10,75" shown in the Polish format is read back as 10.75 on save.
            Assert.Equal(10.75f, new CharacteristicAccessor().getByIDCheckroutine(iID)[3].ValueUT);
            // The function ID 12 written before start survives the save even though the list hides
            // it.
            Assert.Equal(12, new CharacteristicAccessor().getByIDCheckroutine(iID)[3].IDMathfunction);
            // Closing the window stores the language, which the settings check below reads.
            close(frm);
            Assert.Equal(1045, new SettingsAccessor().getLanguage());

            // The static language is reset to German, so the Polish that follows can only come
            // from the stored setting loaded by the new main window.
            TextResourceReader.Language = Language.German;
            frmMain frmNext = showMain();
            Assert.Equal(Language.Polish, TextResourceReader.Language);
            Assert.Equal("&Plik", get<ToolStripItem>(frmNext, "mnuMainFile").Text);
        }

        [Fact]
        public void About_ShowsProgramAndDatabase()
        {
            // The about box needs no routine; it reads the version and file of the database the
            // data directory points to.
            frmAboutBox frm = show(new frmAboutBox());

            Assert.Equal("Über Prüfplanung", frm.Text);
            Assert.Contains("1.5", get<Label>(frm, "lblDBVersion").Text);
            Assert.Contains("Prüfplanung.mdb", get<Label>(frm, "lblDBFile").Text);
        }

        [Fact]
        public void Devices_NewRenameDelete_RefuseDuplicateName()
        {
            frmMeasurementDataConvert frm = show(new frmMeasurementDataConvert());
            ListBox lstDevices = find<ListBox>(frm, "lstDevicesKnown");
            Func<Form, bool> isInput = f => f is frmGetStringFromUser;
            // Helper that opens the input dialog through btnDevicesNew, types a name and confirms
            // it with OK.
            Action<string> typeName = strName => new Dialogs().Then(isInput, f =>
            {
                find<TextBox>(f, "txtValue").Text = strName;
                find<Button>(f, "btnOK").PerformClick();
            }).Run(() => find<Button>(frm, "btnDevicesNew").PerformClick());

            typeName("Gerät 1");
            typeName("Gerät 2");
            // "gerät 2" differs from an existing device only in case, so the single message box
            // that follows is answered with OK.
            Dialogs dialogs = new Dialogs().Then(isInput, f =>
            {
                find<TextBox>(f, "txtValue").Text = "gerät 2";
                find<Button>(f, "btnOK").PerformClick();
            }).Answer("OK");
            dialogs.Run(() => find<Button>(frm, "btnDevicesNew").PerformClick());
            Assert.Single(dialogs.Messages);
            // Index 0 is the device renamed to "Gerät A"; the final check shows it was "Gerät 1".
            lstDevices.SelectedIndex = 0;
            new Dialogs().Then(isInput, f =>
            {
                find<TextBox>(f, "txtValue").Text = "Gerät A";
                find<Button>(f, "btnOK").PerformClick();
            }).Run(() => find<Button>(frm, "btnDevicesEdit").PerformClick());
            // The delete target is found by its Value, so it does not depend on the list order
            // after the rename.
            lstDevices.SelectedIndex = lstDevices.Items.Cast<object>().ToList().FindIndex(i => get<string>(i, "Value") == "Gerät 2");
            new Dialogs().Answer("Yes").Run(() => find<Button>(frm, "btnDevicesDelete").PerformClick());

            Assert.Equal(new[] { "Gerät A" }, new DeviceAccessor().getAll().Cast<Database.DeviceRow>().Select(r => r.Name));
            Assert.Single(lstDevices.Items);
        }

        [Fact]
        public void FormSizeAndPosition_AreKeptForTheNextStart()
        {
            frmMain frm = showMain();
            // Sets position and size in desktop coordinates; close lets the window store them
            // before the next start reads them.
            frm.SetDesktopBounds(40, 30, 900, 700);
            close(frm);

            frmMain frmNext = showMain();

            Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 700), frmNext.DesktopBounds);
        }

        [Fact]
        public void UnexpectedError_ReachesErrorLogger()
        {
            // The error window is matched as a plain Form and closed with its only button.
            Dialogs dialogs = new Dialogs().Then(frm => frm.GetType() == typeof(Form), frm => frm.Controls.OfType<Button>().Single().PerformClick());
            // The program class is reached by name from the forms' assembly, and its error handler
            // is called through the static branch of call.
            Type program = typeof(frmMain).Assembly.GetType("Aldetec.Protron.GUI.Program");
            // The log file lies in the application base directory, not in the test's temporary
            // data folder.
            string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.xml");

            // The handler gets a null sender and the exception wrapped in
            // ThreadExceptionEventArgs, as an application thread exception handler does.
            dialogs.Run(() => call(program, "OnAppError", null, new ThreadExceptionEventArgs(new InvalidOperationException("Testfehler 4711"))));

            // The exception type name and its message both reach the log file.
            Assert.Contains("InvalidOperationException", File.ReadAllText(strLog));
            Assert.Contains("Testfehler 4711", File.ReadAllText(strLog));
        }

        #region Regeln
        /// <summary>
        /// Each row sets one field of the first characteristic and names the field the error is
        /// reported on, or null when the value is allowed; for example UWL 10.8 above UT 10.75 is
        /// reported at txtUT.
        /// </summary>
        [Theory]
        [InlineData("txtUT", "9", "txtUT")]                  // UT <= LT
        [InlineData("txtUWL", "10.8", "txtUT")]              // UWL > UT, gemeldet an UT
        [InlineData("txtLWL", "9.2", "txtLT")]               // LWL < LT, gemeldet an LT
        [InlineData("txtSequenceNumber", "5", "txtSequenceNumber")]   // 4 Merkmale
        [InlineData("txtDecimalPlaces", "5", "txtDecimalPlaces")]     // 0..4
        [InlineData("txtSampleCount", "0", "txtSampleCount")]         // 1..255
        [InlineData("txtSampleCount", "3000000000", "txtSampleCount")] // über int: gemeldet, kein Absturz
        [InlineData("txtFactor_NR2", "10.5", "txtFactor_NR2")]        // -10..10
        [InlineData("txtNominalValue", "1.2.3", "txtNominalValue")]   // keine Zahl
        [InlineData("txtCharacteristicName", "", "txtCharacteristicName")]
        [InlineData("txtFactor_NR2", "-10", null)]
        [InlineData("txtSampleCount", "255", null)]
        public void CharacteristicPlausibility(string strField, string strValue, string strErrorField)
        {
            int iID = newCheckroutine("Welle 1", "W1");
            // The control is created on its own, without a main window, for characteristic 1 of
            // the new routine, and is disposed after the check.
            using (ucCharacteristic uc = new ucCharacteristic(1, iID))
            {
                find<TextBox>(uc, strField).Text = strValue;
                var lstPlausible = new List<Aldetec.Components.WinControls.IValidateableControl>();

                // The first argument is the label placed in the messages; lstPlausible is passed
                // by ref and only prepared here.
                var errors = uc.findPlausibilityErrors("M1", ref lstPlausible);

                // Only errors shown in the message box count, so a reported row expects exactly
                // one entry and a null row none.
                Assert.Equal(strErrorField == null ? new string[0] : new[] { strErrorField }, errors.Where(e => e.ShowInErrorMessagebox).Select(e => e.Control.asControl.Name));
            }
        }

        /// <summary>
        /// Each row sets one field of the third probe; bError expects exactly that field to be
        /// reported, and false expects no error at all.
        /// </summary>
        [Theory]
        [InlineData("txtScans_NR3", "0", true)]              // 0 < Scans <= 200
        [InlineData("txtScans_NR3", "200", false)]
        [InlineData("txtScans_NR3", "201", true)]
        [InlineData("txtFangbereich_NR3", "0", true)]        // 0 < Fangbereich <= 1
        [InlineData("txtFangbereich_NR3", "1", false)]
        [InlineData("txtFangbereich_NR3", "0,1", true)]      // ',' ist hier Tausendertrenner: keine Zahl, nicht 1
        [InlineData("txtSequence_NR3", "9", true)]           // 1..8 Taster
        [InlineData("txtSequence_NR3", "", true)]
        public void ProbePlausibility(string strField, string strValue, bool bError)
        {
            int iID = newCheckroutine("Welle 1", "W1");
            // The probe control is created on its own for the new routine and disposed after the
            // check.
            using (ucProbes uc = new ucProbes(iID))
            {
                find<TextBox>(uc, strField).Text = strValue;
                var lstPlausible = new List<Aldetec.Components.WinControls.IValidateableControl>();

                var errors = uc.findPlausibilityErrors("Taster", ref lstPlausible);

                // Unlike the characteristic check, every error is compared here, whether it is
                // shown in the message box or not.
                Assert.Equal(bError ? new[] { strField } : new string[0], errors.Select(e => e.Control.asControl.Name));
            }
        }
        #endregion
    }
}
