/*
 * Entity for a scheme with description, perks, points needed, club id and description, and a
 * NextScheme of the same type, so schemes can link into a chain.
 */
using Domain.Base;

namespace Domain.MemberContacts
{
    public class Scheme : Entity
    {
        public Scheme(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public string Perks { get; set; }
        public long PointsNeeded { get; set; }
        public Scheme NextScheme { get; set; }
        public string ClubDescription { get; set; }
        public string ClubId { get; set; }
    }
}
