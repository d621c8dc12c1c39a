/*
 * Assigns fixed numbers to interface text: a small set of group numbers, and one large enum of
 * menu and scheduling text numbers. The menu numbers run without gaps from 0 to 143, then restart
 * at 5000 for scheduling entries up to 5035, followed by a closing marker at 5036. Every number is
 * written out explicitly, so adding, removing or reordering members never shifts the others, and
 * code that stores or compares the raw integers keeps matching. Neither enum holds state or
 * behavior.
 */

namespace ManagedTWinDAL
{
    /// <summary>
    /// Five group numbers, 0 to 4, with no gaps; any other int cast to this type still compiles but
    /// matches no member, so Enum.IsDefined returns false for it.
    /// </summary>
    public enum tag_TWinIDs
    {
        kSZIDG_MENU			= 0,
        kSZIDG_DEVICE		= 1,
        kSZIDG_GEN			= 2,
        kSZIDG_DB			= 3,
        kSZIDG_ERROR		= 4
    }
    /// <summary>
    /// Every number is unique across the whole enum, so a single switch can tell all entries apart;
    /// two members sharing a number would compare equal.
    /// </summary>
    public enum tag_TWinMenuIDs
    {
        kSZID_FILE			= 0,
        kSZID_NEW_DATABASE_DLL = 1,
        kSZID_REVIEW_DLL	= 2,
        kSZID_ASANALYSIS_DLL	= 3,
        kSZID_PATEXP_REV_DLL	= 4,
        kSZID_PATEXP_REC_DLL	= 5,
        kSZID_PLUS_DLL		= 6,
        kSZID_FSPECT_DLL		= 7,
        kSZID_PMAP_DLL		= 8,
        kSZID_SZACREV_DLL	= 9,
        kSZID_TIMELINE_DLL	= 10,
        kSZID_AVIDEO_DLL		= 11,
        kSZID_TWPL_DLL		= 12,
        kSZID_GENREP_DLL		= 13,
        kSZID_FZLPA_DLL		= 14,
        kSZID_SLPRPT_DLL		= 15,
        kSZID_TWINAVIRECORDER_DLL	= 16,
        kSZID_SZACDETECTOR_DLL	= 17,
        kSZID_NURSESTATIONALARM_DLL = 18,
        kSZID_SLEEPCHECKER_DLL	= 19,

        kSZID_VIEW			= 20,
        kSZID_TOOLS			= 21,
        kSZID_HELP			= 22,
        kSZID_PROFMAN		= 23,
        kSZID_EVENTMARKS		= 24,
        kSZID_EVENTNOTEXT	= 25,
        kSZID_EVENTNAMES		= 26,
        kSZID_EVENTPARAM		= 27,
        kSZID_COLORCODEDEVENTS	= 28,
        kSZID_NUMDCVALS		= 29,
        kSZID_DCMINMAXAVG	= 30,
        kSZID_NOTATIONS		= 31,
        kSZID_EEGLABELS		= 32,
        kSZID_STATUSBAR		= 33,
        kSZID_SETTINGS		= 34,
        kSZID_LANGUAGE		= 35,
        kSZID_ABOUT			= 36,
        kSZID_IMPORT		= 37,
        kSZID_AURA_WAR_FILE	= 38,
        kSZID_EDF_FILE		= 39,
        kSZID_EXIT			= 40,

        /// <summary>
        /// Languages take 41 to 45 in a row, so the check id &gt;= kSZID_ENGLISH &amp;&amp; id
        /// &lt;= kSZID_SPANISH selects exactly these five as long as nothing is inserted between
        /// them.
        /// </summary>
        kSZID_ENGLISH		= 41,
        kSZID_FRENCH			= 42,
        kSZID_GERMAN			= 43,
        kSZID_ITALIAN		= 44,
        kSZID_SPANISH		= 45,

        kSZID_WINDOW			= 46,
        kSZID_TILE_SIB_HORZ	= 47,
        kSZID_TILE_SIB_VERT	= 48,
        kSZID_ROTATE			= 49,
        kSZID_TILE			= 50,
        kSZID_TILE_HORZ		= 51,
        kSZID_TILE_VERT		= 52,
        kSZID_CASCADE		= 53,
        kSZID_CLOSE_ALL		= 54,
        kSZID_ANALYSIS		= 55,
        kSZID_CREATEREPORT	= 56,

