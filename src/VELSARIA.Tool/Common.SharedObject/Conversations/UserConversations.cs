namespace Common.SharedObject.Conversations
{
    public class UserConversations
    {
        public LikedElements CategoriesLikedForMovies { get; set; } = new LikedElements();
        public LikedElements TagsLikedForMovies       { get; set; } = new LikedElements();
    }
}
