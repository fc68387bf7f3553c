/*
 * Forwards fixed or caller-supplied event names, optionally with a parameter dictionary, to Unity
 * Analytics' CustomEvent, keeping no state, so the methods may be called in any order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public static class UnityAnalyticsHelper
{
    public static void LogStartSession()
    {
        Analytics.CustomEvent("StartSession");
    }

    public static void LogEndSession()
    {
        Analytics.CustomEvent("EndSession");
    }


	public static void LogEventWithName(string name){
		Analytics.CustomEvent(name);
	}

	/// <summary>
	/// The dictionary is handed to CustomEvent unchanged, with no checks here on the name or the
	/// data.
	/// </summary>
	public static void LogEventWithNameAndParams(string name, IDictionary<string, object > eventData){
		Analytics.CustomEvent(name, eventData);
	}

	public static void NoAdsButtonCicked(){
		Analytics.CustomEvent("NoAdsClicked");
	}

	public static void NoAdsPurchased(){
		Analytics.CustomEvent("NoAdsPurchased");
	}
}
