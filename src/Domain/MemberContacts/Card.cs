/*
 * Entity with only an Id and a free-text Status string.
 */
using Domain.Base;

namespace Domain.MemberContacts
{
    public class Card : Entity
    {
        public Card(string id) : base(id)
        {
        }

        public string Status { get; set; }
    }
}
