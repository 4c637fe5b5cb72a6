/*
 * These tests reuse AelitaAt and Prefs from VirtualisationTests through a static import. The first
 * locates a tower, Aelita and a coordinate place, then compares the printed coordinates with the
 * map corner. The second starts with Lyoko not created and checks every refusal in the console
 * log, which lists its newest message first.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static VirtualisationTests;

// Job 9: the virtual map locates warriors, towers and places.
public class VirtualMapTests
{
    const string Map = "show Canvas/fenetresContainer/Fenetre_virtualmap";

    [Fact]
    public void AelitaATowerAndAPlaceAreLocatedWithTheirCoordinates()
    {
        // Tower 5 in the mountain is located and the map shown, then Aelita after 4 seconds. Then
        // a desert point at 10, 20 is shown, the coordinate view is opened, and its values are
        // printed.
        string output = new Game().Run(AelitaAt("desert.3")
            .Concat(new[] { "type vmap.montagne.5", "key Return", Map, "wait 4", "type vmap.aelita", "key Return", Map, "wait 2" })
            .Concat(Game.Commands("vmap.desert.10.20", "vmap.crd", "vmap.crd.print", "show")).ToArray());
        // the locator ends on each target's name and coordinates (0000 is its "impossible" reading)
        Assert.Matches(@"rawLocator/nomTarget: mountain 5\n.*crdX: (?!0000)-?\d{4}\n.*crdZ: (?!0000)-?\d{4}\n", output);
        // The lookahead (?!0000) rejects the zero reading. Each coordinate must be four digits
        // with an optional minus sign.
        Assert.Matches(@"rawLocator/nomTarget: aelita\n.*crdX: (?!0000)-?\d{4}\n.*crdZ: (?!0000)-?\d{4}\n", output);
        // vmap.crd.print prints the coordinates that the map's corner shows
        Match crd = Regex.Match(output, @"TXTNum_X: (-?\d+)\n.*TXTNum_Z: (-?\d+)\n");
        // int.Parse drops leading zeros, for example "-007" becomes -7. The printed coordinates
        // are compared in that plain form.
        Assert.Contains("aff: - coordinates " + int.Parse(crd.Groups[1].Value) + " " + int.Parse(crd.Groups[2].Value) + "\n", output);
    }

    [Fact]
    public void AWarriorNotVirtualisedAnUnavailableSectorOrCoordinatesOutsideASectorViewAreRefused()
    {
        // Lyoko not created at start (lyokoOnStartup 0): the desert is unavailable
        string output = Prefs("lyokoOnStartup", "0").Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands(
            "lyokoconnect", "lyokoconnect.on", "wait 5", "vmap.crd", "vmap", "vmap.odd", "wait 4", Map, "vmap.desert.3", "wait 4", "vmap.crd",
            "show Canvas/fenetresContainer")).ToArray());
        // Read from the bottom up: the connection completes, vmap.crd is refused before any map,
        // vmap.odd and vmap.desert.3 cannot be localised, and the last vmap.crd is refused again.
        Assert.Contains("aff: - proc. unavailable\n    - localization unavailable\n    - localization unavailable\n    - proc. unavailable\n" +
            "    - lyoko connection completed\n", output);
        Assert.Contains("Fenetre_virtualmap/FCarteVirtuellePrefab(Clone)/rawLocator/crdX: 0000\n", output);
        Assert.Contains("\nfenetresContainer/Fenetre_anomaly/txtf: anomaly", output);
        Assert.DoesNotContain("MiniCarteCrd", output);
    }
}
