/*
 * Creates a BelreroInbox for a directory; virtual, so tests can substitute one.
 */
namespace SolraRa
{
    public class BelreroInboxFactory
    {
        //---------------------------------
        public virtual BelreroInbox CreateBelreroInbox(string belreroInboxDir)
        {
            return new BelreroInbox(belreroInboxDir);
        }
    }
}
