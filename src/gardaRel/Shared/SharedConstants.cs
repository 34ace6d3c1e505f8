/*
 * Central list of server endpoints, authentication and consumer key settings, the local database
 * name and the NFC MIME type used across the shared code. Per-employee endpoints are built at
 * runtime by inserting the id between the API base and a fixed suffix; the rest are fixed strings.
 */
namespace gardaRel.Shared
{
    public class SharedConstants
    {
        /// <summary>
        /// Server root. ApiBase and the account URLs begin with this text but are written out in
        /// full, so moving the server means editing each constant.
        /// </summary>
        public const string Base = "http://devapi.backend.example/";

        /// <summary>
        /// For example, id 42 yields ApiBase followed by "employees/42/orders"; the other
        /// Employee*Url methods differ only in the last segment.
        /// </summary>
        public static string EmployeeOrdersUrl(int id)
        {
            return string.Format("{0}employees/{1}/orders", ApiBase, id);
        }

        public static string EmployeeDepartmentsUrl(int id)
        {
            return string.Format("{0}employees/{1}/departments", ApiBase, id);
        }

        public static string EmployeeCustomersUrl(int id)
        {
            return string.Format("{0}employees/{1}/customers", ApiBase, id);
        }

        public static string EmployeeTasksUrl(int id)
        {
            return string.Format("{0}employees/{1}/tasks", ApiBase, id);
        }

        public static string EmployeeCheckListsUrl(int id)
        {
            return string.Format("{0}employees/{1}/checklists", ApiBase, id);
        }

        /// <summary>
        /// The Employee*Url methods use this value, and because it ends with a slash the formatted
        /// path joins without a separator.
        /// </summary>
        public const string ApiBase = "http://devapi.backend.example/api/";
        public const string RequestTokenUrl = "http://devapi.backend.example/api/auth/requesttoken";
        public const string AccessTokenUrl = "http://devapi.backend.example/api/auth/accesstoken";
        public const string AuthorizeUrl = "http://devapi.backend.example/account/authorize";
        public const string CallbackUrl = "http://devapi.backend.example/account/authorizationresult";
        public const string ConsumerKey = "YOUR_CONSUMER_KEY";
        public const string ConsumerSecret = "YOUR_CONSUMER_SECRET";
        public const string AccountStoreId = "gardaRel";
        /// <summary>
        /// File name passed to the SQLite connection factory. App and the view models must use the
        /// same value to share one database.
        /// </summary>
        public const string DbName = "gardaRel.db";
        public const string VehicleListUrl = "http://devapi.backend.example/api/vehicle";
        public const string ArticleListUrl = "http://devapi.backend.example/api/article";
        public const string OrderInstanceUrl = "http://devapi.backend.example/api/orderinstance";
        public const string TaskInstanceUrl = "http://devapi.backend.example/api/taskinstance";
        public const string CheckListInstanceUrl = "http://devapi.backend.example/api/checklistinstance";
        public const string CheckListItemInstanceUrl = "http://devapi.backend.example/api/checklistiteminstance";
        public const string ImageUrl = "http://devapi.backend.example/api/image";
        public const string WorkTimeBookingUrl = "http://devapi.backend.example/api/worktimebooking";
        public const string ExpenseBookingUrl = "http://devapi.backend.example/api/expensebooking";
        public const string DeliveryNoteBookingUrl = "http://devapi.backend.example/api/deliverynote";
        public const string LocationUrl = "http://devapi.backend.example/api/location";
        public const string NfcMimeType = "application/vnd.ralrevel.gardarel";
    }
}
