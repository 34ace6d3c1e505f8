/*
 * Moves data between the local SQLite database and a web service in both directions. SyncDevice
 * replaces an employee's reference data with freshly downloaded copies: orders, customers,
 * departments, vehicles, tasks, checklists and their link tables. SendBookingData walks completed,
 * unsent order instances and posts each one with its task, checklist, delivery note and image
 * records, then posts submitted expenses. SendWorkTimeData runs that export first and then posts
 * finished work time bookings. Server ids returned by the posts are written back into local rows
 * so that later records and images can refer to them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Network;
using Cirrious.MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using Task = System.Threading.Tasks.Task;

namespace gardaRel.Shared.Services
{
    public class SyncService : ISyncService
    {
        /// <summary>
        /// Every download, post, put and image upload goes through this service, and a null string
        /// from Post is treated as a failed request.
        /// </summary>
        private readonly IWebService _webService;
        /// <summary>
        /// One connection, opened in the constructor, serves both the import and the export, so
        /// their transactions and updates all run on it.
        /// </summary>
        private readonly ISQLiteConnection _conn;
        /// <summary>
        /// Carries the started and finished messages published by SyncDevice and SendWorkTimeData;
        /// SendBookingData publishes none of its own.
        /// </summary>
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// Set inside SyncDevice's try block and cleared in its finally, so a second call made
        /// while a sync is awaiting returns false at once.
        /// </summary>
        public bool IsImportRunning { get; private set; }

        /// <summary>
        /// Guards SendBookingData the way IsImportRunning guards the import; the two flags are
        /// independent, so an import and an export can overlap.
        /// </summary>
        public bool IsExportRunning { get; private set; }

        /// <summary>
        /// Resolves its collaborators from the MvvmCross container, so IWebService,
        /// ISQLiteConnectionFactory and IMvxMessenger must be registered before the service is
        /// built.
        /// </summary>
        public SyncService()
        {
            IsExportRunning = false;
            IsImportRunning = false;
            _webService = Cirrious.CrossCore.Mvx.Resolve<IWebService>();
            var cf = Cirrious.CrossCore.Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = cf.Create(SharedConstants.DbName);
            _messenger = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
        }

        public async Task<bool> SyncDevice(int employeeId)
        {
            // A call rejected here publishes neither the started nor the complete message.
            if (IsImportRunning)
            {
                return false;
            }
            var success = false;
            try
            {
                IsImportRunning = true;
                _messenger.Publish(new SyncStartedMessage(this));

                // The clear runs in its own transaction and is committed before any request is
                // made, so these tables stay empty until the second transaction below commits.
                _conn.BeginTransaction();
                _conn.DeleteAll<Order>();
                _conn.DeleteAll<Customer>();
                _conn.DeleteAll<Department>();
                _conn.DeleteAll<Vehicle>();
                _conn.DeleteAll<Models.Task>();
                _conn.DeleteAll<OrderTasks>();
                _conn.DeleteAll<CheckList>();
                _conn.DeleteAll<CheckListItem>();
                _conn.DeleteAll<OrderCheckLists>();
                _conn.DeleteAll<CheckListCheckListItem>();
                _conn.Commit();

                // The six downloads run one after another, and a JsonException from any parse ends
                // the sync through the catch below.
                var ordersJson = await _webService.Get(SharedConstants.EmployeeOrdersUrl(employeeId), new Dictionary<string, string>(), null);
                List<Order> orders = JsonConvert.DeserializeObject<List<Order>>(ordersJson);

                var departmentsJson = await _webService.Get(SharedConstants.EmployeeDepartmentsUrl(employeeId), new Dictionary<string, string>(), null);
                List<Department> departments = JsonConvert.DeserializeObject<List<Department>>(departmentsJson);

                var customersJson = await _webService.Get(SharedConstants.EmployeeCustomersUrl(employeeId), new Dictionary<string, string>(), null);
                List<Customer> customers = JsonConvert.DeserializeObject<List<Customer>>(customersJson);

                var vehiclesJson = await _webService.Get(SharedConstants.VehicleListUrl, new Dictionary<string, string>(), null);
                List<Vehicle> vehicles = JsonConvert.DeserializeObject<List<Vehicle>>(vehiclesJson);

                var tasksJson = await _webService.Get(SharedConstants.EmployeeTasksUrl(employeeId), new Dictionary<string, string>(), null);
                // The anonymous object only supplies the shape: Tasks is the task list, and
                // Mappings pairs each task id (key) with the order ids it belongs to.
                var newTasksObjectDefinition = new { Tasks = new List<Models.Task>(), Mappings = new Dictionary<int, List<int>>() };
                var tasks = JsonConvert.DeserializeAnonymousType(tasksJson, newTasksObjectDefinition);

                var checkListsJson = await _webService.Get(SharedConstants.EmployeeCheckListsUrl(employeeId), new Dictionary<string, string>(), null);
                // CheckListMappings keys are checklist ids with order ids as values;
                // CheckListItemMappings keys are checklist item ids with checklist ids as values.
                var newCheckListsObjectDefinition = new { CheckLists = new List<CheckList>(), CheckListItems = new List<CheckListItem>(), CheckListMappings = new Dictionary<int, List<int>>(), CheckListItemMappings = new Dictionary<int, List<int>>() };
                var newCheckLists = JsonConvert.DeserializeAnonymousType(checkListsJson, newCheckListsObjectDefinition);

                _conn.BeginTransaction();

                // Each pair expands into one link row per listed id; for example, Mappings {5:
                // [10, 11]} gives OrderTasks (OrderId 10, TaskId 5) and (OrderId 11, TaskId 5).
                foreach (var m in tasks.Mappings)
                {
                    foreach (var id in m.Value)
                    {
                        _conn.InsertOrReplace(new OrderTasks {
                            OrderId = id,
                            TaskId = m.Key
                        });
                    }
                }

                foreach (var m in newCheckLists.CheckListMappings)
                {
                    foreach (var id in m.Value)
                    {
                        _conn.InsertOrReplace(new OrderCheckLists {
                            OrderId = id,
                            CheckListId = m.Key
                        });
                    }
                }

                // Here the values are checklist ids, so an entry {7: [3]} links checklist item 7
                // to checklist 3.
                foreach (var m in newCheckLists.CheckListItemMappings)
                {
                    foreach (var id in m.Value)
                    {
                        _conn.InsertOrReplace(new CheckListCheckListItem {
                            CheckListId = id,
                            CheckListItemId = m.Key
                        });
                    }
                }

                // With OR REPLACE, a row whose key repeats within one download overwrites the
                // earlier row instead of aborting the insert.
                _conn.InsertAll(tasks.Tasks, "OR REPLACE");
                _conn.InsertAll(newCheckLists.CheckLists, "OR REPLACE");
                _conn.InsertAll(newCheckLists.CheckListItems, "OR REPLACE");
                _conn.InsertAll(orders, "OR REPLACE");
                _conn.InsertAll(customers, "OR REPLACE");
                _conn.InsertAll(vehicles, "OR REPLACE");
                _conn.InsertAll(departments, "OR REPLACE");
                _conn.Commit();

                // success feeds the complete message in the finally block and turns true only once
                // the data commit has gone through.
                success = true;
                return true;
            }
            catch (JsonException)
            {
                // Only JSON errors become false here; other exceptions reach the caller after the
                // finally block has run.
                return false;
            }
            finally
            {
                // This runs on every exit from the transfer and tells whether it went through; the
                // early return above stays outside.
                _messenger.Publish(new SyncCompleteMessage(success, this));
                IsImportRunning = false;
            }
        }

        /// <summary>
        /// Sends each order in a fixed sequence: the order itself, its task instances, checklist
        /// instances and items, the delivery note, images and a final put. Any refused step returns
        /// false at once and leaves the current order unsent, so a later call picks it up again.
        /// </summary>
        public async Task<bool> SendBookingData()
        {
            if (IsExportRunning)
            {
                return false;
            }
            try
            {
                IsExportRunning = true;

                var orderInstances = _conn.Table<OrderInstance> ().Where (x => x.Sent == false && x.Status == OrderStatus.Completed);
                foreach (OrderInstance orderInstance in orderInstances)
                {
                    // A nonzero ServerId means an earlier pass already created this order on the
                    // server, so a retry skips the post and reuses that id.
                    if (orderInstance.ServerId == 0)
                    {
                        var orderInstanceJson = await _webService.Post(SharedConstants.OrderInstanceUrl, null, JsonConvert.SerializeObject(orderInstance));
                        // The new server id is read from a resource field; a missing field leaves
                        // the default 0, which counts as failure.
                        var objectDef = new { resource = 0 };
                        if (orderInstanceJson != null)
                        {
                            var orderInstanceObj = JsonConvert.DeserializeAnonymousType(orderInstanceJson, objectDef);
                            if (orderInstanceObj.resource > 0)
                            {
                                // The id is saved before any child is sent, so it survives if a
                                // later step fails.
                                orderInstance.ServerId = orderInstanceObj.resource;
                                _conn.Update(orderInstance);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    //Tasks
                    var taskInstances = _conn.Table<TaskInstance>().Where(x => x.Sent == false && x.OrderInstanceId == orderInstance.OrderInstanceId);
                    foreach (var taskInstance in taskInstances)
                    {
                        // Each task instance carries the order's server id. Task instances have no
                        // ServerId check and are posted whenever Sent is false.
                        taskInstance.ServerOrderInstanceId = orderInstance.ServerId;
                        var taskInstanceJson = await _webService.Post(SharedConstants.TaskInstanceUrl, null ,JsonConvert.SerializeObject(taskInstance));
                        var objectDef = new { resource = 0 };
                        if (taskInstanceJson != null)
                        {
                            var taskInstanceObj = JsonConvert.DeserializeAnonymousType(taskInstanceJson, objectDef);
                            if (taskInstanceObj.resource > 0)
                            {
                                taskInstance.ServerId = taskInstanceObj.resource;
                                taskInstance.Sent = true;
                                _conn.Update(taskInstance);
                                // The task's images get its server id now, and the image loop
                                // below keys on that value.
                                _conn.Execute("UPDATE Image SET ServerTaskInstanceId = ? WHERE TaskInstanceId = ?", taskInstance.ServerId, taskInstance.TaskInstanceId);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    //ChecklistInstance

                    var checkLists = _conn.Table<CheckListInstance>().Where(x => x.Sent == false && x.OrderInstanceId == orderInstance.OrderInstanceId);
                    foreach (var checkList in checkLists)
                    {
                        // As with orders, a stored ServerId lets a retry skip re-creating the
                        // checklist instance; ServerOrderInstanceId is set only on that first
                        // post.
                        if (checkList.ServerId == 0)
                        {
                            checkList.ServerOrderInstanceId = orderInstance.ServerId;
                            var checkListJson = await _webService.Post(SharedConstants.CheckListInstanceUrl, null ,JsonConvert.SerializeObject(checkList));
                            var objectDef = new { resource = 0 };
                            if (checkListJson != null)
                            {
                                var checkListObj = JsonConvert.DeserializeAnonymousType(checkListJson, objectDef);
                                if (checkListObj.resource > 0)
                                {
                                    checkList.ServerId = checkListObj.resource;
                                    _conn.Update(checkList);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }

                        var checkListItems = _conn.Table<CheckListItemInstance>().Where(x => x.Sent == false && x.CheckListInstanceId == checkList.CheckListInstanceId);
                        foreach (var checkListItem in checkListItems)
                        {
                            // Items take the checklist's server id, set either by the post above
                            // or by an earlier pass.
                            checkListItem.ServerCheckListInstanceId = checkList.ServerId;
                            var checkListItemJson = await _webService.Post(SharedConstants.CheckListItemInstanceUrl, null ,JsonConvert.SerializeObject(checkListItem));
                            var objectDef = new { resource = 0 };
                            if (checkListItemJson != null)
                            {
                                var checkListItemObj = JsonConvert.DeserializeAnonymousType(checkListItemJson, objectDef);
                                if (checkListItemObj.resource > 0)
                                {
                                    checkListItem.Sent = true;
                                    checkListItem.ServerId = checkListItemObj.resource;
                                    _conn.Update(checkListItem);
                                    _conn.Execute("UPDATE Image SET ServerCheckListItemInstanceId = ? WHERE CheckListItemInstanceId = ?", checkListItem.ServerId, checkListItem.CheckListItemInstanceId);

                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        // The checklist is marked sent only after all its unsent items went
                        // through; an early return leaves it unsent with its ServerId kept.
                        checkList.Sent = true;
                        _conn.Update(checkList);
                    }

                    //delivery note
                    var delBooking = _conn.Find<DeliveryNoteBooking> (x => x.OrderInstanceId == orderInstance.OrderInstanceId && x.Sent == false);
                    // The note is found by the order's local OrderInstanceId, and that same value
                    // serves as the DeliveryNoteBookingId and DeliveryBookingId in the statements
                    // below.
                    if (delBooking != null)
                    {
                        _conn.Execute("UPDATE ArticleBooking SET ServerDeliveryNoteBookingId = ? WHERE DeliveryNoteBookingId = ?", orderInstance.ServerId, delBooking.OrderInstanceId);
                        // The payload holds the server order id and the order's article bookings,
                        // which Json.NET writes as an array by enumerating the query.
                        var newDel = new {
                            ServerOrderInstanceId = orderInstance.ServerId,
                            ArticleBooking = _conn.Table<ArticleBooking> ().Where (x => x.DeliveryNoteBookingId == delBooking.OrderInstanceId)
                        };
                        var deliveryNoteJson = await _webService.Post(SharedConstants.DeliveryNoteBookingUrl, null ,JsonConvert.SerializeObject(newDel));
                        // Unlike the other posts, any non-null response counts as success here,
                        // and no resource id is read.
                        if (deliveryNoteJson != null)
                        {
                            delBooking.ServerOrderInstanceId = orderInstance.ServerId;
                            delBooking.Sent = true;
                            _conn.Update(delBooking);
                            // The note's images get the server order id in
                            // ServerDeliveryBookingId, the value the image query below matches on.
                            _conn.Execute("UPDATE Image SET ServerDeliveryBookingId = ? WHERE DeliveryBookingId = ?", delBooking.ServerOrderInstanceId, delBooking.OrderInstanceId);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    //Images
                    var taskImages = _conn.Query<Image> ("SELECT Image.* FROM Image INNER JOIN TaskInstance ON Image.TaskInstanceId = TaskInstance.TaskInstanceId WHERE TaskInstance.OrderInstanceId = ?", orderInstance.OrderInstanceId);
                    // Task images and checklist item images are found through joins limited to
                    // this order, and delivery images by server order id. Images carry no sent
                    // flag, so each pass over an unsent order uploads all of them again.
                    var checklistItemImages = _conn.Query<Image> ("SELECT Image.* FROM Image INNER JOIN CheckListItemInstance cli ON Image.CheckListItemInstanceId = cli.CheckListItemInstanceId INNER JOIN CheckListInstance cl ON cli.CheckListInstanceId = cl.CheckListInstanceId WHERE cl.OrderInstanceId = ?", orderInstance.OrderInstanceId);
                    var images = new List<Image>(taskImages.Count + checklistItemImages.Count);
                    images.AddRange(taskImages);
                    images.AddRange(checklistItemImages);
                    images.AddRange(_conn.Table<Image> ().Where (x => x.ServerDeliveryBookingId == orderInstance.ServerId));
                    foreach (var image in images)
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        // The first nonzero server id decides the form field, checked in the order
                        // task, checklist item, delivery. For example, ServerTaskInstanceId 0 and
                        // ServerCheckListItemInstanceId 42 give CheckListItemInstanceId=42, and an
                        // image with none of the three is skipped.
                        if (image.ServerTaskInstanceId != 0)
                        {
                            dict.Add("TaskInstanceId", image.ServerTaskInstanceId.ToString());
                        }
                        else if (image.ServerCheckListItemInstanceId != 0)
                        {
                            dict.Add("CheckListItemInstanceId", image.ServerCheckListItemInstanceId.ToString());
                        }
                        else if (image.ServerDeliveryBookingId != 0)
                        {
                            dict.Add("OrderInstanceId", image.ServerDeliveryBookingId.ToString());
                        }
                        else
                        {
                            continue;
                        }

                        var success = await _webService.UploadImage(SharedConstants.ImageUrl, image.Name, dict);

                        if (!success)
                        {
                            return false;
                        }
                    }

                    // The order is put only after all its parts and images went through, and it is
                    // marked sent locally only when the put succeeds.
                    bool updated = await _webService.Put(SharedConstants.OrderInstanceUrl, null, JsonConvert.SerializeObject(orderInstance));
                    if (!updated)
                    {
                        return false;
                    }
                    orderInstance.Sent = true;
                    _conn.Update(orderInstance);


                }

                // Expenses are sent after all orders, and only those with Submitted true; as with
                // the delivery note, any non-null response marks one sent.
                var expenses = _conn.Table<ExpenseBooking>().Where(x => x.Sent == false && x.Submitted == true);

                foreach (var expense in expenses)
                {
                    var json = await _webService.Post(SharedConstants.ExpenseBookingUrl, null, JsonConvert.SerializeObject(expense));
                    if (json != null)
                    {
                        expense.Sent = true;
                        _conn.Update(expense);
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;

            }

            catch (Exception)
            {
                // Any exception, whether from the service, a parse or the database, ends the
                // export with false, and rows already marked sent keep that state.
                return false;
            }

            finally
            {
                IsExportRunning = false;
            }
        }

        /// <summary>
        /// Wraps the booking export and the work time upload between SendStartedMessage and
        /// SendFinishedMessage.
        /// </summary>
        public async Task<bool> SendWorkTimeData()
        {
            _messenger.Publish(new SendStartedMessage(this));
            // A false result from the export, including one caused by an export already running,
            // doesn't stop the work time bookings; it only makes the final result false.
            bool success = await SendBookingData();
            // Only bookings with both StartTime and StopTime set are sent, so an open booking
            // stays local until it is stopped.
            var workTimeBookings = _conn.Table<WorkTimeBooking>().Where(x => x.Sent == false && x.StartTime != null && x.StopTime != null);

            var returnObj = new { resource = 0 };

            foreach (var booking in workTimeBookings)
            {
                var respString = await _webService.Post(SharedConstants.WorkTimeBookingUrl, null, JsonConvert.SerializeObject(booking));
                if (respString != null)
                {
                    var respObj = JsonConvert.DeserializeAnonymousType(respString, returnObj);
                    // A non-positive id stops the loop like a missing response, with the remaining
                    // bookings unsent.
                    if (respObj.resource <= 0)
                    {
                        success = false;
                        break;
                    }
                    booking.Sent = true;
                    _conn.Update(booking);
                }
                else
                {
                    success = false;
                    break;
                }
            }
            // No try block surrounds the loop, so an exception from a post or parse reaches the
            // caller before this message is published.
            _messenger.Publish(new SendFinishedMessage(success, this));
            return success;
        }

    }
}
