/*
 * Shared data-layer types: a progress callback that takes a text, a count of work done and a
 * total, plus the enums below.
 */
namespace ManagedTWinData
{
    #region Delegates and Enums
    public delegate void MProgressEventHandler(string data, int progress, int total);

    /// <summary>
    /// The values are powers of two, so they combine with the | operator: Patient | Tech is 5, and
    /// (value &amp; Tech) != 0 tests for Tech.
    /// </summary>
    public enum MAppConflictEnum
    {
        Patient = 1,
        Room = 2,
        Tech = 4,
        System = 8,
        Facility = 16
    }

    public enum Query_Types
    {
        eStringFld = 0,
        eFloatFld = 1,
        eIntegerFld = 2,
        eDateFld = 3,
        eTimeFld = 4,
        eDateTimeFld = 5
    }

    public enum Report_Types
    {
        eStringFld = 0,
        eFloatFld = 1,
        eIntegerFld = 2,
        eDateFld = 3,
        eTimeFld = 4,
        eDateTimeFld = 5
    }

    #endregion
}
