
/*
 * Even values test that a field contains the keyword, and each next odd value tests that it does
 * not.
 */
namespace Model
{
    public enum KeywordType : int
    {
        ContainContext = 0, ContainNoContext = 1, ContainSender = 2, ContainNoSender = 3, ContainSubject = 4, ContainNoSubject = 5, ContainDoMain = 6, ContainNoDoMain = 7
    }
}
