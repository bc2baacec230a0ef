/*
 * Plain struct pairing a name and type string with a boxed value.
 */
using System;
using UnityEngine;

public struct DataTrackingParameter
{
	public string name;
	public string type;
	public System.Object value;
}
