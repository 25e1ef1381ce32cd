using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelreNex.EET.WpfGuiSender.Extensions;
using WelreNex.EET.WpfGuiSender.Model;

namespace WelreNex.EET.WpfGuiSender.Controls
{
    /// <summary>
    /// Interaction logic for RevenueItemEditControl.xaml
    /// </summary>
    public partial class RevenueItemEditControl : UserControl
    {
        
        public RevenueItemEditControl()
        {
            InitializeComponent();
            Preferences lPreferences = ((App) Application.Current).Preferences;
            // check if ContentPresenter item is visible and set focus
            this.IsVisibleChanged += (sender, args) =>
                {
                    // Focus is deferred to ContextIdle so it runs after layout and binding finish;
                    // focusing during the visibility change itself may not take.
                    if ((bool)args.NewValue)
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                                                    new Action(FocusTextBoxInItem));
                };

            // Setting SelectedIndex here raises ComboBox_SelectionChanged, which stores the type
            // in SharedData and saves preferences again.
            if (lPreferences.IsUsedGoodsMode)
                // Only working for Used goods revenue type
                cbRevenueType.SelectedIndex = 1;
        }

        public void AddRevenueItem()
        {
            // Set focus on this button because confirmed text entry in textboxes
            btnAddItem.Focus();

            RevenueItem lRevenueItem = (RevenueItem) this.DataContext;

            // Both the bound Amount and the raw tbAmount text are checked, since the text can be
            // empty while Amount still holds its previous value. A zero price, missing quantity or
            // empty name also rejects the item and puts focus back on an input.
            if (!lRevenueItem.Amount.HasValue || string.IsNullOrEmpty(tbAmount.Text) || decimal.Zero.Equals(lRevenueItem.Amount) ||
                lRevenueItem.Quantity == null || string.IsNullOrEmpty(lRevenueItem.Name))
            {
                FocusTextBoxInItem();

                return;
            }
            
            // Once an item is on the receipt the revenue type may no longer be switched; choosing
            // a type in the ComboBox sets this back to true.
            SharedData.Instance.CanChangeRevenueType = false;

            Preferences lPreferences = ((App)Application.Current).Preferences;
            if (lPreferences.IsVatPayer)
            {
                VatRate lVatRate = lRevenueItem.VatRate;

                RevenueItemWithVat lItem = new RevenueItemWithVat()
                    {
                        Name = lRevenueItem.Name,
                        Amount = lRevenueItem.Amount,
                        Quantity = lRevenueItem.Quantity,
                        VatRate = lVatRate
                    };
                // Recalculate runs before Add so the item enters the receipt with its VAT figures
                // already derived from amount, quantity and rate.
                lItem.Recalculate();
                // Every added item overwrites the receipt's RevenueNumber, so the number entered
                // with the last item wins.
                App.sRevenue.RevenueNumber = lRevenueItem.RevenueNumber;
                App.sRevenue.Add(lItem);
            }
            else
            {
                RevenueItemWithoutVat lItem = new RevenueItemWithoutVat()
                    { Name = lRevenueItem.Name, Amount = lRevenueItem.Amount, Quantity = lRevenueItem.Quantity };

                App.sRevenue.RevenueNumber = lRevenueItem.RevenueNumber;
                App.sRevenue.Add(lItem);
            }

            // After add item to revenue we should be sure that send button will be enabled
            App.sRevenue.IsSendToEetNOkVisible = false;         // hide NOK button
            App.sRevenue.IsSendToEetOkVisible = false;          // hide OK button
            App.sRevenue.SelectedPageIndex = 0;                 // Show send page

            // Clear data context
            this.DataContext = new RevenueItem();
            FocusTextBoxInItem();
        }

        /// <summary>
        /// Focus goes to the first editable field in the order name, quantity, price; the number
        /// box is used when none of them can be changed.
        /// </summary>
        public void FocusTextBoxInItem()
        {
            Preferences lPreferences = ((App)Application.Current).Preferences;
            if (lPreferences.CanChangeName)
                tbName.Focus();
            else
            {
                if (lPreferences.CanChangeQuantity)
                    tbQuantity.Focus();
                else
                {
                    if (lPreferences.CanChangePrice)
                        tbAmount.Focus();
                    else
                        tbNumber.Focus();
                }
            }
        }

        #region Control events handlers

        private void AddRevenueItem_OnClick(object sender, RoutedEventArgs e)
        {
            AddRevenueItem();
        }

        private void DecimalEdit_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Comma, period and numpad decimal separator all give a period
            if (e.Key == Key.OemComma || e.Key == Key.Decimal || e.Key == Key.OemPeriod)
            {
                TextBox t = (TextBox)sender;           
                // SelectionStart is read before any edit, because replacing Text resets the caret.
                int currentCaretIndex = t.SelectionStart;
                string text = t.Text; //current text in your textbox         

                //if there exists a current selection in the textbox, you want to delete
                //that selection's text (WPF default behavior is to delete the selection,
                //but since we are handling the key down event, it is our responsibility
                //to enforce normal WPF behaviors)
                if (!string.IsNullOrEmpty(t.SelectedText))
                    text = text.Remove(currentCaretIndex, t.SelectionLength);

                // Comma, period and numpad separator all insert a period. For "12|5" with the
                // caret at 2 and comma pressed, the text becomes "12.5" and the caret moves to 3.
                text = text.Insert(currentCaretIndex, ".");  // perform the replacement that we want
                t.Text = text; // store the new text back to the textbox

                // restore/update the new caret index
                t.CaretIndex = currentCaretIndex + 1;

                // prevent normal WPF default behaviors 
                // (so that an actual decimal doesn't get 
                // entered into the box)
                e.Handled = true;
            }
        }

        private void ArchiveOpen_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Preferences preferences = ((App) Application.Current).Preferences;
            // A missing SaveReceiptPath falls back to the working directory, so the archive is
            // looked for in ".\Archiv uctenek".
            string lReceiptArchivePath = System.IO.Path.Combine(preferences.SaveReceiptPath ?? ".", "Archiv uctenek");
            if (System.IO.Directory.Exists(lReceiptArchivePath))
                System.Diagnostics.Process.Start(lReceiptArchivePath ?? "");
            else
            {
                MessageBox.Show(WindowExtensions.CurrentMainWindow(),
                    "Nepodařilo se otevřít Archiv účtenek.\nBuď zatím nebyla odeslána žádná účtenka nebo není nakonfigurována cesta pro ukládání.",
                    "Otevření Archivu účtenek", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int lIndexComboBox = ((ComboBox)sender).SelectedIndex;

            // The SelectedIndex is cast straight to the enum, so ComboBox item order must match
            // RevenueTypeEnum values: index 0 is Revenue, index 1 is used goods.
            SharedData.RevenueTypeEnum lComboBoxItem = (SharedData.RevenueTypeEnum)lIndexComboBox;

            SharedData.Instance.CanChangeRevenueType = true;
            if (lComboBoxItem != SharedData.Instance.RevenueType)
            {
                SharedData.Instance.RevenueType = lComboBoxItem;

                Preferences preferences = ((App)Application.Current).Preferences;

                // Every type other than Revenue counts as used-goods mode, and the choice is saved
                // at once so the next start restores it.
                preferences.IsUsedGoodsMode = lComboBoxItem != SharedData.RevenueTypeEnum.Revenue;
                PreferencesPersistor persistor = new PreferencesPersistor();
                persistor.Save(preferences);
                ((App)Application.Current).Preferences = preferences;
            }
        }

        #endregion
    }
}
