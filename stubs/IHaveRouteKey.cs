// Stand-in for the RaltazaMessages library, which can't be had here: only the member that
// KkmPrint implements.
namespace RaltazaMessages
{
    /// <summary>
    /// A message that carries the routing key it is published under.
    /// </summary>
    public interface IHaveRouteKey
    {
        string RouteKey { get; }
    }
}