        kSZID_COMMENTS		= 57,
        kSZID_LABEL_POSITION	= 58,
        kSZID_ONWAVEFORM	= 59,
        kSZID_OFFWAVEFORM	= 60,
        kSZID_EVENTS_OVER_TRACES	= 61,
        kSZID_ADD_FIELD		= 62,
        kSZID_DELETE_FIELD	= 63,
        kSZID_DIFFERENTIAL_CHANNEL = 64,
        kSZID_UPDATE_SET_FROM_DB = 65,
        kSZID_UNSELECT_DEFAULT = 66,
        kSZID_SELECT_DEFAULT = 67,
        kSZID_DEACTIVATE_SET = 68,
        kSZID_ADD_SET_FROM_DB = 69,
        kSZID_CANCEL		= 70,
        kSZID_EDIT_DB_RECORDS = 71,
        kSZID_REMOVE_FROM_DB = 72,
        kSZID_ADD_TO_DB		= 73,
        kSZID_CUT			= 74,
        kSZID_COPY			= 75,
        kSZID_PASTE			= 76,
        kSZID_DELETE		= 77,
        kSZID_SHOW_LINKS		= 78,
        kSZID_RESCAN_FILES	= 79,
        kSZID_CLEAR_REVIEW_FLAG = 80,
        kSZID_VIEW_SUBFOLDERS = 81,
        kSZID_FIND_ALL_FILES	= 82,
        kSZID_DELETE_EVENT	= 83,
        kSZID_DELETE_DETECTION = 84,
        kSZID_DELETE_NOTATION = 85,
        kSZID_SAVE_DETECTION = 86,
        kSZID_SELECT_CHANNELS = 87,
        /// <summary>
        /// kSZID_SAVE2 is 112 and kSZID_SAVE is 92, so the two compare unequal and need separate
        /// cases; kSZID_ABOUT2 (128) and kSZID_ABOUT (36), and kSZID_STATUS_BAR (123) and
        /// kSZID_STATUSBAR (33), behave the same way.
        /// </summary>
        kSZID_SAVE_CSA_LAYOUT = 88,
        kSZID_LOAD_CSA_LAYOUT = 89,
        kSZID_PROC_ALL_DATA	= 90,
        kSZID_RUN_RT_ONLY	= 91,
        kSZID_SAVE			= 92,
        kSZID_SAVE_AS		= 93,
        kSZID_SET_DEFAULT	= 94,
        kSZID_CONTINUE		= 95,
        kSZID_ABOUT_MONTAGE_EDITOR	= 96,
        kSZID_BY_PATIENT		= 97,
        kSZID_BY_SOMETHING	= 98,
        kSZID_VIDEO			= 99,
        kSZID_IMAGING		= 100,
        kSZID_BY_STATUS2		= 101,
        kSZID_ARCHIVE_JOB	= 102,
        kSZID_NEW_ARCHIVE_JOB	= 103,
        kSZID_RM_FROM_ARCHIVE_JOB	= 104,
        kSZID_STATUS_ARCHIVED_JOB	= 105,
        kSZID_TERMINATE_RECORD	= 106,
        kSZID_ADD_TO_ARCHIVE_JOB	= 107,
        kSZID_BREAK_LING		= 108,
        kSZID_MAKE_LINK		= 109,
        kSZID_USE_RECORD_MONTAGE		= 110,
        kSZID_OPEN		= 111,
        kSZID_SAVE2		= 112,
        kSZID_IMPORT_SET_FILE		= 113,
        kSZID_EXPORT_SET_FILE		= 114,
        kSZID_PRINT		= 115,
        kSZID_COPY_MONTAGE		= 116,
        kSZID_PASTE_MONTAGE		= 117,
        kSZID_NEW_SET		= 118,
        kSZID_NEW_MONTAGE		= 119,
        kSZID_INSERT_CHANNEL		= 120,
        kSZID_DELETE_CHANNEL		= 121,
        kSZID_TOOLBAR		= 122,
        kSZID_STATUS_BAR		= 123,
        kSZID_TOPO_VIEW		= 124,
        kSZID_SHOW_INPUTS		= 125,
        kSZID_SHOW_DC_INPUTS		= 126,
        kSZID_SHOW_OUTPUTS		= 127,
        kSZID_ABOUT2		= 128,
        kSZID_PROPERTIES		= 129,
        kSZID_SHOW_WATERMARKS		= 130,
        kSZID_MONTAGE_SAVE_AS		= 131,
        kSZID_DELETE_SELECTED_ITEMS		= 132,
        kSZID_SHOW_WATERMARKS_FULL		= 133,
        kSZID_DISABLE_WATERMARKS		= 134,
        kSZID_IMPORT_FROM_TREA		= 135,
        kSZID_SCHEDULE_A_TREA_RECORDING		= 136,
        kSZID_DELETE_TREA_RECORDINGS		= 137,
        kSZID_IMPORT_A_TREA_RECORDING		= 138,
        kSZID_TREA_MAINTENANCE		= 139,
        kSZID_CANCEL_SCHEDULED_TREA_RECORDING		= 140,
        kSZID_VIEW_CHANGE_TREA_PASSWORD		= 141,
        kSZID_START_PERSYST		= 142,
        /// <summary>
        /// At 143 this is the highest menu number; 144 through 4999 are unassigned.
        /// </summary>
        kSZID_TREA_STATUS			= 143,


