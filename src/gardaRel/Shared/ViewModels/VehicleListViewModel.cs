/*
 * Opens the shared SQLite database when the screen starts and loads all Vehicle rows into a
 * bindable list with one query.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.Database;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.ViewModels
{
    /// <summary>
    /// Lists every stored vehicle; the list is read once when the screen starts.
    /// </summary>
    public class VehicleListViewModel
        : MvxViewModel
    {
        private ISQLiteConnection _conn;

        private List<Vehicle> _vehicles;
        public List<Vehicle> Vehicles
        {
            get { return _vehicles; }
            set
            {
                // List equality here is by reference, so assigning the same list raises no change
                // and edits made inside it go unannounced.
                if (Equals(value, _vehicles)) return;
                _vehicles = value;
                RaisePropertyChanged(() => Vehicles);
            }
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            LoadVehicles();
        }

        private void LoadVehicles()
        {
            // ToList reads the table once, so later database changes appear only when Vehicles is
            // replaced.
            Vehicles = _conn.Table<Vehicle>().ToList();
        }
    }
}
