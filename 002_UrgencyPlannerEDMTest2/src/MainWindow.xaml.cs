using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace UrgencyPlanner_EDM_Test_2
{
    public partial class MainWindow : Window
    {
        #region Fields

        public System.Windows.Data.CollectionViewSource UrgentOrdersViewSource;
        public ObservableCollection<UrgentOrder> UrgentOrdersData;
        public UrgentOrderContext _context;

        #endregion

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The key must match the x:Key in MainWindow.xaml, or FindResource throws.
            UrgentOrdersViewSource = (CollectionViewSource)this.FindResource("UrgentOrdersViewSource");

            // The context lives as long as the window so loaded orders stay tracked and grid edits
            // are detected at save.
            _context = new UrgentOrderContext();

            // Load items and convert to List immediately.
            UrgentOrdersData = new ObservableCollection<UrgentOrder>(_context.UrgentOrderSet
                .ToList());

            // Bind to CollectionViewSource
            UrgentOrdersViewSource.Source = UrgentOrdersData;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // SaveChanges returns the number of entries written, which is shown as the changed-row
            // count.
            MessageBox.Show(_context.SaveChanges().ToString());
            UrgentOrdersViewSource.View.Refresh();
            _context.SaveChanges();
        }

        private void btnImportRow_Click(object sender, RoutedEventArgs e)
        {
            // One row as a spreadsheet copies it: tab-separated cells in the upper grid's column
            // order after the id. Empty cells stay null; fewer than seven cells import nothing.
            string[] cells = Clipboard.GetText().Split('\n')[0].TrimEnd('\r').Split('\t')
                .Select(cell => cell.Length == 0 ? null : cell).ToArray();
            if (cells.Length < 7)
                return;

            btnAddRow_Click(sender, e);
            UrgentOrder order = UrgentOrdersData.Last();
            order.OrderNbr = cells[0] == null ? (int?)null : int.Parse(cells[0]);
            order.OrderArticle = cells[1] == null ? (int?)null : int.Parse(cells[1]);
            order.OrderQuantity = cells[2] == null ? (int?)null : int.Parse(cells[2]);
            order.OrderDescription = cells[3];
            order.Remarks = cells[4];
            order.ConfirmationDate = cells[5] == null ? (DateTime?)null : DateTime.Parse(cells[5]);
            order.WorkCenter = cells[6];

            // The order raises no change events, so the view is refreshed to show the filled fields.
            UrgentOrdersViewSource.View.Refresh();
        }

        private void btnAddRow_Click(object sender, RoutedEventArgs e)
        {
            // Added to the context so Save inserts it, and to the grid's source so it shows at once.
            UrgentOrder newUrgentOrder = new UrgentOrder();
            _context.UrgentOrderSet.Add(newUrgentOrder);
            UrgentOrdersData.Add(newUrgentOrder);
        }
    }
}
