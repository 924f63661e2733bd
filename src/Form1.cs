/*
 * Lets a user pick a folder holding handling.meta and vehicles.meta, reads the vehicle class from
 * vehicles.meta, lists the .txt presets kept under Configs\<class> beside the executable, and
 * writes a chosen preset's values into handling.meta. Analyze must run before Apply, because it
 * sets TypeLbl.Text and analyzedDirectory, and Apply builds both the preset path and the target
 * path from those two. Reset clears the labels and the list but keeps analyzedDirectory and the
 * path text. Preset files are parsed line by line with a regex, while the meta files are loaded as
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace WindowsFormsApp2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starting folder for the browse dialog, replaced by the folder of each file the user
        /// picks.
        /// </summary>
        private string lastDirectory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Set only after Analyze has found both meta files and read a non-empty vehicle class.
        /// </summary>
        private string analyzedDirectory;

        public Form1()
        {
            InitializeComponent();
            new DarkModeForms.DarkModeCS(this, true, false);
        }

        /// <summary>
        /// Returns the text of the first vehicleClass element at any depth, or null if there is
        /// none or the file can't be loaded or parsed; load errors are shown here rather than
        /// thrown.
        /// </summary>
        private string ExtractVehicleClass(string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);
                XmlNode node = doc.SelectSingleNode("//vehicleClass");
                return node?.InnerText;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error reading XML file: {ex.Message}", "Error");
                return null;
            }
        }

        /// <summary>
        /// Keeps only lines shaped exactly like &lt;name value="x" /&gt;, with single spaces and a
        /// non-empty value; any other line is skipped. A repeated name keeps its last value, so
        /// &lt;mass value="1" /&gt; followed by &lt;mass value="2" /&gt; leaves mass = 2.
        /// </summary>
        private Dictionary<string, string> ExtractConfigValues(string configFilePath)
        {
            Dictionary<string, string> configValues = new Dictionary<string, string>();
            string[] lines = File.ReadAllLines(configFilePath);

            foreach (var line in lines)
            {
                var match = Regex.Match(line, @"<(\w+) value=""([^""]+)"" />");
                if (match.Success)
                {
                    configValues[match.Groups[1].Value] = match.Groups[2].Value;
                }
            }

            return configValues;
        }

        /// <summary>
        /// Each key updates only the first element of that name anywhere in the document, and only
        /// if it already has a value attribute; keys with no match are skipped without notice. The
        /// file is overwritten in place.
        /// </summary>
        private void ReplaceHandlingMetaValues(string handlingMetaPath, Dictionary<string, string> newValues)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(handlingMetaPath);

            foreach (var newValue in newValues)
            {
                XmlNode node = doc.SelectSingleNode($"//{newValue.Key}");
                if (node != null && node.Attributes != null)
                {
                    XmlAttribute valueAttribute = node.Attributes["value"];
                    if (valueAttribute != null)
                    {
                        valueAttribute.Value = newValue.Value;
                    }
                }
            }

            doc.Save(handlingMetaPath);
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "All Files (*.*)|*.*";
                ofd.FilterIndex = 1;
                // Lets the user confirm any name in the wanted folder, since only the directory
                // part of the choice is kept.
                ofd.CheckFileExists = false;
                ofd.InitialDirectory = lastDirectory;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string dir = Path.GetDirectoryName(ofd.FileName);
                    lastDirectory = dir;
                    PathTxt.Text = dir;
                }
            }
        }

        private void AnalyzeBtn_Click(object sender, EventArgs e)
        {
            string path = PathTxt.Text;

            if (string.IsNullOrWhiteSpace(path))
            {
                statusLbl.Text = "No Folder Path";
                return;
            }

            // Both files must sit directly in the chosen folder.
            string handlingMeta = Path.Combine(path, "handling.meta");
            string vehiclesMeta = Path.Combine(path, "vehicles.meta");
            bool hasHandling = File.Exists(handlingMeta);
            bool hasVehicles = File.Exists(vehiclesMeta);

            if (!hasHandling || !hasVehicles)
            {
                statusLbl.Text = "Missing Meta Files";
                return;
            }

            statusLbl.Text = "Found Handling + Vehicles . meta";
            statusLbl.ForeColor = Color.Green;

            string vehicleClass = ExtractVehicleClass(vehiclesMeta);
            // An empty vehicleClass element gives an empty string, which is handled the same as a
            // missing one.
            if (string.IsNullOrEmpty(vehicleClass))
            {
                TypeLbl.Text = "Failed to extract Vehicle Class";
                return;
            }

            TypeLbl.Text = vehicleClass;
            TypeLbl.ForeColor = Color.Green;
            analyzedDirectory = path;

            // The class text names a subfolder, e.g. class SPORT leads to Configs\SPORT under the
            // executable's folder.
            string configDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", TypeLbl.Text);

            if (Directory.Exists(configDirectory))
            {
                string[] txtFiles = Directory.GetFiles(configDirectory, "*.txt");
                // The list is cleared only when that folder exists, so a missing folder leaves the
                // earlier entries in place.
                listBox1.Items.Clear();
                foreach (var file in txtFiles)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    listBox1.Items.Add(fileName);
                }
            }
            else
            {
                MessageBox.Show($"The directory {configDirectory} does not exist.", "Error");
            }
        }

        private void applyTuneBtn_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                MessageBox.Show("No item selected.", "Selection");
                return;
            }

            string selectedConfig = listBox1.SelectedItem.ToString();
            // Rebuilds the same folder Analyze listed, using the class it stored in TypeLbl.Text.
            string configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", TypeLbl.Text, selectedConfig + ".txt");

            if (!File.Exists(configFilePath))
            {
                MessageBox.Show("The selected config file does not exist.", "Error");
                return;
            }

            Dictionary<string, string> configValues = ExtractConfigValues(configFilePath);
            // The preset goes into the folder whose vehicle class Analyze read, even if the text box
            // was edited since.
            string handlingMetaPath = Path.Combine(analyzedDirectory, "handling.meta");

            if (File.Exists(handlingMetaPath))
            {
                try
                {
                    ReplaceHandlingMetaValues(handlingMetaPath, configValues);
                    MessageBox.Show("Values replaced successfully.", "Success");
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error applying tune: {ex.Message}", "Error");
                }
            }
            else
            {
                MessageBox.Show("The handling.meta file does not exist in the specified path.", "Error");
            }
        }

        /// <summary>
        /// PathTxt and analyzedDirectory are left as they are.
        /// </summary>
        private void resetBtn_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            TypeLbl.Text = "None";
            TypeLbl.ForeColor = Color.Red;
            statusLbl.Text = "Pending";
            statusLbl.ForeColor = Color.Red;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
    }
}
