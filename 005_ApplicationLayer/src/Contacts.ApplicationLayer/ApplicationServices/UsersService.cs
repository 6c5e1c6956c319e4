/*
 * Exposes users from the repository as Id and LoginName pairs, either for everyone or only for
 * active users, and looks up one login by id.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class UsersService : IUsersService
    {
        private readonly IUserRepository _userRepository;

        public UsersService(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public List<KeyValueDTO> GetAllUsers()
        {
            // Includes inactive users; the name shown is the login, not a personal name.
            return _userRepository.GetAll().Select(x => new KeyValueDTO { Id = x.Id, Name = x.LoginName }).ToList();
        }

        public List<KeyValueDTO> GetAllActiveUsers()
        {
            // Same mapping as GetAllUsers, restricted to users with IsActive set.
            return _userRepository.GetAll().Where(x => x.IsActive).Select(x => new KeyValueDTO { Id = x.Id, Name = x.LoginName }).ToList();
        }

        public string GetUserLoginById(int id)
        {
            // Returns null for an unknown id, as well as for a user whose login is null.
            return _userRepository.GetById(id)?.LoginName;
        }
    }
}
