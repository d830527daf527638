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
                .Select(items => items)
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
        }

        private void btnAddRow_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
