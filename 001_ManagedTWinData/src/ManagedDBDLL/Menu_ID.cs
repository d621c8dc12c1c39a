namespace ManagedDBDLL
{
    /// <summary>
    /// String groups of the menus' messages, as tag_TWinIDs values.
    /// </summary>
    public enum Menu_ID
    {
        PatientObservations = ManagedTWinDAL.tag_TWinIDs.kSZIDG_ERROR
    }
}
