// Stand-in for the share plugin SPShareUtility, which opens the phone's share sheet: it prints what
// would be shared.
using System;

public static class SPShareUtility
{
    public static void ShareMedia(string title, string text) => Console.WriteLine("share: " + title + ": " + text);
}
