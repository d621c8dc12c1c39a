/*
 * The native side of the plain records and business objects: each constructor creates the
 * wrapper's native record, Dispose frees it, and each value is kept in the record. The business
 * objects list their records from the database and write them back, keyed by their ID.
 */
using System;
using System.Collections.Generic;
using UnmanagedTWinData;

namespace ManagedTWinData
{
    public unsafe partial class MTWinListData
    {
        /// <summary>
        /// The constructor allocates the wrapper's own native record, which starts with no values;
        /// every property below reads and writes that same record.
        /// </summary>
        public MTWinListData()
        {
            m_pTWinListData = Rec.New<TWinListData>();
        }

        /// <summary>
        /// GlobalMembers.addListItem reads this record's "Value" key as the text it inserts into
        /// the pick list, so this key has to stay "Value" for both to match.
        /// </summary>
        public string Value
        {
            get { return Rec.At(m_pTWinListData).Get<string>("Value"); }
            set { Rec.At(m_pTWinListData)["Value"] = value; }
        }

        /// <summary>
        /// The disposing flag is never read: the same release runs whichever way Dispose is
        /// reached, and the field goes to Rec.Free by ref, so Free gets the field itself rather
        /// than a copy of the pointer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTWinListData);
        }
    }

    public unsafe partial class MTWinSE
    {
        /// <summary>
        /// No property of MTWinSE is defined here, so its record gets values only through other
        /// code, such as GlobalMembers.DeepCopyTWinSE copying from another record.
        /// </summary>
        public MTWinSE()
        {
            m_pTWinSE = Rec.New<TWinSE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTWinSE);
        }
    }

    public unsafe partial class MTWinGroup
    {
        /// <summary>
        /// MTWinGroup's record likewise gets values only by copying;
        /// GlobalMembers.DeepCopyTWinGroupData copies into an existing record, so this constructor
        /// must have run before any copy into it.
        /// </summary>
        public MTWinGroup()
        {
            m_pTWinGroup = Rec.New<TWinGroup>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTWinGroup);
        }
    }

    public unsafe partial class MAccessBE
    {
        public MAccessBE()
        {
            m_pAccess = Rec.New<AccessBE>();
        }

        /// <summary>
        /// The key doubles as a column name: MTWinDBBO.Update writes only record keys that match a
        /// column of the Access table, and ListOf copies loaded rows under their column names, so
        /// renaming the key breaks both saving and loading.
        /// </summary>
        public string Name
        {
            get { return Rec.At(m_pAccess).Get<string>("Name"); }
            set { Rec.At(m_pAccess)["Name"] = value; }
        }

        /// <summary>
        /// Stored under "AccessLevel"; Update writes it only if the Access table has a column of
        /// exactly that name.
        /// </summary>
        public int AccessLevel
        {
            get { return Rec.At(m_pAccess).Get<int>("AccessLevel"); }
            set { Rec.At(m_pAccess)["AccessLevel"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAccess);
        }
    }

    public unsafe partial class MAccessBO
    {
        /// <summary>
        /// The user's GUID is kept on the wrapper as given; the business object's own record starts
        /// empty and is where ListOf keeps cached rows, keyed by SQL text.
        /// </summary>
        public MAccessBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pAccessBO = Rec.New<AccessBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateAccess(MAccessBE be, bool create)
        {
            return MTWinDBBO.Instance().Update("Access", Rec.At(be.GetUnmanagedData()), create);
        }

        /// <summary>
        /// Only the business object's own record is freed; records of entities passed to its
        /// methods stay owned by their own wrappers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAccessBO);
        }
    }

    public unsafe partial class MDiagCodesBE
    {
        public MDiagCodesBE()
        {
            m_pbe = Rec.New<DiagCodesBE>();
        }

        /// <summary>
        /// The getter and setter go through the native record on each call, so a value copied in by
        /// ListOf shows here at once.
        /// </summary>
        public string Code
        {
            get { return Rec.At(m_pbe).Get<string>("Code"); }
            set { Rec.At(m_pbe)["Code"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MDiagCodeBO
    {
        public MDiagCodeBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pBO = Rec.New<DiagCodeBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateCode(MDiagCodesBE be, bool create)
        {
            // With no "ID" key and create false nothing is written and 0 comes back; with create
            // true a new GUID string is stored in the entity's own record before writing, so the
            // caller's wrapper keeps that ID afterwards.
            return MTWinDBBO.Instance().Update("DiagCodes", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pBO);
        }
    }

    public unsafe partial class MArchiveDataBE
    {
        public MArchiveDataBE()
        {
            m_pArchiveData = Rec.New<ArchiveDataBE>();
        }

        /// <summary>
        /// Stored under "Filename", which must match the ArchiveData column name for Update to
        /// write it.
        /// </summary>
        public string Filename
        {
            get { return Rec.At(m_pArchiveData).Get<string>("Filename"); }
            set { Rec.At(m_pArchiveData)["Filename"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pArchiveData);
        }
    }

    public unsafe partial class MArchiveDataBO
    {
        public MArchiveDataBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pArchiveDataBO = Rec.New<ArchiveDataBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateArchiveData(MArchiveDataBE be, bool create)
        {
            // This business object reaches its entity's record through GetUnmanagedArchiveData
            // rather than GetUnmanagedData; the record passed to Update is the entity's own, so a
            // new ID lands in it.
            return MTWinDBBO.Instance().Update("ArchiveData", Rec.At(be.GetUnmanagedArchiveData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pArchiveDataBO);
        }
    }

    public unsafe partial class MArchiveJobBE
    {
        public MArchiveJobBE()
        {
            m_pArchiveJob = Rec.New<ArchiveJobBE>();
        }

        public string JobName
        {
            get { return Rec.At(m_pArchiveJob).Get<string>("JobName"); }
            // The JobName key has to match the ArchiveJobs column name exactly for Update to write
            // it and for loaded rows to fill it.
            set { Rec.At(m_pArchiveJob)["JobName"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pArchiveJob);
        }
    }

    public unsafe partial class MArchiveJobBO
    {
        public MArchiveJobBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pArchiveJobBO = Rec.New<ArchiveJobBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateArchiveJob(MArchiveJobBE be, bool create)
        {
            // The result is the count of rows the UPDATE or, failing that, the INSERT wrote; 0
            // means no row with this ID exists and create was false.
            return MTWinDBBO.Instance().Update("ArchiveJobs", Rec.At(be.GetUnmanagedArchiveJob()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pArchiveJobBO);
        }
    }

    public unsafe partial class MFacilityAppBE
    {
        /// <summary>
        /// MFacilityAppBE declares no property here, so its record is filled only by copying, for
        /// example through GlobalMembers.DeepCopyFacilityAppBE.
        /// </summary>
        public MFacilityAppBE()
        {
            m_pAppBE = Rec.New<FacilityAppBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBE);
        }
    }

    public unsafe partial class MFacilityAppBO
    {
        /// <summary>
        /// As with the other business objects, the GUID is stored and the native record starts
        /// empty.
        /// </summary>
        public MFacilityAppBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pAppBO = Rec.New<FacilityAppBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBO);
        }
    }

    public unsafe partial class MFacilityBE
    {
        public MFacilityBE()
        {
            m_pbe = Rec.New<FacilityBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MFacilityBO
    {
        public MFacilityBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pBO = Rec.New<FacilityBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateFacility(MFacilityBE be, bool create)
        {
            // The Facilities table receives only the record's keys that are columns of it; a
            // record that carries nothing but ID still runs an UPDATE that sets ID to itself.
            return MTWinDBBO.Instance().Update("Facilities", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pBO);
        }
    }

    public unsafe partial class MHL7ReportBE
    {
        public MHL7ReportBE()
        {
            m_pbe = Rec.New<HL7ReportBE>();
        }

        /// <summary>
        /// ReportName is stored in the record under the same key that a column of that name would
        /// need.
        /// </summary>
        public string ReportName
        {
            get { return Rec.At(m_pbe).Get<string>("ReportName"); }
            set { Rec.At(m_pbe)["ReportName"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MHL7SummaryBE
    {
        public MHL7SummaryBE()
        {
            m_pbe = Rec.New<HL7SummaryBE>();
        }

        /// <summary>
        /// Narrative is kept as a string value in the record; nothing here limits its length.
        /// </summary>
        public string Narrative
        {
            get { return Rec.At(m_pbe).Get<string>("Narrative"); }
            set { Rec.At(m_pbe)["Narrative"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MHL7SummaryBO
    {
        public MHL7SummaryBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pHL7SummaryBO = Rec.New<HL7SummaryBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateHL7Summary(MHL7SummaryBE be, bool create)
        {
            // Writes to HL7Summaries; an entity created through ListOf already holds its row's ID,
            // so saving it updates rather than inserts.
            return MTWinDBBO.Instance().Update("HL7Summaries", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pHL7SummaryBO);
        }
    }

    public unsafe partial class MPatientAppBE
    {
        /// <summary>
        /// MPatientAppBE's record receives values only by copying, as through
        /// GlobalMembers.DeepCopyPatientAppBE.
        /// </summary>
        public MPatientAppBE()
        {
            m_pAppBE = Rec.New<PatientAppBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBE);
        }
    }

    public unsafe partial class MPatientAppBO
    {
        public MPatientAppBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pAppBO = Rec.New<PatientAppBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBO);
        }
    }

    public unsafe partial class MQueryBE
    {
        /// <summary>
        /// MQueryBE and MSavedQueryBE each allocate a record of their own type, so a query and a
        /// saved query never share storage.
        /// </summary>
        public MQueryBE()
        {
            m_pbe = Rec.New<QueryBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MSavedQueryBE
    {
        public MSavedQueryBE()
        {
            m_pbe = Rec.New<SavedQueryBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MQueryBO
    {
        /// <summary>
        /// MQueryBO declares no listing or update method here; its record only holds what other
        /// code stores in it.
        /// </summary>
        public MQueryBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pQueryBO = Rec.New<QueryBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pQueryBO);
        }
    }

    public unsafe partial class MRoomAppBE
    {
        /// <summary>
        /// MRoomAppBE's record starts empty and has no property defined here.
        /// </summary>
        public MRoomAppBE()
        {
            m_pRoomApp = Rec.New<RoomAppBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pRoomApp);
        }
    }

    public unsafe partial class MRoomAppBO
    {
        public MRoomAppBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pRoomAppBO = Rec.New<RoomAppBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pRoomAppBO);
        }
    }

    public unsafe partial class MRoomBE
    {
        public MRoomBE()
        {
            m_pRoom = Rec.New<RoomBE>();
        }

        /// <summary>
        /// Rooms rows loaded with SELECT * are copied key by key into this record, so Name is
        /// filled only when the Rooms table has a column named Name.
        /// </summary>
        public string Name
        {
            get { return Rec.At(m_pRoom).Get<string>("Name"); }
            set { Rec.At(m_pRoom)["Name"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pRoom);
        }
    }

    public unsafe partial class MRoomBO
    {
        public MRoomBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pRoomBO = Rec.New<RoomBO>();
        }

        /// <summary>
        /// The rooms in the database; with cache true, the list kept from an earlier call.
        /// </summary>
        public List<MRoomBE> GetRoomsList(bool cache)
        {
            // A pointer type cannot be a generic type argument, so the record pointer travels as
            // IntPtr and ListOf casts it back. With cache true the first call stores the rows in
            // this business object's record under the SQL text and later calls rebuild fresh
            // wrappers from those rows, so rooms saved in between are not seen; a call with cache
            // false always queries and leaves the stored rows as they were.
            return MTWinDBBO.ListOf(m_pRoomBO, "SELECT * FROM Rooms", cache, () => new MRoomBE(), be => (IntPtr)be.GetUnmanagedRoomData());
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateRoom(MRoomBE be, bool create)
        {
            // Uses GetUnmanagedRoomData, the same accessor GetRoomsList fills, so a listed room
            // saved back keeps its loaded ID.
            return MTWinDBBO.Instance().Update("Rooms", Rec.At(be.GetUnmanagedRoomData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pRoomBO);
        }
    }

    public unsafe partial class MStudyLinkBE
    {
        public MStudyLinkBE()
        {
            m_pbe = Rec.New<StudyLinkBE>();
        }

        /// <summary>
        /// The key "Name" has to match the StudyLinks column name for the value to be saved.
        /// </summary>
        public string Name
        {
            get { return Rec.At(m_pbe).Get<string>("Name"); }
            set { Rec.At(m_pbe)["Name"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MStudyLinkBO
    {
        public MStudyLinkBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pStudyLinkBO = Rec.New<StudyLinkBO>();
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateStudyLink(MStudyLinkBE be, bool create)
        {
            // Writes to StudyLinks through the shared database object returned by
            // MTWinDBBO.Instance().
            return MTWinDBBO.Instance().Update("StudyLinks", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pStudyLinkBO);
        }
    }

    public unsafe partial class MSubTypeBE
    {
        public MSubTypeBE()
        {
            m_pbe = Rec.New<SubTypeBE>();
        }

        /// <summary>
        /// SubTypeName is filled from a SubTypes column of that exact name when lists are loaded.
        /// </summary>
        public string SubTypeName
        {
            get { return Rec.At(m_pbe).Get<string>("SubTypeName"); }
            set { Rec.At(m_pbe)["SubTypeName"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pbe);
        }
    }

    public unsafe partial class MSubTypeBO
    {
        public MSubTypeBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pBO = Rec.New<SubTypeBO>();
        }

        /// <summary>
        /// The subtypes in the database; with cache true, the list kept from an earlier call.
        /// </summary>
        public List<MSubTypeBE> GetSubTypeList(bool cache)
        {
            // Each call makes new MSubTypeBE wrappers, each owning a native record of its own,
            // even when the rows come from the cache; the caller owns and disposes them.
            return MTWinDBBO.ListOf(m_pBO, "SELECT * FROM SubTypes", cache, () => new MSubTypeBE(), be => (IntPtr)be.GetUnmanagedData());
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateSubType(MSubTypeBE be, bool create)
        {
            // Subtypes added with create true and no ID get a GUID string as their ID.
            return MTWinDBBO.Instance().Update("SubTypes", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pBO);
        }
    }

    public unsafe partial class MTechBE
    {
        public MTechBE()
        {
            m_pTech = Rec.New<TechBE>();
        }

        /// <summary>
        /// FirstName and LastName are separate keys; each is saved only if Techs has a column of
        /// that name.
        /// </summary>
        public string FirstName
        {
            get { return Rec.At(m_pTech).Get<string>("FirstName"); }
            set { Rec.At(m_pTech)["FirstName"] = value; }
        }

        public string LastName
        {
            get { return Rec.At(m_pTech).Get<string>("LastName"); }
            set { Rec.At(m_pTech)["LastName"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTech);
        }
    }

    public unsafe partial class MTechBO
    {
        public MTechBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pTechBO = Rec.New<TechBO>();
        }

        /// <summary>
        /// The techs in the database; with cache true, the list kept from an earlier call.
        /// </summary>
        public List<MTechBE> GetTechList(bool cache)
        {
            // The cache key is the SQL text itself, so each business object keeps at most one
            // cached list per query string.
            return MTWinDBBO.ListOf(m_pTechBO, "SELECT * FROM Techs", cache, () => new MTechBE(), be => (IntPtr)be.GetUnmanagedData());
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateTech(MTechBE be, bool create)
        {
            // Techs rows are matched on ID only; the other columns play no part in finding the
            // row.
            return MTWinDBBO.Instance().Update("Techs", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTechBO);
        }
    }

    public unsafe partial class MSystemBE
    {
        public MSystemBE()
        {
            m_pSystem = Rec.New<SystemBE>();
        }

        public string Name
        {
            get { return Rec.At(m_pSystem).Get<string>("Name"); }
            // Name is the key both Update and ListOf go by for the Systems table.
            set { Rec.At(m_pSystem)["Name"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pSystem);
        }
    }

    public unsafe partial class MSystemBO
    {
        public MSystemBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pSystemBO = Rec.New<SystemBO>();
        }

        /// <summary>
        /// The systems in the database; with cache true, the list kept from an earlier call.
        /// </summary>
        public List<MSystemBE> GetSystemList(bool cache)
        {
            // SELECT * means every column of Systems is copied into each new MSystemBE record,
            // including columns with no property here.
            return MTWinDBBO.ListOf(m_pSystemBO, "SELECT * FROM Systems", cache, () => new MSystemBE(), be => (IntPtr)be.GetUnmanagedData());
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateSystem(MSystemBE be, bool create)
        {
            // Saving a listed system updates its row by ID; the cached list in the business object
            // is not refreshed by it.
            return MTWinDBBO.Instance().Update("Systems", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pSystemBO);
        }
    }

    public unsafe partial class MSystemAppBE
    {
        /// <summary>
        /// MSystemAppBE's record starts empty and has no property defined here.
        /// </summary>
        public MSystemAppBE()
        {
            m_pAppBE = Rec.New<SystemAppBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBE);
        }
    }

    public unsafe partial class MSystemAppBO
    {
        public MSystemAppBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pAppBO = Rec.New<SystemAppBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBO);
        }
    }

    public unsafe partial class MTechAppBE
    {
        /// <summary>
        /// MTechAppBE likewise declares no property, so its record receives values only from other
        /// code.
        /// </summary>
        public MTechAppBE()
        {
            m_pAppBE = Rec.New<TechAppBE>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBE);
        }
    }

    public unsafe partial class MTechAppBO
    {
        public MTechAppBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pAppBO = Rec.New<TechAppBO>();
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pAppBO);
        }
    }

    public unsafe partial class MTestTypeBE
    {
        public MTestTypeBE()
        {
            m_pTestType = Rec.New<TestTypeBE>();
        }

        /// <summary>
        /// Name must match a TestTypes column to be written by Update or filled by ListOf.
        /// </summary>
        public string Name
        {
            get { return Rec.At(m_pTestType).Get<string>("Name"); }
            set { Rec.At(m_pTestType)["Name"] = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pTestType);
        }
    }

    public unsafe partial class MTestTypeBO
    {
        public MTestTypeBO(string currentUserGuid)
        {
            m_CurrentUserGuid = currentUserGuid;
            m_pTestTypeBO = Rec.New<TestTypeBO>();
        }

        /// <summary>
        /// The testtypes in the database; with cache true, the list kept from an earlier call.
        /// </summary>
        public List<MTestTypeBE> GetTestTypeList(bool cache)
        {
            // As for the other lists, cache true on the first call stores the rows, and any later
            // call with cache true returns wrappers built from those stored rows.
            return MTWinDBBO.ListOf(m_pTestTypeBO, "SELECT * FROM TestTypes", cache, () => new MTestTypeBE(), be => (IntPtr)be.GetUnmanagedData());
        }

        /// <summary>
        /// Writes the record over the stored one with its ID; a new one is added only with create.
        /// </summary>
        public int UpdateTestType(MTestTypeBE be, bool create)
        {
            // Test types with an ID that the table lacks are inserted only when create is true;
            // otherwise 0 comes back and nothing is written.
            return MTWinDBBO.Instance().Update("TestTypes", Rec.At(be.GetUnmanagedData()), create);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only this business object's record is freed here; rows it cached live inside that
            // record, and the wrappers built from them own separate records.
            Rec.Free(ref m_pTestTypeBO);
        }
    }

}
