/*
 * What the plug-in's forms share: the forms to translate, and the debug output a user running the
 * program sees on the console.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
    public static List<Form> TranslateForms { get; } = [];

    public static void Debug(string message, string detail)
    {
        Console.Error.WriteLine(message + " " + detail);
    }
}
