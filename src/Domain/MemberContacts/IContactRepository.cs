/*
 * Contract for contact operations: create and update return a Contact, password calls report a
 * bool, login takes a device id, and the balance is a long.
 */
namespace Domain.MemberContacts
{
    public interface IContactRepository
    {
        Contact ContactCreate(Contact contact);
        Contact ContactUpdate(Contact contact);
        bool ChangePassword(string userName, string newPassword, string oldPassword);
        Contact Login(string userName, string password, string deviceId);
        Contact ContactGetById(string contactId);
        long ContactGetPointBalance(string contactId);
        bool ForgotPasswordForDevice(string userName);
        bool ResetPassword(string userName, string resetCode, string newPassword);
    }
}
