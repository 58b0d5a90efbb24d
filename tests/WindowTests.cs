/*
 * Drives the Command and CommandManager calculator forms by setting text boxes and clicking
 * buttons, reading the result box and the undo and redo count labels after each step. A last test
 * calls the CommandManager singleton directly.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Controls[name] searches only the form's direct children and gives null for an unknown
        /// name, so these helpers need each control placed directly on the form.
        /// </summary>
        static void Type(Form form, string box, string text) => form.Controls[box].Text = text;
        static void Click(Form form, string button) => ((Button)form.Controls[button]).PerformClick();
        static string Text(Form form, string control) => form.Controls[control].Text;

        [Fact]
        public void CommandWindowAddsSubtractsUndoesAndRedoes()
        {
            using (Form form = new Command.Form1())
            {
                // The form is shown first because PerformClick raises Click only on a control that
                // can be selected, which needs it to be visible.
                form.Show();
                Type(form, "txtv1", "7");
                Type(form, "txtv2", "3");
                Click(form, "btnSumar");
                Assert.Equal("10", Text(form, "txtResultado"));
                // 7 − 3 = 4, and the two operations bring the undo count to 2.
                Click(form, "btnRestar");
                Assert.Equal("4", Text(form, "txtResultado"));
                Assert.Equal("2", Text(form, "lblDesHacer"));
                // Undoing the subtraction shows 7 and moves one step from undo to redo; redoing
                // then restores 4 with counts 2 and 0.
                Click(form, "btnDeshacer");
                Assert.Equal("7", Text(form, "txtResultado"));
                Assert.Equal("1", Text(form, "lblDesHacer"));
                Assert.Equal("1", Text(form, "lblRehacer"));
                Click(form, "btnRehacer");
                Assert.Equal("4", Text(form, "txtResultado"));
                Assert.Equal("2", Text(form, "lblDesHacer"));
                Assert.Equal("0", Text(form, "lblRehacer"));
            }
        }

        [Fact]
        public void CommandWindowRejectsTextThatIsNotANumber()
        {
            using (Form form = new Command.Form1())
            {
                form.Show();
                Type(form, "txtv1", "siete");
                Type(form, "txtv2", "3");
                Assert.Throws<FormatException>(() => Click(form, "btnSumar"));
                // The failed sum leaves nothing recorded, so undoing afterwards keeps both counts
                // at 0.
                Click(form, "btnDeshacer");
                Assert.Equal("0", Text(form, "lblDesHacer"));
                Assert.Equal("0", Text(form, "lblRehacer"));
            }
        }

        [Fact]
        public void CommandManagerWindowKeepsARunningValue()
        {
            using (Form form = new CommandManager.Form1())
            {
                form.Show();
                // Limpiar first sets the running value to 0, so 0 + 5 + 5 − 3 = 7 over three
                // steps.
                Click(form, "btnLimpiar");
                Type(form, "txtv2", "5");
                Click(form, "btnSumar");
                Click(form, "btnSumar");
                Type(form, "txtv2", "3");
                Click(form, "btnRestar");
                Assert.Equal("7", Text(form, "txtResultado"));
                Assert.Equal("3", Text(form, "lblDesHacer"));
                // Undo takes back the −3 to give 10, and redo then gives 7 again.
                Click(form, "btnDeshacer");
                Assert.Equal("10", Text(form, "txtResultado"));
                Click(form, "btnRehacer");
                Assert.Equal("7", Text(form, "txtResultado"));
                ((NumericUpDown)form.Controls["nudDesHacer"]).Value = 2;
                // Undoing two steps goes 7 → 10 → 5, leaving one undo step and two redo steps.
                Click(form, "btnDeshacerCantidad");
                Assert.Equal("5", Text(form, "txtResultado"));
                Assert.Equal("1", Text(form, "lblDesHacer"));
                Assert.Equal("2", Text(form, "lblRehacer"));
                // The macro takes 5 to 105 and counts as one undo step, clearing the redo steps.
                Click(form, "btnMacro");
                Assert.Equal("105", Text(form, "txtResultado"));
                Assert.Equal("2", Text(form, "lblDesHacer"));
                Assert.Equal("0", Text(form, "lblRehacer"));
                Click(form, "btnDeshacer");
                Assert.Equal("5", Text(form, "txtResultado"));
                Click(form, "btnLimpiar");
                Assert.Equal("0", Text(form, "txtResultado"));
                Assert.Equal("0", Text(form, "lblDesHacer"));
                Assert.Equal("0", Text(form, "lblRehacer"));
            }
        }

        [Fact]
        public void CommandManagerRefusesStepsItDoesNotHold()
        {
            global::CommandManager.CommandManager manager = global::CommandManager.CommandManager.GetInstance();
            // The manager is a shared singleton, so its queues are emptied both before and after
            // the test.
            manager.VaciarColas();
            manager.AgregarUndo(manager.CrearSuma(0, 1));
            // With only one step held, undoing two steps or redoing any must throw.
            Assert.Throws<ArgumentException>(() => manager.Undo(2));
            Assert.Throws<ArgumentException>(() => manager.Redo(1));
            Assert.Throws<InvalidOperationException>(() => manager.CrearResta(1, 1).Agregar(manager.CrearSuma(0, 1)));
            manager.VaciarColas();
        }
    }
}
