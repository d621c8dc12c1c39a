/*
 * Tests of MPatientBO, MPatientBE and MReportBO on the data that Sql inserts. The tests walk the
 * patient's groups and studies with the First, Next and IsLast calls, listen to progress events
 * while a patient loads, and read the first study's report fields, one of each stored kind, by
 * section.
 */
using System;
using System.Collections.Generic;
using ManagedTWinData;
using Xunit;

public class PatientTests
{
    /// <summary>
    /// Fixed GUID strings let the tests compare progress data and report rows against known keys.
    /// </summary>
    public const string Patient = "6f1c1a52-58a7-4a8e-9b51-2b1f3a0c0001";
    public const string Study1 = "6f1c1a52-58a7-4a8e-9b51-2b1f3a0c0011";
    public const string Study2 = "6f1c1a52-58a7-4a8e-9b51-2b1f3a0c0012";
    public const string Video = "6f1c1a52-58a7-4a8e-9b51-2b1f3a0c0021";

    /// <summary>
    /// Jane Doe with two EEG studies and a video recording study, the first EEG study with a report.
    /// </summary>
    public static string Sql(string folder) =>
        $"INSERT INTO Patients VALUES ('{Patient}', 1);" +
        $"INSERT INTO FieldData VALUES ('{Patient}', 1, 'Doe'), ('{Patient}', 2, 'Jane'), ('{Patient}', 6, '{Patient}');" +
        $"INSERT INTO Studies VALUES ('{Study1}', '{Patient}', 'EEG'), ('{Video}', '{Patient}', 'Video'), ('{Study2}', '{Patient}', 'EEG');" +
        $"INSERT INTO FieldData VALUES ('{Study1}', 20, '{Study1}'), ('{Study1}', 21, '{folder}\\one\\study.eeg'), ('{Study1}', 40, 'Apnea')," +
        $" ('{Study2}', 20, '{Study2}'), ('{Study2}', 21, '{folder}\\two\\study.eeg'), ('{Video}', 20, '{Video}'), ('{Video}', 21, 'video.avi');" +
        $"INSERT INTO ReportFields (RecordID, PatientID, SectionName, Name, DisplayName, Type, FloatFld, IntegerFld, StringFld, DateTimeFld) VALUES" +
        $" ('{Study1}', '{Patient}', 'Summary', 'AHI', 'Apnea Index', 1, 12.5, NULL, NULL, NULL)," +
        $" ('{Study1}', '{Patient}', 'Staging', 'LightsOff', 'Lights Off', 5, NULL, NULL, NULL, '2012-03-15 22:15:00')," +
        $" ('{Study1}', '{Patient}', 'Summary', 'Arousals', 'Arousals', 2, NULL, 42, NULL, NULL)," +
        $" ('{Study1}', '{Patient}', 'Staging', 'Scorer', 'Scored by', 0, NULL, NULL, 'Ann Lee', NULL);";

