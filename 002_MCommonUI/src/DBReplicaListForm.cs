/*
 * Lists database replicas in a read-only grid and reports the user's choice as the dialog result.
 * Callers fill the grid through Data before showing the form, and Refresh reruns that fill from
 * the data layer. Cancel returns Cancel through its designer-set DialogResult, so only Proceed
 * needs a handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ManagedTWinDAL;

namespace MCommonUI
{
    public partial class DBReplicaListForm : Form
    {
        public DBReplicaListForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since the controls it labels only exist from
            // then on.
            LoadLanguageStrings();
        }

        private void LoadLanguageStrings()
        {
            this.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_REPLICATEDDATABASES, (int)tag_TWinIDs.kSZIDG_GEN); // Replicated Databases
            m_ProceedButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_PROCEEDBTN, (int)tag_TWinIDs.kSZIDG_GEN); // Proceed
            m_CancelButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_CANCELBTN, (int)tag_TWinIDs.kSZIDG_GEN); // Cancel
            m_RefreshButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_REFRESHBTN, (int)tag_TWinIDs.kSZIDG_GEN); // Refresh List
            m_InstructionsLabel.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_REPLICATEDINSTRUCTIONS, (int)tag_TWinIDs.kSZIDG_GEN);
        }

        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public DataTable Data
        {
            set
            {
                // Binding creates the grid's columns from the table, so the sizing below must
                // follow this line.
                m_ReplicasDataGridView.DataSource = value;

                // Columns are looked up by translated header text, so the table's column names
                // must match these strings; an unmatched name yields null and this line throws.
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_MACHINENAMECOL, (int)tag_TWinIDs.kSZIDG_GEN)].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_FILELOCATIONCOL, (int)tag_TWinIDs.kSZIDG_GEN)].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LASTSYNCDATECOL, (int)tag_TWinIDs.kSZIDG_GEN)].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }

        private void m_ProceedButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void m_RefreshButton_Click(object sender, EventArgs e)
        {
            this.Data = ManagedTWinData.MTWinDBBO.Instance(true).GetDatabaseReplicaList();
            ManagedTWinData.MTWinDBBO.Destroy();
        }
    }
}
