// The scenes' builders: what each Unity scene held that the scripts use, made of blank objects carrying the game's
// components (their serialized references get blank children, as DESIGN.md says), with the references between objects
// of the same scene and the inspector-wired events of these objects set as the scene would hold them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("MenuScene", MenuScene);
    }

    static GameObject Make(string name, Transform parent, params Type[] components)
    {
        return Placeholders.Make(name, parent, components);
    }

    // A menu line: its text and button, the click wired to ButtonLine.OnPointerClick.
    static List<ButtonLine> Lines(Transform parent, IEnumerable<int> ids)
    {
        var lines = new List<ButtonLine>();
        foreach (int id in ids)
        {
            ButtonLine line = Make("line" + id, parent, typeof(Text), typeof(Button), typeof(ButtonLine)).GetComponent<ButtonLine>();
            line.GetComponent<Button>().onClick.AddListener(line.OnPointerClick);
            lines.Add(line);
        }
        return lines;
    }

    static void MenuScene()
    {
        Make("VarG", null, typeof(VarG));
        Make("BanqueSonore", null, typeof(BanqueSonore));
        Transform canvas = Make("Canvas", null, typeof(Canvas)).transform;
        MenuBase menu = Make("MenuBase", canvas, typeof(MenuBase)).GetComponent<MenuBase>();
        menu.listeButtonLines = Lines(menu.transform, Enumerable.Range(0, 14).Concat(Enumerable.Range(20, 7)));
        menu.filtreChargementLOAD = Make("FiltreChargement", canvas, typeof(FiltreChargement)).GetComponent<FiltreChargement>();
        menu.filtreTransitionLoad = Make("FiltreTransition", canvas, typeof(FiltreTransition)).GetComponent<FiltreTransition>();
        foreach (ButtonOtherGame link in new[] { menu.graphInsideOGLoad.gameNews, menu.graphInsideOGLoad.gameSocial, menu.graphInsideOGLoad.gameTrailer })
            link.gameObject.AddComponent<Button>().onClick.AddListener(link.OnPointerClick);
        Make("EventSystem", null, typeof(UnityEngine.EventSystems.EventSystem));
    }
}
