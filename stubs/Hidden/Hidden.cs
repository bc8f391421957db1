// Stand-ins for the code's hidden strings and numbers (ResourceStrings, DataTables, Codes). They
// decode nothing: every string is "" and every number 0, except the characters that the INI file
// format needs so that reader and writer agree, and the send timeout that the TCP protocol needs.
// So the loading dots, the socket reasons, the delete dialog's title and the 2013-14 list carry
// no text.

internal static class ResourceStrings
{
    public static string GetString(int id)
    {
        return id == 18223 ? "=" : "";
    }
}

internal static class DataTables
{
    public static int GetIntElement(int id)
    {
        switch (id)
        {
            case 18: return '[';
            case 19: return ']';
            case 21: return '\n';
            case 30: return '=';
            case 38: return '\r';
            default: return 0;
        }
    }
}

internal static class Codes
{
    // The send timeout in ms, whatever is asked.
    public static int a(int id)
    {
        return 5000;
    }
}
