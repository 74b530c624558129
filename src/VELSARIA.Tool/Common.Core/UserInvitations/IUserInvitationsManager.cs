namespace Common.Core.UserInvitations
{
    public interface IUserInvitationsManager
    {
    }
}
