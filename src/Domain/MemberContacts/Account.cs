/*
 * Entity holding a point balance as a long and a linked Scheme.
 */
using Domain.Base;

namespace Domain.MemberContacts
{
    public class Account : Entity
    {
        public Account(string id) : base(id)
        {
        }

        public long PointBalance { get; set; }
        public Scheme Scheme { get; set; }
    }
}
