/*
 * Base docking form whose constructor only applies its designer layout.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
	public partial class ToolWindow : DockContent
	{
		public ToolWindow()
		{
			InitializeComponent();
		}
	}
}
