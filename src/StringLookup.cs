// StringLookup: the program hides its strings (SQL, names, captions, file names) behind numeric
// handles. By the owner's rule nothing is decoded here: both methods hand back the handle's own
// digits as text. It holds no plain strings.
public static class StringLookup
{
    public static string ara(int handle)
    {
        return handle.ToString();
    }

    public static string Get(int handle)
    {
        return ara(handle);
    }
}
