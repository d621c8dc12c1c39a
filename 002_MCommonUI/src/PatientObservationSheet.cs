/*
 * Shows one sleep study's observation sheet. On load the code finds Observation.xml in the study
 * folder and, when that folder is on a ready CD drive, first copies the file to the first writable
 * fixed drive. It then rewrites the file so it ends in a single closing root tag and reads the
 * patient name and date from the node that follows the opening PATIENTOBSERVATIONS tag. It can
 * insert an INVISIBLEDATETIME element at the front of each PATIENT record. After that,
 * InitDimensions restores the saved block layout, DisplaySheet binds the PATIENT table to the
 * grid, and GetDialogSettings restores the column choices. Every close path writes the layout and
 * choices to the Review section of WEEG.ini and deletes the temporary copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using ManagedTWinData;
using ManagedDBDLL;
using ManagedTWinDAL;

namespace MCommonUI
{

    public class PatientObservationSheet : Form
    {
        /// <summary>
        /// Maps each top-level control object to a DefLocation holding the size and position it had
        /// at construction. ResizeControls always scales from these entries, never from the current
        /// layout.
        /// </summary>
        Hashtable Hash = new Hashtable();
        
#region  Dimension Variables

        /// <summary>
        /// Given this form in the constructor; the Close button notifies it through OnExternalClose
        /// before any settings are written.
        /// </summary>
        PersistWindowState m_PersistWindowState;

        /// <summary>
        /// The study folder passed to the constructor. Load treats it as a directory and appends
        /// "\Observation.xml".
        /// </summary>
        string m_strCurrentFileName;       
        /// <summary>
        /// The file that is actually read. It starts as the study's Observation.xml and is switched
        /// to the TestPOSheet.xml copy when the study is on CD. DisplaySheet rereads it on every
        /// call.
        /// </summary>
        string m_strObservationXmlFile;
        /// <summary>
        /// Root of the drive that holds the temporary copy. Only Load's CD branch sets it, so it
        /// stays null otherwise.
        /// </summary>
        string m_strTestedDriveName;
       

        //Form Dimensions
        private int m_nStartWidth;
        /// <summary>
        /// Together with m_nStartWidth, this holds the form's client size at the end of the
        /// constructor. ResizeControls divides the client size by both values, so neither may be
        /// zero.
        /// </summary>
        private int m_nStartHeight;

        //Location & Size Saving Variables
        private Point m_pGroupBox;
        /// <summary>
        /// These mirror the current position of each block that gets saved. InitDimensions and the
        /// LocationChanged handlers fill them, and SaveBlocksDimensions writes them out.
        /// </summary>
        private Point m_pPatObsGroupBox;
        private Point m_pDataGrid;
        private Point m_pBtnClose;
        private Point m_pBtnPrint;

        /// <summary>
        /// Sizes are refreshed only when a block's location changes or InitDimensions runs, so a
        /// size change with no move is not recorded here.
        /// </summary>
        private Size m_sGroupBox;
        private Size m_sPatObsGroupBox;
        private Size m_sDataGrid;
        private Size m_sBtnClose;
        private Size m_sBtnPrint;
#endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbPatObsSheetSel;
        private System.Windows.Forms.CheckBox chkComments;
        private System.Windows.Forms.CheckBox chkRespEvents;
        private System.Windows.Forms.CheckBox chkLeak;
        private System.Windows.Forms.CheckBox chkTreatment;
        private System.Windows.Forms.CheckBox chkSupO2;
        private System.Windows.Forms.CheckBox chkRespRate;
        private System.Windows.Forms.CheckBox chkHeartRate;
        private System.Windows.Forms.CheckBox chkLowSPO2;
        private System.Windows.Forms.CheckBox chkCurrentSPO2;
        private System.Windows.Forms.CheckBox chkSnoring;
        private System.Windows.Forms.CheckBox chkBodyPosition;
        private System.Windows.Forms.CheckBox chkSleepStage;
        private System.Windows.Forms.CheckBox chkCurrenTime;
        private System.Windows.Forms.CheckBox chkObservationTime;
        private System.Windows.Forms.DataGridView dgPatientObsSheet;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPatientName;
        private System.Windows.Forms.Label lblPatientNameVal;
        private System.Windows.Forms.Label lblDOfObs;
        private System.Windows.Forms.Label lblDateOfObservation;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// strStudyFileName is a folder path, not a file. InitializeComponent must run first
        /// because Controls is empty until it does. The start size is captured only after the
        /// designer layout exists.
        /// </summary>
        public PatientObservationSheet(string strStudyFileName)
        {
            m_strCurrentFileName = strStudyFileName;
            InitializeComponent();
            
            m_PersistWindowState = new PersistWindowState();
            m_PersistWindowState.RestoreFormSetting = this;

            // Records the designer layout, not the layout later restored from WEEG.ini by
            // InitDimensions in Load. Resizing therefore always scales from the designer
            // positions.
            InitDefLoc();
            m_nStartWidth = ClientRectangle.Width;
            m_nStartHeight = ClientRectangle.Height;
        }

        /// <summary>
        /// To set the hashtable for resizing the controls
        /// </summary>
        public void InitDefLoc()
        {
            DefLocation tempDefLoc;
            foreach (Control cl in Controls)
            {
                // Only direct children of the form are visited: the two group boxes, the grid and
                // the two buttons. The checkboxes sit inside gbPatObsSheetSel, so they are never
                // recorded or scaled. Calling this method twice throws, because Hashtable.Add
                // rejects a key that is already present.
                if (cl is GroupBox || cl is DataGridView || cl is CheckBox || cl is TextBox || cl is Button)
                {
                    tempDefLoc = new DefLocation();
                    tempDefLoc.setDefW(cl.Width);
                    tempDefLoc.setDefH(cl.Height);
                    tempDefLoc.setDefCX(cl.Location.X);
                    tempDefLoc.setDefCY(cl.Location.Y);
                    Hash.Add(cl, tempDefLoc);
                }
            }
        }

        /// <summary>
        /// Initializing the blocks dimensions
        /// </summary>
        public void InitDimensions()
        {
            // Each block is stored as "width,height,x,y", and the control's current designer
            // values are passed as the default. On a first run the entry is missing, so the
            // designer layout is kept. For example, gbPatObsSheetSel yields "665,69,292,21", which
            // splits to sizes 665 and 69 at point (292,21). A malformed entry makes int.Parse
            // throw, which Load's catch turns into an error message.
            DefLocation tmpDefLoc = new DefLocation();

            // One 50-character buffer is reused for all five reads.
            StringBuilder dummy = new StringBuilder(50);
            ShellInterop.GetPrivateProfileString("Review", "PatObsGroupBoxDimensions", gbPatObsSheetSel.Width + "," + gbPatObsSheetSel.Height + "," + gbPatObsSheetSel.Location.X + "," + gbPatObsSheetSel.Location.Y, dummy, 50, "WEEG.ini");
            string[] Dim = null;
            Dim = dummy.ToString().Split(',');
            // Size is set before Location, so the LocationChanged handler that fires next already
            // sees the restored size.
            gbPatObsSheetSel.Size = new Size(int.Parse(Dim[0]), int.Parse(Dim[1]));
            gbPatObsSheetSel.Location = new Point(int.Parse(Dim[2]), int.Parse(Dim[3]));
            tmpDefLoc.setDefW(gbPatObsSheetSel.Width);
            tmpDefLoc.setDefH(gbPatObsSheetSel.Height);
            tmpDefLoc.setDefCX(gbPatObsSheetSel.Location.X);
            tmpDefLoc.setDefCY(gbPatObsSheetSel.Location.Y);
            m_sPatObsGroupBox.Width = gbPatObsSheetSel.Width;
            m_sPatObsGroupBox.Height = gbPatObsSheetSel.Height;
            m_pPatObsGroupBox.X = gbPatObsSheetSel.Location.X;
            m_pPatObsGroupBox.Y = gbPatObsSheetSel.Location.Y;

            Dim = null;
            ShellInterop.GetPrivateProfileString("Review", "GroupBoxDimensions", groupBox1.Width + "," + groupBox1.Height + "," + groupBox1.Location.X + "," + groupBox1.Location.Y, dummy, 50, "WEEG.ini");
            Dim = dummy.ToString().Split(',');
            groupBox1.Size = new Size(int.Parse(Dim[0]), int.Parse(Dim[1]));
            groupBox1.Location = new Point(int.Parse(Dim[2]), int.Parse(Dim[3]));
            tmpDefLoc.setDefW(groupBox1.Width);
            tmpDefLoc.setDefH(groupBox1.Height);
            tmpDefLoc.setDefCX(groupBox1.Location.X);
            tmpDefLoc.setDefCY(groupBox1.Location.Y);
            m_sGroupBox.Width = groupBox1.Width;
            m_sGroupBox.Height = groupBox1.Height;
            m_pGroupBox.X = groupBox1.Location.X;
            m_pGroupBox.Y = groupBox1.Location.Y;

            Dim = null;
            ShellInterop.GetPrivateProfileString("Review", "DataGridDimensions", dgPatientObsSheet.Width + "," + dgPatientObsSheet.Height + "," + dgPatientObsSheet.Location.X + "," + dgPatientObsSheet.Location.Y, dummy, 50, "WEEG.ini");
            Dim = dummy.ToString().Split(',');
            dgPatientObsSheet.Size = new Size(int.Parse(Dim[0]), int.Parse(Dim[1]));
            dgPatientObsSheet.Location = new Point(int.Parse(Dim[2]), int.Parse(Dim[3]));
            tmpDefLoc.setDefW(dgPatientObsSheet.Width);
            tmpDefLoc.setDefH(dgPatientObsSheet.Height);
            tmpDefLoc.setDefCX(dgPatientObsSheet.Location.X);
            tmpDefLoc.setDefCY(dgPatientObsSheet.Location.Y);
            m_sDataGrid.Width = dgPatientObsSheet.Width;
            m_sDataGrid.Height = dgPatientObsSheet.Height;
            m_pDataGrid.X = dgPatientObsSheet.Location.X;
            m_pDataGrid.Y = dgPatientObsSheet.Location.Y;

            Dim = null;
            ShellInterop.GetPrivateProfileString("Review", "CloseDimensions", btnClose.Width + "," + btnClose.Height + "," + btnClose.Location.X + "," + btnClose.Location.Y, dummy, 50, "WEEG.ini");
            Dim = dummy.ToString().Split(',');
            // The Close button is always forced to 50×34. Only the stored X and Y are applied, and
            // the stored width and height are ignored.
            btnClose.Size = new Size(50, 34);
            btnClose.Location = new Point(int.Parse(Dim[2]), int.Parse(Dim[3]));
            tmpDefLoc.setDefW(50);
            tmpDefLoc.setDefH(34);
            tmpDefLoc.setDefCX(btnClose.Location.X);
            tmpDefLoc.setDefCY(btnClose.Location.Y);
            m_sBtnClose.Width = btnClose.Width;
            m_sBtnClose.Height = btnClose.Height;
            m_pBtnClose.X = btnClose.Location.X;
            m_pBtnClose.Y = btnClose.Location.Y;

            Dim = null;
            ShellInterop.GetPrivateProfileString("Review", "PrintDimensions", btnPrint.Width + "," + btnPrint.Height + "," + btnPrint.Location.X + "," + btnPrint.Location.Y, dummy, 50, "WEEG.ini");
            Dim = dummy.ToString().Split(',');
            // The Print button gets the same treatment: fixed 50×34 size, with only the stored
            // position applied.
            btnPrint.Size = new Size(50, 34);
            btnPrint.Location = new Point(int.Parse(Dim[2]), int.Parse(Dim[3]));
            tmpDefLoc.setDefW(50);
            tmpDefLoc.setDefH(34);
            tmpDefLoc.setDefCX(btnPrint.Location.X);
            tmpDefLoc.setDefCY(btnPrint.Location.Y);
            m_sBtnPrint.Width = btnPrint.Width;
            m_sBtnPrint.Height = btnPrint.Height;
            m_pBtnPrint.X = btnPrint.Location.X;
            m_pBtnPrint.Y = btnPrint.Location.Y;
        }

        /// <summary>
        /// fetching the patient observation data and bind it to data grid
        /// </summary>
        public void DisplaySheet()
        {           
            try
            {
                // The grid is rebuilt from disk each time, with the schema inferred from the XML
                // elements. Each child element of PATIENT becomes a column.
                DataSet ds = new DataSet();      
                ds.ReadXml(m_strObservationXmlFile, XmlReadMode.InferSchema);
                // Clearing DataMember before rebinding makes the grid regenerate its auto columns.
                // Columns removed by an earlier call therefore come back, and only the currently
                // unchecked ones are removed below.
                dgPatientObsSheet.DataMember = null;
                dgPatientObsSheet.DataSource = ds;
                dgPatientObsSheet.DataMember = "PATIENT";
                // The first column is hidden rather than removed because
                // dgPatientObsSheet_CellContentClick reads its value. When Load has inserted
                // INVISIBLEDATETIME as each record's first child, that element is the first
                // inferred column.
                dgPatientObsSheet.Columns[0].Visible = false ;
                // The observation time column is addressed by position, not by name, and is hidden
                // rather than removed.
                if (!chkObservationTime.Checked) dgPatientObsSheet.Columns[1].Visible = false;
                // Columns.Remove(string) throws when no column has that name. Every element named
                // in these lines must therefore exist in the XML, or the catch below closes the
                // form.
                if (!chkCurrenTime.Checked) dgPatientObsSheet.Columns.Remove("CURRENTTIME");
                if (!chkSleepStage.Checked) dgPatientObsSheet.Columns.Remove("STAGE");
                if (!chkBodyPosition.Checked) dgPatientObsSheet.Columns.Remove("POSITION");
                if (!chkSnoring.Checked) dgPatientObsSheet.Columns.Remove("SNORING");
                if (!chkCurrentSPO2.Checked) dgPatientObsSheet.Columns.Remove("SPO2");
                if (!chkLowSPO2.Checked) dgPatientObsSheet.Columns.Remove("LOWSPO2");
                if (!chkHeartRate.Checked) dgPatientObsSheet.Columns.Remove("HR");
                if (!chkRespRate.Checked) dgPatientObsSheet.Columns.Remove("RESPRATE");
                if (!chkSupO2.Checked) dgPatientObsSheet.Columns.Remove("SUPO2");
                if (!chkTreatment.Checked) dgPatientObsSheet.Columns.Remove("TREATMENT");
                if (!chkLeak.Checked) dgPatientObsSheet.Columns.Remove("LEAK");
                if (!chkRespEvents.Checked) dgPatientObsSheet.Columns.Remove("RESPEVENTS");
                if (!chkComments.Checked) dgPatientObsSheet.Columns.Remove("COMMENTS");
                // Rows 0, 2, 4 and so on get a light cyan background, and odd rows keep the
                // default. This runs after the column removals, on the freshly bound rows.
                foreach (DataGridViewRow obRow in dgPatientObsSheet.Rows)
                {
                    if (obRow.Index % 2 == 0)
                    {
                        dgPatientObsSheet.Rows[obRow.Index].DefaultCellStyle.BackColor = Color.LightCyan;    
                    }
                }
            }
            catch (Exception excep)
            {                
                // Any failure in binding or column removal ends the window instead of showing a
                // partial grid.
                MessageBox.Show("Error While retrieving Patient Observation Sheet " , "Unable to Open File");
                BeginInvoke(new MethodInvoker(Dispose));
            }
        }

        /// <summary>
        /// Each checkbox is stored as "true" or "false" under its control name in the Review
        /// section. GetDialogSettings reads back exactly these keys, so a renamed key must change
        /// in both places.
        /// </summary>
        public void SaveDialogSettings()
        {
            string strCheck;

            strCheck = chkObservationTime.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkObservationTime", strCheck,"WEEG.ini");
            
            strCheck = chkCurrenTime.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkCurrenTime", strCheck, "WEEG.ini");

            strCheck = chkSleepStage.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkSleepStage", strCheck, "WEEG.ini");

            strCheck = chkBodyPosition.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkBodyPosition", strCheck, "WEEG.ini");

            strCheck = chkSnoring.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkSnoring", strCheck, "WEEG.ini");

            strCheck = chkCurrentSPO2.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkCurrentSPO2", strCheck, "WEEG.ini");

            strCheck = chkLowSPO2.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkLowSPO2", strCheck, "WEEG.ini");

            strCheck = chkHeartRate.Checked ? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkHeartRate", strCheck, "WEEG.ini");

            strCheck = chkRespRate.Checked ? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkRespRate", strCheck, "WEEG.ini");

            strCheck = chkSupO2.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkSupO2", strCheck, "WEEG.ini");

            strCheck = chkTreatment.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkTreatment", strCheck, "WEEG.ini");

            strCheck = chkLeak.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkLeak", strCheck, "WEEG.ini");

            strCheck = chkRespEvents.Checked ? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkRespEvents", strCheck, "WEEG.ini");

            strCheck = chkComments.Checked? "true" : "false";
            ShellInterop.WritePrivateProfileString("Review", "chkComments", strCheck, "WEEG.ini");
        }

        /// <summary>
        /// A missing key defaults to "true", and only the exact text "false" unchecks a box. This
        /// method never sets Checked to true, so it relies on every box starting checked in
        /// InitializeComponent. Each box it unchecks raises CheckedChanged, which rebuilds the
        /// grid. Because Load calls this after DisplaySheet, each restored "false" costs one extra
        /// rebuild.
        /// </summary>
        public void GetDialogSettings()
        {
            string strCheckFlag;
            StringBuilder dummy = new StringBuilder(10);
            
            ShellInterop.GetPrivateProfileString("Review", "chkObservationTime", "true", dummy, 10, "WEEG.ini");
            // Appending an empty string turns the StringBuilder's contents into a string for the
            // comparison.
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkObservationTime.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkCurrenTime", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkCurrenTime.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkSleepStage", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkSleepStage.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkBodyPosition", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkBodyPosition.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkSnoring", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkSnoring.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkCurrentSPO2", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkCurrentSPO2.Checked = false;

            ShellInterop.GetPrivateProfileString("Review", "chkLowSPO2", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkLowSPO2.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkHeartRate", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkHeartRate.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkRespRate", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkRespRate.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkSupO2", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkSupO2.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkTreatment", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkTreatment.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkLeak", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkLeak.Checked = false;

            ShellInterop.GetPrivateProfileString("Review", "chkRespEvents", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy+"";
            if (strCheckFlag.Equals("false")) chkRespEvents.Checked = false;
            
            ShellInterop.GetPrivateProfileString("Review", "chkComments", "true", dummy, 10, "WEEG.ini");
            strCheckFlag = dummy + "";
            if (strCheckFlag.Equals("false")) chkComments.Checked = false;
        }
        /// <summary>
        /// Order matters here. The file is located and, if needed, copied, then normalised, then
        /// the header values are read and the INVISIBLEDATETIME elements added. Only after that do
        /// layout restore, grid binding and checkbox restore run. Any exception shows one message
        /// and disposes the form once the call that shows it has finished.
        /// </summary>
        private void PatientObservationSheet_Load(object sender, EventArgs e)
        {
            try
            {       
                bool blnIsCDROM = false;
                bool blnIsWritable = false;

                // Name of the root element whose following node carries the patient and date text.
                string strRootElement = "PATIENTOBSERVATIONS";
                string strObservationXmlFile = m_strCurrentFileName + "\\Observation.xml";
                
                m_strObservationXmlFile = strObservationXmlFile;

                //Code added to store a temporary Xml file in Hard Disk if it CD
                foreach (string sDrive in Environment.GetLogicalDrives())
                {
                    // The study path's root is compared with each drive name. For example,
                    // "D:\Study\Observation.xml" gives "D:\", which matches the drive named "D:\".
                    DriveInfo drive = new DriveInfo(sDrive);
                    string DriveStr = Path.GetPathRoot(strObservationXmlFile);
                    if (DriveStr.Equals(drive.Name))
                    {
                        // A drive counts as CD only when it is ready and of type CDRom. In any
                        // other case the file is read and rewritten where it lies.
                        if ((drive.IsReady) && (drive.DriveType == DriveType.CDRom))
                        {
                            blnIsCDROM = true;
                            break;
                        }
                    }
                }
                if (blnIsCDROM)
                {
                    // Drives are tried in the order GetLogicalDrives returns them. The first one
                    // that is neither CD nor removable and passes the write test holds the copy.
                    foreach (string sDrive in Environment.GetLogicalDrives())
                    {
                        DriveInfo drive = new DriveInfo(sDrive);
                        if ((drive.DriveType != DriveType.CDRom) && (drive.DriveType != DriveType.Removable))
                        {
                            if (IsDriveWritable(drive.Name))
                            {
                                m_strTestedDriveName = drive.Name;
                                blnIsWritable = true;
                                break;
                            }                            
                        }
                    }	
                }                                               
                // A study on CD with no writable drive cannot be normalised. The form shows the
                // translated message and caption and closes without reading anything.
                if ((blnIsCDROM == true)&& (blnIsWritable == false))
                {
                    string strErrorMsg = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_PATIENT_OBSERVATION_ERROR, (int)Menu_ID.PatientObservations);
                    string strShowMsgCaption = MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_PATIENT_OBSERVATION_ERROR_CAPTION, (int)Menu_ID.PatientObservations);

                    MessageBox.Show(strErrorMsg, strShowMsgCaption);
                    BeginInvoke(new MethodInvoker(Dispose));
                    return;
                }
                if (blnIsCDROM == true)
                {
                    if (blnIsWritable == true)
                    {
                        // The copy always goes to TestPOSheet.xml at the chosen drive's root and
                        // overwrites any copy left from an earlier run.
                        strObservationXmlFile = Path.Combine(m_strTestedDriveName + "\\", "TestPOSheet.xml");
                        File.Copy(m_strObservationXmlFile, strObservationXmlFile, true);

                        m_strObservationXmlFile = strObservationXmlFile;
                    }
                }
                               
                string strText;
                    
                FileInfo objFileInfo = new FileInfo(strObservationXmlFile);
                // A file copied from CD can keep its read-only attribute. Clearing it lets
                // CreateText below overwrite the copy.
                if (blnIsCDROM == true) objFileInfo.IsReadOnly = false;
                // The buffer is sized by the file's byte length. When the text decodes to fewer
                // characters, for example with multi-byte characters or a byte-order mark, the
                // unused tail stays '\0', and the steps below clean it up.
                int nFileSize = Convert.ToInt32(objFileInfo.Length);
                char[] arrByte = new char[nFileSize];
                StreamReader rdr = File.OpenText(strObservationXmlFile);
                rdr.Read(arrByte, 0, nFileSize);
                rdr.Close();

                strText = new string(arrByte);
                string stobFormatFixing = strText;
                // Every closing root tag is removed and exactly one is appended at the end. A file
                // whose tag is missing still ends up well-formed at the root. For example,
                // "...</PATIENTOBSERVATIONS>\0\0" becomes "... \0\0</PATIENTOBSERVATIONS>".
                strText = strText.Replace("</PATIENTOBSERVATIONS>", " ");
                strText += "</PATIENTOBSERVATIONS>";
                // Trim removes nul characters only from the two ends.
                strText = strText.Trim('\0');
                // Nuls left inside the text, such as those now sitting before the appended tag,
                // become spaces so the XML reader accepts them.
                strText = strText.Replace('\0', ' ');
                // This overwrites the file being read. When the study is not on CD, that is the
                // original Observation.xml in the study folder.
                StreamWriter sw = objFileInfo.CreateText();
                sw.Write(strText);
                sw.Close();
                XmlTextReader txtIn = new XmlTextReader(strObservationXmlFile);
                // A null resolver stops the reader from fetching any external DTD or entity that
                // the file refers to.
                txtIn.XmlResolver = null;


                // The loop scans to the first PATIENTOBSERVATIONS node, advances one node, and
                // keeps that node's Value as the header text.
                while (txtIn.Read())
                {
                    txtIn.MoveToElement();
                    strText = txtIn.Name;
                    if (strText.Equals(strRootElement))
                    {
                        txtIn.Read();
                        txtIn.MoveToElement();
                        strText = txtIn.Value;
                        break;
                    }
                }
                txtIn.Close();
                string strPat = strText;
                char[] charSeparators = new char[] { '_' };
                string[] strArr;
                // The header text must have at least three underscore-separated parts, and the
                // third must have at least six characters. Otherwise an exception sends control to
                // the catch. For example, "LAST_FIRST_150312" shows as "LAST, FIRST" with the date
                // "15-03-2012", which is 2000 plus the last two digits.
                strArr = strPat.Split(charSeparators);

                //Show Patient Name
                lblPatientNameVal.Text = strArr[0] + ", " + strArr[1];
                lblDateOfObservation.Text = strArr[2].Substring(0, 2) + "-" + strArr[2].Substring(2, 2) + "-" + (2000 + Convert.ToInt32(strArr[2].Substring(4, 2)));

                txtIn.Read();
                //Code added to write new patient observation sheet  tag in XML if it is not in  the XML file
                if (stobFormatFixing.Contains("<INVISIBLEDATETIME>") == false)
                {
                    XmlDocument newPOSheet = new XmlDocument();
                    newPOSheet.XmlResolver = null;
                    newPOSheet.Load(strObservationXmlFile);
                    // For each PATIENT record, a new element is placed before the record's first
                    // child. Its text is the date label plus the part of that first child's text
                    // before the first '/'. For example, label "15-03-2012" and text "22:15/1"
                    // give "15-03-2012 22:15".
                    XmlNodeList nodeList = newPOSheet.SelectNodes("/PATIENTOBSERVATIONS/PATIENT");
                    foreach (XmlNode tmpNode in nodeList)
                    {
                        XmlNode TempNode = newPOSheet.CreateNode(XmlNodeType.Element, "INVISIBLEDATETIME", "");
                        string sAppStartTimeVal = tmpNode.FirstChild.InnerText;
                        string[] strAppStartTime = sAppStartTimeVal.Split('/');
                        sAppStartTimeVal = lblDateOfObservation.Text + " " + strAppStartTime[0];

                        XmlText nodeText = newPOSheet.CreateTextNode(sAppStartTimeVal);
                        XmlNode ParentNode = tmpNode.FirstChild;
                        tmpNode.InsertBefore(TempNode, ParentNode);
                        // After InsertBefore, FirstChild is the new INVISIBLEDATETIME element, so
                        // the text node lands in it.
                        tmpNode.FirstChild.AppendChild(nodeText);
                        // The file is saved once per record inside the loop, and the last save
                        // holds every inserted element.
                        newPOSheet.Save(strObservationXmlFile);
                    }
                }
                txtIn.Close();
                InitDimensions();
                DisplaySheet();
                // Restoring the checkboxes last means the grid is first shown with all columns.
                // Each restored unchecked box then triggers its own rebuild.
                GetDialogSettings();
            }
            catch (Exception excep)
            {                
                MessageBox.Show("Error While retrieving Patient Observation Sheet " , "Unable to Open File");
                BeginInvoke(new MethodInvoker(Dispose));
            }
        }

        /// <summary>
        /// The page header joins the two label values. Printing happens only when both the page
        /// setup and the preview return OK or Yes, and cancelling either step prints nothing. The
        /// PrintDataGridView helper is given the live grid, so only the columns currently shown are
        /// passed on.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
            {
            try
            {
                PrintDataGridView gp = new PrintDataGridView(dgPatientObsSheet);
                DialogResult result = DialogResult.None;

                gp.PageHeader = "Patient Name  : " + lblPatientNameVal.Text + "     Observation Date : " + lblDateOfObservation.Text ;

                result = gp.DoPageSetup();

                if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                {
                    result = gp.DoPrintPreview();
                    if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                    {
                        gp.DoPrintDocument();
                    }
                }
            }
            catch (Exception excep)
            {               
                    // A printing failure closes the whole window, not only the print job.
                    MessageBox.Show("Error While printing the Patient Observation Sheet", "Print Error - Patient Observation Sheet");
                    Dispose();
            }
        }

        /// <summary>
        /// The click is acted on only for a data row (RowIndex -1 is the header) and only when the
        /// RecordStatus key in WEEG.ini is empty or missing. In that case the row's hidden
        /// first-column value goes to MPatientObservation.SetPos.
        /// </summary>
        private void dgPatientObsSheet_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            StringBuilder buff = new StringBuilder(10);
            ShellInterop.GetPrivateProfileString("Review", "RecordStatus", "", buff, 10, "WEEG.ini");
            string tmpstr = buff + "";
            if (e.RowIndex != -1 && tmpstr.Length == 0)
            {
                string pos = dgPatientObsSheet[0, e.RowIndex].Value.ToString();
                MPatientObservation.SetPos(pos);
            }
        }
       
        /// <summary>
        /// Resize Function to Block wise
        /// </summary>
        public void ResizeControls()
        {
            int WidthPerc;
            int HeightPerc;

            DefLocation defbloc;

            Point newPostn;
            Size newWH;

            foreach (Control cl in Controls)
            {
                if (cl is GroupBox || cl is DataGridView || cl is CheckBox || cl is TextBox || cl is Button)
                {
                    WidthPerc = this.ClientRectangle.Width * 100 / m_nStartWidth;
                    HeightPerc = this.ClientRectangle.Height * 100 / m_nStartHeight;             

                    // Every control that passes the type test above was added by InitDefLoc, so
                    // the lookup finds a DefLocation.
                    defbloc = (DefLocation)Hash[cl];
                    newPostn = new Point((defbloc.getDefCX() * WidthPerc) / 100,
                                           (defbloc.getDefCY() * HeightPerc) / 100);
                    cl.Width = (defbloc.getDefW() * WidthPerc) / 100;
                    cl.Height = (defbloc.getDefH() * HeightPerc) / 100;
                    cl.Location = newPostn;

                    newWH = new Size(50, 25);
                    // When both buttons end up under 25 pixels high, both are set to 50×25 so they
                    // stay clickable.
                    if ((btnClose.Size.Height < newWH.Height) &&
                        (btnPrint.Size.Height < newWH.Height))
                    {
                        btnClose.Size = newWH;
                        btnPrint.Size = newWH;
                    }
                    // A minimum scroll area of 950×750 makes the form show scrollbars once its
                    // client area is smaller than that.
                    Size sz = new Size(950, 750);
                    AutoScrollMinSize = sz;                  
                }
            }
        }

        /// <summary>
        /// Saves the checkbox choices and removes the temporary copy before closing. Close also
        /// raises FormClosed, whose handler saves and deletes again.
        /// </summary>
        public void DisposePatientObservationSheet()
        {

            SaveDialogSettings();
            DeleteTempXmlFile();
            Close();
            MessageBox.Show("please close");
        }

        #region  Event Handlers
        private void btnClose_Click(object sender, EventArgs e)
        {
            // PersistWindowState is notified first. Settings are saved before Dispose because
            // Dispose destroys the controls whose state is written.
            m_PersistWindowState.OnExternalClose();

            SaveBlocksDimensions();
            SaveDialogSettings();
            DeleteTempXmlFile();
            Dispose();
        }

        /// <summary>
        /// This covers closing from the title bar. It writes the same layout, choices and cleanup
        /// as the Close button.
        /// </summary>
        private void PatientObservationSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveBlocksDimensions();
            SaveDialogSettings();
            DeleteTempXmlFile();
            Dispose();
        }  

        /// <summary>
        /// Every checkbox handler is the same call. The whole grid is rebuilt from the XML file,
        /// and all currently unchecked columns are removed again.
        /// </summary>
        private void chkObservationTime_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkCurrenTime_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkSleepStage_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }
        private void chkBodyPosition_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkSnoring_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkCurrentSPO2_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkLowSPO2_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkComments_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkRespEvents_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkLeak_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkTreatment_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkSupO2_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkRespRate_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        private void chkHeartRate_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySheet();
        }

        /// <summary>
        /// ResizeEnd is raised when the user finishes moving or resizing the form. After a plain
        /// move the recomputed geometry comes out the same.
        /// </summary>
        private void PatientObservationSheet_ResizeEnd(object sender, EventArgs e)
        {
            ResizeControls();
        }

        #endregion
        
        #region Location and Size Saving Variables

        /// <summary>
        /// Each handler copies the block's current position and size into the fields that
        /// SaveBlocksDimensions writes. They fire from InitDimensions, from ResizeControls and from
        /// any other move.
        /// </summary>
        private void groupBox1_LocationChanged(object sender, EventArgs e)
        {
            m_pGroupBox = new Point(groupBox1.Location.X, groupBox1.Location.Y);
            m_sGroupBox = new Size(groupBox1.Width, groupBox1.Height);
        }

        private void gbPatObsSheetSel_LocationChanged(object sender, EventArgs e)
        {
            m_pPatObsGroupBox = new Point(gbPatObsSheetSel.Location.X, gbPatObsSheetSel.Location.Y);
            m_sPatObsGroupBox = new Size(gbPatObsSheetSel.Width, gbPatObsSheetSel.Height);
        }

        private void dgPatientObsSheet_LocationChanged(object sender, EventArgs e)
        {
            m_pDataGrid = new Point(dgPatientObsSheet.Location.X, dgPatientObsSheet.Location.Y);
            m_sDataGrid = new Size(dgPatientObsSheet.Width, dgPatientObsSheet.Height);
        }

        private void btnPrint_LocationChanged(object sender, EventArgs e)
        {
            m_pBtnPrint = new Point(btnPrint.Location.X, btnPrint.Location.Y);
            m_sBtnPrint = new Size(btnPrint.Width, btnPrint.Height);
        }

        private void btnClose_LocationChanged(object sender, EventArgs e)
        {
            m_pBtnClose = new Point(btnClose.Location.X, btnClose.Location.Y);
            m_sBtnClose = new Size(btnClose.Width, btnClose.Height);
        }

        /// <summary>
        /// Writes the same five keys, in the "width,height,x,y" form that InitDimensions parses,
        /// from the mirrored fields rather than from the controls.
        /// </summary>
        private void SaveBlocksDimensions()
        {
            ShellInterop.WritePrivateProfileString("Review", "GroupBoxDimensions", m_sGroupBox.Width + "," + m_sGroupBox.Height + "," + m_pGroupBox.X + "," + m_pGroupBox.Y, "WEEG.ini");
            ShellInterop.WritePrivateProfileString("Review", "PatObsGroupBoxDimensions", m_sPatObsGroupBox.Width + "," + m_sPatObsGroupBox.Height + "," + m_pPatObsGroupBox.X + "," + m_pPatObsGroupBox.Y, "WEEG.ini");
            ShellInterop.WritePrivateProfileString("Review", "DataGridDimensions", m_sDataGrid.Width + "," + m_sDataGrid.Height + "," + m_pDataGrid.X + "," + m_pDataGrid.Y, "WEEG.ini");
            ShellInterop.WritePrivateProfileString("Review", "PrintDimensions", m_sBtnPrint.Width + "," + m_sBtnPrint.Height + "," + m_pBtnPrint.X + "," + m_pBtnPrint.Y, "WEEG.ini");
            ShellInterop.WritePrivateProfileString("Review", "CloseDimensions", m_sBtnClose.Width + "," + m_sBtnClose.Height + "," + m_pBtnClose.X + "," + m_pBtnClose.Y, "WEEG.ini");
        }

        #endregion

        /// <summary>
        /// Write access is proven by creating Test.txt at the drive root, writing one line and
        /// deleting the file. Any exception, such as access denied or a drive that is not ready,
        /// counts as not writable.
        /// </summary>
        private bool IsDriveWritable(string strDriveName)
        {
            try
            {
                string strTempFileName = Path.Combine(strDriveName + "\\", "Test.txt");
                FileInfo objInfo = new FileInfo(strTempFileName);

                StreamWriter sw = objInfo.CreateText();
                sw.WriteLine("Testing Write Access");
                sw.Close();
                objInfo.Delete();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the copy named TestPOSheet.xml that Load makes when the study is on CD. Every
        /// close path calls this.
        /// </summary>
        private void DeleteTempXmlFile()
        {
            if (m_strTestedDriveName != null && File.Exists(m_strTestedDriveName + "\\TestPOSheet.xml"))
            {
                File.Delete(m_strTestedDriveName + "\\TestPOSheet.xml");
            }
        }

        /// <summary>
        /// Releases the designer container when there is one, then lets Form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every checkbox starts checked, which GetDialogSettings relies on. Each LocationChanged
        /// handler is attached after that control's Location is set, so the designer positions
        /// never reach the layout fields through the handlers. InitDimensions fills those fields
        /// directly.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientObservationSheet));
            this.gbPatObsSheetSel = new System.Windows.Forms.GroupBox();
            this.chkComments = new System.Windows.Forms.CheckBox();
            this.chkRespEvents = new System.Windows.Forms.CheckBox();
            this.chkLeak = new System.Windows.Forms.CheckBox();
            this.chkTreatment = new System.Windows.Forms.CheckBox();
            this.chkSupO2 = new System.Windows.Forms.CheckBox();
            this.chkRespRate = new System.Windows.Forms.CheckBox();
            this.chkHeartRate = new System.Windows.Forms.CheckBox();
            this.chkLowSPO2 = new System.Windows.Forms.CheckBox();
            this.chkCurrentSPO2 = new System.Windows.Forms.CheckBox();
            this.chkSnoring = new System.Windows.Forms.CheckBox();
            this.chkBodyPosition = new System.Windows.Forms.CheckBox();
            this.chkSleepStage = new System.Windows.Forms.CheckBox();
            this.chkCurrenTime = new System.Windows.Forms.CheckBox();
            this.chkObservationTime = new System.Windows.Forms.CheckBox();
            this.dgPatientObsSheet = new System.Windows.Forms.DataGridView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblPatientNameVal = new System.Windows.Forms.Label();
            this.lblDOfObs = new System.Windows.Forms.Label();
            this.lblDateOfObservation = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbPatObsSheetSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPatientObsSheet)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPatObsSheetSel
            // 
            this.gbPatObsSheetSel.Controls.Add(this.chkComments);
            this.gbPatObsSheetSel.Controls.Add(this.chkRespEvents);
            this.gbPatObsSheetSel.Controls.Add(this.chkLeak);
            this.gbPatObsSheetSel.Controls.Add(this.chkTreatment);
            this.gbPatObsSheetSel.Controls.Add(this.chkSupO2);
            this.gbPatObsSheetSel.Controls.Add(this.chkRespRate);
            this.gbPatObsSheetSel.Controls.Add(this.chkHeartRate);
            this.gbPatObsSheetSel.Controls.Add(this.chkLowSPO2);
            this.gbPatObsSheetSel.Controls.Add(this.chkCurrentSPO2);
            this.gbPatObsSheetSel.Controls.Add(this.chkSnoring);
            this.gbPatObsSheetSel.Controls.Add(this.chkBodyPosition);
            this.gbPatObsSheetSel.Controls.Add(this.chkSleepStage);
            this.gbPatObsSheetSel.Controls.Add(this.chkCurrenTime);
            this.gbPatObsSheetSel.Controls.Add(this.chkObservationTime);
            this.gbPatObsSheetSel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPatObsSheetSel.ForeColor = System.Drawing.Color.Black;
            this.gbPatObsSheetSel.Location = new System.Drawing.Point(292, 21);
            this.gbPatObsSheetSel.Name = "gbPatObsSheetSel";
            this.gbPatObsSheetSel.Size = new System.Drawing.Size(665, 69);
            this.gbPatObsSheetSel.TabIndex = 0;
            this.gbPatObsSheetSel.TabStop = false;
            this.gbPatObsSheetSel.Text = "Select Patient Observation Sheet Parameters";
            this.gbPatObsSheetSel.LocationChanged += new System.EventHandler(this.gbPatObsSheetSel_LocationChanged);
            // 
            // chkComments
            // 
            this.chkComments.AllowDrop = true;
            this.chkComments.AutoSize = true;
            this.chkComments.Checked = true;
            this.chkComments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkComments.Location = new System.Drawing.Point(485, 43);
            this.chkComments.Name = "chkComments";
            this.chkComments.Size = new System.Drawing.Size(76, 17);
            this.chkComments.TabIndex = 13;
            this.chkComments.Text = "Comments";
            this.chkComments.UseVisualStyleBackColor = true;
            this.chkComments.CheckedChanged += new System.EventHandler(this.chkComments_CheckedChanged);
            // 
            // chkRespEvents
            // 
            this.chkRespEvents.AutoSize = true;
            this.chkRespEvents.Checked = true;
            this.chkRespEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRespEvents.Location = new System.Drawing.Point(570, 43);
            this.chkRespEvents.Name = "chkRespEvents";
            this.chkRespEvents.Size = new System.Drawing.Size(86, 17);
            this.chkRespEvents.TabIndex = 12;
            this.chkRespEvents.Text = "Resp Events";
            this.chkRespEvents.UseVisualStyleBackColor = true;
            this.chkRespEvents.CheckedChanged += new System.EventHandler(this.chkRespEvents_CheckedChanged);
            // 
            // chkLeak
            // 
            this.chkLeak.AutoSize = true;
            this.chkLeak.Checked = true;
            this.chkLeak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLeak.Location = new System.Drawing.Point(487, 20);
            this.chkLeak.Name = "chkLeak";
            this.chkLeak.Size = new System.Drawing.Size(48, 17);
            this.chkLeak.TabIndex = 11;
            this.chkLeak.Text = "Leak";
            this.chkLeak.UseVisualStyleBackColor = true;
            this.chkLeak.CheckedChanged += new System.EventHandler(this.chkLeak_CheckedChanged);
            // 
            // chkTreatment
            // 
            this.chkTreatment.AutoSize = true;
            this.chkTreatment.Checked = true;
            this.chkTreatment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTreatment.Location = new System.Drawing.Point(310, 43);
            this.chkTreatment.Name = "chkTreatment";
            this.chkTreatment.Size = new System.Drawing.Size(76, 17);
            this.chkTreatment.TabIndex = 10;
            this.chkTreatment.Text = "Treatment";
            this.chkTreatment.UseVisualStyleBackColor = true;
            this.chkTreatment.CheckedChanged += new System.EventHandler(this.chkTreatment_CheckedChanged);
            // 
            // chkSupO2
            // 
            this.chkSupO2.AutoSize = true;
            this.chkSupO2.Checked = true;
            this.chkSupO2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSupO2.Location = new System.Drawing.Point(570, 20);
            this.chkSupO2.Name = "chkSupO2";
            this.chkSupO2.Size = new System.Drawing.Size(58, 17);
            this.chkSupO2.TabIndex = 9;
            this.chkSupO2.Text = "SupO2";
            this.chkSupO2.UseVisualStyleBackColor = true;
            this.chkSupO2.CheckedChanged += new System.EventHandler(this.chkSupO2_CheckedChanged);
            // 
            // chkRespRate
            // 
            this.chkRespRate.AutoSize = true;
            this.chkRespRate.Checked = true;
            this.chkRespRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRespRate.Location = new System.Drawing.Point(117, 43);
            this.chkRespRate.Name = "chkRespRate";
            this.chkRespRate.Size = new System.Drawing.Size(76, 17);
            this.chkRespRate.TabIndex = 8;
            this.chkRespRate.Text = "Resp Rate";
            this.chkRespRate.UseVisualStyleBackColor = true;
            this.chkRespRate.CheckedChanged += new System.EventHandler(this.chkRespRate_CheckedChanged);
            // 
            // chkHeartRate
            // 
            this.chkHeartRate.AutoSize = true;
            this.chkHeartRate.Checked = true;
            this.chkHeartRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeartRate.Location = new System.Drawing.Point(6, 43);
            this.chkHeartRate.Name = "chkHeartRate";
            this.chkHeartRate.Size = new System.Drawing.Size(79, 17);
            this.chkHeartRate.TabIndex = 7;
            this.chkHeartRate.Text = "Heart Rate";
            this.chkHeartRate.UseVisualStyleBackColor = true;
            this.chkHeartRate.CheckedChanged += new System.EventHandler(this.chkHeartRate_CheckedChanged);
            // 
            // chkLowSPO2
            // 
            this.chkLowSPO2.AutoSize = true;
            this.chkLowSPO2.Checked = true;
            this.chkLowSPO2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLowSPO2.Location = new System.Drawing.Point(404, 20);
            this.chkLowSPO2.Name = "chkLowSPO2";
            this.chkLowSPO2.Size = new System.Drawing.Size(74, 17);
            this.chkLowSPO2.TabIndex = 6;
            this.chkLowSPO2.Text = "Low SpO2";
            this.chkLowSPO2.UseVisualStyleBackColor = true;
            this.chkLowSPO2.CheckedChanged += new System.EventHandler(this.chkLowSPO2_CheckedChanged);
            // 
            // chkCurrentSPO2
            // 
            this.chkCurrentSPO2.AutoSize = true;
            this.chkCurrentSPO2.Checked = true;
            this.chkCurrentSPO2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCurrentSPO2.Location = new System.Drawing.Point(212, 43);
            this.chkCurrentSPO2.Name = "chkCurrentSPO2";
            this.chkCurrentSPO2.Size = new System.Drawing.Size(92, 17);
            this.chkCurrentSPO2.TabIndex = 5;
            this.chkCurrentSPO2.Text = "Current SpO2";
            this.chkCurrentSPO2.UseVisualStyleBackColor = true;
            this.chkCurrentSPO2.CheckedChanged += new System.EventHandler(this.chkCurrentSPO2_CheckedChanged);
            // 
            // chkSnoring
            // 
            this.chkSnoring.AutoSize = true;
            this.chkSnoring.Checked = true;
            this.chkSnoring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSnoring.Location = new System.Drawing.Point(404, 43);
            this.chkSnoring.Name = "chkSnoring";
            this.chkSnoring.Size = new System.Drawing.Size(62, 17);
            this.chkSnoring.TabIndex = 4;
            this.chkSnoring.Text = "Snoring";
            this.chkSnoring.UseVisualStyleBackColor = true;
            this.chkSnoring.CheckedChanged += new System.EventHandler(this.chkSnoring_CheckedChanged);
            // 
            // chkBodyPosition
            // 
            this.chkBodyPosition.AutoSize = true;
            this.chkBodyPosition.Checked = true;
            this.chkBodyPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodyPosition.Location = new System.Drawing.Point(310, 20);
            this.chkBodyPosition.Name = "chkBodyPosition";
            this.chkBodyPosition.Size = new System.Drawing.Size(90, 17);
            this.chkBodyPosition.TabIndex = 3;
            this.chkBodyPosition.Text = "Body Position";
            this.chkBodyPosition.UseVisualStyleBackColor = true;
            this.chkBodyPosition.CheckedChanged += new System.EventHandler(this.chkBodyPosition_CheckedChanged);
            // 
            // chkSleepStage
            // 
            this.chkSleepStage.AutoSize = true;
            this.chkSleepStage.Checked = true;
            this.chkSleepStage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSleepStage.Location = new System.Drawing.Point(213, 20);
            this.chkSleepStage.Name = "chkSleepStage";
            this.chkSleepStage.Size = new System.Drawing.Size(83, 17);
            this.chkSleepStage.TabIndex = 2;
            this.chkSleepStage.Text = "Sleep Stage";
            this.chkSleepStage.UseVisualStyleBackColor = true;
            this.chkSleepStage.CheckedChanged += new System.EventHandler(this.chkSleepStage_CheckedChanged);
            // 
            // chkCurrenTime
            // 
            this.chkCurrenTime.AutoSize = true;
            this.chkCurrenTime.Checked = true;
            this.chkCurrenTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCurrenTime.Location = new System.Drawing.Point(116, 20);
            this.chkCurrenTime.Name = "chkCurrenTime";
            this.chkCurrenTime.Size = new System.Drawing.Size(88, 17);
            this.chkCurrenTime.TabIndex = 1;
            this.chkCurrenTime.Text = "Current Time";
            this.chkCurrenTime.UseVisualStyleBackColor = true;
            this.chkCurrenTime.CheckedChanged += new System.EventHandler(this.chkCurrenTime_CheckedChanged);
            // 
            // chkObservationTime
            // 
            this.chkObservationTime.AutoSize = true;
            this.chkObservationTime.Checked = true;
            this.chkObservationTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkObservationTime.Location = new System.Drawing.Point(6, 20);
            this.chkObservationTime.Name = "chkObservationTime";
            this.chkObservationTime.Size = new System.Drawing.Size(110, 17);
            this.chkObservationTime.TabIndex = 0;
            this.chkObservationTime.Text = "Observation Time";
            this.chkObservationTime.UseVisualStyleBackColor = true;
            this.chkObservationTime.CheckedChanged += new System.EventHandler(this.chkObservationTime_CheckedChanged);
            // 
            // dgPatientObsSheet
            // 
            this.dgPatientObsSheet.AllowUserToAddRows = false;
            this.dgPatientObsSheet.AllowUserToDeleteRows = false;
            this.dgPatientObsSheet.AllowUserToOrderColumns = true;
            this.dgPatientObsSheet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPatientObsSheet.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgPatientObsSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPatientObsSheet.Location = new System.Drawing.Point(24, 106);
            this.dgPatientObsSheet.Name = "dgPatientObsSheet";
            this.dgPatientObsSheet.ReadOnly = true;
            this.dgPatientObsSheet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgPatientObsSheet.Size = new System.Drawing.Size(933, 328);
            this.dgPatientObsSheet.TabIndex = 1;
            this.dgPatientObsSheet.LocationChanged += new System.EventHandler(this.dgPatientObsSheet_LocationChanged);
            this.dgPatientObsSheet.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPatientObsSheet_CellContentClick);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoEllipsis = true;
            this.btnPrint.Location = new System.Drawing.Point(330, 454);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnPrint.Size = new System.Drawing.Size(107, 29);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.LocationChanged += new System.EventHandler(this.btnPrint_LocationChanged);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoEllipsis = true;
            this.btnClose.Location = new System.Drawing.Point(504, 454);
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnClose.Size = new System.Drawing.Size(107, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.LocationChanged += new System.EventHandler(this.btnClose_LocationChanged);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Location = new System.Drawing.Point(10, 17);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(91, 13);
            this.lblPatientName.TabIndex = 4;
            this.lblPatientName.Text = "Patient Name :";
            // 
            // lblPatientNameVal
            // 
            this.lblPatientNameVal.AutoSize = true;
            this.lblPatientNameVal.Location = new System.Drawing.Point(104, 18);
            this.lblPatientNameVal.Name = "lblPatientNameVal";
            this.lblPatientNameVal.Size = new System.Drawing.Size(98, 13);
            this.lblPatientNameVal.TabIndex = 5;
            this.lblPatientNameVal.Text = "Patient1 Patient";
            // 
            // lblDOfObs
            // 
            this.lblDOfObs.AutoSize = true;
            this.lblDOfObs.Location = new System.Drawing.Point(11, 44);
            this.lblDOfObs.Name = "lblDOfObs";
            this.lblDOfObs.Size = new System.Drawing.Size(131, 13);
            this.lblDOfObs.TabIndex = 6;
            this.lblDOfObs.Text = "Date Of Observation :";
            // 
            // lblDateOfObservation
            // 
            this.lblDateOfObservation.AutoSize = true;
            this.lblDateOfObservation.Location = new System.Drawing.Point(143, 44);
            this.lblDateOfObservation.Name = "lblDateOfObservation";
            this.lblDateOfObservation.Size = new System.Drawing.Size(23, 13);
            this.lblDateOfObservation.TabIndex = 7;
            this.lblDateOfObservation.Text = "::::";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPatientName);
            this.groupBox1.Controls.Add(this.lblDateOfObservation);
            this.groupBox1.Controls.Add(this.lblPatientNameVal);
            this.groupBox1.Controls.Add(this.lblDOfObs);
            this.groupBox1.Location = new System.Drawing.Point(24, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 69);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.LocationChanged += new System.EventHandler(this.groupBox1_LocationChanged);
            // 
            // PatientObservationSheet
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(980, 501);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dgPatientObsSheet);
            this.Controls.Add(this.gbPatObsSheetSel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(431, 246);
            this.Name = "PatientObservationSheet";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RightToLeftLayout = true;
            this.Text = "Patient Observation Sheet";
            this.Load += new System.EventHandler(this.PatientObservationSheet_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PatientObservationSheet_FormClosed);
            this.ResizeEnd += new System.EventHandler(this.PatientObservationSheet_ResizeEnd);
            this.gbPatObsSheetSel.ResumeLayout(false);
            this.gbPatObsSheetSel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPatientObsSheet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
