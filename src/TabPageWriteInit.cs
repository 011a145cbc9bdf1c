/*
 * Special Functions tab page that places the GroupBoxWriteSpecial1 and GroupBoxWriteSpecial2 boxes
 * side by side over a stretched background image loaded from a relative IMG path. Its own
 * comInterface and EEVBconf fields are not set here; each box holds its own references.
 */
using System.Windows.Forms;
using System.Drawing;

class TabPageWriteInit : TabPage
{
	public GroupBoxWriteSpecial1	groupBoxEVB;
	public GroupBoxWriteSpecial2	groupBoxEEVB;
	public COM 					comInterface;
	public EEVBconfig			EEVBconf;
	
	public TabPageWriteInit()
	{
		groupBoxEVB = new GroupBoxWriteSpecial1();
		groupBoxEVB.Location = new Point(8,6);
		groupBoxEVB.Size = new Size(233,560);
		groupBoxEEVB = new GroupBoxWriteSpecial2();
		groupBoxEEVB.Location = new Point(249,6);
		groupBoxEEVB.Size = new Size(233,560);
		// 
		// TabPageWriteInit
		//
		this.Text = "Special Functions";
		Image groupBoxImg = Image.FromFile(@"IMG/watermarkEVDERIA2.png");
		this.BackgroundImage = groupBoxImg;
		this.BackgroundImageLayout = ImageLayout.Stretch;
		this.Controls.Add(groupBoxEVB);
		this.Controls.Add(groupBoxEEVB);
		//
		//TabPageWriteInit
		//
		this.UseVisualStyleBackColor = true;
	}
}
