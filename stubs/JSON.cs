// Stand-in for the JSONObject / JSONArray pair, on System.Text.Json.
using System.Text.Json;

public class JSONObject(JsonElement element)
{
	public JSONObject(string text) : this(JsonDocument.Parse(text).RootElement) { }
	public JSONArray getJSONArray(string name) => new(element.GetProperty(name));
	public string getString(string name) => element.GetProperty(name).ToString();
}

public class JSONArray(JsonElement element)
{
	public int length() => element.GetArrayLength();
	public JSONObject getJSONObject(int index) => new(element[index]);
}
