/*
 * Declares an empty class with only a constructor that takes no arguments and does nothing.
 */
using System.Xml.XPath;
using UnityEngine;

public class GestionnaireCombat
{
    public GestionnaireCombat()
    {
    }
}
