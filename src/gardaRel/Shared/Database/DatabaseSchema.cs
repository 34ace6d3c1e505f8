/*
 * Creates the local tables through the connection it is given, with one CreateTable call per model
 * type. These cover master data, the link tables, the per-order instance records, the bookings and
 * the images.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Database
{
    /// <summary>
    /// Creates every table of the local database; existing tables and their rows stay.
    /// </summary>
    public static class DatabaseSchema
    {
        public static void Create(ISQLiteConnection conn)
        {
            // Each table gets its columns from its model's properties, and any index a model
            // declares, such as the unique pair on CheckListCheckListItem, is made with its table.
            conn.CreateTable<Employee>();
            conn.CreateTable<Order>();
            conn.CreateTable<Customer>();
            conn.CreateTable<Department>();
            conn.CreateTable<Vehicle>();
            conn.CreateTable<Task>();
            conn.CreateTable<OrderTasks>();
            conn.CreateTable<CheckList>();
            conn.CreateTable<CheckListItem>();
            conn.CreateTable<OrderCheckLists>();
            conn.CreateTable<CheckListCheckListItem>();
            conn.CreateTable<OrderInstance>();
            conn.CreateTable<TaskInstance>();
            conn.CreateTable<CheckListInstance>();
            conn.CreateTable<CheckListItemInstance>();
            conn.CreateTable<DeliveryNoteBooking>();
            conn.CreateTable<ArticleBooking>();
            conn.CreateTable<Image>();
            conn.CreateTable<ExpenseBooking>();
            conn.CreateTable<WorkTimeBooking>();
            conn.CreateTable<Article>();
        }
    }
}
