/*
 * Declares fetching a single User, the DalleTor.ObjectModel type aliased here.
 */
using ValbetorObjectModel;
using User = DalleTor.ObjectModel.User;

namespace NormeNia
{
    public interface IUserRepository
    {
        User GetUserInfo();
    }
}