    [Fact]
    public void LoadsAPatientWithGroupsAndStudies()
    {
        TestDb.Create(Sql("/data"));
        MPatientBO patients = new MPatientBO("user");
        // The second argument true loads the studies too; a later call with false yields a patient
        // with no EEG study.
        MPatientBE patient = patients.GetPatient(Patient, true);

        // ToString gives the last name, a comma and the first name, taken from field data 1 and 2.
        Assert.Equal("Doe, Jane", patient.ToString());
        Assert.True(patient.HL7Reports);
        patient.FirstGroup();
        Assert.Equal(1, patient.GroupCount());
        Assert.Equal("Demographics", patients.GetGroupName(patient.CurrentGroupID()));
        Dictionary<int, MTWinFieldData> demographics = patient.CurrentGroup();
        // The demographics group has nine entries keyed by field ID, so fields with no inserted
        // data appear too, flagged IsNull as field 7 is.
        Assert.Equal(9, demographics.Count);
        Assert.Equal("Last Name", demographics[1].Field.Name);
        Assert.True(demographics[7].IsNull);
        // The patient itself has no Logbook filename; only its studies carry one.
        Assert.Null(patient.GetData("Logbook", "Filename"));

        var files = new List<string>();
        // Both EEG studies are collected before IsLastEEGStudy turns true, so IsLast means
        // NextEEGStudy has moved past the last study, and the video study inserted between them is
        // skipped.
        for (patient.FirstEEGStudy(); !patient.IsLastEEGStudy(); patient.NextEEGStudy())
        {
            files.Add(patient.CurrentEEGStudy().GetData("Logbook", "Filename").StrValue);
        }
        Assert.Equal(new[] { "/data\\one\\study.eeg", "/data\\two\\study.eeg" }, files.ToArray());

        patient.FirstEEGStudy();
        MGroupFieldSet first = patient.CurrentEEGStudy();
        first.FirstGroup();
        // The first EEG study has two groups, and the second of them holds field 40 with its
        // inserted value.
        Assert.Equal(2, first.GroupCount());
        first.NextGroup();
        Assert.Equal("Apnea", first.CurrentGroup()[40].StrValue);

        patient.FirstVideoRecordingStudy();
        // With a single video study, IsLast is still false while that study is current, which
        // matches the past-the-end meaning above.
        Assert.False(patient.IsLastVideoRecordingStudy());
        Assert.Equal("video.avi", patient.CurrentVideoRecordingStudy().GetData("Logbook", "Filename").StrValue);

        MPatientBE withoutStudies = patients.GetPatient(Patient, false);
        withoutStudies.FirstEEGStudy();
        Assert.True(withoutStudies.IsLastEEGStudy());
        // An unknown patient ID gives null rather than an exception.
        Assert.Null(patients.GetPatient(Guid.NewGuid().ToString(), true));
        patient.Dispose();
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void ReportsProgressOnlyWhileRegistered()
    {
        TestDb.Create(Sql("/data"));
        MPatientBO patients = new MPatientBO("user");
        MProgressEvent progressEvent = new MProgressEvent();
        var heard = new List<string>();
        progressEvent.ProgressChanged += (data, progress, total) => heard.Add(data + " " + progress + "/" + total);

        // While registered, GetPatient fires once for the patient and once for each study in
        // insertion order, with a running count out of four.
        patients.RegisterForProgress(progressEvent);
        patients.GetPatient(Patient, true);
        Assert.Equal(new[] { Patient + " 1/4", Study1 + " 2/4", Video + " 3/4", Study2 + " 4/4" }, heard.ToArray());

        // After UnregisterForProgress another load adds nothing, so the count stays at four.
        patients.UnregisterForProgress();
        patients.GetPatient(Patient, true);
        Assert.Equal(4, heard.Count);
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void ReadsAStudysReportBySection()
    {
        TestDb.Create(Sql("/data"));
        List<MReportBE> report = new MReportBO("user").GetReport(Study1);

        // Fields come back grouped by section name in alphabetical order, and within each section
        // they keep the order in which Sql inserted them.
        Assert.Equal(new[] { "Staging", "Staging", "Summary", "Summary" }, report.ConvertAll(f => f.SectionName).ToArray());
        // Each row's value is read from the column that fits its Type: date, string, float and
        // integer in turn.
        Assert.Equal((int)MReportBE.reportTypes.Datetime, report[0].Type);
        Assert.Equal(new DateTime(2012, 3, 15, 22, 15, 0), report[0].DateTimeFld);
        Assert.Equal("Ann Lee", report[1].StringFld);
        Assert.Equal(12.5, report[2].FloatFld);
        Assert.Equal(42, report[3].IntegerFld);
        // PatientID comes back as a Guid parsed from the stored string.
        Assert.Equal(new Guid(Patient), report[3].PatientID);
        MTWinDBBO.Destroy();
    }
}
