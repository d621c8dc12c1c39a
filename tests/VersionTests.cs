using ManagedVersionData;
using Xunit;

public class VersionTests
{
    [Fact]
    public void TellsTheProgramVersion()
    {
        Assert.Equal("4.5.3.23", MVersion.Instance().GetVersion());
    }
}
