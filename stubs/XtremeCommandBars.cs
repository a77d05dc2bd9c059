// Stand-in for the XtremeCommandBars ActiveX control and its AxXtremeCommandBars interop,
// which can't be had here (no package, no COM): only what Form1.cs calls, made of plain
// Windows Forms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxXtremeCommandBars
{
    public class AxControl : Control, ISupportInitialize
    {
        public AxControl()
        {
            // Like the ActiveX controls, not seen at run time.
            Visible = false;
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class AxImageManager : AxControl
    {
    }

    public class AxCommandBars : AxControl
    {
        public event _DCommandBarsEvents_ExecuteEventHandler Execute;

        // The ribbon stands across the top of the window that holds the command bars.
        public XtremeCommandBars.RibbonBar AddRibbonBar(string title)
        {
            XtremeCommandBars.RibbonBar ribbonBar = new XtremeCommandBars.RibbonBar(this);
            ribbonBar.Text = title;
            Parent.Controls.Add(ribbonBar);
            return ribbonBar;
        }

        internal void OnExecute(XtremeCommandBars.CommandBarControl control)
        {
            if (Execute != null)
            {
                Execute(this, new _DCommandBarsEvents_ExecuteEvent(control));
            }
        }
    }

    public delegate void _DCommandBarsEvents_ExecuteEventHandler(object sender, _DCommandBarsEvents_ExecuteEvent e);

    public class _DCommandBarsEvents_ExecuteEvent
    {
        public XtremeCommandBars.CommandBarControl control;

        public _DCommandBarsEvents_ExecuteEvent(XtremeCommandBars.CommandBarControl control)
        {
            this.control = control;
        }
    }
}

namespace XtremeCommandBars
{
    public enum XTPControlType
    {
        xtpControlButton
    }

    public class RibbonBar : TabControl
    {
        internal readonly AxXtremeCommandBars.AxCommandBars CommandBars;

        public RibbonBar(AxXtremeCommandBars.AxCommandBars commandBars)
        {
            CommandBars = commandBars;
            Dock = DockStyle.Top;
            Height = 100;
        }

        // The frame theme is drawing only; the stand-in keeps the window's own frame.
        public void EnableFrameTheme()
        {
        }

        public RibbonTab InsertTab(int index, string caption)
        {
            RibbonTab tab = new RibbonTab();
            tab.Text = caption;
            TabPages.Insert(index, tab);
            return tab;
        }

        // Puts the control to the right of those its parent holds.
        internal static void AddToRow(Control parent, Control control)
        {
            control.Dock = DockStyle.Left;
            control.AutoSize = true;
            parent.Controls.Add(control);
            control.BringToFront();
        }
    }

    public class RibbonTab : TabPage
    {
        public int Id;
        public readonly RibbonGroups Groups;

        public RibbonTab()
        {
            Groups = new RibbonGroups(this);
        }
    }

    public class RibbonGroups
    {
        private readonly RibbonTab tab;

        public RibbonGroups(RibbonTab tab)
        {
            this.tab = tab;
        }

        public RibbonGroup AddGroup(string caption, int id)
        {
            RibbonGroup group = new RibbonGroup();
            group.Text = caption;
            RibbonBar.AddToRow(tab, group);
            return group;
        }
    }

    public class RibbonGroup : GroupBox
    {
        public void Add(XTPControlType type, int id, string caption, bool temporary, bool beginGroup)
        {
            CommandBarControl button = new CommandBarControl();
            button.Id = id;
            button.Text = caption;
            button.Click += delegate
            {
                ((RibbonBar)Parent.Parent).CommandBars.OnExecute(button);
            };
            RibbonBar.AddToRow(this, button);
        }
    }

    public class CommandBarControl : Button
    {
        public int Id;
    }
}
