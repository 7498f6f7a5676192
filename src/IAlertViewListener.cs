/*
 * Receives clicks from the positive and negative buttons of an alert, each with a string.
 */
using UnityEngine;
using GooglePlayGames;

public interface IAlertViewListener
{
	void onAlertButtonClicked(string s);
	void onAlertNegativeButtonClicked(string s);
}
