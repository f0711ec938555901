/*
 * Base for domain objects, carrying a settable string Id set at construction.
 */
namespace Domain.Base
{
    public class Entity
    {
        public Entity(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
    }
}
