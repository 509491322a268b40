namespace DalleTor.Infrastructure
{
    /// <summary>
    /// Marks an entity that the unit of work can register and hand back to its repository.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
