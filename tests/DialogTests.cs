/*
 * UI tests of DBReplicaListForm and PersistWindowState, run against a TestDb database. The replica
 * dialog is fed the replica table, refreshed after a row is added behind its back, and its buttons
 * are checked for their dialog results. A form's bounds are saved to WEEG.ini when it closes and
 * are applied to the next form handed to a PersistWindowState.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ManagedTWinData;
using MCommonUI;
using Xunit;

public class DialogTests
{
    [Fact]
    public void TheReplicasDialogListsRefreshesAndAnswers()
    {
        TestDb.Create("INSERT INTO Replicas VALUES ('WS1', '/data/ws1.db', '2026-12-01');");
        DBReplicaListForm form = new DBReplicaListForm();
        form.Show();
        form.Data = MTWinDBBO.Instance().GetDatabaseReplicaList();
        DataGridView grid = (DataGridView)form.Controls["m_ReplicasDataGridView"];
        Assert.Equal("Replicated Databases", form.Title);
        Assert.Equal(DataGridViewAutoSizeColumnMode.Fill, grid.Columns["File Location"].AutoSizeMode);
        Assert.Equal(1, grid.Rows.Count);

        // The row is added straight to the database, so only the Refresh button can bring it into
        // the grid, and a count of two shows that Refresh re-reads the table.
        TestDb.Scalar("INSERT INTO Replicas VALUES ('WS2', '/data/ws2.db', NULL)");
        ((Button)form.Controls["m_RefreshButton"]).PerformClick();
        Assert.Equal(2, grid.Rows.Count);

        ((Button)form.Controls["m_ProceedButton"]).PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // Proceed sets OK on the form itself, while Cancel is checked through the button's own
        // DialogResult.
        Assert.Equal(DialogResult.Cancel, ((Button)form.Controls["m_CancelButton"]).DialogResult);
        form.Dispose();
    }

    [Fact]
    public void AWindowGetsBackItsPlaceAndSize()
    {
        TestDb.Create();
        Form first = new Form { StartPosition = FormStartPosition.Manual };
        new PersistWindowState().RestoreFormSetting = first;
        first.Show();
        first.Location = new Point(40, 50);
        first.Size = new Size(300, 200);
        first.Close();
        // Closing the first form writes its size into WEEG.ini, here its width of 300.
        Assert.Contains("NormalWidthValue=300", File.ReadAllText(Path.Combine(TestDb.Dir, "WEEG.ini")));

        Form second = new Form { StartPosition = FormStartPosition.Manual };
        new PersistWindowState().RestoreFormSetting = second;
        second.Show();
        // A second form handed to a new PersistWindowState opens at the place and size the first
        // one left behind, read back from WEEG.ini.
        Assert.Equal(new Rectangle(40, 50, 300, 200), second.Bounds);
        second.Close();
    }
}
