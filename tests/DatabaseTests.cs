/*
 * Tests of the MTWinDBBO database singleton and of MPatientObservation's lifetime. Each test
 * builds a fresh database through TestDb, opens it through Instance with different arguments, and
 * calls Destroy at the end so the next test starts from a new instance. The tests cover which
 * replica gets opened, the refusal of an outdated database, the replica list that comes back as a
 * DataTable, and adding a pick-list item.
 */
using System.Data;
using System.IO;
using ManagedTWinDAL;
using ManagedTWinData;
using Xunit;

public class DatabaseTests
{
    [Fact]
    public void OpensTheLocalReplicaWhenPreferredAndPresent()
    {
        TestDb.Create("INSERT INTO Replicas VALUES ('SERVER', 'server', NULL);");
        string local = TestDb.MakeDatabase("local.db", "INSERT INTO Replicas VALUES ('LOCAL', 'local', NULL);");
        // The local replica is found through a LocalPath entry appended to WEEG.ini in the test
        // folder, and each database's own Replicas row shows which one got opened.
        File.AppendAllText(Path.Combine(TestDb.Dir, "WEEG.ini"), "LocalPath=" + local + "\n");

        Assert.Equal("LOCAL", MTWinDBBO.Instance(true, true).GetDatabaseReplicaList().Rows[0][0]);
        Assert.Equal("SERVER", MTWinDBBO.Instance(true, false).GetDatabaseReplicaList().Rows[0][0]);
        // Once the local file is gone, asking for the local replica falls back to the server
        // database instead of failing.
        File.Delete(local);
        Assert.Equal("SERVER", MTWinDBBO.Instance(true, true).GetDatabaseReplicaList().Rows[0][0]);
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void AnOlderDatabaseNeedsAnUpgrade()
    {
        TestDb.Create("UPDATE DBVersion SET Version = 8;");
        // A database whose DBVersion row is lowered is refused with
        // MTWinDBUpgradeRequiredException, unless the third argument is true, which opens it
        // anyway.
        Assert.Throws<MTWinDBUpgradeRequiredException>(() => MTWinDBBO.Instance(true, false));
        Assert.NotNull(MTWinDBBO.Instance(true, false, true));
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void ListsTheReplicasUnderTranslatedColumnNames()
    {
        TestDb.Create("INSERT INTO Replicas VALUES ('WS2', 'C:\\TWin\\twin.db', '2026-12-01');");
        DataTable replicas = MTWinDBBO.Instance().GetDatabaseReplicaList();
        Assert.Equal(new object[] { "WS2", "C:\\TWin\\twin.db", "2026-12-01" }, replicas.Rows[0].ItemArray);
        Assert.Equal("Machine Name", replicas.Columns[0].ColumnName);
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void AddsAPickListItemToAField()
    {
        TestDb.Create();
        MTWinField field = new MTWinField { Name = "Physician" };
        MTWinListData item = new MTWinListData { Value = "Dr. Ames" };
        MTWinDBBO.Instance().AddListItem(field, item);
        // The new item must land in PickLists under the field's row, which is looked up here by
        // its fixed FieldID.
        Assert.Equal("Dr. Ames", TestDb.Scalar("SELECT Value FROM PickLists WHERE FieldID = 9"));
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void DestroyReturnsAndTheNextInstanceIsNew()
    {
        MPatientObservation first = MPatientObservation.Instance();
        MPatientObservation.Destroy();
        // Destroy drops the singleton, so Instance afterwards builds a new object instead of
        // returning the old one.
        Assert.NotSame(first, MPatientObservation.Instance());
        MPatientObservation.Destroy();
    }
}
