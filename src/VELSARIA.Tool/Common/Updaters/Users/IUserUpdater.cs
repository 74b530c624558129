namespace Common.Updaters.Users
{
    public interface IUserUpdater
    {
    }
}
