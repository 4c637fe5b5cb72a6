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
        string output = new Game().Run(Linked("aelita").Concat(Game.Commands("aelita.scan", "wait 3", "virt.desert.3", "virt.exe", "wait 8"))
            .Concat(new[] { "type vmap.montagne.5", "key Return", Map, "wait 4", "type vmap.aelita", "key Return", Map, "wait 2" })
            .Concat(Game.Commands("vmap.desert.10.20", "vmap.crd", "vmap.crd.print", "show")).ToArray());
        Assert.Contains("rawLocator/nomTarget: mountain 5\nFenetre_virtualmap/FCarteVirtuellePrefab(Clone)/rawLocator/crdX: -0049\n" +
            "Fenetre_virtualmap/FCarteVirtuellePrefab(Clone)/rawLocator/crdZ: 0035\n", output);
        // Aelita stands at desert tower 3 (18, 57), a few steps off
        Match aelita = Regex.Match(output, @"nomTarget: aelita\n.*crdX: (\d+)\n.*crdZ: (\d+)\n");
        Assert.InRange(int.Parse(aelita.Groups[1].Value), 14, 22);
        Assert.InRange(int.Parse(aelita.Groups[2].Value), 53, 61);
        Assert.Contains("Canvas/fenetresContainer/Fenetre_virtualmap/txtf: virtual map desert\n", output);
        Assert.Contains("Canvas/fenetresContainer/Fenetre_com/txtf: com. aelita\n", output);
        Assert.Contains("RTCam_Strategic/MiniCarteCrd/TXTNum_X: 1010\nRTCam_Strategic/MiniCarteCrd/TXTNum_Z: 0020\n", output);
        Assert.Contains("aff: - coordinates 1010 20\n", output);
    }

    [Fact]
    public void AWarriorNotVirtualisedAnUnavailableSectorOrCoordinatesOutsideASectorViewAreRefused()
    {
        // Lyoko not created at start (lyokoOnStartup 0): the desert is unavailable
        string output = Prefs("lyokoOnStartup", "0").Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands(
            "lyokoconnect", "lyokoconnect.on", "wait 5", "vmap.crd", "vmap", "vmap.odd", "wait 4", Map, "vmap.desert.3", "wait 4", "vmap.crd",
            "show Canvas/fenetresContainer")).ToArray());
        Assert.Contains("aff: - proc. unavailable\n    - localization unavailable\n    - localization unavailable\n    - proc. unavailable\n" +
            "    - lyoko connection completed\n", output);
        Assert.Contains("Fenetre_virtualmap/FCarteVirtuellePrefab(Clone)/rawLocator/crdX: 0000\n", output);
        Assert.Contains("\nfenetresContainer/Fenetre_anomaly/txtf: anomaly", output);
        Assert.DoesNotContain("MiniCarteCrd", output);
    }
}
