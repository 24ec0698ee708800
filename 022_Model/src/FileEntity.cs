/*
 * Internal class with only an empty constructor and no data members.
 */
namespace Model
{
    internal class FileEntity
    {
        public FileEntity()
        { }
    }


}
