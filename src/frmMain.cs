/*
 * Creates and removes virtual serial port pairs by running the helper program ss.exe from the
 * application folder, then shows the result in a Windows Forms window. On load the form checks for
 * Administrator rights. Without them, the buttons are disabled and a notice covers the pair tree.
 * With them, the tree is filled from the helper's "list" output, and both combo boxes are filled
 * with COM names that SerialPort.GetPortNames does not report. The Add and Delete buttons send ADD
 * and REMOVE commands, then call ListPorts and FillFreeComPorts again so the tree and the
 * free-port lists match the helper's state. Every helper call goes through ExecCommand, which runs
 * synchronously on the calling (UI) thread with a wait cursor until the process exits.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace VCOM2VCOM
{
    /// <summary>
    /// Main window: a pair tree on the left, two port pickers and the Add/Delete buttons on the
    /// right, and a tray icon.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmMain : Form
    {
        /// <summary>
        /// Owns components that need disposal, such as NotifyIcon1, so Dispose can release them
        /// together.
        /// </summary>
        private IContainer components;

        [AccessedThroughProperty("PortTreeView")]
        private TreeView _PortTreeView;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("NotifyIcon1")]
        private NotifyIcon _NotifyIcon1;

        [AccessedThroughProperty("cmdAddport")]
        private Button _cmdAddport;

        [AccessedThroughProperty("cmdDeletePort")]
        private Button _cmdDeletePort;

        [AccessedThroughProperty("cboComport")]
        private ComboBox _cboComport;

        [AccessedThroughProperty("lbComPort")]
        private Label _lbComPort;

        [AccessedThroughProperty("Label11")]
        private Label _Label11;

        [AccessedThroughProperty("lbShowInfo")]
        private Label _lbShowInfo;

        [AccessedThroughProperty("cboComport1")]
        private ComboBox _cboComport1;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        internal virtual TreeView PortTreeView
        {
            get
            {
                return this._PortTreeView;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._PortTreeView = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        internal virtual NotifyIcon NotifyIcon1
        {
            get
            {
                return this._NotifyIcon1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._NotifyIcon1 = value;
            }
        }

        internal virtual Button cmdAddport
        {
            get
            {
                return this._cmdAddport;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter moves the Click handler from the old button to the new one, so
                // assigning the field in InitializeComponent is what wires cmdAddport_Click; a
                // null value just leaves the handler detached.
                EventHandler value2 = new EventHandler(cmdAddport_Click);
                Button cmdAddport = this._cmdAddport;
                if (cmdAddport != null)
                {
                    cmdAddport.Click -= value2;
                }
                this._cmdAddport = value;
                cmdAddport = this._cmdAddport;
                if (cmdAddport != null)
                {
                    cmdAddport.Click += value2;
                }
            }
        }

        internal virtual Button cmdDeletePort
        {
            get
            {
                return this._cmdDeletePort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same handler swap as cmdAddport, here binding cmdDeletePort_Click to whichever
                // button is assigned.
                EventHandler value2 = new EventHandler(cmdDeletePort_Click);
                Button cmdDeletePort = this._cmdDeletePort;
                if (cmdDeletePort != null)
                {
                    cmdDeletePort.Click -= value2;
                }
                this._cmdDeletePort = value;
                cmdDeletePort = this._cmdDeletePort;
                if (cmdDeletePort != null)
                {
                    cmdDeletePort.Click += value2;
                }
            }
        }

        internal virtual ComboBox cboComport
        {
            get
            {
                return this._cboComport;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._cboComport = value;
            }
        }

        internal virtual Label lbComPort
        {
            get
            {
                return this._lbComPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lbComPort = value;
            }
        }

        internal virtual Label Label11
        {
            get
            {
                return this._Label11;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label11 = value;
            }
        }

        internal virtual Label lbShowInfo
        {
            get
            {
                return this._lbShowInfo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lbShowInfo = value;
            }
        }

        internal virtual ComboBox cboComport1
        {
            get
            {
                return this._cboComport1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._cboComport1 = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }

        /// <summary>
        /// Load and FormClosed are subscribed before InitializeComponent, so frmMain_Load runs only
        /// once the controls exist.
        /// </summary>
        public frmMain()
        {
            base.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            base.Load += new EventHandler(this.frmMain_Load);
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disposes the container only on an explicit dispose, not from a finalizer; the
                // base call in finally runs even if that throws.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls added first sit on top in the z-order, so lbShowInfo (added first, same place
        /// and size as PortTreeView) hides the tree whenever it is visible.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.PortTreeView = new TreeView();
            this.Label1 = new Label();
            this.NotifyIcon1 = new NotifyIcon(this.components);
            this.cmdAddport = new Button();
            this.cmdDeletePort = new Button();
            this.cboComport = new ComboBox();
            this.lbComPort = new Label();
            this.Label11 = new Label();
            this.lbShowInfo = new Label();
            this.cboComport1 = new ComboBox();
            this.Label2 = new Label();
            this.SuspendLayout();
            this.PortTreeView.Location = new Point(1, 67);
            this.PortTreeView.Name = "PortTreeView";
            this.PortTreeView.Size = new Size(268, 435);
            this.PortTreeView.TabIndex = 2;
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Label1.Location = new Point(-2, 44);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(101, 20);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "VPORT Pairs:";
            this.NotifyIcon1.Icon = (Icon)resources.GetObject("NotifyIcon1.Icon");
            this.NotifyIcon1.Text = "VCOM2VCOM";
            this.NotifyIcon1.Visible = true;
            this.cmdAddport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdAddport.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdAddport.Image = (Image)resources.GetObject("cmdAddport.Image");
            this.cmdAddport.Location = new Point(275, 200);
            this.cmdAddport.Name = "cmdAddport";
            this.cmdAddport.Size = new Size(130, 40);
            this.cmdAddport.TabIndex = 18;
            this.cmdAddport.Text = "Add Pair";
            this.cmdAddport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdAddport.UseVisualStyleBackColor = true;
            this.cmdDeletePort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdDeletePort.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdDeletePort.Image = (Image)resources.GetObject("cmdDeletePort.Image");
            this.cmdDeletePort.Location = new Point(275, 462);
            this.cmdDeletePort.Name = "cmdDeletePort";
            this.cmdDeletePort.Size = new Size(128, 40);
            this.cmdDeletePort.TabIndex = 19;
            this.cmdDeletePort.Text = "Delete Pair";
            this.cmdDeletePort.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdDeletePort.UseVisualStyleBackColor = true;
            this.cboComport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboComport.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboComport.FormattingEnabled = true;
            this.cboComport.Location = new Point(277, 91);
            this.cboComport.Name = "cboComport";
            this.cboComport.Size = new Size(128, 28);
            this.cboComport.TabIndex = 20;
            this.lbComPort.AutoSize = true;
            this.lbComPort.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbComPort.ForeColor = Color.Blue;
            this.lbComPort.Location = new Point(277, 67);
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new Size(97, 20);
            this.lbComPort.TabIndex = 21;
            this.lbComPort.Text = "COM Port 1";
            this.Label11.AutoSize = true;
            this.Label11.Font = new Font("Tahoma", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label11.ForeColor = Color.FromArgb(0, 0, 192);
            this.Label11.Location = new Point(62, 9);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(312, 25);
            this.Label11.TabIndex = 24;
            this.Label11.Text = "Virtual COM Port Pairs";
            this.lbShowInfo.BackColor = Color.White;
            this.lbShowInfo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbShowInfo.ForeColor = Color.Blue;
            this.lbShowInfo.Location = new Point(2, 67);
            this.lbShowInfo.Name = "lbShowInfo";
            this.lbShowInfo.Size = new Size(267, 435);
            this.lbShowInfo.TabIndex = 26;
            this.lbShowInfo.Text = "Please run this program as Administrator.";
            this.lbShowInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.cboComport1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboComport1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboComport1.FormattingEnabled = true;
            this.cboComport1.Location = new Point(277, 147);
            this.cboComport1.Name = "cboComport1";
            this.cboComport1.Size = new Size(128, 28);
            this.cboComport1.TabIndex = 27;
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label2.ForeColor = Color.Blue;
            this.Label2.Location = new Point(277, 123);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(97, 20);
            this.Label2.TabIndex = 28;
            this.Label2.Text = "COM Port 2";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(422, 514);
            this.Controls.Add(this.lbShowInfo);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.cboComport1);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.lbComPort);
            this.Controls.Add(this.cboComport);
            this.Controls.Add(this.cmdDeletePort);
            this.Controls.Add(this.cmdAddport);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PortTreeView);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VCOM2VCOM v1.7";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The role check decides the whole startup path: the helper is never run for a
        /// non-administrator.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            if (!windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                this.EnableControls(false);
                return;
            }
            // The combo boxes are filled before the tree; both calls swallow their own exceptions,
            // so a failure in one does not stop the other.
            this.FillFreeComPorts();
            this.ListPorts();
            this.EnableControls(true);
        }

        /// <summary>
        /// Rebuilds the tree with one top node per pair and the helper's port entries as children.
        /// Any exception, such as a short line, stops the rebuild and is discarded, leaving
        /// whatever nodes were added so far.
        /// </summary>
        private void ListPorts()
        {
            try
            {
                List<string> list = this.ExecCommand(this, "list");
                this.PortTreeView.Nodes.Clear();
                int num = 0;
                checked
                {
                    int count2 = list.Count;
                    if (0 < count2)
                    {
                        num = count2 - 1;
                        for (int i = 0; i <= num; i++)
                        {
                            // Each line is trimmed and split on single spaces; only the first two
                            // tokens are used.
                            string[] array = list[i].Trim().Split(new char[]
                            {
                    ' '
                            });
                            // A first token that starts with CNCA opens a new pair. For tokens
                            // "CNCA3 X,Y" the node "VPORT Pair 3:" is added, and X becomes its
                            // child.
                            if (Operators.CompareString(array[0].Substring(0, 4), "CNCA", false) == 0)
                            {
                                array[0] = array[0].Substring(4, array[0].Length - 4);
                                this.PortTreeView.Nodes.Add("VPORT Pair " + array[0] + ":");
                            }
                            // Lines that do not start a pair attach their port to the most
                            // recently added pair node, so the helper's output order decides the
                            // grouping.
                            TreeNode pairNode = this.PortTreeView.Nodes[this.PortTreeView.Nodes.Count - 1];
                            array = array[1].Split(new char[]
                            {
                    ','
                            });
                            // Only the text before the first comma of the second token is shown as
                            // the child.
                            pairNode.Nodes.Add(array[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Both buttons are disabled while the command runs and re-enabled on every branch at the
        /// end, so a second click cannot start an overlapping helper call.
        /// </summary>
        private void cmdAddport_Click(object sender, EventArgs e)
        {
            this.cmdDeletePort.Enabled = false;
            this.cmdAddport.Enabled = false;
            // Equal selections are rejected first. A length over 3 then requires at least a name
            // like "COM1", and a blank selection fails that test.
            if (this.cboComport.Text.Equals(this.cboComport1.Text))
            {
                Interaction.MsgBox("Please Select different MCU Ports.", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
            }
            else if (this.cboComport.Text.Length > 3 & this.cboComport1.Text.Length > 3)
            {
                // The non-short-circuit | queries WMI for both names, and a match on either blocks
                // the add.
                if (this.DoesComPortExist(this.cboComport.Text) | this.DoesComPortExist(this.cboComport1.Text))
                {
                    Interaction.MsgBox("Please Select different MCU Ports.", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
                }
                else
                {
                    // The baud rate is fixed in the command. The lists are refreshed afterwards so
                    // the new pair appears and its names stop being offered.
                    this.ExecCommand(this, "ADD " + this.cboComport.Text + " " + this.cboComport1.Text + " BAUDRATE=115200");
                    this.ListPorts();
                    this.FillFreeComPorts();
                }
            }
            else
            {
                Interaction.MsgBox("Select an valid COM port from list", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
            }
            this.cmdDeletePort.Enabled = true;
            this.cmdAddport.Enabled = true;
        }

        /// <summary>
        /// Returns true when at least one Plug and Play entity with the class GUID in the query has
        /// a Name ending in "(COMx)" for the given port. The name is upper-cased and its
        /// backslashes and single quotes are escaped so it cannot break the WQL LIKE string.
        /// </summary>
        public bool DoesComPortExist(string comPortName)
        {
            bool result = false;
            string queryString = string.Format("select * from Win32_PnPEntity where ClassGuid=\"{{4d36e978-e325-11ce-bfc1-08002be10318}}\" and Name like '%({0})'", comPortName.ToUpper().Replace("\\", "\\\\").Replace("'", "\\'"));
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(queryString))
            {
                if (managementObjectSearcher.Get().Count > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the helper with the trimmed arguments and returns its standard output as lines. On
        /// a start failure or exception it shows a message and returns whatever was collected,
        /// possibly an empty list.
        /// </summary>
        public List<string> ExecCommand(Form form, string cmd)
        {
            Process process = new Process();
            // The helper is looked up only in Application.StartupPath, with no shell and no
            // window.
            process.StartInfo.FileName = Application.StartupPath + "\\ss.exe";
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Arguments = cmd.Trim();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            List<string> list = new List<string>();
            // The caller's cursor is saved so the finally block can restore it even when the
            // process fails to start.
            Cursor cursor = form.Cursor;
            form.Cursor = Cursors.WaitCursor;
            try
            {
                if (process.Start())
                {
                    while (true)
                    {
                        string text = process.StandardOutput.ReadLine();
                        // The VB string comparison treats the null returned at end of stream as
                        // equal to "". Reading therefore stops at end of output, and also at the
                        // first blank line.
                        if (Operators.CompareString(text, "", false) == 0)
                        {
                            break;
                        }
                        list.Add(text);
                    }
                    // Output is read to the end before waiting, so the process cannot stall on a
                    // full output pipe while this method waits for it.
                    process.WaitForExit();
                    process.Close();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "cmd:Exception");
                ProjectData.ClearProjectError();
            }
            finally
            {
                form.Cursor = cursor;
            }
            return list;
        }

        /// <summary>
        /// Fills both combo boxes with the same candidate names. When no ports exist, COM1 to COM10
        /// are offered. Otherwise the first 15 COM names not returned by GetPortNames are offered;
        /// with COM1 and COM3 present that is COM2, COM4, and so on through COM16.
        /// </summary>
        private void FillFreeComPorts()
        {
            try
            {
                string[] portNames = SerialPort.GetPortNames();
                int num = 0;
                string text = "";
                int num2 = 0;
                bool flag = false;
                this.cboComport.Items.Clear();
                this.cboComport1.Items.Clear();
                if (portNames.Length == 0)
                {
                    int num3 = 1;
                    checked
                    {
                        do
                        {
                            text = "COM" + num3.ToString();
                            this.cboComport.Items.Add(text);
                            this.cboComport1.Items.Add(text);
                            num3++;
                        }
                        while (num3 <= 10);
                    }
                }
                else
                {
                    // num counts names added and num2 is the candidate number, so the loop ends
                    // after 15 free names however many are taken.
                    while (num < 15)
                    {
                        checked
                        {
                            num2++;
                            flag = false;
                            text = "COM" + num2.ToString();
                            int num3 = portNames.Length - 1;
                            // flag ends true only when the whole array is scanned without an
                            // exact, case-sensitive match. A match resets it to false and ends the
                            // scan.
                            for (int i = 0; i <= num3; i++)
                            {
                                if (Operators.CompareString(text, portNames[i], false) == 0)
                                {
                                    flag = false;
                                    break;
                                }
                                flag = true;
                            }
                            if (flag)
                            {
                                this.cboComport.Items.Add(text);
                                this.cboComport1.Items.Add(text);
                                num++;
                            }
                        }
                    }
                }
                // Both branches add at least 10 items, so index 1 exists. The two boxes start on
                // different ports, which passes the equal-selection check in cmdAddport_Click.
                this.cboComport.SelectedIndex = 0;
                this.cboComport1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Deletes the pair whose top-level node is selected. Only text in the "VPORT Pair N:" form
        /// produces a REMOVE command.
        /// </summary>
        private void cmdDeletePort_Click(object sender, EventArgs e)
        {
            this.cmdDeletePort.Enabled = false;
            this.cmdAddport.Enabled = false;
            string nodeText = "";
            if (this.PortTreeView.Nodes.Count > 0)
            {
                try
                {
                    // With no selected node this throws; the catch shows the prompt, re-enables
                    // both buttons itself, and returns early.
                    nodeText = this.PortTreeView.SelectedNode.Text;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox("Select VCOM PORT", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
                    ProjectData.ClearProjectError();
                    this.cmdDeletePort.Enabled = true;
                    this.cmdAddport.Enabled = true;
                    return;
                }
                checked
                {
                    // "VPORT Pair 3:" has 13 characters, so shorter texts such as a child port
                    // name get the prompt. A longer text that does not start with "VPORT Pair"
                    // does nothing.
                    if (nodeText.Length >= 13)
                    {
                        if (Operators.CompareString(nodeText.Substring(0, 10), "VPORT Pair", false) == 0)
                        {
                            // Takes the digits between the space at index 11 and the trailing
                            // colon. For "VPORT Pair 12:", Substring(11, 2) gives "12".
                            int pairNumber = int.Parse(nodeText.Substring(11, nodeText.Length - 12));
                            if (pairNumber >= 0)
                            {
                                // Both lists are rebuilt afterwards so the removed pair's names
                                // become free again.
                                this.ExecCommand(this, "REMOVE " + pairNumber.ToString());
                                this.ListPorts();
                                this.FillFreeComPorts();
                            }
                        }
                    }
                    else
                    {
                        Interaction.MsgBox("Select VCOM PORT", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
                    }
                }
            }
            else
            {
                Interaction.MsgBox("Select VCOM PORT", MsgBoxStyle.Information, "VCOM2VCOM v1.7");
            }
            this.cmdDeletePort.Enabled = true;
            this.cmdAddport.Enabled = true;
        }

        /// <summary>
        /// lbShowInfo is shown exactly when the buttons are disabled, so the administrator notice
        /// replaces the tree area.
        /// </summary>
        private void EnableControls(bool enabled)
        {
            this.cmdAddport.Enabled = enabled;
            this.cmdDeletePort.Enabled = enabled;
            this.lbShowInfo.Visible = !enabled;
        }
    }
}
