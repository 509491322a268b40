namespace ValbetorObjectModel
{
    /// <summary>
    /// Base of the entities that the unit of work registers and persists.
    /// </summary>
    public class ValbetorObject
    {
    }
}
