/*
 * Drives frmMain through its controls in xUnit tests. Each test first writes the pairs file in the
 * startup folder, then checks the port tree, the combo boxes and what ExecCommand reports for
 * "list". Message boxes are caught and closed by a timer that looks for the form type named
 * MessageBoxForm, so a dialog cannot block a test. Tests run one at a time because they all share
 * pairs.txt and ss.exe in that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VCOM2VCOM.Tests
{
    public class frmMainTests
    {
        // The pairs that the ss.exe stand-in keeps beside itself, as each test sets them.
        private static void HoldPairs(params string[] pairs)
        {
            File.WriteAllLines(Path.Combine(Application.StartupPath, "pairs.txt"), pairs);
        }

        private static frmMain ShowForm()
        {
            frmMain form = new frmMain();
            // Show runs inside MessageShownBy, so a dialog raised while the form opens is closed
            // and fails the assertion instead of hanging the test.
            Assert.Null(MessageShownBy(form.Show));
            return form;
        }

        private static string[] Tree(frmMain form)
        {
            // Flattens each top-level node and its children into one string: a pair node "VPORT
            // Pair 0:" with children COM3 and COM4 gives "VPORT Pair 0: COM3 COM4".
            return ((TreeView)form.Controls["PortTreeView"]).Nodes.Cast<TreeNode>()
                .Select(node => node.Text + " " + string.Join(" ", node.Nodes.Cast<TreeNode>().Select(child => child.Text)))
                .ToArray();
        }

        private static string[] Listed(frmMain form)
        {
            // Reads the pairs back through ExecCommand with the list command. As the assertions
            // below expect, pair n gives two lines, CNCAn and CNCBn.
            return form.ExecCommand(form, "list").ToArray();
        }

        private static string AddPairWith(frmMain form, string first, string second)
        {
            ((ComboBox)form.Controls["cboComport"]).SelectedItem = first;
            ((ComboBox)form.Controls["cboComport1"]).SelectedItem = second;
            // The click runs through MessageShownBy, so a refusal dialog comes back as text rather
            // than staying open.
            return MessageShownBy(((Button)form.Controls["cmdAddport"]).PerformClick);
        }

        // Runs what may show a message box, closes the box and gives back "caption: text" (null when none showed).
        private static string MessageShownBy(Action action)
        {
            string shown = null;
            // The timer ticks on the UI thread, which keeps pumping while a modal box is up. That
            // lets it close the box that action is blocked on, and the using stops it once action
            // returns.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        // The caption comes from Text, but the message is read by reflection from
                        // the private msgbox_text field.
                        shown = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        // Closing the box lets the modal call inside action return.
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void StartShowsHeldPairsAndFirstTwoPorts()
        {
            // Each held line is index, first port, second port and settings. A line without
            // exactly four space-separated parts is ignored by the device lookup.
            HoldPairs("0 COM3 COM4 BAUDRATE=115200");
            using (frmMain form = ShowForm())
            {
                Assert.Equal("VCOM2VCOM v1.7", form.Text);
                Assert.Equal(new[] { "VPORT Pair 0: COM3 COM4" }, Tree(form));
                // With COM3 and COM4 held, the combos still start on COM1 and COM2.
                Assert.Equal("COM1", form.Controls["cboComport"].Text);
                Assert.Equal("COM2", form.Controls["cboComport1"].Text);
                Assert.True(form.Controls["cmdAddport"].Enabled);
                Assert.False(form.Controls["lbShowInfo"].Visible);
            }
        }

        [Fact]
        public void AddPairAddsTheChosenPorts()
        {
            HoldPairs();
            using (frmMain form = ShowForm())
            {
                // A null message means the add went through with no dialog.
                Assert.Null(AddPairWith(form, "COM5", "COM6"));
                Assert.Equal(new[] { "VPORT Pair 0: COM5 COM6" }, Tree(form));
                // The new pair gets index 0 because none were held, and both ports carry
                // BAUDRATE=115200.
                Assert.Equal(new[] { "CNCA0 COM5,BAUDRATE=115200", "CNCB0 COM6,BAUDRATE=115200" }, Listed(form));
            }
        }

        [Theory]
        [InlineData("COM7", "COM7")]
        [InlineData("COM7", "COM4")]
        public void AddPairRefusesTheSamePortOrOneThatExists(string first, string second)
        {
            HoldPairs("0 COM3 COM4 BAUDRATE=115200");
            using (frmMain form = ShowForm())
            {
                // One message covers both cases: COM7 chosen twice, and COM4, which pair 0 already
                // owns. The list afterward shows nothing was added.
                Assert.Equal("VCOM2VCOM v1.7: Please Select different MCU Ports.", AddPairWith(form, first, second));
                Assert.Equal(new[] { "CNCA0 COM3,BAUDRATE=115200", "CNCB0 COM4,BAUDRATE=115200" }, Listed(form));
            }
        }

        [Fact]
        public void DeletePairRemovesTheSelectedPair()
        {
            HoldPairs("0 COM3 COM4 BAUDRATE=115200", "1 COM5 COM6 BAUDRATE=115200");
            using (frmMain form = ShowForm())
            {
                TreeView tree = (TreeView)form.Controls["PortTreeView"];
                // Selecting the second top-level node picks pair 1 (COM5 COM6) for deletion.
                tree.SelectedNode = tree.Nodes[1];
                Assert.Null(MessageShownBy(((Button)form.Controls["cmdDeletePort"]).PerformClick));
                Assert.Equal(new[] { "VPORT Pair 0: COM3 COM4" }, Tree(form));
                Assert.Equal(new[] { "CNCA0 COM3,BAUDRATE=115200", "CNCB0 COM4,BAUDRATE=115200" }, Listed(form));
            }
        }

        [Fact]
        public void DeletePairWithNoPairAsksForOne()
        {
            HoldPairs();
            using (frmMain form = ShowForm())
            {
                // With no pairs the tree has nothing selected, so the delete asks for a port.
                Assert.Equal("VCOM2VCOM v1.7: Select VCOM PORT", MessageShownBy(((Button)form.Controls["cmdDeletePort"]).PerformClick));
            }
        }

        [Fact]
        public void ExecCommandShowsWhySsCannotStart()
        {
            string ss = Path.Combine(Application.StartupPath, "ss.exe");
            // Moving ss.exe aside makes starting it fail, and the finally moves it back so later
            // tests still find it.
            File.Move(ss, ss + ".away");
            try
            {
                using (frmMain form = new frmMain())
                {
                    // The form is never shown here. The failure reaches the user as a box
                    // captioned cmd whose text begins with "Exception: ".
                    Assert.StartsWith("cmd:Exception: ", MessageShownBy(() => Listed(form)));
                }
            }
            finally
            {
                File.Move(ss + ".away", ss);
            }
        }
    }
}
