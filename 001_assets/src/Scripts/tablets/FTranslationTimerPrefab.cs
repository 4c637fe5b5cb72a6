/*
 * An empty FContentPrefab subclass, usable only as its own component type.
 */
using UnityEngine;

public class FTranslationTimerPrefab : FContentPrefab
{
}
