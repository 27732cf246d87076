// Stand-in for the web view plug-ins (WebViewObject, UniWebView) and the device's install check
// (InstallCheckPlugin). There is no browser here: the web view prints what it loads and whether
// it is shown, and the apps that count as installed are a list that a run sets.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public bool visible { get; private set; }
	public string url { get; private set; }
	public (int left, int top, int right, int bottom) margins { get; private set; }

	public void Init(Action<string> cb, bool transparent, string ua, Action<string> err, Action<string> ld, bool enableWKWebView) { }

	public void SetMargins(int left, int top, int right, int bottom) { margins = (left, top, right, bottom); }

	public void LoadURLWithData(string address)
	{
		if (string.IsNullOrEmpty(address)) { throw new ArgumentException("no address"); }
		url = address;
		Console.WriteLine("[web view] load " + address);
	}

	public void SetVisibility(bool v)
	{
		visible = v;
		Console.WriteLine("[web view] " + (v ? "shown" : "hidden"));
	}
}

public class UniWebView : MonoBehaviour { }

public class UniWebViewEdgeInsets { }

public class InstallCheckPlugin : MonoBehaviour
{
	/// <summary>The package names that count as installed on this device.</summary>
	public static readonly HashSet<string> installed = new HashSet<string>();

	public bool isInstalled(string packageName) { return packageName != null && installed.Contains(packageName); }
}
