/*
 * Drives the main form end to end. Each test writes handling.meta and vehicles.meta into a fresh
 * temporary folder, can write preset text files into a Configs folder named after the vehicle
 * class beside the test binaries, types the folder into the path box and clicks buttons with
 * PerformClick. The constructor shows the form and starts a timer that closes modal message boxes
 * and records their text, so a test can assert on messages without blocking. Assertions read back
 * label text, list items, the rewritten handling.meta and the recorded messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp2.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Holds two values: the apply tests expect fMass to change and fDriveInertia to stay at
        /// 1.0.
        /// </summary>
        private const string Handling =
            "<CHandlingDataMgr><Item><fMass value=\"1200.0\" /><fDriveInertia value=\"1.0\" /></Item></CHandlingDataMgr>";
        /// <summary>
        /// The class here must match the last segment of presetDir, or Analyze would look in
        /// another Configs folder.
        /// </summary>
        private const string Vehicles = "<InitDatas><Item><vehicleClass>VC_TEST</vehicleClass></Item></InitDatas>";

        private readonly string vehicleDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// This is a fixed path shared by every test rather than a random one, so Dispose deletes
        /// it to keep presets from leaking into the next test.
        /// </summary>
        private readonly string presetDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", "VC_TEST");
        private readonly Form1 form = new Form1();
        /// <summary>
        /// The box runs its own message loop, so this timer still ticks while PerformClick is
        /// blocked on it.
        /// </summary>
        private readonly Timer messageCloser = new Timer { Interval = 50 };
        private readonly List<string> messages = new List<string>();

        public Form1Tests()
        {
            Directory.CreateDirectory(vehicleDir);
            // Message boxes are modal: close each one and keep its text (a private field under Mono).
            messageCloser.Tick += (sender, e) =>
            {
                // ToArray takes a snapshot first, because closing a box changes
                // Application.OpenForms during enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // When the field is absent, the ?. makes the value null and the window caption
                    // is recorded instead.
                    messages.Add((string)text?.GetValue(box) ?? box.Text);
                    box.Close();
                }
            };
            messageCloser.Start();
            form.Show();
        }

        public void Dispose()
        {
            messageCloser.Dispose();
            form.Dispose();
            Directory.Delete(vehicleDir, true);
            // The folder exists only when a test passed presets to Analyze.
            if (Directory.Exists(presetDir))
            {
                Directory.Delete(presetDir, true);
            }
        }

        /// <summary>
        /// Single throws when no control, or more than one, has the name anywhere in nested
        /// containers.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Click(string button) => Find<Button>(button).PerformClick();

        private string HandlingMeta => Path.Combine(vehicleDir, "handling.meta");

        /// <summary>
        /// presets are name and content pairs, so ("Grip", "") writes an empty Grip.txt. An odd
        /// count would index past the end at presets[i + 1].
        /// </summary>
        private void Analyze(string vehicles = Vehicles, params string[] presets)
        {
            File.WriteAllText(HandlingMeta, Handling);
            File.WriteAllText(Path.Combine(vehicleDir, "vehicles.meta"), vehicles);
            for (int i = 0; i < presets.Length; i += 2)
            {
                Directory.CreateDirectory(presetDir);
                File.WriteAllText(Path.Combine(presetDir, presets[i] + ".txt"), presets[i + 1]);
            }
            Find<TextBox>("PathTxt").Text = vehicleDir;
            Click("AnalyzeBtn");
        }

        private void Apply(string preset)
        {
            // The form writes one preset, Tune, and the test selects it by its list text.
            Analyze(Vehicles, "Tune", preset);
            Find<ListBox>("listBox1").SelectedItem = "Tune";
            Click("applyTuneBtn");
        }

        [Fact]
        public void Analyze_lists_the_presets_of_the_vehicle_class()
        {
            Analyze(Vehicles, "Grip", "", "Drift", "");

            Assert.Equal("Found Handling + Vehicles . meta", Find<Label>("statusLbl").Text);
            Assert.Equal("VC_TEST", Find<Label>("TypeLbl").Text);
            // The order is sorted first because the test asserts the names, not the listing order.
            Assert.Equal(new[] { "Drift", "Grip" }, Find<ListBox>("listBox1").Items.Cast<string>().OrderBy(n => n));
        }

        [Fact]
        public void Apply_writes_the_preset_values_into_handling_meta()
        {
            Apply("<fMass value=\"1500.0\" />");

            string handling = File.ReadAllText(HandlingMeta);
            Assert.Contains("<fMass value=\"1500.0\" />", handling);
            Assert.Contains("<fDriveInertia value=\"1.0\" />", handling);
            Assert.Equal(new[] { "Values replaced successfully." }, messages);
        }

        [Fact]
        public void Reset_clears_the_list_and_labels()
        {
            Analyze(Vehicles, "Grip", "");
            Click("resetBtn");

            Assert.Empty(Find<ListBox>("listBox1").Items);
            Assert.Equal("None", Find<Label>("TypeLbl").Text);
            Assert.Equal(Color.Red, Find<Label>("TypeLbl").ForeColor);
            Assert.Equal("Pending", Find<Label>("statusLbl").Text);
            Assert.Equal(Color.Red, Find<Label>("statusLbl").ForeColor);
        }

        [Fact]
        public void Analyze_stops_without_a_path_or_with_a_meta_file_missing()
        {
            Click("AnalyzeBtn");
            Assert.Equal("No Folder Path", Find<Label>("statusLbl").Text);

            File.WriteAllText(HandlingMeta, Handling);
            Find<TextBox>("PathTxt").Text = vehicleDir;
            Click("AnalyzeBtn");
            Assert.Equal("Missing Meta Files", Find<Label>("statusLbl").Text);
        }

        [Fact]
        public void Analyze_reports_a_missing_vehicle_class_or_configs_folder()
        {
            Analyze("<InitDatas />");
            Assert.Equal("Failed to extract Vehicle Class", Find<Label>("TypeLbl").Text);

            // No presets are written this time, so Configs/VC_TEST is missing and exactly one
            // message is expected.
            Analyze();
            Assert.Contains("does not exist", messages.Single());
        }

        [Fact]
        public void Apply_without_a_selection_says_so()
        {
            // No Analyze ran, so the list is empty and nothing is selected.
            Click("applyTuneBtn");

            Assert.Equal(new[] { "No item selected." }, messages);
        }

        [Fact]
        public void Apply_skips_other_line_shapes_keeps_the_last_repeat_and_ignores_unknown_names()
        {
            // The test expects the last fMass (1600.0) to win. The fDriveInertia line lacks the
            // space before "/>" and is expected to be skipped. fUnknown has no match in the file
            // and is expected never to be added.
            Apply("<fMass value=\"1500.0\" />\n<fMass value=\"1600.0\" />\n<fDriveInertia value=\"2.0\"/>\n<fUnknown value=\"3.0\" />");

            string handling = File.ReadAllText(HandlingMeta);
            Assert.Contains("<fMass value=\"1600.0\" />", handling);
            Assert.Contains("<fDriveInertia value=\"1.0\" />", handling);
            Assert.DoesNotContain("fUnknown", handling);
        }
    }
}
