/*
 * Lists database replicas in a read-only grid and reports the user's choice as the dialog result.
 * Callers fill the grid through Data before showing the form, and Refresh reruns that fill from
 * the data layer. Cancel returns Cancel through its designer-set DialogResult, so only Proceed
 * needs a handler.
 */
using System;
using System.Data;
using System.Windows.Forms;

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
            this.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString(6046, 2); // Replicated Databases
            m_ProceedButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString(6047, 2); // Proceed
            m_CancelButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString(6020, 2); // Cancel
            m_RefreshButton.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString(6048, 2); // Refresh List
            m_InstructionsLabel.Text = ManagedTWinDAL.MStringTrans.Instance().GetTransString(6049, 2);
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
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString(2080, 2)].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString(2081, 2)].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_ReplicasDataGridView.Columns[ManagedTWinDAL.MStringTrans.Instance().GetTransString(2082, 2)].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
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
