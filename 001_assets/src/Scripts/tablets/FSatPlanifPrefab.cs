/*
 * Empty FContentPrefab subclass; it defines no fields or methods.
 */
using UnityEngine;

public class FSatPlanifPrefab : FContentPrefab
{
}
