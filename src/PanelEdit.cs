/*
 * A read-only, multiline log box fills the panel; DisplayText appends text exactly as given, so
 * callers must supply their own line breaks.
 */
using System.Windows.Forms;
using System.Drawing;

class PanelEdit : Panel
{
	public TextBox				textBoxEdit;

	public PanelEdit()
	{
		//
		//	Declare log text box
		//
		textBoxEdit = new TextBox();
		textBoxEdit.Multiline = true;
		textBoxEdit.ReadOnly = true;
		textBoxEdit.ScrollBars = ScrollBars.Vertical;
		textBoxEdit.Dock = DockStyle.Fill;
		//
		//	Panel
		//
		this.Controls.Add(textBoxEdit);
		this.Location = new Point(510,636);
		this.Size = new Size(500,90);
	}

	public void DisplayText(string text)
	{
		textBoxEdit.AppendText(text);
	}
}
