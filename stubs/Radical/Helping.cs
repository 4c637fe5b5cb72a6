// Stand-in for the Radical helpers' namespace Radical.Helping: the game only names it in a using, so it only has to exist.
namespace Radical.Helping
{
    internal static class Helping { }
}
