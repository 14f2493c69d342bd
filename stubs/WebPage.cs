// Stand-in for the Kongregate portal's web page that hosts the game: it prints and lists the game's
// calls, and gives the answer of the portal's sign-in.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class WebPage {
	public static List<string> calls = new List<string>();

	public static void Call(string script) {
		calls.Add(script);
		Console.WriteLine("page: " + script);
	}

	// The page answers the init call on the object and method that the game named to it.
	public static void Answer(string userInfo) {
		GameObject api = GameObject.Find("KongregateAPI");
		if (api != null) api.SendMessage("OnKongregateAPILoaded", userInfo);
	}
}
