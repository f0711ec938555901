/*
 * Converts loyalty accounts and their schemes both ways between the service contract and the
 * domain model. Each Account method delegates its Scheme to the matching overload. Each Scheme
 * conversion calls itself on NextScheme, so a chain of schemes is converted until a null
 * NextScheme ends it.
 */
using Domain.Devices;
using Domain.MemberContacts;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;
using LSOmni.Contracts.Data.Loyalty.Menu;

namespace Infrastructure.Data.WS.MemberContact
{
    public class AccountFactory
    {
        /// <summary>
        /// The account itself is not null-checked, so a null account throws. A null Scheme is
        /// allowed and stays null.
        /// </summary>
        public Domain.MemberContacts.Account BuildEntity(LSOmni.Contracts.Data.Loyalty.Account account)
        {
            return new Domain.MemberContacts.Account(account.Id)
            {
                PointBalance = account.PointBalance,
                Scheme = BuildEntity(account.Scheme)
            };
        }

        /// <summary>
        /// The contract account is built without the domain Id; only PointBalance and Scheme are
        /// copied.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.Account BuildEntity(Domain.MemberContacts.Account account)
        {
            return new LSOmni.Contracts.Data.Loyalty.Account
                       {
                           PointBalance = account.PointBalance,
                           Scheme = BuildEntity(account.Scheme)
                       };
        }

        public Domain.MemberContacts.Scheme BuildEntity(LSOmni.Contracts.Data.Loyalty.Scheme scheme)
        {
            // The null check stops the recursion at the last scheme in the chain.
            if (scheme == null) return null;

            // Club is dereferenced, so a scheme with a null Club throws. Its Name and Id are
            // flattened into ClubDescription and ClubId.
            return new Domain.MemberContacts.Scheme(scheme.Id)
            {
                Description = scheme.Description,
                Perks = scheme.Perks,
                PointsNeeded = scheme.PointsNeeded,
                NextScheme = this.BuildEntity(scheme.NextScheme),
                ClubDescription = scheme.Club.Name,
                ClubId = scheme.Club.Id
            };
        }

        /// <summary>
        /// The contract Scheme is built without the domain Id.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.Scheme BuildEntity(Domain.MemberContacts.Scheme scheme)
        {
            if (scheme == null) return null;

            return new LSOmni.Contracts.Data.Loyalty.Scheme
            {
                Description = scheme.Description,
                Perks = scheme.Perks,
                PointsNeeded = scheme.PointsNeeded,
                NextScheme = this.BuildEntity(scheme.NextScheme),
                Club = { Name = scheme.ClubDescription, Id = scheme.ClubId }
            };
        }
    }
}
