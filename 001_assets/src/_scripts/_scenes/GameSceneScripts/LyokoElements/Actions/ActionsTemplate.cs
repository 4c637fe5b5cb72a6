/*
 * Minimal ActionsF subclass that only calls the parameterless base constructor.
 */
using UnityEngine;

public class ActionsTemplate : ActionsF {
	#region actions
	public ActionsTemplate():base(){}
	#endregion
}
