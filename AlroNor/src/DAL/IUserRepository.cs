/*
 * Contract for fetching one User record, with no arguments.
 */
using DalleTor.ObjectModel;

namespace AlroNor.DAL
{
    public interface IUserRepository
    {
        User GetUserInfo();
    }
}
