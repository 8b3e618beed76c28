namespace BRIRARIA.Commonable
{
    /// <summary>
    /// An object of a query result.
    /// </summary>
    public class BaseObject
    {
    }
}
