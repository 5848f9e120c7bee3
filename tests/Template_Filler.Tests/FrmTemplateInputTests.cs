/*
 * Tests the template input form by opening it and checking its title, icon and tab labels, then
 * filling the 1&1 tab and generating a PDF. The PDF test runs in a throwaway temporary directory
 * and looks for the output file there. A timer closes the dialog that generation shows, while the
 * click is still blocked. The written PDF is then read back with PdfPig.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Template_Filler.Forms;
using UglyToad.PdfPig;
using Xunit;

namespace Template_Filler.Tests
{
    public class FrmTemplateInputTests
    {
        [Fact]
        public void MainFormOpensWithItsEightTabs()
        {
            using (var form = new FrmTemplateInput())
            {
                form.Show();
                var tabs = (TabControl)form.Controls.Find("tabTemplateInput", true).Single();

                Assert.Equal("Eingabe Vorlagen", form.Text);
                Assert.NotNull(form.Icon);
                // The tab labels must match in exactly this order.
                Assert.Equal(new[] { "X7 Händlerprofil", "1&1", "Ayyildiz", "Lebara", "o2", "Ortel", "Yourfone", "X7" },
                    tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            }
        }

        [Fact]
        public void GeneratePdfOnOneAndOneTabWritesFilledFlattenedForm()
        {
            // A random name keeps each run's files apart, and the directory is deleted again at
            // the end.
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "11 P-Nummer Antrag Stammdaten Händler NEU Stand 09 2017.pdf"),
                Path.Combine(directory, @"C:\Template Filler\ressoures\1&1\11 P-Nummer Antrag Stammdaten Händler NEU Stand 09 2017.pdf"));
            // The test searches for the generated output in the temporary directory, so that
            // directory is made current here and the old one is restored in the finally block.
            string previousDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = directory;
            // A value of -1 means the timer never saw a second form.
            long lengthWhenShown = -1;
            try
            {
                using (var form = new FrmTemplateInput())
                {
                    form.Show();
                    ((TabControl)form.Controls.Find("tabTemplateInput", true).Single()).SelectedTab =
                        (TabPage)form.Controls.Find("tpOneAndOne", true).Single();
                    // Find searches child controls recursively, and Single fails the test unless
                    // exactly one control has that name.
                    Action<string, string> type = (name, text) => form.Controls.Find(name, true).Single().Text = text;
                    Action<string> tick = name => ((CheckBox)form.Controls.Find(name, true).Single()).Checked = true;
                    type("txtCompany", "Muster GmbH");
                    type("txtOwner", "Max Mustermann / Erika Musterfrau");
                    type("txtOldPNo", "P-4711");
                    type("txtDateCity", "10.12.2026, Berlin");
                    type("txtOpeningStoreWeek", "9-18 Uhr");
                    tick("cbxNewPartnerYes");
                    tick("cbxChannelDistributionStore");
                    tick("cbxLocationShopping");

                    bool dismissed = false;
                    // PerformClick does not return while the dialog is open, so this UI-thread
                    // timer keeps ticking during it and closes every form other than the main one.
                    var closer = new Timer { Interval = 200 };
                    closer.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                        {
                            // The size is recorded while the dialog is still open, so it can be
                            // compared with the final size later.
                            lengthWhenShown = new FileInfo(Directory.GetFiles(directory, "*Output*").Single()).Length;
                            open.Close();
                            dismissed = true;
                        }
                    };
                    closer.Start();
                    ((Button)form.Controls.Find("btnGeneratePdf", true).Single()).PerformClick();
                    closer.Stop();
                    // This proves that a second form appeared and was closed.
                    Assert.True(dismissed);
                }

                string output = Directory.GetFiles(directory, "*Output*").Single();
                // The file name joins the company and the owner with no separator, and the slash
                // in the owner becomes an underscore.
                Assert.EndsWith("Muster GmbHMax Mustermann _ Erika Musterfrau.pdf", output);
                // The success message shows only once the PDF is written in full.
                Assert.Equal(new FileInfo(output).Length, lengthWhenShown);
                using (var pdf = PdfDocument.Open(output))
                {
                    var page = pdf.GetPage(1);
                    // No annotations left means the form fields were flattened into page content.
                    Assert.Empty(page.GetAnnotations());
                    // The template sets its fields 18 points apart, each label beside its field.
                    var rows = page.Letters.GroupBy(letter => Math.Round(letter.StartBaseLine.Y / 18))
                        .Select(row => string.Concat(row.OrderBy(letter => letter.StartBaseLine.X).Select(letter => letter.Value)))
                        .ToList();
                    // Label and value join with no space, so "Firma" followed by "Muster GmbH"
                    // reads as one row.
                    Assert.Contains("FirmaMuster GmbH", rows);
                    Assert.Contains("Inhaber / GeschäftsführerMax Mustermann / Erika Musterfrau", rows);
                    Assert.Contains("Alte P-NrP-4711", rows);
                    Assert.Contains("Datum, Ort10.12.2026, Berlin", rows);
                    Assert.Contains("Öffnungszeiten werktags  Zeiten 39-18 Uhr", rows);
                    // Exactly these three rows carry a check mark, so no unticked box is drawn as
                    // checked.
                    Assert.Equal(new[] { "✔Lage Einkaufszentrum 3", "✔Neupartner Ja", "✔Vertriebsweg Ladenlokal 3" },
                        rows.Where(row => row.Contains("✔")).OrderBy(row => row));
                }
            }
            finally
            {
                Environment.CurrentDirectory = previousDirectory;
                // The recursive delete also removes the output and the copied template.
                Directory.Delete(directory, true);
            }
        }
    }
}
