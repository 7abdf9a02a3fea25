/*
 * Declares a write-only integer Progress that implementers receive as updates.
 */
namespace ElraTec
{
    public interface IProgress
    {
        int Progress { set;}
    }
}
