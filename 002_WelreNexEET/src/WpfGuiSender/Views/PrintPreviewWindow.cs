/*
 * Print preview dialog whose print button and print command both call Print on the
 * PrintPreviewViewModel it expects as DataContext. It hides the minimize button when
 * SourceInitialized fires and, once loaded, moves keyboard focus to the next focusable element.
 */
using WelreNex.EET.WpfGuiSender.Extensions;
using WelreNex.EET.WpfGuiSender.Model;
using System.Windows;
using System.Windows.Input;

namespace WelreNex.EET.WpfGuiSender.Views
{
    public partial class PrintPreviewWindow : Window
    {
        public PrintPreviewWindow()
        {
            InitializeComponent();
            SourceInitialized += (sender, e) => { this.HideMinimizeButton(); };
            Loaded += (sender, e) => { this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next)); };
        }

        private void PrintButton_OnClick(object sender, RoutedEventArgs e)
        {
            ((PrintPreviewViewModel)DataContext).Print();
        }

        private void PrintCommand_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ((PrintPreviewViewModel)DataContext).Print();
        }
    }
}
