/*
 * Adds a Neuro-Lab entry to the host's Tools menu. A click finds the host form named "MainForm"
 * among the open forms and creates one NeuroLabForm as its MDI child. Later clicks reuse that form
 * until it is disposed, and each click shows it and restores it if minimized. If no main form is
 * found, the click throws.
 */
using System;
using System.Windows.Forms;
using WealthLab;

namespace NL
{
	internal class NeuroLabMenu : WealthLab.MenuItemHook
	{
		private Form _frmMain;
		private NeuroLabForm _frmNL;

		private void SearchMainForm()
		{
			if (System.Windows.Forms.Application.OpenForms != null)
			{
				foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
				{
					// With more than one match, the last form named "MainForm" wins.
					if (f.Name == "MainForm")
					{
						_frmMain = f;
					}
				}
			}

		}

		private void MenuItemOnClick(object sender, EventArgs e)
		{
			Application.DoEvents();
			if (_frmNL == null || _frmNL.IsDisposed)
			{
				SearchMainForm();

				if (_frmMain == null)
					throw new Exception("MainForm not found.");

				_frmMain.Cursor = Cursors.WaitCursor;
				try
				{
					_frmNL = new NeuroLabForm();
					_frmNL.MdiParent = _frmMain;
				}
				finally
				{
					_frmMain.Cursor = Cursors.Default;
				}
			}

			_frmNL.Show();
			if (_frmNL.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				_frmNL.WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		public override void AddMenuItems(IMenuItemAdder adder)
		{
			adder.AddMenuItem("Neuro-Lab ®", "&Tools", "Index-Lab ®",
				new ClickMenuItem(MenuItemOnClick), Properties.Resources.br4);
			
		}
	}


}
