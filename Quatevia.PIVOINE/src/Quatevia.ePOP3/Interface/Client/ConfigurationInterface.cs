/*
 * Windows Forms control that edits an EPOPClientConfiguration. The constructor builds fourteen
 * labelled fields on a fixed two-column grid, and four methods move values between the
 * Configuration object, the fields and the XML file. Configuration must be assigned before any of
 * these methods runs, since each one reads it. To show saved values, call ConfigurationFromFile
 * and then ConfigurationToScreen; to save typed values, call ConfigurationFromScreen and then
 * ConfigurationToFile. ConfigurationFromFile replaces the Configuration reference instead of
 * updating the object, so a caller holding the old object does not see the loaded values.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quatevia.ePOP3.Interface.Client
{
    /// <summary>
    /// Saisie des paramètres du client ePOP
    /// </summary>
    public class ConfigurationInterface : UserControl
    {
        #region Champs

        /// <summary>
        /// Each field is assigned once in the constructor and mirrors the EPOPClientConfiguration
        /// property with the matching suffix.
        /// </summary>
        private readonly TextBox txtEpopServerIP;
        private readonly NumericUpDown numEpopServerPort;
        private readonly TextBox txtEpmsiURL;
        private readonly TextBox txtEpmsiUser;
        private readonly TextBox txtEpmsiPassword;
        private readonly TextBox txtTempPath;
        private readonly CheckBox chkDirectConnect;
        private readonly CheckBox chkEncryptTransmission;
        private readonly CheckBox chkUseProxy;
        private readonly TextBox txtProxyHost;
        private readonly NumericUpDown numProxyPort;
        private readonly CheckBox chkUseProxyAutentification;
        private readonly TextBox txtProxyUser;
        private readonly TextBox txtProxyPassword;

        #endregion

        public ConfigurationInterface()
        {
            // Column 0 holds the ePOP and e-PMSI fields on rows 0 to 7, and column 1 holds the
            // proxy fields on rows 0 to 5.
            txtEpopServerIP = Ajouter(new TextBox(), "Serveur ePOP", 0, 0);
            // NumericUpDown keeps its default Minimum of 0, so the editable range is 0 to 65535,
            // the span of a TCP port.
            numEpopServerPort = Ajouter(new NumericUpDown { Maximum = 65535 }, "Port ePOP", 0, 1);
            txtEpmsiURL = Ajouter(new TextBox(), "URL e-PMSI", 0, 2);
            txtEpmsiUser = Ajouter(new TextBox(), "Utilisateur e-PMSI", 0, 3);
            txtEpmsiPassword = Ajouter(new TextBox { PasswordChar = '*' }, "Mot de passe", 0, 4);
            txtTempPath = Ajouter(new TextBox(), "Dossier temporaire", 0, 5);
            chkDirectConnect = Ajouter(new CheckBox(), "Connexion directe", 0, 6);
            chkEncryptTransmission = Ajouter(new CheckBox(), "Chiffrer les échanges", 0, 7);
            chkUseProxy = Ajouter(new CheckBox(), "Utiliser un proxy", 1, 0);
            txtProxyHost = Ajouter(new TextBox(), "Proxy", 1, 1);
            numProxyPort = Ajouter(new NumericUpDown { Maximum = 65535 }, "Port proxy", 1, 2);
            chkUseProxyAutentification = Ajouter(new CheckBox(), "Authentification proxy", 1, 3);
            txtProxyUser = Ajouter(new TextBox(), "Utilisateur proxy", 1, 4);
            txtProxyPassword = Ajouter(new TextBox { PasswordChar = '*' }, "Mot de passe", 1, 5);
            // The fixed size fits both columns: column 1 fields end at 203 + 99 + 97 = 399 pixels,
            // and the check box on row 7 ends at 4 + 7 × 29 + 22 = 229.
            Size = new Size(403, 241);
        }

        /// <summary>
        /// Paramètres affichés
        /// </summary>
        public EPOPClientConfiguration Configuration { get; set; }

        /// <summary>
        /// Place un champ et son libellé dans la colonne et à la ligne données
        /// </summary>
        private T Ajouter<T>(T champ, string libelle, int colonne, int ligne) where T : Control
        {
            // Columns are 203 pixels apart and rows are 29 pixels apart; for example, column 1,
            // row 2 starts at (203, 62).
            Point position = new Point(colonne * 203, 4 + ligne * 29);
            // A check box shows its own caption, so it takes the label text and the full 195-pixel
            // width instead of a separate Label.
            if (champ is CheckBox)
            {
                champ.Text = libelle;
                champ.Bounds = new Rectangle(position, new Size(195, 22));
            }
            else
            {
                // Every other field gets a Label in its left 97 pixels, shifted 3 pixels down, and
                // the field itself starts 99 pixels in.
                Controls.Add(new Label { Text = libelle, Bounds = new Rectangle(position.X, position.Y + 3, 97, 15) });
                champ.Bounds = new Rectangle(position.X + 99, position.Y, 97, 20);
            }
            Controls.Add(champ);
            return champ;
        }

        #region Fichier

        /// <summary>
        /// Charge les paramètres depuis leur fichier, s'il existe
        /// </summary>
        public void ConfigurationFromFile()
        {
            // Reads FileName from the current Configuration, so a missing file leaves the existing
            // object and its defaults untouched.
            if (File.Exists(Configuration.FileName))
            {
                using (StreamReader lecteur = new StreamReader(Configuration.FileName))
                {
                    // XmlSerializer builds a new object through the parameterless constructor, so
                    // values absent from the file keep their constructor defaults, such as port
                    // 3358.
                    Configuration = (EPOPClientConfiguration)new XmlSerializer(typeof(EPOPClientConfiguration)).Deserialize(lecteur);
                }
            }
        }

        /// <summary>
        /// Enregistre les paramètres dans leur fichier
        /// </summary>
        public void ConfigurationToFile()
        {
            // Creates the folder chain first so the writer does not fail on a missing directory;
            // the StreamWriter then overwrites any previous file.
            Directory.CreateDirectory(Path.GetDirectoryName(Configuration.FileName));
            using (StreamWriter ecrivain = new StreamWriter(Configuration.FileName))
            {
                new XmlSerializer(typeof(EPOPClientConfiguration)).Serialize(ecrivain, Configuration);
            }
        }

        #endregion

        #region Ecran

        /// <summary>
        /// Affiche les paramètres dans les champs
        /// </summary>
        public void ConfigurationToScreen()
        {
            txtEpopServerIP.Text = Configuration.EpopServerIP;
            // Setting Value outside 0 to 65535 throws ArgumentOutOfRangeException, so a port read
            // from an edited file must stay in that range.
            numEpopServerPort.Value = Configuration.EpopServerPort;
            txtEpmsiURL.Text = Configuration.EpmsiURL;
            txtEpmsiUser.Text = Configuration.EpmsiUser;
            txtEpmsiPassword.Text = Configuration.EpmsiPassword;
            txtTempPath.Text = Configuration.TempPath;
            chkDirectConnect.Checked = Configuration.DirectConnect;
            chkEncryptTransmission.Checked = Configuration.EncryptTransmission;
            chkUseProxy.Checked = Configuration.UseProxy;
            txtProxyHost.Text = Configuration.ProxyHost;
            numProxyPort.Value = Configuration.ProxyPort;
            chkUseProxyAutentification.Checked = Configuration.UseProxyAutentification;
            txtProxyUser.Text = Configuration.ProxyUser;
            txtProxyPassword.Text = Configuration.ProxyPassword;
        }

        /// <summary>
        /// Reprend les paramètres saisis dans les champs
        /// </summary>
        public void ConfigurationFromScreen()
        {
            Configuration.EpopServerIP = txtEpopServerIP.Text;
            // The cast loses nothing, since DecimalPlaces stays at 0 and the maximum fits in an
            // int.
            Configuration.EpopServerPort = (int)numEpopServerPort.Value;
            Configuration.EpmsiURL = txtEpmsiURL.Text;
            Configuration.EpmsiUser = txtEpmsiUser.Text;
            Configuration.EpmsiPassword = txtEpmsiPassword.Text;
            Configuration.TempPath = txtTempPath.Text;
            Configuration.DirectConnect = chkDirectConnect.Checked;
            Configuration.EncryptTransmission = chkEncryptTransmission.Checked;
            Configuration.UseProxy = chkUseProxy.Checked;
            Configuration.ProxyHost = txtProxyHost.Text;
            Configuration.ProxyPort = (int)numProxyPort.Value;
            Configuration.UseProxyAutentification = chkUseProxyAutentification.Checked;
            Configuration.ProxyUser = txtProxyUser.Text;
            Configuration.ProxyPassword = txtProxyPassword.Text;
        }

        #endregion
    }
}
