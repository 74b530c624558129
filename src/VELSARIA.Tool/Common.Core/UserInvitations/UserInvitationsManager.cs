namespace Common.Core.UserInvitations
{
    public class UserInvitationsManager : IUserInvitationsManager
    {
    }
}
