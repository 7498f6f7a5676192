/*
 * Receives the start and finish of a page load in a web view, each with a string.
 */
using UnityEngine;

public interface IWebViewListener
{
	void onPageStarted(string s);
	void onPageFinished(string s);
}
