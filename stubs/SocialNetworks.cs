// Stand-in for the SocialNetworks sharing plug-in: prints the share and sends nothing.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url) { Debug.Log ("Share " + title + ": " + url); }
}
