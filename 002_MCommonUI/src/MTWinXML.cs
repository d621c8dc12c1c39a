/*
 * Converts one patient study between the database business objects and an XML file. The export
 * walks a patient's EEG studies with a cursor. Under a TwinStudy root it writes the patient
 * groups, the chosen EEG study, one video recording and the stored report rows, as Study.xml in
 * the study file's directory. The import opens such a file with OpenXML, then ReadXMLIntoReport
 * streams it once and rebuilds only the report rows, skipping the Patient, Logbook, EEGData and
 * VideoData sections. Failures are shown in message boxes and returned as false or an empty list
 * rather than thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using ManagedTWinDAL;
using ManagedTWinData;

namespace MCommonUI
{
    /// <summary>
    /// m_xmlr and m_bOpen are the only instance state and serve only the import path; the export
    /// methods keep nothing between calls.
    /// </summary>
    public class MTWinXML {
        /// <summary>
        /// Section names shared by both directions: the export writes Patient, EEGData and
        /// VideoData, the import skips all four, and kLogbookSec also names the group holding
        /// Filename and RecordID.
        /// </summary>
        private const string kPatientSec = "Patient";
        private const string kLogbookSec = "Logbook";
        private const string kEEGSec = "EEGData";
        private const string kVideoSec = "VideoData";
        /// <summary>
        /// Text that marks a missing value; on import it becomes the empty sentinel of the field's
        /// type.
        /// </summary>
        private const string kNA = "N/A";
        private const int kCurReportXMLVersion = 1;
        /// <summary>
        /// Forward-only reader built by OpenXML; ReadXMLIntoReport consumes it in a single pass.
        /// </summary>
        private XmlTextReader m_xmlr;
        private bool m_bOpen;

        //constructors
        public MTWinXML()
        {
        }

        /// <summary>
        /// The copy shares the same reader object, so reading or closing through either instance
        /// advances or closes it for both.
        /// </summary>
        public MTWinXML(MTWinXML existing)
        {
            m_bOpen = existing.m_bOpen;
            m_xmlr = existing.m_xmlr;
        }

        //public Functions
        public bool OpenXML(String path)
        {
            // m_bOpen only records that the reader object was built; the file's contents are
            // checked only as ReadXMLIntoReport reads it.
            m_bOpen = false;
            m_xmlr = new XmlTextReader(path);
            // Whitespace nodes are dropped so the read loop does not have to step over them
            // between tags.
            m_xmlr.WhitespaceHandling = WhitespaceHandling.None;
            // A null XmlResolver keeps the reader from fetching external DTDs or entities the file
            // refers to.
            m_xmlr.XmlResolver = null;
            m_bOpen = true;
            return m_bOpen;
        }

        /// <summary>
        /// Finds the EEG study whose Logbook RecordID equals strStudyGuid by an exact,
        /// case-sensitive string comparison and exports it. Returns false without a message when no
        /// study matches.
        /// </summary>
        public bool ShadowFileOneStudy(string userID, String strPatGuid, String strStudyGuid)
        {
            string strFileName = string.Empty;

            try
            {
                bool bFoundMe = false;

                MPatientBO patientBO = new MPatientBO(userID);
                MPatientBE patientBE = patientBO.GetPatient(strPatGuid , true);

                // Both cursors are reset first because ExportStudyToXML reads the study under the
                // EEG cursor and the recording under the video cursor.
                patientBE.FirstEEGStudy();
                patientBE.FirstVideoRecordingStudy();
                while (patientBE.IsLastEEGStudy() == false)
                {
                    MGroupFieldSet gData = patientBE.CurrentEEGStudy();
                    MTWinFieldData fData = gData.GetData(kLogbookSec, "Filename");

                    // The file name is read before the RecordID test, so after the break it holds
                    // the matching study's path.
                    strFileName = new string(fData.StrValue.ToCharArray());


                    fData = gData.GetData(kLogbookSec, "RecordID");
                    if (fData.StrValue == strStudyGuid)
                    {
                        bFoundMe = true;
                        // Leaving here keeps the EEG cursor on the match, which ExportStudyToXML
                        // reads through CurrentEEGStudy.
                        break;
                    }

                    patientBE.NextEEGStudy();
                }

                if (bFoundMe)
                {
                    // Keeps the directory and replaces the file name, so D:\Data\rec.eeg becomes
                    // D:\Data\Study.xml. A name with no backslash gives LastIndexOf -1, so
                    // Remove(0) empties it and the result is just Study.xml, relative to the
                    // current directory.
                    strFileName = strFileName.Remove(strFileName.LastIndexOf("\\") + 1);
                    strFileName += "Study.xml";

                    // ExportStudyToXML shows its own message on failure, so the catch below mostly
                    // sees errors from loading the patient or reading the logbook fields.
                    bFoundMe = ExportStudyToXML(userID, strFileName, patientBE);
                }

                patientBO.Dispose();

                return bFoundMe;
            }
            catch (Exception)
            {
                // strFileName holds the last value read: the study's own file, the Study.xml path,
                // or empty if the failure came before any study.
                string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_SHADOWFILEFAILED, (int)tag_TWinIDs.kSZIDG_ERROR);
                string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_CREATESHADOWFILE, (int)tag_TWinIDs.kSZIDG_ERROR);
                MessageBox.Show(str1 + strFileName, str2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Exports every EEG study of the patient, each to Study.xml in its own file's directory.
        /// Studies whose files share a directory write the same path, and the later one replaces
        /// the earlier.
        /// </summary>
        public bool ShadowFileAllStudy(string userID, String strPatGuid)
        {
            string strFileName = string.Empty;

            try
            {
                bool bFoundMe = false;
                bool bAllExported = true;

                MPatientBO patientBO = new MPatientBO(userID);
                MPatientBE patientBE = patientBO.GetPatient(strPatGuid, true);

                patientBE.FirstEEGStudy();
                // The video cursor is set once and not advanced in the loop, so every exported
                // study gets the recording it points at.
                patientBE.FirstVideoRecordingStudy();
                while (patientBE.IsLastEEGStudy() == false)
                {
                    MGroupFieldSet gData = patientBE.CurrentEEGStudy();
                    MTWinFieldData fData = gData.GetData(kLogbookSec, "Filename");

                    strFileName = new string(fData.StrValue.ToCharArray());

                    strFileName = strFileName.Remove(strFileName.LastIndexOf("\\") + 1);
                    strFileName += "Study.xml";

                    // The non-short-circuit &= still calls ExportStudyToXML after an earlier
                    // failure. One failed study makes the result false without stopping the rest.
                    bAllExported &= ExportStudyToXML(userID, strFileName, patientBE);

                    bFoundMe = true;
                    patientBE.NextEEGStudy();
                }
                patientBO.Dispose();

                // False when the patient has no EEG studies or any export failed; three studies
                // with one failure give true && false = false.
                return bFoundMe && bAllExported;
            }
            catch (Exception)
            {
                string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_SHADOWFILEFAILED, (int)tag_TWinIDs.kSZIDG_ERROR);
                string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_CREATESHADOWFILE, (int)tag_TWinIDs.kSZIDG_ERROR);
                MessageBox.Show(str1 + strFileName, str2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Writes the study under pbe's current EEG and video cursors to path, replacing any
        /// existing file; the caller must position the EEG cursor first. Sections come in a fixed
        /// order: Patient, EEGData, VideoData, then one element per report section. Fields sit at
        /// depth 2 with their values as depth-3 text, the layout ReadXMLIntoReport expects.
        /// </summary>
        public bool ExportStudyToXML(string userID, String path, MPatientBE pbe)
        {
            try
            {
                // Disposing the writer at the end of the using block flushes and closes the file,
                // also when an exception leaves the block.
                using (XmlWriter writer = XmlWriter.Create(path))
                {
                    writer.WriteStartElement("TwinStudy");
                    //LOGBOOK
                    MGroupFieldSet gData = pbe.CurrentEEGStudy();
                    MTWinFieldData fData = gData.GetData(kLogbookSec, "RecordID");
                    // Parsing RecordID as a Guid throws into the catch for any value that is not a
                    // Guid. recID later selects the report rows by its ToString form.
                    Guid recID = new Guid(fData.StrValue);
                    writer.WriteAttributeString("RecordID", fData.StrValue);

                    fData = pbe.GetData("Demographics", "PatientID");
                    writer.WriteAttributeString("PatientID", fData.StrValue);

                    // This second business object only turns group IDs into names; it is disposed
                    // after the video section.
                    MPatientBO currentPSGPatient = new MPatientBO(userID);

                    //PATIENT
                    pbe.FirstGroup();
                    // Each patient group becomes a child element named after the group, with
                    // XmlConvert.EncodeName escaping characters not allowed in XML names.
                    writer.WriteStartElement(kPatientSec);
                    // The group cursor moves by FirstGroup and NextGroup while j only counts
                    // GroupCount steps, so CurrentGroup and CurrentGroupID must be read before
                    // NextGroup.
                    for (int j = 0; j < pbe.GroupCount(); j++)
                    {
                        Dictionary<int, MTWinFieldData> dictDataGroup = pbe.CurrentGroup();
                        string safeSectionName = XmlConvert.EncodeName(currentPSGPatient.GetGroupName(pbe.CurrentGroupID()));
                        writer.WriteStartElement(safeSectionName);

                        foreach (KeyValuePair<int, MTWinFieldData> kvp in dictDataGroup)
                        {
                            // Field names become element names: spaces, '(', ':' and ')' are
                            // removed, '#' becomes Num and Fld_ is prefixed, so 'Bed # (a:b)' ends
                            // as Fld_BedNumab. EncodeName escapes whatever is still illegal, and
                            // the unchanged name goes into DisplayName.
                            String strFieldName = kvp.Value.Field.Name;
                            strFieldName.Trim();
                            while (strFieldName.Contains(" "))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(' '), 1);
                            while (strFieldName.Contains("("))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf('('), 1);
                            while (strFieldName.Contains(":"))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(':'), 1);
                            while (strFieldName.Contains(")"))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(')'), 1);
                            strFieldName = strFieldName.Replace("#", "Num");
                            // The Fld_ prefix keeps the element name valid even when the field
                            // name starts with a digit.
                            strFieldName = "Fld_" + strFieldName;
                            writer.WriteStartElement(XmlConvert.EncodeName(strFieldName));
                            writer.WriteAttributeString("DisplayName", kvp.Value.Field.Name);
                            // Patient values are written whatever their IsNull state, while the
                            // EEG and video loops below leave null fields as elements with no
                            // text.
                            writer.WriteString(kvp.Value.StrValue);
                            writer.WriteEndElement();
                        }
                        pbe.NextGroup();
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    //EEGStudy
                    writer.WriteStartElement(kEEGSec);
                    // The same group walk and name mangling as the patient block, applied to the
                    // groups of the current EEG study.
                    gData.FirstGroup();
                    for (int j = 0; j < gData.GroupCount(); j++)
                    {
                        Dictionary<int, MTWinFieldData> dictDataGroup = gData.CurrentGroup();
                        string safeSectionName = XmlConvert.EncodeName(currentPSGPatient.GetGroupName(gData.CurrentGroupID()));
                        writer.WriteStartElement(safeSectionName);

                        foreach (KeyValuePair<int, MTWinFieldData> kvp in dictDataGroup)
                        {
                            String strFieldName = kvp.Value.Field.Name;
                            strFieldName.Trim();
                            while (strFieldName.Contains(" "))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(' '), 1);
                            while (strFieldName.Contains("("))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf('('), 1);
                            while (strFieldName.Contains(":"))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(':'), 1);
                            while (strFieldName.Contains(")"))
                                strFieldName = strFieldName.Remove(strFieldName.IndexOf(')'), 1);
                            strFieldName = strFieldName.Replace("#", "Num");
                            strFieldName = "Fld_" + strFieldName;
                            writer.WriteStartElement(XmlConvert.EncodeName(strFieldName));
                            writer.WriteAttributeString("DisplayName", kvp.Value.Field.Name);
                            if (kvp.Value.IsNull == false)
                            {
                                writer.WriteString(kvp.Value.StrValue);
                            }
                            writer.WriteEndElement();
                        }
                        gData.NextGroup();
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                    //VideoStudy
                    writer.WriteStartElement(kVideoSec);
                    // The video block runs only when the video cursor is not at its end; otherwise
                    // VideoData is written empty.
                    if (!pbe.IsLastVideoRecordingStudy())
                    {
                        // Any exception while writing video groups is swallowed, so the export
                        // goes on to the report rows.
                        try
                        {
                            gData = pbe.CurrentVideoRecordingStudy();
                            gData.FirstGroup();
                            for (int j = 0; j < gData.GroupCount(); j++)
                            {
                                Dictionary<int, MTWinFieldData> dictDataGroup = gData.CurrentGroup();
                                string safeSectionName = XmlConvert.EncodeName(currentPSGPatient.GetGroupName(gData.CurrentGroupID()));
                                writer.WriteStartElement(safeSectionName);

                                foreach (KeyValuePair<int, MTWinFieldData> kvp in dictDataGroup)
                                {
                                    String strFieldName = kvp.Value.Field.Name;
                                    strFieldName.Trim();
                                    while (strFieldName.Contains(" "))
                                        strFieldName = strFieldName.Remove(strFieldName.IndexOf(' '), 1);
                                    while (strFieldName.Contains("("))
                                        strFieldName = strFieldName.Remove(strFieldName.IndexOf('('), 1);
                                    while (strFieldName.Contains(":"))
                                        strFieldName = strFieldName.Remove(strFieldName.IndexOf(':'), 1);
                                    while (strFieldName.Contains(")"))
                                        strFieldName = strFieldName.Remove(strFieldName.IndexOf(')'), 1);
                                    strFieldName = strFieldName.Replace("#", "Num");
                                    strFieldName = "Fld_" + strFieldName;
                                    writer.WriteStartElement(XmlConvert.EncodeName(strFieldName));
                                    writer.WriteAttributeString("DisplayName", kvp.Value.Field.Name);
                                    if (kvp.Value.IsNull == false)
                                    {
                                        writer.WriteString(kvp.Value.StrValue);
                                    }
                                    writer.WriteEndElement();
                                }
                                gData.NextGroup();
                                writer.WriteEndElement();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    writer.WriteEndElement();
                    currentPSGPatient.Dispose();

                    // Report rows are fetched by record ID and written after the three data
                    // sections, each section name becoming a depth-1 element.
                    MReportBO currRep = new MReportBO(userID);
                    List<MReportBE> listRep = currRep.GetReport(recID.ToString());
                    currRep.Dispose();

                    String strCurSec = string.Empty;
                    // Rows are grouped by runs of equal SectionName: sections A, A, B give an A
                    // element with two fields and a B element with one, while A, B, A gives two
                    // separate A elements.
                    foreach (MReportBE item in listRep)
                    {
                        if (strCurSec != item.SectionName)
                        {
                            // The empty string means no section is open yet, so the first row
                            // opens one without closing anything.
                            if (strCurSec != string.Empty)
                            {
                                writer.WriteEndElement();   // close the old section, don't worry about top level
                            }
                            writer.WriteStartElement(item.SectionName);
                            strCurSec = item.SectionName;
                        }
                        // Section and field names are written without EncodeName, so a name that
                        // is not a valid XML name makes the writer throw into the catch.
                        writer.WriteStartElement(item.Name);
                        writer.WriteAttributeString("DisplayName", item.DisplayName);
                        // The Type attribute written here is the text ReadXMLIntoReport maps back
                        // to a type code; Dmy is written as Date.
                        switch (item.Type)
                        {
                            case (int)MReportBE.reportTypes.Float:
                                writer.WriteAttributeString("Type", "Float");
                                writer.WriteString(item.FloatFld.ToString());
                                break;
                            case (int)MReportBE.reportTypes.Integer:
                                writer.WriteAttributeString("Type", "Integer");
                                writer.WriteString(item.IntegerFld.ToString());
                                break;
                            case (int)MReportBE.reportTypes.String:
                                writer.WriteAttributeString("Type", "String");
                                writer.WriteString(item.StringFld);
                                break;
                            case (int)MReportBE.reportTypes.Time:
                                writer.WriteAttributeString("Type", "Time");
                                // Times and dates use the current culture's short formats, and the
                                // import parses them with Convert.ToDateTime, which is also
                                // culture-dependent.
                                writer.WriteString(item.DateTimeFld.ToShortTimeString());
                                break;
                            case (int)MReportBE.reportTypes.Dmy:
                                writer.WriteAttributeString("Type", "Date");
                                writer.WriteString(item.DateTimeFld.ToShortDateString());
                                break;
                            case (int)MReportBE.reportTypes.Datetime:
                                writer.WriteAttributeString("Type", "DateTime");
                                writer.WriteString(item.DateTimeFld.ToString());
                                break;
                            // Other type codes get neither a Type attribute nor text;
                            // ReadXMLIntoReport rejects such an element as a missing type.
                            default:
                                break;
                        }
                        writer.WriteEndElement();
                    }
                    // Only a non-empty list leaves a section open; the next call closes the
                    // TwinStudy root.
                    if (listRep.Count > 0)
                        writer.WriteEndElement();   // close the last report section

                    writer.WriteEndElement();
                }
            }
            catch (Exception)
            {
                string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_SHADOWFILEFAILED, (int)tag_TWinIDs.kSZIDG_ERROR);
                string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_CREATESHADOWFILE, (int)tag_TWinIDs.kSZIDG_ERROR);
                MessageBox.Show(str1 + path, str2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Reached only when the whole document, report rows included, was written.
            return true;
        }

        public bool CloseXML()
        {
            // Needs a prior OpenXML; without it m_xmlr is null and this call throws.
            m_xmlr.Close();
            m_bOpen = false;
            return true;
        }

        public bool IsXMLOpen()
        {
            return m_bOpen;
        }

        /// <summary>
        /// Builds one MReportBE per report field. A depth-1 element not among the four data
        /// sections names the section, each depth-2 child becomes a row typed by its Type
        /// attribute, and its depth-3 text fills the typed value. An unknown type, unparsable value
        /// or structural error clears the list, so callers get all rows or none. Needs OpenXML
        /// first; a second call finds no nodes left and returns an empty list after the failure
        /// message.
        /// </summary>
        public List<MReportBE> ReadXMLIntoReport()
        {
            // These three element names get fixed display names in place of the file's DisplayName
            // attribute.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("PLMArousal", "LimbMvmt Arousal");
            dict.Add("PLMArousalIndex", "LimbMvmt Arousal Index");
            dict.Add("DesatMinREM", "Desaturation Minimum REM (%)");

            List<MReportBE> listRep;
            listRep = new List<MReportBE>();
            try
            {
                MReportBE rptBE = new MReportBE();
                Guid patID = Guid.Empty;
                Guid recID = Guid.Empty;
                int version = 0;
                int currElement = 0;
                int numReports = 0;
                string SectionName = string.Empty;
                // bOKToAdd starts true and is reset by every depth-1 element, so only fields
                // inside a report section are read.
                bool bOKToAdd = true;

                while (m_xmlr.Read())
                {
                    // The root supplies the patient and record Guids stamped on every row. A
                    // missing or malformed Guid throws into the outer catch.
                    if ((m_xmlr.NodeType == XmlNodeType.Element) && (m_xmlr.Depth == 0))
                    {
                        recID = new Guid(m_xmlr.GetAttribute("RecordID"));
                        patID = new Guid(m_xmlr.GetAttribute("PatientID"));
                        try
                        {
                            // A DocVersion that is not an integer ends the import with an
                            // old-version message and an empty list. A missing attribute gives
                            // null, which Convert.ToInt32 turns into 0.
                            version = Convert.ToInt32(m_xmlr.GetAttribute("DocVersion"));
                        }
                        catch (Exception)
                        {
                            string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLSLEEPIMPORT, (int)tag_TWinIDs.kSZIDG_ERROR);
                            string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLVERSIONOLD, (int)tag_TWinIDs.kSZIDG_ERROR);
                            MessageBox.Show(str2, str1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            listRep.Clear();
                            return listRep;
                        }
                        numReports++;
                    }
                    // This chain is tested after the root check, so the root element also falls
                    // into the bOKToAdd branch, where none of its depth tests match.
                    if ((m_xmlr.NodeType == XmlNodeType.EndElement) && (m_xmlr.Depth == 0))
                    {
                        numReports--;
                        //end of Report Section
                    }
                    else if ((m_xmlr.NodeType == XmlNodeType.Element) && (m_xmlr.Depth == 1))
                    {
                        // A self-closing section like <S/> has no end tag and is not counted, so
                        // currElement is 1 only while a non-empty section is open.
                        if (!m_xmlr.IsEmptyElement)
                            currElement++;
                        // The data sections switch row reading off; any other name starts a report
                        // section whose name goes on each row.
                        if (m_xmlr.Name == kPatientSec || m_xmlr.Name == kLogbookSec || m_xmlr.Name == kEEGSec
                            || m_xmlr.Name == kVideoSec)
                        {
                            bOKToAdd = false;   //Add only real report fields
                        }
                        else
                        {
                            SectionName = m_xmlr.Name;
                            bOKToAdd = true;
                        }
                    }
                    else if ((m_xmlr.NodeType == XmlNodeType.EndElement) && (m_xmlr.Depth == 1))
                    {
                        // Closing a section brings currElement back to 0 and clears SectionName.
                        currElement--;
                        SectionName = string.Empty;
                    }
                    else if (bOKToAdd)
                    {
                        // A field start creates a fresh row. For example, <Summary><Count
                        // DisplayName="N" Type="Integer">12</Count></Summary> gives Name Count,
                        // SectionName Summary and Type Integer, and the text node then sets
                        // IntegerFld to 12.
                        if ((m_xmlr.NodeType == XmlNodeType.Element) && (m_xmlr.Depth == 2) && (currElement == 1))
                        {
                            rptBE = new MReportBE();
                            rptBE.Name = m_xmlr.Name;
                            rptBE.PatientID = patID;
                            rptBE.RecordID = recID;
                            if (dict.ContainsKey(rptBE.Name))
                            {
                                rptBE.DisplayName = dict[rptBE.Name];
                            }
                            else
                            {
                                rptBE.DisplayName = m_xmlr.GetAttribute("DisplayName");
                            }
                            rptBE.SectionName = SectionName;
                            rptBE.XMLVersion = version;
                            string type = m_xmlr.GetAttribute("Type");
                            switch (type)
                            {
                                case "Float":
                                    rptBE.Type = (int)MReportBE.reportTypes.Float;
                                    break;
                                case "Integer":
                                    rptBE.Type = (int) MReportBE.reportTypes.Integer;
                                    break;
                                case "String":
                                    rptBE.Type = (int) MReportBE.reportTypes.String;
                                    break;
                                case "Time":
                                    rptBE.Type = (int) MReportBE.reportTypes.Time;
                                    break;
                                case "Date":
                                    rptBE.Type = (int) MReportBE.reportTypes.Dmy;
                                    break;
                                case "DateTime":
                                    rptBE.Type = (int) MReportBE.reportTypes.Datetime;
                                    break;
                                // A missing Type attribute gives null and lands here like any
                                // unknown text, stopping the import with an empty list.
                                default:
                                    string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLSLEEPIMPORT, (int)tag_TWinIDs.kSZIDG_ERROR);
                                    string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLTYPEMISSING, (int)tag_TWinIDs.kSZIDG_ERROR);
                                    MessageBox.Show(str2, str1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    listRep.Clear();
                                    return listRep;
                            }
                        }
                        // The row is added on the field's end tag, or at once for a self-closing
                        // field. A self-closing field never gets a text node, so its typed value
                        // keeps whatever MReportBE starts with.
                        if ((m_xmlr.NodeType == XmlNodeType.EndElement || m_xmlr.IsEmptyElement) && (m_xmlr.Depth == 2) && (currElement == 1))
                        {
                            listRep.Add(rptBE);
                        }
                        else if ((m_xmlr.NodeType == XmlNodeType.Text) && (m_xmlr.Depth == 3))
                        {
                            // Values are converted by the type set at the field's start. 'N/A' or
                            // empty text gives a sentinel: DateTime.MinValue for dates and times,
                            // -1 for numbers, the empty string for text. A Time such as 14:30
                            // parses to that time on the current date.
                            try
                            {
                                switch (rptBE.Type)
                                {
                                    case (int)MReportBE.reportTypes.Dmy:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.DateTimeFld = Convert.ToDateTime(m_xmlr.Value);
                                        else
                                            rptBE.DateTimeFld = DateTime.MinValue;
                                        break;
                                    case (int)MReportBE.reportTypes.Datetime:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.DateTimeFld = Convert.ToDateTime(m_xmlr.Value);
                                        else
                                            rptBE.DateTimeFld = DateTime.MinValue;
                                        break;
                                    case (int)MReportBE.reportTypes.Time:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.DateTimeFld = Convert.ToDateTime(m_xmlr.Value);
                                        else
                                            rptBE.DateTimeFld = DateTime.MinValue;
                                        break;
                                    case (int)MReportBE.reportTypes.Float:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.FloatFld = (float)Convert.ToDouble(m_xmlr.Value);
                                        else
                                            rptBE.FloatFld = -1.0;
                                        break;
                                    case (int)MReportBE.reportTypes.Integer:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.IntegerFld = Convert.ToInt32(m_xmlr.Value);
                                        else
                                            rptBE.IntegerFld = -1;
                                        break;
                                    case (int)MReportBE.reportTypes.String:
                                        if (m_xmlr.Value != kNA && m_xmlr.Value.Length > 0)
                                            rptBE.StringFld = m_xmlr.Value;
                                        else
                                            rptBE.StringFld = string.Empty;
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                // A value that does not parse for its type, like abc for Integer,
                                // ends the import with a type-mismatch message and an empty list.
                                string str1 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLSLEEPIMPORT, (int)tag_TWinIDs.kSZIDG_ERROR);
                                string str2 = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_XMLTYPEMISMATCH, (int)tag_TWinIDs.kSZIDG_ERROR);
                                MessageBox.Show(str2, str1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                listRep.Clear();
                                return listRep;
                            }
                        }
                    }
                }
                // Reaching the end with no rows counts as failure and shows the general import
                // message; the empty list is returned either way.
                if (0 >= listRep.Count)
                    MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_EXPIMPORTXMLFAILED, (int)tag_TWinIDs.kSZIDG_GEN));
                return listRep;
            }
            catch (Exception)
            {
                // Malformed XML, an unreadable file or a bad root Guid end up here.
                MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_EXPIMPORTXMLFAILED, (int)tag_TWinIDs.kSZIDG_GEN));
                listRep.Clear();
                return listRep;
            }
        }
    }
}
