/*
 * Patients with their studies, the field data of their groups, and the studies' reports. A
 * patient or a study is a set of groups, each with the data of every field of the group (null
 * where the record has no value); the patient's record owns its groups, its EEG studies and its
 * video recording studies, and the field and field data wrappers handed out point into it.
 */
using System;
using System.Collections.Generic;
using ManagedTWinDAL;
using UnmanagedTWinData;

namespace ManagedTWinData
{
    public unsafe partial class MTWinField
    {
        public MTWinField()
        {
            m_pTWinField = Rec.New<TWinField>();
        }

        public string Name
        {
            get { return Rec.At(m_pTWinField).Get<string>("Name"); }
            set { Rec.At(m_pTWinField)["Name"] = value; }
        }
    }

    public unsafe partial class MTWinFieldData
    {
        public MTWinFieldData()
        {
            m_pTWinFieldData = Rec.New<TWinFieldData>();
        }

        public string StrValue
        {
            get { return Rec.At(m_pTWinFieldData).Get<string>("Value"); }
        }

        public bool IsNull
        {
            get { return StrValue == null; }
        }

        public MTWinField Field
        {
            get { return new MTWinField((TWinField*)Rec.At(m_pTWinFieldData).Get<Rec>("Field").Block); }
        }
    }

    public unsafe partial class MGroupFieldSet
    {
        private bool m_WeOwnFieldSet;

        public MGroupFieldSet()
        {
            m_pFieldSet = Rec.New<GroupFieldSet>();
            m_WeOwnFieldSet = true;
        }

        /// <summary>
        /// Wraps a study that the patient's record owns.
        /// </summary>
        internal MGroupFieldSet(GroupFieldSet* fieldSet)
        {
            m_pFieldSet = fieldSet;
        }

        public MTWinFieldData GetData(string group, string field) => FieldSets.GetData(Rec.At(m_pFieldSet), group, field);
        public void FirstGroup() => FieldSets.FirstGroup(Rec.At(m_pFieldSet));
        public void NextGroup() => FieldSets.NextGroup(Rec.At(m_pFieldSet));
        public int GroupCount() => FieldSets.Groups(Rec.At(m_pFieldSet)).Count;
        public Dictionary<int, MTWinFieldData> CurrentGroup() => FieldSets.CurrentGroup(Rec.At(m_pFieldSet));
        public int CurrentGroupID() => FieldSets.Current(Rec.At(m_pFieldSet)).Get<int>("GroupID");

        protected virtual void Dispose(bool disposing)
        {
            if (m_WeOwnFieldSet)
            {
                Rec.Free(ref m_pFieldSet);
            }
        }
    }

    public unsafe partial class MPatientBE
    {
        public MPatientBE() : this(Rec.New<PatientBE>())
        {
        }

        public MTWinFieldData GetData(string group, string field) => FieldSets.GetData(Rec.At(m_pPatient), group, field);
        public void FirstGroup() => FieldSets.FirstGroup(Rec.At(m_pPatient));
        public void NextGroup() => FieldSets.NextGroup(Rec.At(m_pPatient));
        public int GroupCount() => FieldSets.Groups(Rec.At(m_pPatient)).Count;
        public Dictionary<int, MTWinFieldData> CurrentGroup() => FieldSets.CurrentGroup(Rec.At(m_pPatient));
        public int CurrentGroupID() => FieldSets.Current(Rec.At(m_pPatient)).Get<int>("GroupID");

        public void FirstEEGStudy() => Rec.At(m_pPatient)["EEGStudy"] = 0;
        public void NextEEGStudy() => Rec.At(m_pPatient)["EEGStudy"] = Rec.At(m_pPatient).Get<int>("EEGStudy") + 1;
        public bool IsLastEEGStudy() => FieldSets.Study(Rec.At(m_pPatient), "EEGStudies", "EEGStudy") == null;
        public MGroupFieldSet CurrentEEGStudy() => new MGroupFieldSet((GroupFieldSet*)FieldSets.Study(Rec.At(m_pPatient), "EEGStudies", "EEGStudy").Block);

        public void FirstVideoRecordingStudy() => Rec.At(m_pPatient)["VideoStudy"] = 0;
        public bool IsLastVideoRecordingStudy() => FieldSets.Study(Rec.At(m_pPatient), "VideoStudies", "VideoStudy") == null;
        public MGroupFieldSet CurrentVideoRecordingStudy() => new MGroupFieldSet((GroupFieldSet*)FieldSets.Study(Rec.At(m_pPatient), "VideoStudies", "VideoStudy").Block);

