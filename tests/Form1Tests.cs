/*
 * Drives a Form1 through its named controls and checks the conventional, broken and percentage
 * result boxes. Each test builds the form with NewForm, then ticks checkboxes, sets text and
 * clicks button1. CloseDialogs counts the modal dialogs closed while an action runs, so tests can
 * assert how many messages a step showed. Parallel runs are turned off for the assembly because
 * the helpers scan Application.OpenForms, which every form in the process shares.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace psi4.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// The order matters because tests select boxes by position: the first three are
        /// conventional, the next three broken, and the last three percentages.
        /// </summary>
        static readonly string[] ResultBoxes =
            { "convHeat", "convPSI", "convR", "brokenHeat", "brokenPSI", "brokenR", "heatPc", "psiPc", "rPc" };

        // Runs the action while a timer closes every modal dialog it opens, and returns their count.
        static int CloseDialogs(Action action)
        {
            int closed = 0;
            // A Windows Forms timer ticks only while messages are pumped, which a modal dialog's
            // own loop does, so dialogs shown inside the action still get closed.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, since closing a form changes OpenForms while it
                // is being enumerated.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialog.Close();
                    closed++;
                }
            };
            timer.Start();
            // The timer is stopped even if the action throws, so later tests don't lose dialogs to
            // it.
            try { action(); }
            finally { timer.Stop(); }
            return closed;
        }

        static Form1 NewForm()
        {
            Form1 form = null;
            // Construction must show exactly one modal dialog, and form is assigned inside the
            // lambda so that it is set once CloseDialogs returns.
            Assert.Equal(1, CloseDialogs(() => form = new Form1()));
            form.Show();
            return form;
        }

        static string Box(Form form, string name) => form.Controls[name].Text;

        static double Number(Form form, string name) => Double.Parse(Box(form, name));

        static void Check(Form form, string name) => ((CheckBox)form.Controls[name]).Checked = true;

        static void Calculate(Form form) => ((Button)form.Controls["button1"]).PerformClick();

        [Fact]
        public void ConventionalOnlyFillsTheConventionalColumn()
        {
            using (var form = NewForm())
            {
                Assert.Equal(new[] { "1", "2", "3" }, ((ComboBox)form.Controls["comboBox1"]).Items.Cast<string>());
                Assert.Equal("1", Box(form, "comboBox1"));
                Check(form, "conventional");
                Calculate(form);

                Assert.True(Number(form, "convHeat") > 0);
                Assert.True(Number(form, "convPSI") > 0);
                Assert.True(Number(form, "convR") > 0);
                foreach (var name in ResultBoxes.Skip(3))
                    Assert.Equal("", Box(form, name));
            }
        }

        [Fact]
        public void BothAnalysesGiveTheImprovement()
        {
            using (var form = NewForm())
            {
                Check(form, "conventional");
                Check(form, "broken");
                Calculate(form);

                Assert.True(Number(form, "brokenHeat") < Number(form, "convHeat"));
                Assert.True(Number(form, "brokenPSI") < Number(form, "convPSI"));
                Assert.True(Number(form, "brokenR") > Number(form, "convR"));
                // The expected text is recomputed from the parsed boxes with the same "p" format,
                // so 12 and 8 give 12 / 8 - 1 = 0.5, which is shown as fifty percent in the
                // current culture.
                Assert.Equal((Number(form, "convHeat") / Number(form, "brokenHeat") - 1).ToString("p"), Box(form, "heatPc"));
                Assert.Equal((Number(form, "convPSI") / Number(form, "brokenPSI") - 1).ToString("p"), Box(form, "psiPc"));
                // R is compared the other way round, so an R rising from 2 to 4 gives 1 - 2 / 4 =
                // 0.5.
                Assert.Equal((1 - Number(form, "convR") / Number(form, "brokenR")).ToString("p"), Box(form, "rPc"));
            }
        }

        [Fact]
        public void BreakAsConductiveAsConcreteChangesNothing()
        {
            using (var form = NewForm())
            {
                // The "R" format writes a double that parses back to the same value.
                form.Controls["tbR"].Text = (0.1 * 5.678 / 2.3).ToString("R");
                Check(form, "conventional");
                Check(form, "broken");
                Calculate(form);

                Assert.Equal(Box(form, "convHeat"), Box(form, "brokenHeat"));
                Assert.Equal(Box(form, "convPSI"), Box(form, "brokenPSI"));
                Assert.Equal(Box(form, "convR"), Box(form, "brokenR"));
            }
        }

        [Fact]
        public void NoAnalysisCheckedShowsTheMessageOnly()
        {
            using (var form = NewForm())
            {
                // With no analysis ticked, a click shows one message and leaves every result box
                // empty.
                Assert.Equal(1, CloseDialogs(() => Calculate(form)));
                foreach (var name in ResultBoxes)
                    Assert.Equal("", Box(form, name));
            }
        }

        [Fact]
        public void TextThatIsNotANumberShowsAMessage()
        {
            using (var form = NewForm())
            {
                // An empty input makes the click show one message and fill nothing.
                form.Controls["slabT"].Text = "";
                Check(form, "conventional");
                Assert.Equal(1, CloseDialogs(() => Calculate(form)));
                foreach (var name in ResultBoxes)
                    Assert.Equal("", Box(form, name));

                // Result boxes can be typed in, and the percentages parse them.
                ((CheckBox)form.Controls["conventional"]).Checked = false;
                form.Controls["convHeat"].Text = "x";
                form.Controls["brokenHeat"].Text = "1";
                // Two dialogs are expected: one because no analysis is ticked, and one because "x"
                // in convHeat can't be parsed for the percentage.
                Assert.Equal(2, CloseDialogs(() => Calculate(form)));
                Assert.Equal("", Box(form, "heatPc"));
            }
        }
    }
}