        /// <summary>
        /// Scheduling starts at 5000, so a single test for 5000 or more sets these entries apart,
        /// and new menu entries placed below 5000 cannot collide with them.
        /// </summary>
        kSZID_SCHEDNEWAPPOINTMENT	= 5000,
        kSZID_SCHEDNEWPATIENT		= 5001,
        kSZID_SCHEDPRINT			= 5002,
        kSZID_SCHEDEDIT				= 5003,
        kSZID_SCHEDFIND				= 5004,

        kSZID_SCHEDDAY				= 5005,
        kSZID_SCHEDWEEK				= 5006,
        kSZID_SCHEDMONTH			= 5007,
        kSZID_SCHEDGOTODATE			= 5008,

        kSZID_SCHEDADMIN			= 5009,
        kSZID_SCHEDMANAGEPATIENTS	= 5010,
        kSZID_SCHEDMANAGETECHS		= 5011,
        kSZID_SCHEDMANAGESYSTEMS	= 5012,
        kSZID_SCHEDMANAGELOCATIONS	= 5013,
        kSZID_SCHEDMANAGEFACILITY	= 5014,
        kSZID_SCHEDPURGEAPPOINTMENTS	= 5015,
        kSZID_SCHEDADDNEWSUBTYPE	= 5016,
        kSZID_SCHEDMANAGESUBTYPES	= 5017,

        /// <summary>
        /// Each view's view, button and tooltip numbers are consecutive, for example 5021, 5022 and
        /// 5023 for the standard view, so every tooltip is its button number plus one, just as with
        /// 5018 and 5019.
        /// </summary>
        kSZID_SCHED_TODAY_BUTTON	= 5018,
        kSZID_SCHED_TODAY_BUTTON_TOOLTIP	= 5019,
        kSZID_SCHED_SHOW_ALL_BUTTON	= 5020,
        kSZID_SCHED_STANDARD_VIEW	= 5021,
        kSZID_SCHED_STANDARD_VIEW_BUTTON	= 5022,
        kSZID_SCHED_STANDARD_VIEW_BUTTON_TOOLTIP = 5023,
        kSZID_SCHED_TECHDATE_VIEW	= 5024,
        kSZID_SCHED_TECHDATE_VIEW_BUTTON = 5025,
        kSZID_SCHED_TECHDATE_VIEW_BUTTON_TOOLTIP = 5026,
        kSZID_SCHED_DATETECH_VIEW	= 5027,
        kSZID_SCHED_DATETECH_VIEW_BUTTON = 5028,
        kSZID_SCHED_DATETECH_VIEW_BUTTON_TOOLTIP = 5029,
        kSZID_SCHED_LOCATIONDATE_VIEW	= 5030,
        kSZID_SCHED_LOCATIONDATE_VIEW_BUTTON = 5031,
        kSZID_SCHED_LOCATIONDATE_VIEW_BUTTON_TOOLTIP = 5032,
        kSZID_SCHED_DATELOCATION_VIEW	= 5033,
        kSZID_SCHED_DATELOCATION_VIEW_BUTTON = 5034,
        kSZID_SCHED_DATELOCATION_VIEW_BUTTON_TOOLTIP = 5035,
        
        /// <summary>
        /// One past the highest entry, 5035, so a loop from kSZID_SCHEDNEWAPPOINTMENT up to but not
        /// including this value visits all 36 scheduling numbers, while a loop starting at 0 would
        /// also pass through the unassigned range.
        /// </summary>
        kSZID_LAST					= 5036


    };
}