        /// <summary>
        /// Frees the patient's record, and all it owns, when this wrapper owns it.
        /// </summary>
        private void PatientBE_Release()
        {
            if (m_WeOwnPatientPointer)
            {
                Rec.Free(ref m_pPatient);
            }
            m_pPatient = null;
        }

        private void PatientBE_CleanUp()
        {
            PatientBE_Release();
        }
    }

    /// <summary>
    /// The groups of a patient or a study: a list of groups (GroupID, Name, Fields) and the index
    /// of the current one.
    /// </summary>
    internal static unsafe class FieldSets
    {
        internal static List<Rec> Groups(Rec set) => set.Get<List<Rec>>("Groups") ?? new List<Rec>();
        internal static void FirstGroup(Rec set) => set["Group"] = 0;
        internal static void NextGroup(Rec set) => set["Group"] = set.Get<int>("Group") + 1;
        internal static Rec Current(Rec set) => Groups(set)[set.Get<int>("Group")];

        internal static Dictionary<int, MTWinFieldData> CurrentGroup(Rec set)
        {
            var group = new Dictionary<int, MTWinFieldData>();
            foreach (Rec data in Current(set).Get<List<Rec>>("Fields"))
            {
                group[data.Get<Rec>("Field").Get<int>("FieldID")] = new MTWinFieldData((TWinFieldData*)data.Block);
            }
            return group;
        }

        /// <summary>
        /// The data of the named field of the named group, or null when the record has no such
        /// group or the group no such field.
        /// </summary>
        internal static MTWinFieldData GetData(Rec set, string group, string field)
        {
            Rec found = Groups(set).Find(g => g.Get<string>("Name") == group)?.Get<List<Rec>>("Fields")
                .Find(data => data.Get<Rec>("Field").Get<string>("Name") == field);
            return found == null ? null : new MTWinFieldData((TWinFieldData*)found.Block);
        }

        /// <summary>
        /// The current study of the list, or null once the index is past the last one.
        /// </summary>
        internal static Rec Study(Rec patient, string list, string index)
        {
            List<Rec> studies = patient.Get<List<Rec>>(list) ?? new List<Rec>();
            int current = patient.Get<int>(index);
            return current < studies.Count ? studies[current] : null;
        }

        /// <summary>
        /// The groups in which the record has data, each with the data of all its fields.
        /// </summary>
        internal static List<Rec> Load(MTWinDBBO db, string recordGuid)
        {
            var groups = new List<Rec>();
            foreach (Rec row in db.Select(
                "SELECT Groups.GroupID, Groups.Name AS GroupName, Fields.FieldID, Fields.Name, FieldData.Value FROM Fields " +
                "JOIN Groups ON Groups.GroupID = Fields.GroupID " +
                "LEFT JOIN FieldData ON FieldData.FieldID = Fields.FieldID AND FieldData.RecordGuid = @p0 " +
                "WHERE Fields.GroupID IN (SELECT Fields.GroupID FROM FieldData JOIN Fields ON Fields.FieldID = FieldData.FieldID WHERE FieldData.RecordGuid = @p0) " +
                "ORDER BY Groups.GroupID, Fields.FieldID", recordGuid))
            {
                if (groups.Count == 0 || groups[groups.Count - 1].Get<int>("GroupID") != row.Get<int>("GroupID"))
                {
                    groups.Add(new Rec { ["GroupID"] = row.Get<int>("GroupID"), ["Name"] = row["GroupName"], ["Fields"] = new List<Rec>() });
                }
                Rec field = new Rec { ["FieldID"] = row.Get<int>("FieldID"), ["Name"] = row["Name"], ["GroupID"] = row.Get<int>("GroupID") };
                groups[groups.Count - 1].Get<List<Rec>>("Fields").Add(new Rec { ["Value"] = row["Value"], ["Field"] = field });
            }
            return groups;
        }
    }

    public unsafe partial class MPatientBO
    {
        public MPatientBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pPatBO = Rec.New<PatientBO>();
        }

        /// <summary>
        /// The patient's groups and, with withStudies, the patient's EEG and video recording
        /// studies; null for an unknown patient. A registered progress event hears of the patient
        /// and of each study as they load.
        /// </summary>
        public MPatientBE GetPatient(string patientGuid, bool withStudies)
        {
            MTWinDBBO db = MTWinDBBO.Instance();
            List<Rec> patients = db.Select("SELECT HL7Reports FROM Patients WHERE PatientGuid = @p0", patientGuid);
            if (patients.Count == 0)
            {
                return null;
            }
            List<Rec> studies = withStudies ? db.Select("SELECT RecordID, Kind FROM Studies WHERE PatientGuid = @p0 ORDER BY rowid", patientGuid) : new List<Rec>();

            Rec patient = new Rec { ["HL7Reports"] = patients[0].Get<bool>("HL7Reports"), ["Groups"] = FieldSets.Load(db, patientGuid),
                ["EEGStudies"] = new List<Rec>(), ["VideoStudies"] = new List<Rec>() };
            GlobalMembers.patientBOFireProgress(m_pPatBO, patientGuid, 1, studies.Count + 1);
            for (int i = 0; i < studies.Count; i++)
            {
                string recordId = studies[i].Get<string>("RecordID");
                string list = studies[i].Get<string>("Kind") == "Video" ? "VideoStudies" : "EEGStudies";
                patient.Get<List<Rec>>(list).Add(new Rec { ["Groups"] = FieldSets.Load(db, recordId) });
                GlobalMembers.patientBOFireProgress(m_pPatBO, recordId, i + 2, studies.Count + 1);
            }
            return new MPatientBE((PatientBE*)patient.Block);
        }

