/*
 * Defines shared text labels and a data holder for the managed side. One class exposes static
 * string keys for patient, study, referral and status fields. The other carries one study's
 * display values as public fields.
 */
using System;

namespace ManagedTWinData
{
   /// <summary>
   /// Holds only static members and its constructor does nothing, so the labels are read through
   /// the class name.
   /// </summary>
   public class MTWinConstants
   {
      public MTWinConstants()
      {
      }

      #region Class Constants

      /// <summary>
      /// Keys come in groups: patient demographics, patient lists and sleep statistics, then sex,
      /// ID type and physician.
      /// </summary>
      public static String kDemographics = "Demographics";
      public static string kLastName = "Last Name";
      public static string kFirstName = "First Name";
      public static string kID = "ID";
      public static string kDOB = "Date of Birth";
      public static string kMedRcdNumber = "Medical Record #";

      public static string kPatients = "Patients";
      public static string kSleepStats = "Sleep Stats";
      public static string kPatientID = "PatientID";
      public static string kPatientGuid = "PatientGuid";

      public static string kSex = "Sex";
      public static string kIDType = "ID Type";
      public static string kPhysician = "Physician";

      public static string kEEGStudies = "EEG Studies";
      public static string kLogbook = "Logbook";

      public static string kTypeOfTest = "Type of Test";
      public static string kStartDateTime = "Start Date Time";
      public static string kEndDateTime = "End Date Time";
      public static string kTestNumber = "Test Number";
      public static string kProcedureCode = "Procedure Code";
      public static string kMessageCode = "Message Code";
      public static string kOrderNumber = "Order Number";
      public static string kTestSite = "Test Site";
      public static string kRoomNumber = "Room Number";
      public static string kTechName = "Tech Name";
      public static string kClinical = "Clinical";
      public static string kDiagnosis = "Diagnosis";

      public static string kReferral = "Referral";
      public static string kReferFName = "Refer First Name";
      public static string kReferLName = "Refer Last Name";

      /// <summary>
      /// These five status words are plain strings, so any comparison against them must match their
      /// exact capitalised spelling.
      /// </summary>
      public static string kPending = "Pending";
      public static string kCorrected = "Corrected";
      public static string kFinalized = "Finalized";
      public static string kCancelled = "Cancelled";
      public static string kProcessed = "Processed";

      #endregion Class Constants
   }

   /// <summary>
   /// Plain container with public fields and no behaviour. Dates and the reviewed value are kept as
   /// strings, so callers do any parsing.
   /// </summary>
   public class MStudyTreeViewData
   {
      public string testType;
      public string technician;
      public string reviewed;
      public string startDate;
      public string studyGuid;
      public string testNumber;
      public string endDate;
      /// <summary>
      /// Unset booleans default to false and unset strings to null.
      /// </summary>
      public bool hasReport;
      public bool createdByHL7;     
   }
}
