/*
 * UI hook that starts the remove-ads purchase through any IapBridge in the scene.
 */
using UnityEngine;

public class IapHomeBridge : MonoBehaviour
{
	public void act_buy_remove_ads()
	{
		IapBridge iap = FindObjectOfType<IapBridge>();
		if( iap != null )
		{
			iap.buy_remove_ads();
		}
	}
}
