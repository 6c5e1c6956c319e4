/*
 * Change-tracking states; Untouched and New are aliases equal to Unchanged and Added.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum ObjectState : int
    {
        Unchanged = 0,
        Added = 1,
        Modified = 2,
        Deleted = 3,
        Untouched = Unchanged,
        New = Added
    }
}
