/*
 * Turns Unity's visibility messages into uScript events. Unity calls OnBecameVisible and
 * OnBecameInvisible when any camera starts or stops seeing a renderer on this GameObject. Each
 * handler raises the matching event with this component as sender.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("Events/GameObject Events")]
[NodeToolTip("Fires an event signal when various GameObject visibility events (Became Visible, Became Invisible) take place.")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]

[FriendlyName("Visibility Events", "Fires an event signal when various GameObject visibility events (Became Visible, Became Invisible) take place.")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
public class uScript_Visibility : uScriptEvent
{
	public uScript_Visibility () { }

	/// <summary>
	/// Both events use this signature, taking a sender and plain EventArgs.
	/// </summary>
	public delegate void uScriptEventHandler(System.Object sender, System.EventArgs args);

	[FriendlyName("On Became Visible")]
	public event uScriptEventHandler BecameVisible;

	[FriendlyName("On Became Invisible")]
	public event uScriptEventHandler BecameInvisible;

	void OnBecameVisible()
	{
		// The null check skips raising the event when it has no subscribers. Each raise passes a
		// new, empty EventArgs.
		if (BecameVisible != null) BecameVisible(this, new System.EventArgs());
	}

	void OnBecameInvisible()
	{
		if (BecameInvisible != null)  BecameInvisible(this, new System.EventArgs());
	}
}
