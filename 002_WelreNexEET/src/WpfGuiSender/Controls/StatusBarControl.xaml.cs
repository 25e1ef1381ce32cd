/*
 * Status bar control whose button handlers open the preference, about and donate dialogs, open the
 * help page and start offline sending, and whose mouse-enter/leave pairs give each button a hover
 * look. The preference handler reads Preferences.IsVatPayer before and after the modal dialog,
 * clears App.sRevenue only when that flag changed, and then always asks the main window to reapply
 * preferences and refocus item entry. Each hover pair swaps between a base icon resource and its
 * "Over" variant and toggles the label underline.
 */
using System.Windows;
using System.Windows.Controls;
using WelreNex.EET.WpfGuiSender.Extensions;
using WelreNex.EET.WpfGuiSender.Views;

namespace WelreNex.EET.WpfGuiSender.Controls
{
    /// <summary>
    /// Interaction logic for StatusBarControl.xaml
    /// </summary>
    public partial class StatusBarControl : UserControl 
    {
        public StatusBarControl()
        {
            InitializeComponent();
        }

        private void PreferenceButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Read before the dialog opens. ShowDialog blocks until the dialog closes, so the
            // second read returns whatever the dialog left in Preferences.
            var isVatPayerOld = ((App)App.Current).Preferences.IsVatPayer;
            // Ownership goes to the window hosting this control, so the dialog stays in front of
            // that window while it is open.
            var preferenceWindow = new PreferenceWindow { Owner = Window.GetWindow(this) };
            preferenceWindow.ShowDialog();
            var isVatPayerNew = ((App)App.Current).Preferences.IsVatPayer;
            // if vat payer changed then we have to clear revenue list
            if (isVatPayerOld != isVatPayerNew)
            {
                // Items already entered belong to the old VAT mode. A change from false to true,
                // or true to false, clears them; an unchanged flag keeps the list.
                App.sRevenue.ClearItems();
            }
            // The main window reapplies preferences even when the flag did not change or the
            // dialog was cancelled.
            var mainWindow = WindowExtensions.CurrentMainWindow();
            mainWindow.UpdatePropertiesByPreferences();
            // Returns keyboard focus to item entry after the modal dialog has taken it.
            mainWindow.FocusTextBoxInItem();
        }

        private void AboutButton_OnClick(object sender, RoutedEventArgs e)
        {
            var aboutWindow = new AboutWindow { Owner = Window.GetWindow(this) };
            aboutWindow.ShowDialog();
        }

        private void HelpButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Hands the address to the operating system through Process.Start to open it.
            System.Diagnostics.Process.Start("https://www.vendor.example/help");
        }

        private void NadaceButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the about dialog, this one is owned by the application's main window rather
            // than the window hosting this control.
            var aboutWindow = new DonateWindow { Owner = WindowExtensions.CurrentMainWindow() };
            aboutWindow.ShowDialog();
        }
        private void SendOfflineButton_OnClick(object sender, RoutedEventArgs e)
        {
            var mainWindow = WindowExtensions.CurrentMainWindow();
            // Offline sending is left entirely to the main window.
            mainWindow.SendOffline();
        }
        private void HelpButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The "Over" icon and an underline mark the hover state, and the matching leave
            // handler restores the base icon.
            imgHelp.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconHelpOver"];
            tbHelp.TextDecorations = System.Windows.TextDecorations.Underline;

        }

        private void HelpButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgHelp.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconHelp"];
            // Null removes the underline set on mouse enter.
            tbHelp.TextDecorations = null;
        }

        private void PreferencesButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgPreferences.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconSetupOver"];
            tbPreferences.TextDecorations = System.Windows.TextDecorations.Underline;
        }

        private void PreferencesButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgPreferences.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconSetup"];
            tbPreferences.TextDecorations = null;
        }

        private void AboutButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgAbout.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconAboutOver"];
            tbAbout.TextDecorations = System.Windows.TextDecorations.Underline;
        }

        private void AboutButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgAbout.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconAbout"];
            tbAbout.TextDecorations = null;
        }

        /// <summary>
        /// Pairs with DonateButton_OnMouseLeave below, which undoes these two changes.
        /// </summary>
        private void DontateButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgDonate.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconDonateOver"];
            tbDonate.TextDecorations = System.Windows.TextDecorations.Underline;

        }

        private void DonateButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgDonate.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconDonate"];
            tbDonate.TextDecorations = null;
        }

        private void SendOfflineButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgSendOffline.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconSendOffline"];
            tbSendOffline.TextDecorations = null;
        }

        private void SendOfflineButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgSendOffline.Source = (System.Windows.Media.ImageSource)App.Current.Resources["IconSendOfflineOver"];
            tbSendOffline.TextDecorations = System.Windows.TextDecorations.Underline;
        }
    }
}
