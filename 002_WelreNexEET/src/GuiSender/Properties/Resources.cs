using System.Drawing;

namespace WelreNex.EET.GuiSender.Properties
{
    /// <summary>
    /// The images of the toolbar buttons. The artwork is not part of the sources: these are blank
    /// placeholders of the buttons' size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap AboutNormal => Blank();
        internal static Bitmap AboutOver => Blank();
        internal static Bitmap HelpNormal => Blank();
        internal static Bitmap HelpOver => Blank();
        internal static Bitmap PreferencesNormal => Blank();
        internal static Bitmap PreferencesOver => Blank();

        private static Bitmap Blank() => new Bitmap(32, 32);
    }
}
