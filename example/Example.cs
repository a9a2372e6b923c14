/*
 * Loads window settings from the first argument's file, resets them or sets the title from the
 * second argument, then saves and prints them.
 */
#:project ../src/Common.Preferences.csproj
#:property Nullable=disable
using System;
using Common.Preferences;

// Usage: dotnet run example/Example.cs -- FILE [TITLE | --reset]
WindowSettings settings = WindowSettings.Load(args[0]);
// Checked before the title branch, so the literal --reset is never saved as a title.
if (args.Length > 1 && args[1] == "--reset")
{
    settings.SetStandardValues();
}
else if (args.Length > 1)
{
    settings.Title = args[1];
}
settings.Save(args[0]);
Console.WriteLine($"Title: {settings.Title}, Width: {settings.Width}");

public class WindowSettings : PreferenceBase<WindowSettings>
{
    public string Title;
    public int Width;

    public override void SetStandardValues()
    {
        this.Title = "Untitled";
        this.Width = 800;
    }
}
