/*
 * Exercises the member repository against the stub Omni server: sign-up, sign-in, loading and
 * updating a member, the point balance, and both password paths. Tests that change a member first
 * create their own through NewMember. Its user name holds a fresh GUID, so it never clashes with
 * the sample members or with other runs in the server's shared in-memory data, where a taken user
 * name is refused regardless of case. The sample member MO000001 and the user name sarah come from
 * the data file, and these tests only read them or are refused with them.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Domain.Addresses;
using Domain.Base.Exceptions;
using Domain.MemberContacts;
using Domain.MemberContacts.Exceptions;
using Infrastructure.Data.WS.MemberContact;
using Infrastructure.Data.WS.Utils;
using Xunit;

namespace Infrastructure.Tests
{
    [Collection("Omni server")]
    public class ContactRepositoryTests
    {
        readonly IContactRepository repository = new ContactRepository();

        public ContactRepositoryTests(OmniServerFixture server)
        {
            Utils.InitWebService("test-device", server.Url);
        }

        /// <summary>
        /// The id starts empty because the stub assigns it ("MO" plus the contact count as six
        /// digits) together with the card and account numbers. The password first1 is the one that
        /// later logins and password changes rely on.
        /// </summary>
        Contact NewMember()
        {
            var contact = new Contact(string.Empty) { UserName = "member-" + Guid.NewGuid().ToString("N"), Password = "first1", FirstName = "New" };
            return repository.ContactCreate(contact);
        }

        [Fact]
        public void NewMemberSignsUpAndSignsIn()
        {
            var created = NewMember();
            var signedIn = repository.Login(created.UserName, "first1", "test-device");

            Assert.NotEmpty(created.Id);
            Assert.NotEmpty(created.Card.Id);
            // The stub opens every new account with a balance of 0 and the first scheme in the
            // data file, which this test expects to be described "Member".
            Assert.Equal(0, created.Account.PointBalance);
            Assert.Equal("Member", created.Account.Scheme.Description);
            Assert.Equal(created.Id, signedIn.Id);
            Assert.Equal("New", signedIn.FirstName);
            // The stub replaces the contact's device whenever its id differs from the one given at
            // sign-in, so the device returned is the test device.
            Assert.Equal("test-device", signedIn.Device.Id);
        }

        [Fact]
        public void SignUpAndSignInFailures()
        {
            // The stub compares user names without regard to case, and sarah is already in the
            // data file, so the sign-up is refused with UserNameExists.
            Assert.Throws<UserNameExistsException>(() => repository.ContactCreate(new Contact(string.Empty) { UserName = "sarah", Password = "other1" }));
            Assert.Throws<AuthenticationFailedException>(() => repository.Login("sarah", "wrong", "test-device"));
            // The stub answers an unknown user name with UserNameNotFound and a wrong password
            // with EmailAndPasswordInvalid. The test expects the repository to turn both into the
            // same AuthenticationFailedException.
            Assert.Throws<AuthenticationFailedException>(() => repository.Login("nobody", "coffee1", "test-device"));
        }

        [Fact]
        public void SampleMemberLoadsWithAccountCardDeviceAddressAndOffer()
        {
            var contact = repository.ContactGetById("MO000001");

            Assert.Equal("Parker", contact.LastName);
            Assert.Equal(1250, contact.Account.PointBalance);
            Assert.Equal("Coffee Club", contact.Account.Scheme.ClubDescription);
            Assert.Equal("CC", contact.Account.Scheme.ClubId);
            Assert.Equal("Gold member", contact.Account.Scheme.NextScheme.Description);
            Assert.Equal("Active", contact.Card.Status);
            Assert.Equal("Android", contact.Device.Platform);
            Assert.Equal("62701", contact.Addresses[0].PostalCode);
            Assert.Equal("DOUBLE", contact.PublishedOffers[0].OfferCode);
            Assert.Equal("#6F4E37", contact.PublishedOffers[0].Images[0].AvgColor);
        }

        [Fact]
        public void UpdateIsStored()
        {
            var contact = NewMember();
            contact.FirstName = "Changed";
            // The member was created with no address, so the one added here is expected back at
            // index 0. The stub's update copies the whole address list along with the names,
            // e-mail and phone.
            contact.Addresses.Add(new Address("1 Side Road", null, "Springfield", "IL", "62702", "US"));

            var updated = repository.ContactUpdate(contact);
            var loaded = repository.ContactGetById(contact.Id);

            Assert.Equal("Changed", updated.FirstName);
            Assert.Equal("Changed", loaded.FirstName);
            Assert.Equal("62702", loaded.Addresses[0].PostalCode);
        }

        [Fact]
        public void PointBalanceOfSampleMember()
        {
            Assert.Equal(1250, repository.ContactGetPointBalance("MO000001"));
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            var contact = NewMember();

            // The stub throws before changing anything when the old password is wrong, so the next
            // call with first1 still succeeds.
            Assert.Throws<PasswordOldInvalidException>(() => repository.ChangePassword(contact.UserName, "second2", "wrong"));
            Assert.True(repository.ChangePassword(contact.UserName, "second2", "first1"));
            Assert.Equal(contact.Id, repository.Login(contact.UserName, "second2", "test-device").Id);
        }

        [Fact]
        public void ForgottenPasswordIsResetWithTheIssuedCode()
        {
            var contact = NewMember();
            // The stub prints the reset code to Console instead of sending it, so Console.Out is
            // swapped for a StringWriter to catch that line. The finally block restores it even if
            // the call throws, so later output is not swallowed.
            var console = Console.Out;
            var mail = new StringWriter();
            Console.SetOut(mail);
            try
            {
                Assert.True(repository.ForgotPasswordForDevice(contact.UserName));
            }
            finally
            {
                Console.SetOut(console);
            }
            // The stub writes "Reset code for <user name>: <code>", and the group takes the digits
            // after the colon. The generated user name contains only letters, digits and hyphens,
            // so it can be used in the pattern unescaped.
            var resetCode = Regex.Match(mail.ToString(), contact.UserName + ": (\\d+)").Groups[1].Value;

            // The stub draws codes from Random.Next(100000, 1000000), that is 100000 to 999999, so
            // "000000" can never match. The failed attempt throws before the stored code is
            // removed, so the real code still works on the next line.
            Assert.Throws<SecurityTokenException>(() => repository.ResetPassword(contact.UserName, "000000", "third3"));
            Assert.True(repository.ResetPassword(contact.UserName, resetCode, "third3"));
            Assert.Equal(contact.Id, repository.Login(contact.UserName, "third3", "test-device").Id);
        }
    }
}
