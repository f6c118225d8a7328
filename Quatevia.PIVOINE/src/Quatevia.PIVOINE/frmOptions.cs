/*
 * Options dialog with one tab for the working and backup directories and one for the EPOP client
 * settings. The caller sets RepAncien, and optionally AfficheParamEPop, before showing the form.
 * Load fills both tabs from saved settings and the configuration file. Validation saves the
 * directories, copies the old working directory when it changed, writes the EPOP settings back,
 * then exits the application or closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.PIVOINE;
using Quatevia.PIVOINE.Properties;

namespace Quatevia.PIVOINE;

public class frmOptions : Form
{
	/// <summary>
	/// Working directory in use when the dialog opened. Load uses it as a fallback, and validation
	/// compares it with the new path to detect a change.
	/// </summary>
	private string repAncien;

	/// <summary>
	/// Write-only flag: when true, Load opens the EPOP tab instead of the directory tab.
	/// </summary>
	private bool afficheParamEPop;

	private System.ComponentModel.IContainer components;

	private TabControl tabControl;

	private TabPage tabParamRepertoire;

	private TabPage tabParamEPop;

	private Button btnValider;

	private Button btnFermer;

	private Button btnRepSauvegarde;

	private Button btnRepTravail;

	private TextBox txtRepTravail;

	private Label lblRepTravail;

	private Label lblRepSauvegarde;

	private TextBox txtRepSauvegarde;

	private Button btnImporter;

	private Button btnExporter;

	private FolderBrowserDialog folderBrowserDialog;

	private OpenFileDialog openFileDialog;

	private ConfigurationInterface ciParamEpop;

	public frmOptions()
	{
		InitializeComponent();
	}

	public string RepAncien
	{
		get
		{
			return repAncien;
		}
		set
		{
			repAncien = value;
		}
	}

	public bool AfficheParamEPop
	{
		set
		{
			afficheParamEPop = value;
		}
	}

	private void frmOptions_Load(object sender, EventArgs e)
	{
		txtRepSauvegarde.Text = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
		txtRepTravail.Text = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;
		// Empty saved settings fall back to RepAncien. If RepAncien is null, the backup box gets
		// only the decoded suffix, because concatenating null yields the other operand.
		if (string.IsNullOrEmpty(txtRepTravail.Text))
		{
			txtRepTravail.Text = repAncien;
		}
		if (string.IsNullOrEmpty(txtRepSauvegarde.Text))
		{
			txtRepSauvegarde.Text = repAncien + TextCodec.DecodeBase64("XABzAGEAdQB2AGUAZwBhAHIAZABlAA==");
		}
		if (afficheParamEPop)
		{
			tabControl.SelectedTab = tabControl.TabPages[1];
		}
		// A fresh configuration replaces the one built in InitializeComponent. It must be read
		// from file before ConfigurationToScreen displays it.
		ciParamEpop.Configuration = new EPOPClientConfiguration();
		ciParamEpop.ConfigurationFromFile();
		ciParamEpop.ConfigurationToScreen();
	}

	private void btnRepTravail_Click(object sender, EventArgs e)
	{
		try
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// A rejected folder throws, so the catch below shows the localized message. A
				// cancelled dialog changes nothing.
				if (ParamRepertoire.VerifAuthorisationRep(folderBrowserDialog.SelectedPath))
				{
					txtRepTravail.Text = folderBrowserDialog.SelectedPath;
					return;
				}
				throw new Exception(MessageTexts.LocalizedStrings.RepertoireNonAutorise());
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, TextCodec.DecodeBase64("RQByAHIAZQB1AHIA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void btnRepSauvegarde_Click(object sender, EventArgs e)
	{
		try
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				if (ParamRepertoire.VerifAuthorisationRep(folderBrowserDialog.SelectedPath))
				{
					txtRepSauvegarde.Text = folderBrowserDialog.SelectedPath;
					return;
				}
				throw new Exception(MessageTexts.LocalizedStrings.RepertoireNonAutorise());
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, TextCodec.DecodeBase64("RQByAHIAZQB1AHIA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void btnValider_Click(object sender, EventArgs e)
	{
		Cursor = Cursors.AppStarting;
		try
		{
			// The directories are saved first. The copy runs only when the working path differs
			// from RepAncien: with old C:\A and new C:\B, it copies from C:\A to C:\B.
			ParamRepertoire.SaveParamRepertoire(txtRepTravail.Text, txtRepSauvegarde.Text);
			if (repAncien != txtRepTravail.Text)
			{
				ParamRepertoire.CopierVersRepertoire(repAncien, txtRepTravail.Text);
			}
			Cursor = Cursors.Default;
			// The EPOP values are read from the controls before the write, so on-screen edits
			// reach the file.
			ciParamEpop.ConfigurationFromScreen();
			ciParamEpop.ConfigurationToFile();
			// A changed directory leads to the restart message and the application exits;
			// otherwise only the form closes. An exception in any earlier step skips both and is
			// shown instead.
			if (Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde != txtRepSauvegarde.Text || repAncien != txtRepTravail.Text)
			{
				MessageBox.Show(MessageTexts.LocalizedStrings.ParametreEnregistreRedemarrage(), TextCodec.DecodeBase64("SQBuAGYAbwByAG0AYQB0AGkAbwBuAA=="), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Application.Exit();
			}
			else
			{
				MessageBox.Show(MessageTexts.LocalizedStrings.ParametreEnregistre(), TextCodec.DecodeBase64("SQBuAGYAbwByAG0AYQB0AGkAbwBuAA=="), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
			}
		}
		catch (Exception ex)
		{
			Cursor = Cursors.Default;
			MessageBox.Show(ex.Message, TextCodec.DecodeBase64("RQByAHIAZQB1AHIA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void btnFermer_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void btnExporter_Click(object sender, EventArgs e)
	{
		if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		// The export target is the chosen folder plus a decoded suffix. The boolean result alone
		// picks the success or failure message.
		if (ParamRepertoire.ExporterParametre(TextCodec.DecodeBase64("UABJAFYATwBJAE4ARQA="), folderBrowserDialog.SelectedPath + TextCodec.DecodeBase64("")))
		{
			MessageBox.Show(string.Format(MessageTexts.LocalizedStrings.ExportParametreReussi(), folderBrowserDialog.SelectedPath + TextCodec.DecodeBase64("")), TextCodec.DecodeBase64("SQBuAGYAbwByAG0AYQB0AGkAbwBuAA=="), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			MessageBox.Show(MessageTexts.LocalizedStrings.ExportParametreEchec(), TextCodec.DecodeBase64("RQByAHIAZQB1AHIA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void btnImporter_Click(object sender, EventArgs e)
	{
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		// Imports the chosen file into a folder under local application data; the outcome is
		// reported only through the returned boolean.
		if (ParamRepertoire.ImporterParametre(openFileDialog.FileName, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + TextCodec.DecodeBase64("XABBAFQASQBIAFwA")))
		{
			MessageBox.Show(MessageTexts.LocalizedStrings.ImportParametreReussi(), TextCodec.DecodeBase64("SQBuAGYAbwByAG0AYQB0AGkAbwBuAA=="), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			MessageBox.Show(MessageTexts.LocalizedStrings.ImportParametreEchec(), TextCodec.DecodeBase64("RQByAHIAZQB1AHIA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds both tabs, the buttons and the dialogs, and wires the click and Load handlers. The
	/// EPOP configuration set here is a blank default that Load replaces.
	/// </summary>
	private void InitializeComponent()
	{
		EPOPClientConfiguration configuration = new EPOPClientConfiguration();
		tabControl = new TabControl();
		tabParamRepertoire = new TabPage();
		btnImporter = new Button();
		btnExporter = new Button();
		btnRepSauvegarde = new Button();
		btnRepTravail = new Button();
		txtRepTravail = new TextBox();
		lblRepTravail = new Label();
		lblRepSauvegarde = new Label();
		txtRepSauvegarde = new TextBox();
		tabParamEPop = new TabPage();
		btnValider = new Button();
		btnFermer = new Button();
		folderBrowserDialog = new FolderBrowserDialog();
		openFileDialog = new OpenFileDialog();
		ciParamEpop = new ConfigurationInterface();
		tabControl.SuspendLayout();
		tabParamRepertoire.SuspendLayout();
		tabParamEPop.SuspendLayout();
		SuspendLayout();
		tabControl.Controls.Add(tabParamRepertoire);
		tabControl.Controls.Add(tabParamEPop);
		tabControl.Location = new Point(12, 12);
		tabControl.Name = TextCodec.DecodeBase64("");
		tabControl.SelectedIndex = 0;
		tabControl.Size = new Size(784, 539);
		tabControl.TabIndex = 0;
		tabParamRepertoire.Controls.Add(btnImporter);
		tabParamRepertoire.Controls.Add(btnExporter);
		tabParamRepertoire.Controls.Add(btnRepSauvegarde);
		tabParamRepertoire.Controls.Add(btnRepTravail);
		tabParamRepertoire.Controls.Add(txtRepTravail);
		tabParamRepertoire.Controls.Add(lblRepTravail);
		tabParamRepertoire.Controls.Add(lblRepSauvegarde);
		tabParamRepertoire.Controls.Add(txtRepSauvegarde);
		tabParamRepertoire.Location = new Point(4, 22);
		tabParamRepertoire.Name = TextCodec.DecodeBase64("VABhAGIAUABhAHIAYQBtAFIAZQBwAGUAcgB0AG8AaQByAGUA");
		tabParamRepertoire.Padding = new Padding(3);
		tabParamRepertoire.Size = new Size(776, 513);
		tabParamRepertoire.TabIndex = 0;
		tabParamRepertoire.Text = TextCodec.DecodeBase64("UABhAHIAYQBtAOkAdAByAGEAZwBlACAAcgDpAHAAZQByAHQAbwBpAHIAZQA=");
		tabParamRepertoire.UseVisualStyleBackColor = true;
		btnImporter.Location = new Point(624, 481);
		btnImporter.Name = TextCodec.DecodeBase64("YgB0AG4ASQBtAHAAbwByAHQAZQByAA==");
		btnImporter.Size = new Size(138, 23);
		btnImporter.TabIndex = 14;
		btnImporter.Text = TextCodec.DecodeBase64("SQBtAHAAbwByAHQAZQByACAAcABhAHIAYQBtAOkAdAByAGEAZwBlAA==");
		btnImporter.UseVisualStyleBackColor = true;
		btnImporter.Click += btnImporter_Click;
		btnExporter.Location = new Point(493, 481);
		btnExporter.Name = TextCodec.DecodeBase64("YgB0AG4ARQB4AHAAbwByAHQAZQByAA==");
		btnExporter.Size = new Size(125, 23);
		btnExporter.TabIndex = 13;
		btnExporter.Text = TextCodec.DecodeBase64("RQB4AHAAbwByAHQAZQByACAAcABhAHIAYQBtAOkAdAByAGEAZwBlAA==");
		btnExporter.UseVisualStyleBackColor = true;
		btnExporter.Click += btnExporter_Click;
		btnRepSauvegarde.FlatStyle = FlatStyle.Popup;
		btnRepSauvegarde.Image = Resources.ImageChoixRepertoire();
		btnRepSauvegarde.Location = new Point(731, 58);
		btnRepSauvegarde.Name = TextCodec.DecodeBase64("YgB0AG4AUgBlAHAAUwBhAHUAdgBlAGcAYQByAGQAZQA=");
		btnRepSauvegarde.Size = new Size(31, 34);
		btnRepSauvegarde.TabIndex = 12;
		btnRepSauvegarde.UseVisualStyleBackColor = true;
		btnRepSauvegarde.Click += btnRepSauvegarde_Click;
		btnRepTravail.FlatStyle = FlatStyle.Popup;
		btnRepTravail.Image = Resources.ImageChoixRepertoire();
		btnRepTravail.Location = new Point(731, 8);
		btnRepTravail.Name = TextCodec.DecodeBase64("YgB0AG4AUgBlAHAAVAByAGEAdgBhAGkAbAA=");
		btnRepTravail.Size = new Size(31, 34);
		btnRepTravail.TabIndex = 9;
		btnRepTravail.UseVisualStyleBackColor = true;
		btnRepTravail.Click += btnRepTravail_Click;
		txtRepTravail.Location = new Point(142, 21);
		txtRepTravail.Name = TextCodec.DecodeBase64("dAB4AHQAUgBlAHAAVAByAGEAdgBhAGkAbAA=");
		txtRepTravail.Size = new Size(583, 20);
		txtRepTravail.TabIndex = 8;
		lblRepTravail.AutoSize = true;
		lblRepTravail.Location = new Point(6, 24);
		lblRepTravail.Name = TextCodec.DecodeBase64("");
		lblRepTravail.Size = new Size(102, 13);
		lblRepTravail.TabIndex = 7;
		lblRepTravail.Text = TextCodec.DecodeBase64("UgDpAHAAZQByAHQAbwBpAHIAZQAgAGQAZQAgAHQAcgBhAHYAYQBpAGwA");
		lblRepSauvegarde.AutoSize = true;
		lblRepSauvegarde.Location = new Point(6, 69);
		lblRepSauvegarde.Name = TextCodec.DecodeBase64("");
		lblRepSauvegarde.Size = new Size(130, 13);
		lblRepSauvegarde.TabIndex = 10;
		lblRepSauvegarde.Text = TextCodec.DecodeBase64("UgDpAHAAZQByAHQAbwBpAHIAZQAgAGQAZQAgAHMAYQB1AHYAZQBnAGEAcgBkAGUA");
		txtRepSauvegarde.Location = new Point(142, 66);
		txtRepSauvegarde.Name = TextCodec.DecodeBase64("dAB4AHQAUgBlAHAAUwBhAHUAdgBlAGcAYQByAGQAZQA=");
		txtRepSauvegarde.Size = new Size(583, 20);
		txtRepSauvegarde.TabIndex = 11;
		tabParamEPop.Controls.Add(ciParamEpop);
		tabParamEPop.Location = new Point(4, 22);
		tabParamEPop.Name = TextCodec.DecodeBase64("");
		tabParamEPop.Padding = new Padding(3);
		tabParamEPop.Size = new Size(776, 513);
		tabParamEPop.TabIndex = 1;
		tabParamEPop.Text = TextCodec.DecodeBase64("UABhAHIAYQBtAOkAdAByAGEAZwBlACAAZQBQAG8AcAA=");
		tabParamEPop.UseVisualStyleBackColor = true;
		btnValider.Location = new Point(640, 557);
		btnValider.Name = TextCodec.DecodeBase64("");
		btnValider.Size = new Size(75, 23);
		btnValider.TabIndex = 1;
		btnValider.Text = TextCodec.DecodeBase64("JgBWAGEAbABpAGQAZQByAA==");
		btnValider.UseVisualStyleBackColor = true;
		btnValider.Click += btnValider_Click;
		btnFermer.Location = new Point(721, 557);
		btnFermer.Name = TextCodec.DecodeBase64("");
		btnFermer.Size = new Size(75, 23);
		btnFermer.TabIndex = 2;
		btnFermer.Text = TextCodec.DecodeBase64("JgBGAGUAcgBtAGUAcgA=");
		btnFermer.UseVisualStyleBackColor = true;
		btnFermer.Click += btnFermer_Click;
		openFileDialog.FileName = TextCodec.DecodeBase64("");
		ciParamEpop.BackColor = Color.Transparent;
		configuration.DirectConnect = false;
		configuration.EncryptTransmission = false;
		configuration.EpmsiPassword = "";
		configuration.EpmsiURL = "";
		configuration.EpmsiUser = "";
		configuration.EpopServerIP = "";
		configuration.EpopServerPort = 3358;
		configuration.FileName = TextCodec.DecodeBase64("");
		configuration.ProxyHost = "";
		configuration.ProxyPassword = "";
		configuration.ProxyPort = 0;
		configuration.ProxyUser = "";
		configuration.TempPath = "";
		configuration.UseProxy = false;
		configuration.UseProxyAutentification = false;
		ciParamEpop.Configuration = configuration;
		ciParamEpop.Location = new Point(15, 16);
		ciParamEpop.Name = TextCodec.DecodeBase64("YwBpAFAAYQByAGEAbQBFAHAAbwBwAA==");
		ciParamEpop.Size = new Size(403, 241);
		ciParamEpop.TabIndex = 0;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(801, 584);
		Controls.Add(btnFermer);
		Controls.Add(btnValider);
		Controls.Add(tabControl);
		Name = TextCodec.DecodeBase64("");
		ShowIcon = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = TextCodec.DecodeBase64("");
		Load += frmOptions_Load;
		tabControl.ResumeLayout(false);
		tabParamRepertoire.ResumeLayout(false);
		tabParamRepertoire.PerformLayout();
		tabParamEPop.ResumeLayout(false);
		ResumeLayout(false);
	}
}
