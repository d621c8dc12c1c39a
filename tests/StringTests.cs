/*
 * Checks MStringTrans: a string is found by ID and group, switching the saved language to German
 * changes the text, and the same ID gives different strings in different groups.
 */
using ManagedTWinDAL;
using Xunit;

public class StringTests
{
    [Fact]
    public void TranslatesAndSwitchesLanguage()
    {
        MStringTrans strings = MStringTrans.Instance();
        Assert.Equal("Proceed", strings.GetTransString(6047, 2));
        strings.SetSaveLCID(strings.GetGermanLCID());
        try
        {
            Assert.Equal("Fortfahren", strings.GetTransString(6047, 2));
        }
        finally
        {
            // The language is set back to English in finally, so a failed assert doesn't leave
            // German in place for later tests.
            strings.SetSaveLCID(strings.GetEnglishLCID());
        }
    }

    [Fact]
    public void TheGroupDecidesWhichString()
    {
        Assert.Equal("Importing...", MStringTrans.Instance().GetTransString(1071, (int)tag_TWinIDs.kSZIDG_GEN));
        Assert.Equal("A report field's value does not match its type.", MStringTrans.Instance().GetTransString(1071, (int)tag_TWinIDs.kSZIDG_ERROR));
    }
}
