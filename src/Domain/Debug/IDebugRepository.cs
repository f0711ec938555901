/*
 * Contract with a single Ping call that returns a string.
 */
namespace Domain.Debug
{
    public interface IDebugRepository
    {
        string Ping();
    }
}
