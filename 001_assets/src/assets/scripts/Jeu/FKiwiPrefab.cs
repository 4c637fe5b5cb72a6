/*
 * Holds a list of ButtonHelp references, which starts out empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class FKiwiPrefab : FContentPrefab {
    public List<ButtonHelp> listeBTN = new List<ButtonHelp>();
}
