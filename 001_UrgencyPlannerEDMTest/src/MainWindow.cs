using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace UrgencyPlanner_EDM_Test
{
    /// <summary>
    /// Interaktionslogik för MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public System.Windows.Data.CollectionViewSource UrgentOrdersViewSource;
        public System.Collections.ObjectModel.ObservableCollection<UrgentOrder> UrgentOrdersData;
        public UrgentOrders_EDMContainer _context;

        public UrgentOrder NewUrgentOrder;

        /// <summary>
        /// Writes all pending edits tracked by the single context in one call, including edits made
        /// in either grid.
        /// </summary>
        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _context.SaveChanges();
        }

        /// <summary>
        /// Reads one row as a spreadsheet copies it: tab-separated cells in the upper grid's column
        /// order after the id. Empty cells leave their fields empty; a clipboard with fewer than
        /// seven cells imports nothing.
        /// </summary>
        private void btnImportRow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string[] cells = System.Windows.Clipboard.GetText().Split('\n')[0].TrimEnd('\r').Split('\t')
                .Select(cell => cell.Length == 0 ? null : cell).ToArray();
            if (cells.Length < 7)
            {
                return;
            }

            this.btnAddRow_Click(sender, e);
            this.NewUrgentOrder.OrderNbr = cells[0] == null ? 0 : int.Parse(cells[0]);
            this.NewUrgentOrder.OrderArticle = cells[1] == null ? 0 : int.Parse(cells[1]);
            this.NewUrgentOrder.OrderQuantity = cells[2] == null ? 0 : int.Parse(cells[2]);
            this.NewUrgentOrder.OrderDescription = cells[3];
            this.NewUrgentOrder.Remarks = cells[4];
            this.NewUrgentOrder.ConfirmationDate = cells[5] == null ? (System.DateTime?)null : System.DateTime.Parse(cells[5]);
            this.NewUrgentOrder.WorkCenter = cells[6];

            // The order raises no change events, so the grid is redrawn to show the filled fields.
            this.UrgentOrdersViewSource.View.Refresh();
        }

        /// <summary>
        /// Adds the new order to the context, so Save inserts it, and to the grid's collection.
        /// </summary>
        private void btnAddRow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.NewUrgentOrder = new UrgentOrder();
            this._context.UrgentOrderSet.Add(this.NewUrgentOrder);
            this.UrgentOrdersData.Add(this.NewUrgentOrder);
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

            // Passing the collection itself lets rows added to UrgentOrdersData later reach the
            // grids. Edits to existing rows still reach the tracked entities.
            this.UrgentOrdersViewSource.Source = this.UrgentOrdersData;

        }
    }
}
