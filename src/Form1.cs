/*
 * Hosts a command-bars ActiveX control and an image manager on a form, builds a one-tab ribbon
 * when the form loads, and routes ribbon clicks back through the control's Execute event.
 * InitializeComponent must run first, so CommandBars exists and has its Execute handler before
 * Form1_Load calls CreateRibbon. The Save button's id 3 links CreateRibbon to the switch in
 * axCommandBars1_Execute.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XtremeCommandBars;

namespace RibbonProblem
{
    public class Form1 : Form
    {
        private AxXtremeCommandBars.AxCommandBars CommandBars;
        private AxXtremeCommandBars.AxImageManager axImageManager1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null until CreateRibbon runs from the form's Load event.
        /// </summary>
        private RibbonBar RibbonBar = null;
        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            CommandBars = new AxXtremeCommandBars.AxCommandBars();
            axImageManager1 = new AxXtremeCommandBars.AxImageManager();
            ((System.ComponentModel.ISupportInitialize)CommandBars).BeginInit();
            ((System.ComponentModel.ISupportInitialize)axImageManager1).BeginInit();
            SuspendLayout();
            // 
            // CommandBars
            // 
            CommandBars.Enabled = true;
            CommandBars.Location = new Point(39, 22);
            CommandBars.Name = "CommandBars";
            CommandBars.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("CommandBars.OcxState");
            CommandBars.Size = new Size(24, 24);
            CommandBars.TabIndex = 0;
            CommandBars.Execute += axCommandBars1_Execute;
            // 
            // axImageManager1
            // 
            axImageManager1.Enabled = true;
            axImageManager1.Location = new Point(123, 22);
            axImageManager1.Name = "axImageManager1";
            axImageManager1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axImageManager1.OcxState");
            axImageManager1.Size = new Size(24, 24);
            axImageManager1.TabIndex = 1;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 262);
            Controls.Add(axImageManager1);
            Controls.Add(CommandBars);
            Name = "Form1";
            Text = "Form1";
            Load += Form1_Load;
            ((System.ComponentModel.ISupportInitialize)CommandBars).EndInit();
            ((System.ComponentModel.ISupportInitialize)axImageManager1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        #region event handlers
        private void Form1_Load(object sender, EventArgs e)
        {
            CreateRibbon();
        }
        #endregion
        #region Xtreme Command Bar handlers
        private void CreateRibbon()
        {
            XtremeCommandBars.RibbonTab RibbonTab = null;
            XtremeCommandBars.RibbonGroup RibbonGroup = null;

            RibbonBar = CommandBars.AddRibbonBar("The Ribbon");
            RibbonBar.EnableFrameTheme();

            RibbonTab = RibbonBar.InsertTab(0, "&Home");
            RibbonTab.Id = 1;

            RibbonGroup = RibbonTab.Groups.AddGroup("Settings", 2);
            // The 3 here must equal the case in axCommandBars1_Execute, or clicking Save reaches
            // no handler.
            RibbonGroup.Add(XTPControlType.xtpControlButton, 3, "Save", true, false);
        }

        private void axCommandBars1_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
        {
            // Any id other than 3 is ignored.
            switch (e.control.Id)
            {
                case 3:
                    SaveSettings();
                    break;
            }
        }
        #endregion

        private void SaveSettings()
        {
            using (System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog())
            {
                // Passing this makes the dialog modal to the form.
                openFileDialog1.ShowDialog(this);
            }
        }
    }
}
