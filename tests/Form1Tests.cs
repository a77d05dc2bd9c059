/*
 * Checks Form1 through the controls it builds. Find searches the control tree for a control of a
 * given type. Press clicks a ribbon button while a timer closes any other form that opens. One
 * test reads the first tab, group and button. The other checks that only the Save id opens a form
 * owned by Form1.
 */
using System.Linq;
using System.Windows.Forms;
using XtremeCommandBars;
using Xunit;

namespace RibbonProblem.Tests
{
    public class Form1Tests
    {
        private static T Find<T>(Control parent) where T : Control
        {
            // Direct children are checked before recursing into each child in order; null comes
            // back when no descendant has type T.
            return parent.Controls.OfType<T>().FirstOrDefault()
                ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(found => found != null);
        }

        // Presses the button and returns the form that opened meanwhile, closed again, or null.
        private static Form Press(Form1 form, CommandBarControl button)
        {
            Form opened = null;
            // A modal form blocks PerformClick, but this timer still ticks inside that form's
            // message loop and closes it.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    opened = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                    if (opened != null)
                    {
                        opened.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            // A click that opens nothing returns before any tick, so null results.
            return opened;
        }

        [Fact]
        public void StartShowsRibbonWithHomeSettingsAndSave()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                RibbonBar ribbonBar = Find<RibbonBar>(form);
                Assert.Equal("&Home", ribbonBar.TabPages[0].Text);
                RibbonGroup group = Find<RibbonGroup>(ribbonBar.TabPages[0]);
                Assert.Equal("Settings", group.Text);
                Assert.Equal("Save", Find<CommandBarControl>(group).Text);
            }
        }

        [Fact]
        public void SaveOpensFileDialogAndOtherIdsDoNothing()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                RibbonGroup group = Find<RibbonGroup>(form);
                Form dialog = Press(form, Find<CommandBarControl>(group));
                Assert.NotNull(dialog);
                Assert.Same(form, dialog.Owner);

                group.Add(XTPControlType.xtpControlButton, 4, "Other", true, false);
                Assert.Null(Press(form, group.Controls.OfType<CommandBarControl>().Single(button => button.Id == 4)));
            }
        }
    }
}
