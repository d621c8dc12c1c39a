/*
 * An example host program: opens the database, logs a user in, shows the replicated databases
 * and, on Proceed, the patient observation sheet of the study folder given on the command line,
 * until that sheet closes.
 */
using System;
using System.Windows.Forms;
using ManagedTWinData;
using MCommonUI;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        MTWinDBBO.Instance();
        using (Login login = new Login())
        {
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
        }

        using (DBReplicaListForm replicas = new DBReplicaListForm())
        {
            replicas.Data = MTWinDBBO.Instance().GetDatabaseReplicaList();
            if (replicas.ShowDialog() != DialogResult.OK)
            {
                return;
            }
        }

        new CreatePatientObservationSheet().PatientObservationSheetPopulate(args[0], false);
        Form sheet = Application.OpenForms["PatientObservationSheet"];
        if (sheet != null && !sheet.IsDisposed)
        {
            Application.Run(sheet);
        }
        MTWinDBBO.Destroy();
    }
}
