// Stand-in for the host program: an MDI main window named "MainForm" with a Tools menu. It loads
// NeuroLab.dll from beside itself and lets each menu item hook in it add its items.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WealthLab;

namespace Host
{
  public class MainForm : Form, IMenuItemAdder
  {
    private readonly MenuStrip _menu = new MenuStrip();

    public MainForm()
    {
      Name = "MainForm";
      Text = "Host";
      IsMdiContainer = true;
      ClientSize = new Size(1200, 820);
      _menu.Items.Add(new ToolStripMenuItem("&Tools"));
      MainMenuStrip = _menu;
      Controls.Add(_menu);

      string folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
      Assembly addIn = Assembly.LoadFrom(Path.Combine(folder, "NeuroLab.dll"));
      foreach (Type type in addIn.GetTypes().Where(t => typeof(MenuItemHook).IsAssignableFrom(t) && !t.IsAbstract))
        ((MenuItemHook)Activator.CreateInstance(type)).AddMenuItems(this);
    }

    /// <summary>
    /// Puts the item under the menu named parentMenu, after the item named afterItem where there
    /// is one, else at the end.
    /// </summary>
    public void AddMenuItem(string text, string parentMenu, string afterItem, ClickMenuItem click, Image image)
    {
      ToolStripMenuItem parent = _menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text == parentMenu);
      ToolStripMenuItem item = new ToolStripMenuItem(text, image, new EventHandler(click));
      ToolStripItem after = parent.DropDownItems.OfType<ToolStripItem>().FirstOrDefault(m => m.Text == afterItem);
      parent.DropDownItems.Insert(after == null ? parent.DropDownItems.Count : parent.DropDownItems.IndexOf(after) + 1, item);
    }

    [STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      Application.Run(new MainForm());
    }
  }
}
