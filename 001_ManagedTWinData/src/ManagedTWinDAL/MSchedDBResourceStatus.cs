/*
 * Maps resource states to integer codes; zero, the enum default, means active.
 */
namespace ManagedTWinDAL
{
    public enum MSchedDBResourceStatus
    {
        sdbResourceUnassigned = 3,
        sdbResourceDeleted = 2,
        sdbResourceInactive = 1,
        sdbResourceActive = 0
    }
}
