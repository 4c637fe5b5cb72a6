/*
 * Holds page Images, their Sprites, a Scrollbar and two float fields, with no behaviour.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class FHelpPrefab : FContentPrefab 
{
    public List<Image> pages;
    public List<Sprite> spritePages;
    public Scrollbar scb;
    public float newPosition, difference;
}
