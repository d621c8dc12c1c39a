/*
 * Checks that MVersion reports the expected version string, and that MProgressEvent.FireEvent
 * calls every ProgressChanged handler in the order they were added.
 */
using ManagedTWinData;
using ManagedVersionData;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void TellsTheProgramVersion()
    {
        Assert.Equal("4.5.3.23", MVersion.Instance().GetVersion());
    }

    [Fact]
    public void FiresProgressToEachHandler()
    {
        MProgressEvent progressEvent = new MProgressEvent();
        string heard = "";
        progressEvent.ProgressChanged += (data, progress, total) => heard += data + progress + total;
        progressEvent.ProgressChanged += (data, progress, total) => heard += "|";
        progressEvent.FireEvent("study", 2, 5);
        Assert.Equal("study25|", heard);
    }
}
