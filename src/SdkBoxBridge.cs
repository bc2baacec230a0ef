/*
 * Scene object that only logs the store plugin's initialisation, product-request failure and
 * restore callbacks.
 */
using UnityEngine;
using Stores;

public class SdkBoxBridge : EngineObject
{
	public override void onEngineSceneLoaded ()
	{
		// Adds nothing beyond the base scene-load behaviour.
		base.onEngineSceneLoaded ();
	}

	void logSdkBox(string msg)
	{
		Debug.Log("~~SDKBOX~~ msg : "+msg);
	}

	public void onInitialized( bool status )
	{
		logSdkBox("Init " + status);
	}

	public void onProductRequestFailure( string message )
	{
		logSdkBox("onProductRequestFailure: "+message);
	}

	public void onRestoreComplete( string message )
	{
		logSdkBox("onRestoreComplete: "+message);
	}
}