        public string GetGroupName(int groupId)
        {
            List<Rec> groups = MTWinDBBO.Instance().Select("SELECT Name FROM Groups WHERE GroupID = @p0", groupId);
            return groups.Count == 0 ? null : groups[0].Get<string>("Name");
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pPatBO);
        }
    }

    public unsafe partial class MReportBE
    {
        /// <summary>
        /// The types of a report field, with the values of Report_Types.
        /// </summary>
        public enum reportTypes
        {
            String = Report_Types.eStringFld,
            Float = Report_Types.eFloatFld,
            Integer = Report_Types.eIntegerFld,
            Dmy = Report_Types.eDateFld,
            Time = Report_Types.eTimeFld,
            Datetime = Report_Types.eDateTimeFld
        }

        public MReportBE()
        {
            m_pbe = Rec.New<ReportBE>();
        }

        public string Name { get { return Rec.At(m_pbe).Get<string>("Name"); } set { Rec.At(m_pbe)["Name"] = value; } }
        public string DisplayName { get { return Rec.At(m_pbe).Get<string>("DisplayName"); } set { Rec.At(m_pbe)["DisplayName"] = value; } }
        public string SectionName { get { return Rec.At(m_pbe).Get<string>("SectionName"); } set { Rec.At(m_pbe)["SectionName"] = value; } }
        public int Type { get { return Rec.At(m_pbe).Get<int>("Type"); } set { Rec.At(m_pbe)["Type"] = value; } }
        public double FloatFld { get { return Rec.At(m_pbe).Get<double>("FloatFld"); } set { Rec.At(m_pbe)["FloatFld"] = value; } }
        public int IntegerFld { get { return Rec.At(m_pbe).Get<int>("IntegerFld"); } set { Rec.At(m_pbe)["IntegerFld"] = value; } }
        public string StringFld { get { return Rec.At(m_pbe).Get<string>("StringFld"); } set { Rec.At(m_pbe)["StringFld"] = value; } }
        public DateTime DateTimeFld { get { return Rec.At(m_pbe).Get<DateTime>("DateTimeFld"); } set { Rec.At(m_pbe)["DateTimeFld"] = value; } }
        public Guid PatientID { get { return Rec.At(m_pbe).Get<Guid>("PatientID"); } set { Rec.At(m_pbe)["PatientID"] = value; } }
        public Guid RecordID { get { return Rec.At(m_pbe).Get<Guid>("RecordID"); } set { Rec.At(m_pbe)["RecordID"] = value; } }
        public int XMLVersion { get { return Rec.At(m_pbe).Get<int>("XMLVersion"); } set { Rec.At(m_pbe)["XMLVersion"] = value; } }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MReportBO
    {
        public MReportBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pReportBO = Rec.New<ReportBO>();
        }

        /// <summary>
        /// The report fields of the study, a section's fields together.
        /// </summary>
        public List<MReportBE> GetReport(string recordId)
        {
            return MTWinDBBO.Instance().Select("SELECT * FROM ReportFields WHERE RecordID = @p0 ORDER BY SectionName, rowid", recordId).ConvertAll(row =>
            {
                MReportBE field = new MReportBE();
                Rec.At(field.GetUnmanagedData()).CopyFrom(row);
                return field;
            });
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pReportBO);
        }
    }

    public unsafe partial class MHL7ReportBO
    {
        public MHL7ReportBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pHL7ReportBO = Rec.New<HL7ReportBO>();
        }

        /// <summary>
        /// Writes the report, with iReportModified as given, over the stored one with its ID; a new
        /// one is added only with create.
        /// </summary>
        public int UpdateHL7Report(MHL7ReportBE be, int iReportModified, bool create)
        {
            Rec.At(be.GetUnmanagedData())["ReportModified"] = iReportModified;
            return MTWinDBBO.Instance().Update("HL7Reports", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pHL7ReportBO);
        }
    }
}
