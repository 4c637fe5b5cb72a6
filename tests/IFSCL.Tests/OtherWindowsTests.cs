/*
 * Each test starts a fresh game and checks the printed window tree and the console log. Windows
 * and Aff are "show" lines. Mark shows the top-bar menu, and its printed text acts as a divider
 * between two snapshots. The console log lists its newest message first, as every expected block
 * here shows.
 */
using System.IO;
using System.Linq;
using Xunit;

// Job 18: the anomaly windows, the virtual-core connection and the Carthage zoom.
public class OtherWindowsTests
{
    const string Windows = "show Canvas/fenetresContainer";
    const string Mark = "show Canvas/InterfaceBoutonsHaut/menu";
    const string Aff = "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";


    [Fact]
    public void AnAnomalyWindowOpensWithItsTextAndClosesAfterTwoAndAHalfSeconds()
    {
        string screen = new Game().Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands("lyokoconnect", "lyokoconnect.on")).Concat(new[] { "wait 3" }).Concat(Game.Commands("energie", "energie.montagne.2"))
            .Concat(new[] { "type energie.extract", "key Return", "wait 2.5", Windows, Mark, "wait 2", Windows }).ToArray());
        // This relies on "menu/texte: menu" appearing only in Mark's output. shows[0] then ends
        // with the snapshot taken 2.5 seconds after the extract command. shows[1] holds the
        // snapshot taken two seconds later.
        string[] shows = screen.Split("menu/texte: menu");
        Assert.Contains("Fenetre_anomaly/txtf: anomaly", shows[0]);
        Assert.Contains("aff: - no energy to extract", shows[0]);
        Assert.DoesNotContain("Fenetre_anomaly", shows[1]);
    }

    [Fact]
    public void TheAutoConnectionSettingConnectsTheVirtualCoreAndClosingItReturnsItsEnergy()
    {
        var game = new Game();
        // The "quit" session exists only to write preferences.xml. Its two flags are then switched
        // to 1 before the second start. Each Replace matches only a 0 value, so a flag that is
        // already 1 is left as it is.
        game.Run("quit");
        string xml = game.SaveFile("preferences.xml");
        File.WriteAllText(xml, File.ReadAllText(xml).Replace("<autoConnexionLyoko>0<", "<autoConnexionLyoko>1<").Replace("<autoConnexionCoeurVirtuel>0<", "<autoConnexionCoeurVirtuel>1<"));
        // The windows are shown twice: once with the virtual-heart window open, and once two
        // seconds after its bhd_btn02 call. The second show carries the closing log and the
        // energy-return line.
        string screen = game.Run("click line1", "click line0", "wait 15", Windows, "call Canvas/fenetresContainer/Fenetre_virtualheart Fenetre.bhd_btn02", "wait 2", Windows);
        Assert.Contains("Fenetre_virtualheart/txtf: virtual heart", screen);
        Assert.Contains("aff: - carthage access : proc. initialized\n    - Interface´s initialization completed\n    - lyoko connection completed\n" +
            "    - lyoko connection started", screen);
        Assert.Contains("aff: - carthage access : proc. completed\n    - closing all windows linked to Carthage", screen);
        Assert.Contains("retour énergie pour jeremie d'une valeur de 25co.virtual", screen);
    }

    [Fact]
    public void TheCarthageZoomRefusesBeforeTheCarthageAccessProcedure()
    {
        // The debug flag is set before the game starts, so that "openall" is accepted. Among the
        // windows it opens, the Carthage zoom then logs its refusal.
        string screen = new Game().Run(new[] { "set VarG.debug true", "click line2", "wait 5" }.Concat(Game.Commands("openall")).Concat(new[] { Aff }).ToArray());
        Assert.Contains("- carthage access : proc. not initialized", screen);
    }
}
