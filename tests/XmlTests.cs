/*
 * Exports studies to Study.xml files through MTWinXML and reads a report back from one. Studies
 * seeds the database with PatientTests' rows for a studies folder that holds subfolders one and
 * two. MessageBoxes.Closed runs an action and returns the messages shown during it, so an empty
 * result means no message appeared. Written files are checked with XPath against elements under
 * TwinStudy.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ManagedTWinData;
using MCommonUI;
using Xunit;

public class XmlTests
{
    static string Studies()
    {
        TestDb.Create();
        string folder = Path.Combine(TestDb.Dir, "studies");
        Directory.CreateDirectory(Path.Combine(folder, "one"));
        Directory.CreateDirectory(Path.Combine(folder, "two"));
        // On top of PatientTests' SQL, this adds a field named 'Height/Weight' and a Summary
        // report field called Notes for the first study.
        TestDb.Scalar(PatientTests.Sql(folder) + "INSERT INTO Fields VALUES (10, 1, 'Height/Weight');" +
            $"INSERT INTO ReportFields (RecordID, SectionName, Name, DisplayName, Type) VALUES ('{PatientTests.Study1}', 'Summary', 'Notes', 'Notes', 0);");
        return folder;
    }

    [Fact]
    public void ExportsOneStudyBesideItsFile()
    {
        string folder = Studies();
        Assert.Empty(MessageBoxes.Closed(() => Assert.True(new MTWinXML().ShadowFileOneStudy("user", PatientTests.Patient, PatientTests.Study1))));
        // A single-study export writes only into that study's folder, so folder two gets no
        // Study.xml.
        Assert.False(File.Exists(Path.Combine(folder, "two", "Study.xml")));

        XmlDocument study = new XmlDocument();
        study.Load(Path.Combine(folder, "one", "Study.xml"));
        Assert.Equal(PatientTests.Study1, study.DocumentElement.GetAttribute("RecordID"));
        Assert.Equal("Doe", study.SelectSingleNode("/TwinStudy/Patient/Demographics/Fld_LastName").InnerText);
        Assert.Equal("Medical Record #", ((XmlElement)study.SelectSingleNode("/TwinStudy/Patient/Demographics/Fld_MedicalRecordNum")).GetAttribute("DisplayName"));
        // '/' is not legal in an XML name, so the element name carries it as _x002F_, the
        // XmlConvert.EncodeName form of that character.
        Assert.NotNull(study.SelectSingleNode("/TwinStudy/Patient/Demographics/Fld_Height_x002F_Weight"));
        Assert.Equal("Apnea", study.SelectSingleNode("/TwinStudy/EEGData/Clinical/Fld_Diagnosis").InnerText);
        Assert.Equal("video.avi", study.SelectSingleNode("/TwinStudy/VideoData/Logbook/Fld_Filename").InnerText);
        Assert.Equal("42", study.SelectSingleNode("/TwinStudy/Summary/Arousals").InnerText);
        Assert.Equal("Ann Lee", study.SelectSingleNode("/TwinStudy/Staging/Scorer").InnerText);
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void ExportsEveryStudyAndReadsTheReportBack()
    {
        string folder = Studies();
        // Rows of Kind 'Video' are deleted first. The all-studies export is still expected to
        // succeed and write into folder two.
        TestDb.Scalar("DELETE FROM Studies WHERE Kind = 'Video'");
        Assert.Empty(MessageBoxes.Closed(() => Assert.True(new MTWinXML().ShadowFileAllStudy("user", PatientTests.Patient))));
        Assert.True(File.Exists(Path.Combine(folder, "two", "Study.xml")));

        MTWinXML xml = new MTWinXML();
        xml.OpenXML(Path.Combine(folder, "one", "Study.xml"));
        List<MReportBE> report = null;
        Assert.Empty(MessageBoxes.Closed(() => report = xml.ReadXMLIntoReport()));
        xml.CloseXML();
        // Entries come back in this order, so the indexes below pick LightsOff at 0, AHI at 2 and
        // Arousals at 3.
        Assert.Equal(new[] { "LightsOff", "Scorer", "AHI", "Arousals", "Notes" }, report.ConvertAll(f => f.Name).ToArray());
        Assert.Equal(12.5, report[2].FloatFld);
        Assert.Equal(new System.DateTime(2012, 3, 15, 22, 15, 0), report[0].DateTimeFld);
        Assert.Equal(PatientTests.Study1, report[3].RecordID.ToString());
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void RefusesAReportFieldOfUnknownType()
    {
        TestDb.Create();
        string path = Path.Combine(TestDb.Dir, "bad.xml");
        File.WriteAllText(path, "<TwinStudy RecordID=\"" + PatientTests.Study1 + "\" PatientID=\"" + PatientTests.Patient + "\">" +
            "<Summary><AHI DisplayName=\"AHI\" Type=\"Blob\">1</AHI></Summary></TwinStudy>");
        MTWinXML xml = new MTWinXML();
        xml.OpenXML(path);
        List<MReportBE> report = null;
        Assert.Equal(new[] { "A report field in the XML file has no known type." }, MessageBoxes.Closed(() => report = xml.ReadXMLIntoReport()).ToArray());
        Assert.Empty(report);
        xml.CloseXML();
    }
}
