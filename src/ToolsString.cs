/// <summary>
/// Left-pads an integer with zeros to at most three digits, e.g. 7 becomes 07.
/// </summary>
public static class ToolsString
{	
	public static string addZeros(int val, int digit = 2)
	{
		string s = val.ToString();
		if(digit >= 2 && val < 10) s = "0" + s;
		if(digit >= 3 && val < 100) s = "0" + s;
		return s;
	}
}
