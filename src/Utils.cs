/// <summary>
/// Parses a long and returns the given default whenever parsing throws.
/// </summary>
public class Utils {
    public static long tryParseLong(string s, long defaultValue) {
        try {
            return long.Parse(s);
        } catch {
            return defaultValue;
        }
    }
}
