
/*
 * The field a user search matches on: username 0, name 1, email 2.
 */
namespace Model
{
    public enum SearchUserBy : int
    {
        Username = 0, Name, Email
    }
}
