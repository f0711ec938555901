/*
 * Returns a fixed contact after a three-second blocking delay for each lookup, create, update and
 * login, ignoring their arguments, while password calls always return true. A static counter
 * shared by all instances supplies point balances and grows by one on each contact built or
 * balance read.
 */
using System.Threading;
using Domain.MemberContacts;

namespace Infrastructure.Data.Mock.MemberContact
{
	public class ContactRepository : IContactRepository
	{
		private static long points = 1;
		
		public ContactRepository(string securityToken)
		{
		}	
	
		public Contact ContactCreate(Contact contact)
		{
			return CreateContact();
		}
 	
		public Contact ContactUpdate(Contact contact)
 		{
 			return CreateContact();
 		}

		public bool ChangePassword(string userName, string newPassword, string oldPassword)
		{
			return true;
		}
		
		public Contact Login(string userName, string password, string deviceId)
		{
			return CreateContact();
		}

		public Contact ContactGetById(string contactId)
		{
			return CreateContact();
		}

		private Contact CreateContact()
		{
			Thread.Sleep(3000);
			return new Contact("1") { UserName = "member@mail.example", Email = "member@mail.example", Account = new Account("") { PointBalance = points++  }  };
		}

		public long ContactGetPointBalance(string contactId)
		{
			Thread.Sleep(4000);

			// Post-increment: if a contact was built first with balance 1, this returns 2 and
			// leaves the counter at 3.
			return points++;
		}

		public bool ForgotPasswordForDevice(string userName)
		{
			return true;
		}
		
		public bool ResetPassword(string userName, string resetCode, string newPassword)
		{			
			return true;
		}
	}
}
