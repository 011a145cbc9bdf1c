/*
 * Builds the main menu bar with File, Configuration and Help menus and wires their click handlers.
 * File saves the text of textBoxEdit to a file through a SaveFileDialog, or closes formMain.
 * Configuration toggles developer mode in GUIconf, and Help opens local HTML pages through the
 * shell. formMain, textBoxEdit and GUIconf are public fields the constructor leaves unset, so they
 * must be assigned before their menu items are used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.ComponentModel; 

class MenuStripMain 	: MenuStrip
{
	public ToolStripMenuItem 	fileToolStripMenuItem;
	public ToolStripMenuItem 	newToolStripMenuItem;
	public ToolStripMenuItem 	openToolStripMenuItem;
	public ToolStripMenuItem 	printToolStripMenuItem;
	public ToolStripMenuItem 	saveLogToolStripMenuItem;
	public ToolStripSeparator 	toolStripSeparator1;
	public ToolStripMenuItem 	exitToolStripMenuItem;
	public ToolStripMenuItem 	configToolStripMenuItem;
	public ToolStripMenuItem 	GUIconfigToolStripMenuItem;
	public ToolStripMenuItem 	developToolStripMenuItem;
	public ToolStripMenuItem 	helpToolStripMenuItem;
	public ToolStripMenuItem 	aboutToolStripMenuItem;
	public ToolStripMenuItem 	topicsToolStripMenuItem;
	public SaveFileDialog 		saveFileDialog;
	
	/// <summary>
	/// Assigned from outside; Exit uses formMain, the save path uses textBoxEdit and Developer mode
	/// uses GUIconf.
	/// </summary>
	public Form 				formMain;
	public TextBox				textBoxEdit;
	public GUIconfig			GUIconf;
		
	public MenuStripMain()
	{
		//
		//	Declare fileToolStripMenuItem
		//
		Image newFileImg = Image.FromFile(@"IMG/newHS.png");
		Image openFileImg = Image.FromFile(@"IMG/openHS.png");
		Image printFileImg = Image.FromFile(@"IMG/printHS.png");
		Image saveLogFileImg = Image.FromFile(@"IMG/saveHS.png");
		Image helpImg = Image.FromFile(@"IMG/help.png");
		newToolStripMenuItem = new ToolStripMenuItem();
		newToolStripMenuItem.Text = "New";
		newToolStripMenuItem.Image = newFileImg;
		newToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
		openToolStripMenuItem = new ToolStripMenuItem();
		openToolStripMenuItem.Text = "Open";
		openToolStripMenuItem.Image = openFileImg;
		openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
		printToolStripMenuItem = new ToolStripMenuItem();
		printToolStripMenuItem.Text = "Print";
		printToolStripMenuItem.Image = printFileImg;
		printToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
		saveLogToolStripMenuItem = new ToolStripMenuItem();
		saveLogToolStripMenuItem.Text = "Save log";
		saveLogToolStripMenuItem.Image = saveLogFileImg;
		saveLogToolStripMenuItem.Click += new System.EventHandler(this.SaveLogToolStripMenuItem_Click);
		toolStripSeparator1 = new ToolStripSeparator();
		toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
		exitToolStripMenuItem = new ToolStripMenuItem();
		exitToolStripMenuItem.Text = "Exit";
		exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
		
		fileToolStripMenuItem = new ToolStripMenuItem();
		fileToolStripMenuItem.Text = "File";
		fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{		
			saveLogToolStripMenuItem,
			toolStripSeparator1,
			exitToolStripMenuItem
		}
		);
		//
		//Declare configToolStripMenuItem
		//
		developToolStripMenuItem = new ToolStripMenuItem();
		developToolStripMenuItem.Text = "Developer mode";
		developToolStripMenuItem.Checked = false;
		// CheckOnClick flips Checked before the Click event is raised, so
		// DevelopToolStripMenuItem_Click sees the state the user just chose.
		developToolStripMenuItem.CheckOnClick = true;
		developToolStripMenuItem.Click += new System.EventHandler(this.DevelopToolStripMenuItem_Click);
		GUIconfigToolStripMenuItem = new ToolStripMenuItem();
		GUIconfigToolStripMenuItem.Text = "GUI config";
		GUIconfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			developToolStripMenuItem
		}
		);
		
		configToolStripMenuItem = new ToolStripMenuItem();
		configToolStripMenuItem.Text = "Configuration";
		configToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			GUIconfigToolStripMenuItem
		}
		);
		//
		//	Declare helpToolStripMenuItem
		//
		aboutToolStripMenuItem = new ToolStripMenuItem();
		aboutToolStripMenuItem.Text = "About";
		aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
		topicsToolStripMenuItem = new ToolStripMenuItem();
		topicsToolStripMenuItem.Text = "Help topics";
		topicsToolStripMenuItem.Image = helpImg;
		topicsToolStripMenuItem.Click += new System.EventHandler(this.TopicsToolStripMenuItem_Click);
		
		helpToolStripMenuItem = new ToolStripMenuItem();
		helpToolStripMenuItem.Text = "Help";
		helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{	
			topicsToolStripMenuItem,
			aboutToolStripMenuItem
		}
		);
		//
		// SaveFileDialog
		//
		saveFileDialog = new SaveFileDialog();
		// The log is written in FileOk, which fires only when the user confirms a file name;
		// cancelling the dialog writes nothing.
		saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog_FileOk);
		//
		//	Declare menuStripMain
		//
		this.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			fileToolStripMenuItem,
			configToolStripMenuItem,
			helpToolStripMenuItem
		}
		);
		this.Location = new System.Drawing.Point(0, 0);
		this.TabIndex = 10;
	}
//
// Event Handlers
//	
	public void NewToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{}
	public void OpenToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{}
	public void PrintToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{}
	public void SaveLogToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		// The dialog result is not read here; the actual write happens in SaveFileDialog_FileOk.
		saveFileDialog.InitialDirectory = @"C:\";
		saveFileDialog.Filter = "txt files (*.txt)|*.txt";
		saveFileDialog.ShowDialog();
	}
	public void ExitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		formMain.Close();
	}
	public void SaveFileDialog_FileOk(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{	
		// Only the first entry of FileNames is used.
		string[] filenames = saveFileDialog.FileNames;
		string filename=null;
		filename = filenames[0];
		//Check if file already exists => remove
		if (File.Exists(filename))
		{
			File.Delete(filename);
		}
		FileStream fs = null;
		fs = File.Create(filename);
		try
		{
			// The whole text of textBoxEdit is encoded to UTF-8 bytes and written in one call. The
			// finally block disposes the stream even if encoding or writing throws.
			Byte[] text = new UTF8Encoding(true).GetBytes(textBoxEdit.Text);
			fs.Write(text,0,text.Length);	
		}
		finally

		{ 
			if (fs != null) fs.Dispose();
		}	
	}
	
	public void DevelopToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		// Checked already holds the new state here. GUIconfig.DEVELOPER_MODE_ON turns the mode on
		// and 0 turns it off.
		if (developToolStripMenuItem.Checked)
		{
			GUIconf.SetDevelopperMode(GUIconfig.DEVELOPER_MODE_ON);		//enable DEVELOPER mode
		}
		else
		{
			GUIconf.SetDevelopperMode(0);		//disable DEVELOPER mode
		}
	}
	
	//Help Menus
	
	public void AboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		const string helpPage = "Help/hand_written/about.html";
		try 
		{
         // Process.Start with a document path hands it to the shell, which opens the file in its
         // associated program; the path is relative to the working directory.
         Process.Start(helpPage);
		}
		catch (Win32Exception w32ex) 
		{
         // Only a Win32Exception carrying this one error code shows its message. Any other
         // Win32Exception is caught and the handler returns silently, while other exception types
         // always show their message.
         if (w32ex.ErrorCode == -2147467259) MessageBox.Show(w32ex.Message);
		}
		catch (Exception ex) 
		{
         MessageBox.Show(ex.Message);
		}
	}
	
	public void TopicsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{ 
		const string helpPage = "Help/index.htm";
		try 
		{
         // Same launch and error handling as AboutToolStripMenuItem_Click, applied to the help
         // index page.
         Process.Start(helpPage);
		}
		catch (Win32Exception w32ex) 
		{
         if (w32ex.ErrorCode == -2147467259) MessageBox.Show(w32ex.Message);
		}
		catch (Exception ex) 
		{
         MessageBox.Show(ex.Message);
		}
	}
}
