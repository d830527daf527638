using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace UrgencyPlanner_EDM_Test
{
    /// <summary>
    /// Anropslogik för MainWindow.xaml (interaktionslogik för MainWindow.xaml)
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public System.Windows.Data.CollectionViewSource UrgentOrdersViewSource;
        public System.Collections.ObjectModel.ObservableCollection<UrgentOrder> UrgentOrdersData;
        public UrgentOrders_EDMContainer _context;

        public UrgentOrders_EDMContainer NewUrgentOrder;

        /// <summary>
        /// Writes all pending edits tracked by the single context in one call, including edits made
        /// in either grid.
        /// </summary>
        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _context.SaveChanges();
        }

        private void btnImportRow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void btnAddRow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.NewUrgentOrder = new UrgentOrders_EDMContainer();
        }



        /// <summary>
        /// The context is created before InitializeComponent so it exists before Window_Loaded
        /// queries it. It lives as long as the window, which lets edits stay tracked until Save.
        /// </summary>
        public MainWindow()
        {
            this._context = new UrgentOrders_EDMContainer();
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.UrgentOrdersViewSource = (System.Windows.Data.CollectionViewSource)this.FindResource("UrgentOrdersViewSource");

            // Enumerating the query runs it against the database once, while the window loads.
            this.UrgentOrdersData = new ObservableCollection<UrgentOrder>(from items in this._context.UrgentOrderSet
                                                                          select items);

            // Passing a list copy means rows added to UrgentOrdersData later do not reach the
            // grids. Edits to existing rows still reach the tracked entities.
            this.UrgentOrdersViewSource.Source = this.UrgentOrdersData.ToList();

        }
    }
}
