/*
 * Tests of the patient observation sheet that CreatePatientObservationSheet opens from a study
 * folder, which Study fills with an Observation.xml file. They cover the header and grid the sheet
 * shows, the check boxes that choose grid columns, the saved group box layout, scaling on resize,
 * clicks on rows, and the refusal of a broken file. Settings and choices go to WEEG.ini in the
 * test folder, which Ini reads back, and the sheet is found by its name among the open forms.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ManagedTWinData;
using MCommonUI;
using Xunit;

public class ObservationSheetTests
{
    /// <summary>
    /// A study folder whose Observation.xml has the given number of PATIENT records.
    /// </summary>
    public static string Study(int records)
    {
        TestDb.Create();
        string folder = Path.Combine(TestDb.Dir, "study");
        Directory.CreateDirectory(folder);
        // The text after the root tag holds a patient name and a six-digit date, which the sheet
        // shows as the name parts joined by a comma and as a day-month-year date.
        StringBuilder xml = new StringBuilder("<PATIENTOBSERVATIONS>LAST_FIRST_150312");
        for (int i = 0; i < records; i++)
        {
            // Minutes come from i modulo 60, so up to 60 records get distinct times; the second
            // record, i = 1, is at 22:01.
            xml.Append($"<PATIENT><OBSERVATIONTIME>22:{i % 60:00}/1</OBSERVATIONTIME><CURRENTTIME>22:{i % 60:00}</CURRENTTIME><STAGE>N2</STAGE>" +
                "<POSITION>Supine</POSITION><SNORING>Mild</SNORING><SPO2>96</SPO2><LOWSPO2>91</LOWSPO2><HR>58</HR><RESPRATE>14</RESPRATE>" +
                $"<SUPO2>0</SUPO2><TREATMENT>CPAP</TREATMENT><LEAK>4</LEAK><RESPEVENTS>1</RESPEVENTS><COMMENTS>Note {i}</COMMENTS></PATIENT>");
        }
        File.WriteAllText(Path.Combine(folder, "Observation.xml"), xml + "</PATIENTOBSERVATIONS>");
        return folder;
    }

    public static Form Open(string folder)
    {
        // The second argument false opens the sheet, while the test below passes true to close it.
        new CreatePatientObservationSheet().PatientObservationSheetPopulate(folder, false);
        return Application.OpenForms["PatientObservationSheet"];
    }

    static Control Find(Form sheet, string name) => sheet.Controls.Find(name, true)[0];

    static string Ini() => File.ReadAllText(Path.Combine(TestDb.Dir, "WEEG.ini"));

    [Fact]
    public void OpensTheStudysSheetOnceAndCloses()
    {
        string folder = Study(3);
        Form sheet = Open(folder);
        Assert.Equal("LAST, FIRST", Find(sheet, "lblPatientNameVal").Text);
        Assert.Equal("15-03-2012", Find(sheet, "lblDateOfObservation").Text);
        DataGridView grid = (DataGridView)Find(sheet, "dgPatientObsSheet");
        Assert.Equal(3, grid.Rows.Count);
        // The first grid column, hidden from view, holds each record's full date and time, as row
        // 1 shows for the second record.
        Assert.Equal("15-03-2012 22:01", grid[0, 1].Value);
        Assert.False(grid.Columns[0].Visible);

        // A second Populate on the same folder gives back the sheet that is already open instead
        // of making a new one.
        Assert.Same(sheet, Open(folder));
        // Populating with true closes the sheet and writes an INVISIBLEDATETIME element into each
        // of the three records of Observation.xml.
        new CreatePatientObservationSheet().PatientObservationSheetPopulate(folder, true);
        Assert.Null(Application.OpenForms["PatientObservationSheet"]);
        Assert.Equal(3, Regex(File.ReadAllText(Path.Combine(folder, "Observation.xml")), "<INVISIBLEDATETIME>"));
    }

    static int Regex(string text, string pattern) => System.Text.RegularExpressions.Regex.Matches(text, pattern).Count;

    [Fact]
    public void KeepsTheColumnChoicesAndRefusesABrokenFile()
    {
        string folder = Study(2);
        Form sheet = Open(folder);
        ((CheckBox)Find(sheet, "chkSnoring")).Checked = false;
        // Unchecking a choice box removes its column from the grid at once.
        Assert.False(((DataGridView)Find(sheet, "dgPatientObsSheet")).Columns.Contains("SNORING"));
        sheet.Close();
        // Closing the sheet stores each check box choice in WEEG.ini under the box's name.
        Assert.Contains("chkSnoring=false", Ini());

        // On reopening, the stored choice is restored and still hides SNORING, while other columns
        // such as HR stay.
        sheet = Open(folder);
        Assert.False(((CheckBox)Find(sheet, "chkSnoring")).Checked);
        Assert.False(((DataGridView)Find(sheet, "dgPatientObsSheet")).Columns.Contains("SNORING"));
        Assert.True(((DataGridView)Find(sheet, "dgPatientObsSheet")).Columns.Contains("HR"));
        sheet.Close();

        // An Observation.xml that isn't well-formed leads to a single error message.
        File.WriteAllText(Path.Combine(folder, "Observation.xml"), "<PATIENTOBSERVATIONS>broken");
        Assert.Equal(new[] { "Error While retrieving Patient Observation Sheet " }, MessageBoxes.Closed(() => Open(folder)).ToArray());
        // Pending window messages are pumped first, so the check sees the open-forms list after
        // any queued close.
        Application.DoEvents();
        Assert.Null(Application.OpenForms["PatientObservationSheet"]);
    }

    [Fact]
    public void KeepsTheLayoutAndScalesItWithTheForm()
    {
        string folder = Study(2);
        Form sheet = Open(folder);
        Control choices = Find(sheet, "gbPatObsSheetSel");
        choices.Location = new Point(300, 25);
        sheet.Close();
        // The group box layout is saved as width, height, x and y under PatObsGroupBoxDimensions.
        Assert.Contains("PatObsGroupBoxDimensions=" + choices.Width + "," + choices.Height + ",300,25", Ini());

        sheet = Open(folder);
        Assert.Equal(new Point(300, 25), Find(sheet, "gbPatObsSheetSel").Location);
        Control grid = Find(sheet, "dgPatientObsSheet");
        int width = grid.Width;
        // Doubling the form's width and calling ResizeControls should about double the grid's
        // width, within 30 pixels either way.
        sheet.Size = new Size(sheet.Width * 2, sheet.Height);
        ((PatientObservationSheet)sheet).ResizeControls();
        Assert.InRange(grid.Width, width * 2 - 30, width * 2 + 30);
        sheet.Close();
    }

    [Fact]
    public void AClickedRowGoesToTheReviewUnlessARecordIsRunning()
    {
        string folder = Study(2);
        Form sheet = Open(folder);
        DataGridView grid = (DataGridView)Find(sheet, "dgPatientObsSheet");
        // OnCellContentClick is protected, so reflection reaches it to simulate a click without
        // mouse input.
        var click = typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        // A click on row 1 stores that record's date and time as ObservationPos in WEEG.ini.
        click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 1) });
        Assert.Contains("ObservationPos=15-03-2012 22:01", Ini());

        // With RecordStatus=Recording in WEEG.ini, a click on row 0 is ignored, so ObservationPos
        // still names row 1.
        File.AppendAllText(Path.Combine(TestDb.Dir, "WEEG.ini"), "RecordStatus=Recording\n");
        click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
        Assert.Contains("ObservationPos=15-03-2012 22:01", Ini());
        sheet.Close();

        // Destroy makes the next MPatientObservation.Instance a new object.
        MPatientObservation observation = MPatientObservation.Instance();
        MPatientObservation.Destroy();
        Assert.NotSame(observation, MPatientObservation.Instance());
    }
}
