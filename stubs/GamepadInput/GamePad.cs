// Stand-in for the GamepadInput package's namespace: the game only names it in a using, so it only has to exist.
namespace GamepadInput
{
    internal static class GamePad { }
}
