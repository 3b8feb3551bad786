namespace Lib.Core
{
    /// <summary>
    /// The base of the client's plain data objects, such as the data of a table's rows.
    /// </summary>
    public class TaldevexObject
    {
    }
}
