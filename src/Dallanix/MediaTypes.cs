/*
 * Lists media kinds with odd values 1 to 13; Unknown is 99.
 */
namespace Dallanix
{
    public enum MediaTypes
    {
        Image = 1,
        Video = 3,
        Other = 5,
        Excel = 7,
        Pdf = 9,
        PowerPoint = 11,
        Doc = 13,
        Unknown = 99
    }
}
