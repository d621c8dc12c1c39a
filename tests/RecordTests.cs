/*
 * Tests of the record business objects: rooms, the other scheduling lists, and archive, code,
 * facility and HL7 records. Each record is written through its Update method and read back through
 * a list call or a direct query. The last test checks that Clone and Assign give copies that later
 * changes to the source don't reach.
 */
using ManagedTWinData;
using Xunit;

public class RecordTests
{
    [Fact]
    public void KeepsRoomsWithCreateAndCache()
    {
        TestDb.Create();
        MRoomBO rooms = new MRoomBO("user");
        MRoomBE room = new MRoomBE { Name = "Room 1" };
        // Without the create flag, updating a room that isn't stored yet changes no row and
        // returns 0.
        Assert.Equal(0, rooms.UpdateRoom(room));
        Assert.Empty(rooms.GetRoomsList(false));

        // With the flag true the room is inserted, and 1 row is reported.
        Assert.Equal(1, rooms.UpdateRoom(room, true));
        Assert.Equal("Room 1", Assert.Single(rooms.GetRoomsList()).Name);

        // A room read back from the database can be updated without the create flag, and one row
        // changes.
        MRoomBE stored = rooms.GetRoomsList(false)[0];
        stored.Name = "Room 2";
        Assert.Equal(1, rooms.UpdateRoom(stored));
        rooms.UpdateRoom(new MRoomBE { Name = "Room 3" }, true);
        // GetRoomsList(true) returns the list cached by the earlier default call, still holding
        // only Room 1, while false re-reads the table and sees both the rename and the new room.
        Assert.Equal("Room 1", Assert.Single(rooms.GetRoomsList(true)).Name);
        Assert.Equal(new[] { "Room 2", "Room 3" }, rooms.GetRoomsList(false).ConvertAll(r => r.Name).ToArray());
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void KeepsTheOtherSchedulingLists()
    {
        TestDb.Create();
        // Each Update call passes true so that the row gets created, and the list calls below read
        // it back.
        new MSystemBO("u").UpdateSystem(new MSystemBE { Name = "Amp 1" }, true);
        new MTechBO("u").UpdateTech(new MTechBE { FirstName = "Ann", LastName = "Lee" }, true);
        new MTestTypeBO("u").UpdateTestType(new MTestTypeBE { Name = "PSG" }, true);
        new MSubTypeBO("u").UpdateSubType(new MSubTypeBE { SubTypeName = "Split" }, true);
        new MStudyLinkBO("u").UpdateStudyLink(new MStudyLinkBE { Name = "Link" }, true);
        Assert.Equal("Amp 1", new MSystemBO("u").GetSystemList()[0].Name);
        // A technician's ToString joins the first and last names with a space.
        Assert.Equal("Ann Lee", new MTechBO("u").GetTechList()[0].ToString());
        Assert.Equal("PSG", new MTestTypeBO("u").GetTestTypeList()[0].Name);
        Assert.Equal("Split", new MSubTypeBO("u").GetSubTypeList()[0].SubTypeName);
        // Study links are checked straight in their table rather than through a list call.
        Assert.Equal("Link", TestDb.Scalar("SELECT Name FROM StudyLinks"));
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void KeepsArchiveCodeFacilityAndHL7Records()
    {
        TestDb.Create();
        Assert.Equal(1, new MArchiveDataBO("u").UpdateArchiveData(new MArchiveDataBE { Filename = "a.eeg" }, true));
        Assert.Equal(1, new MArchiveJobBO("u").UpdateArchiveJob(new MArchiveJobBE { JobName = "Nightly" }, true));
        Assert.Equal(1, new MDiagCodeBO("u").UpdateCode(new MDiagCodesBE { Code = "G47.33" }, true));
        // A facility update without the create flag changes nothing, while with it one row is
        // added, as the count in the query below shows.
        Assert.Equal(0, new MFacilityBO("u").UpdateFacility(new MFacilityBE()));
        Assert.Equal(1, new MFacilityBO("u").UpdateFacility(new MFacilityBE(), true));
        // UpdateHL7Report's second argument ends up in ReportModified, which the query shows right
        // after the report name as ORU2.
        Assert.Equal(1, new MHL7ReportBO("u").UpdateHL7Report(new MHL7ReportBE { ReportName = "ORU" }, 2, true));
        Assert.Equal(1, new MHL7SummaryBO("u").UpdateHL7Summary(new MHL7SummaryBE { Narrative = "Normal" }, true));
        // One query joins a value from each table with bars, so a single comparison checks all six
        // writes.
        Assert.Equal("a.eeg|Nightly|G47.33|1|ORU2|Normal", TestDb.Scalar(
            "SELECT (SELECT Filename FROM ArchiveData) || '|' || (SELECT JobName FROM ArchiveJobs) || '|' || (SELECT Code FROM DiagCodes) || '|' ||" +
            " (SELECT COUNT(*) FROM Facilities) || '|' || (SELECT ReportName || ReportModified FROM HL7Reports) || '|' || (SELECT Narrative FROM HL7Summaries)"));
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void CopiesAreDeep()
    {
        MTechBE tech = new MTechBE { FirstName = "Ann", LastName = "Lee" };
        // Changing the clone leaves the original unchanged.
        MTechBE copy = (MTechBE)tech.Clone();
        copy.FirstName = "Bo";
        Assert.Equal("Ann Lee", tech.ToString());
        Assert.Equal("Bo Lee", copy.ToString());

        MAccessBE access = new MAccessBE { Name = "Admin" };
        // Assign returns an object that keeps the old name after the source is renamed.
        MAccessBE other = new MAccessBE().Assign(access);
        access.Name = "Changed";
        Assert.Equal("Admin", other.ToString());
        tech.Dispose();
        copy.Dispose();
    }
}
