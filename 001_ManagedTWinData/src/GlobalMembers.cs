/*
 * The free functions of the native layer that the managed wrappers call: copies of native
 * records, the string translator, the patient's HL7 flag and progress listener, pick lists, and
 * the KERNEL32 INI reads and writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ManagedPatternDAL;
using ManagedTWinData;
using UnmanagedTWinData;

internal static unsafe partial class GlobalMembers
{
    /// <summary>
    /// Copies the source record's values into the target record, which must already exist.
    /// </summary>
    internal static void Duplicate<T>(T* target, T* source) where T : unmanaged
    {
        Rec.At(target).CopyFrom(Rec.At(source));
    }

    internal static void DeepCopyTWinListData(TWinListData* target, TWinListData* source) => Duplicate(target, source);
    internal static void DeepCopyTWinSE(TWinSE* target, TWinSE* source) => Duplicate(target, source);
    internal static void DeepCopyTWinField(TWinField* target, TWinField* source) => Duplicate(target, source);
    internal static void DeepCopyTWinGroupData(TWinGroup* target, TWinGroup* source) => Duplicate(target, source);
    internal static void DeepCopyTWinFieldData(TWinFieldData* target, TWinFieldData* source) => Duplicate(target, source);
    internal static void DeepCopyAccessBE(AccessBE* target, AccessBE* source) => Duplicate(target, source);
    internal static void DeepCopyAccessBO(AccessBO* target, AccessBO* source) => Duplicate(target, source);
    internal static void DeepCopyDiagCodesBE(DiagCodesBE* target, DiagCodesBE* source) => Duplicate(target, source);
    internal static void DeepCopyDiagCodesBO(DiagCodeBO* target, DiagCodeBO* source) => Duplicate(target, source);
    internal static void DeepCopyArchiveDataBE(ArchiveDataBE* target, ArchiveDataBE* source) => Duplicate(target, source);
    internal static void DeepCopyArchiveDataBO(ArchiveDataBO* target, ArchiveDataBO* source) => Duplicate(target, source);
    internal static void DeepCopyArchiveJobBE(ArchiveJobBE* target, ArchiveJobBE* source) => Duplicate(target, source);
    internal static void DeepCopyArchiveJobBO(ArchiveJobBO* target, ArchiveJobBO* source) => Duplicate(target, source);
    internal static void DeepCopyFacilityAppBE(FacilityAppBE* target, FacilityAppBE* source) => Duplicate(target, source);
    internal static void DeepCopyFacilityAppBO(FacilityAppBO* target, FacilityAppBO* source) => Duplicate(target, source);
    internal static void DeepCopyFacilityBE(FacilityBE* target, FacilityBE* source) => Duplicate(target, source);
    internal static void DeepCopyFacilityBO(FacilityBO* target, FacilityBO* source) => Duplicate(target, source);
    internal static void DeepCopyGroupFieldSet(GroupFieldSet* target, GroupFieldSet* source) => Duplicate(target, source);
    internal static void DeepCopyHL7ReportBE(HL7ReportBE* target, HL7ReportBE* source) => Duplicate(target, source);
    internal static void DeepCopyHL7ReportBO(HL7ReportBO* target, HL7ReportBO* source) => Duplicate(target, source);
    internal static void DeepCopyHL7SummaryBE(HL7SummaryBE* target, HL7SummaryBE* source) => Duplicate(target, source);
    internal static void DeepCopyHL7SummaryBO(HL7SummaryBO* target, HL7SummaryBO* source) => Duplicate(target, source);
    internal static void DeepCopyPatientAppBE(PatientAppBE* target, PatientAppBE* source) => Duplicate(target, source);
    internal static void DeepCopyPatientAppBO(PatientAppBO* target, PatientAppBO* source) => Duplicate(target, source);
    internal static void DeepCopyPatientBE(PatientBE* target, PatientBE* source) => Duplicate(target, source);

    #region String translator
    /// <summary>
    /// Windows LCIDs of the string table's languages, in the order of its columns.
    /// </summary>
    static readonly uint[] s_Lcids = { 1033, 1036, 1031, 1040, 1034 };
    static StringTrans* s_StringTrans;

    /// <summary>
    /// The process's one string translator: the string table shipped in the assembly, keyed by
    /// (group, id), and the language it answers in, English at first.
    /// </summary>
    internal static StringTrans* StringTrans_Instance()
    {
        if (s_StringTrans == null)
        {
            var table = new Dictionary<long, string[]>();
            using (Stream stream = typeof(GlobalMembers).Assembly.GetManifestResourceStream("StringTable.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    string[] parts = line.Split('\t');
                    if (!line.StartsWith("#") && parts.Length == 2 + s_Lcids.Length)
                        table[StringKey(int.Parse(parts[1]), int.Parse(parts[0]))] = parts;
                }
            }
            StringTrans* trans = Rec.New<StringTrans>();
            Rec.At(trans)["Table"] = table;
            Rec.At(trans)["LCID"] = s_Lcids[0];
            s_StringTrans = trans;
        }
        return s_StringTrans;
    }

    static long StringKey(int id, int group) => ((long)group << 32) | (uint)id;

    internal static uint StringTrans_GetEnglishLCID(StringTrans* trans) => s_Lcids[0];
    internal static uint StringTrans_GetFrenchLCID(StringTrans* trans) => s_Lcids[1];
    internal static uint StringTrans_GetGermanLCID(StringTrans* trans) => s_Lcids[2];
    internal static uint StringTrans_GetItalianLCID(StringTrans* trans) => s_Lcids[3];
    internal static uint StringTrans_GetSpanishLCID(StringTrans* trans) => s_Lcids[4];

    internal static void StringTrans_SetSaveLCID(StringTrans* trans, uint lcid)
    {
        Rec.At(trans)["LCID"] = lcid;
    }

    /// <summary>
    /// The string (group, id) in the current language; English where the language is not one of
    /// the table's, and an empty string for an id the table lacks.
    /// </summary>
    internal static string StringTrans_GetTransString(StringTrans* trans, int id, int group)
    {
        var table = Rec.At(trans).Get<Dictionary<long, string[]>>("Table");
        int language = Math.Max(0, Array.IndexOf(s_Lcids, Rec.At(trans).Get<uint>("LCID")));
        return table.TryGetValue(StringKey(id, group), out string[] parts) ? parts[2 + language] : string.Empty;
    }
    #endregion

    internal static bool PatientBE_HL7Reports(PatientBE* patient) => Rec.At(patient).Get<bool>("HL7Reports");

    internal static void PatientBE_HL7Reports(PatientBE* patient, bool value)
    {
        Rec.At(patient)["HL7Reports"] = value;
    }

    /// <summary>
    /// Keeps the listener's handle on the native patient object, which fires it while it loads.
    /// </summary>
    internal static void patientBORegisterForProgress(PatientBO* patientBO, MProgress listener)
    {
        Rec.At(patientBO)["Progress"] = listener.EventHandle;
    }

    internal static void patientBOUnregisterForProgress(PatientBO* patientBO)
    {
        Rec.At(patientBO).Remove("Progress");
    }

    /// <summary>
    /// Fires the registered listener of the native patient object, if any.
    /// </summary>
    internal static void patientBOFireProgress(PatientBO* patientBO, string data, int progress, int total)
    {
        if (Rec.At(patientBO).TryGetValue("Progress", out object handle))
            ((MProgressEvent)((GCHandle)handle).Target).FireEvent(data, progress, total);
    }

    /// <summary>
    /// The native patient explorer keeps no state of its own in this layer, so there is nothing
    /// to destroy.
    /// </summary>
    internal static void destroyPatExp()
    {
    }

    /// <summary>
    /// Adds the list data's value to the pick list of the field of that name, in the database
    /// that db has open.
    /// </summary>
    internal static void addListItem(TWinDBBO* db, TWinField* field, TWinListData* listData)
    {
        MTWinDBBO.Execute(db, "INSERT INTO PickLists (FieldID, Value) SELECT FieldID, @p1 FROM Fields WHERE Name = @p0",
            Rec.At(field).Get<string>("Name"), Rec.At(listData).Get<string>("Value"));
    }

    [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
    internal static extern int GetPrivateProfileStringA(string appName, string keyName, string defaultVal, StringBuilder returnedString, int size, string fileName);

    [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
    internal static extern int WritePrivateProfileStringA(string appName, string keyName, string value, string fileName);
}
