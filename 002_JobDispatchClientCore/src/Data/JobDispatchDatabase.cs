/*
 * Keeps one process-wide SQLite connection for the job dispatch client and exposes static typed
 * accessors for jobs, tasks, templates, messages, users, positions, queued serialized containers,
 * configuration, barcodes, custom fields, routes, addresses, offline messages, the image cache and
 * navigation state. The static constructor opens the database file in the personal folder, hooks
 * table-change notifications, then runs AlterDatabase. AlterDatabase either steps the stored
 * schema version up one migration at a time or drops and rebuilds every table. Public accessors
 * serialize all work on the connection through one shared lock object. Because C# locks are
 * reentrant, wrappers can call other locked helpers such as GetItems or InsertItem while already
 * holding it. Inserts and updates of SerializedContainer rows raise OnSerializedContainerAdded
 * through the connection's TableChanged event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Contracts;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;
using Server.Messaging.Android;
using SQLite;


namespace JobDispatch.Client.Core.Data
{
	using UserConfiguration = JobDispatch.Client.Core.Business.Model.UserConfiguration;

	public partial class JobDispatchDatabase : SQLiteConnection
	{
		/// <summary>
		/// Logger for this type; it also receives the connection's trace text through Log.
		/// </summary>
		private static readonly Logger _log = Logger.Create (MethodBase.GetCurrentMethod ().DeclaringType);
		/// <summary>
		/// The single connection that every static accessor uses. It is assigned once in the static
		/// constructor, so all reads and writes go through one SQLite handle.
		/// </summary>
		private static readonly JobDispatchDatabase _db;
		/// <summary>
		/// Guards every use of _db. Monitor locks are reentrant, so nested calls on the same thread
		/// do not deadlock, for example InsertItems calling InsertItem or UpdateJob calling GetJob.
		/// </summary>
		private static readonly object _locker = new object ();
		/// <summary>
		/// Shared comparer that orders job and template lists in memory after they are loaded.
		/// </summary>
		private static readonly IComparer<Job> _jobComparer = new JobComparer ();
		/// <summary>
		/// Set by the instance constructor. AlterDatabase and RecreateDatabase read the target
		/// schema version from it. The static constructor builds _db before migrating, so this
		/// value is always resolved before any migration step runs.
		/// </summary>
		private static IAppSettings _appSettings;

		/// <summary>
		/// Raised with no arguments after an insert or update of a SerializedContainer row. Deletes
		/// do not raise it.
		/// </summary>
		public static event OnSerializedContainerAddedHandler OnSerializedContainerAdded;

		/// <summary>
		/// Private, so only the static constructor creates the connection. Resolving IAppSettings
		/// here gives AlterDatabase its target version. The Tracer hook routes the connection's
		/// trace text to the logger.
		/// </summary>
		private JobDispatchDatabase (string path) : base (path, false)
		{
			_appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings> ();
			Tracer = text => Log (text);
		}

		/// <summary>
		/// Runs once, before any static member is first used. It opens the connection, wires change
		/// notification, then migrates or rebuilds the schema. Type initialization finishes before
		/// other threads can use the type, which is why the migration code runs without taking
		/// _locker.
		/// </summary>
		static JobDispatchDatabase ()
		{
			_db = new JobDispatchDatabase(DatabaseFilePath);

			_db.TableChanged += DatabaseTableChanged;

			AlterDatabase ();
		}

		/// <summary>
		/// Detaches the table-change handler from the shared connection when an instance is
		/// finalized.
		/// </summary>
		~JobDispatchDatabase ()
		{
			_db.TableChanged -= DatabaseTableChanged;
		}

		public static string DatabaseFilePath 
		{
			get { 

				// The file name is fixed, so every user on the device shares one database file.
				// Rows are kept apart by their UserId columns instead.
				var sqliteFilename = "JobDispatchDB.db3";

				string libraryPath = global::System.Environment.GetFolderPath (global::System.Environment.SpecialFolder.Personal);

				return System.IO.Path.Combine (libraryPath, sqliteFilename);
			}
		}

		/// <summary>
		/// Looks for a table whose name equals the C# type name. For example,
		/// TableExists&lt;Configuration&gt;() searches sqlite_master for a table called
		/// Configuration.
		/// </summary>
		public static bool TableExists<T> ()
		{
			lock (_locker) {
				string query = string.Format ("select count(*) from sqlite_master where type='table' and name='{0}'", typeof(T).Name);
				return (_db.ExecuteScalar<int> (query) > 0);
			}
		}

		/// <summary>
		/// Lists user tables through the raw statement API. Internal tables whose names start with
		/// sqlite_, such as sqlite_sequence, are left out, so DropTables never tries to drop them.
		/// </summary>
		public static IEnumerable<string> GetTableNames ()
		{
			lock (_locker) {
				var tables = new List<string>();
				string query = string.Format ("select name from sqlite_master where type='table' and name not like 'sqlite_%'");
				var stmt = SQLite3.Prepare2 (_db.Handle, query);
				while (SQLite3.Step(stmt) == SQLite3.Result.Row) {
					string value = SQLite3.ColumnString (stmt, 0);
					tables.Add (value);
				}
				// Releases the prepared statement. The whole list is built before this point, so
				// the statement is not used again.
				SQLite3.Finalize (stmt);
				return tables;
			}
		}

		/// <summary>
		/// Reads the AUTOINCREMENT counter that SQLite keeps in sqlite_sequence for the table named
		/// after T. sqlite_sequence only exists once some AUTOINCREMENT table has been created, so
		/// the method returns 0 when it is missing.
		/// </summary>
		public static long GetLastRowId<T> ()
		{
			lock (_locker) {
				if (_db.ExecuteScalar<int> ("select count(*) from sqlite_master where type='table' and name='sqlite_sequence'") == 0) 
        {
					return 0;
				}
				string query = string.Format ("select seq from sqlite_sequence where name='{0}'", typeof(T).Name);
				return _db.ExecuteScalar<long> (query);
			}
		}

		/// <summary>
		/// Materializes the whole table with ToList inside the lock, so the caller gets a list that
		/// no longer touches the connection.
		/// </summary>
		public static IEnumerable<T> GetItems<T> () where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return (from i in _db.Table<T>() select i).ToList ();
			}
		}

		/// <summary>
		/// Returns an unexecuted TableQuery; its SQL runs only when the result is enumerated. The
		/// callers in this class enumerate it with ToList, FirstOrDefault or foreach while they
		/// still hold _locker.
		/// </summary>
		public static TableQuery<T> GetItems<T> (System.Linq.Expressions.Expression<Func<T, bool>> predExpr) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Table<T>().Where (predExpr);
			}
		}

		/// <summary>
		/// Looks up a row by primary key. Find yields null when no row has that key.
		/// </summary>
		public static T GetItem<T> (long id) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Find<T> (id);
			}
		}

		/// <summary>
		/// sqlite-net's Insert returns a count of inserted rows, not the new key.
		/// </summary>
		public static long InsertItem<T> (T item) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Insert (item);
			}
		}

		/// <summary>
		/// Update matches the row by item's primary key, so item must carry the key of an existing
		/// row. The result is the number of rows changed, which is 0 when none matched; UpdateJob
		/// relies on this.
		/// </summary>
		public static long UpdateItem<T> (T item) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Update (item);
			}
		}

		/// <summary>
		/// Wraps all the inserts in one transaction, so a failure on any item also rolls back the
		/// items inserted before it. The exception is rethrown after Rollback. An empty sequence
		/// commits an empty transaction.
		/// </summary>
		public static void InsertItems<T> (IEnumerable<T> items) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				_db.BeginTransaction ();
				try {
					foreach (T item in items) {
						InsertItem<T> (item);
					}
					_db.Commit ();
				} catch {
					_db.Rollback ();
					throw;
				}
			}
		}

		/// <summary>
		/// Deletes by primary key and returns the number of rows removed.
		/// </summary>
		public static long DeleteItem<T> (long id) where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Delete<T> (id);
			}
		}

		/// <summary>
		/// Removes all rows but keeps the table and its columns, unlike TruncateTable.
		/// </summary>
		public static void DeleteTable<T> () where T : IBusinessEntity, new()
		{
			lock (_locker) {
				_db.DeleteAll<T> ();
			}
		}

		/// <summary>
		/// Drops the table and rebuilds it from T's current mapping, so both the rows and the old
		/// table definition are discarded.
		/// </summary>
		public static void TruncateTable<T> () where T : IBusinessEntity, new()
		{
			lock (_locker) {
				_db.DropTable<T> ();
				_db.CreateTable<T> ();
			}
		}

		public static int CountTable<T> () where T : IBusinessEntity, new()
		{
			lock (_locker) {
				return _db.Table<T> ().Count ();
			}
		}

		/// <summary>
		/// The predicate is translated into the COUNT query, so no rows are loaded into memory.
		/// </summary>
		public static int CountTable<T> (System.Linq.Expressions.Expression<Func<T, bool>> predExpr) where T : IBusinessEntity, new()
		{
			lock (_locker)
			{
				return _db.Table<T> ().Count (predExpr);
			}
		}

		/// <summary>
		/// Creates a table for each mapped model type. RecreateDatabase calls this after dropping
		/// everything, so a new model type needs an entry here as well as a migration step in
		/// AlterDatabase.
		/// </summary>
		private static void CreateTables ()
		{
			_db.CreateTable<User> ();
			_db.CreateTable<Job> ();
			_db.CreateTable<Business.Model.SerializedContainer> ();
			_db.CreateTable<JobMessage> ();
			_db.CreateTable<Position> ();
			_db.CreateTable<Configuration> ();
			_db.CreateTable<UserConfiguration> ();
			_db.CreateTable<Barcode> ();
			_db.CreateTable<MessagingImagesCache> ();
			_db.CreateTable<CustomField> ();
			_db.CreateTable<GuidedRoute> ();
			_db.CreateTable<Address> ();
			_db.CreateTable<OfflineMessage> ();
            _db.CreateTable<NavigationState>();
		}

		/// <summary>
		/// Drops every user table the file holds, including tables that no model maps any more.
		/// </summary>
		private static void DropTables ()
		{
			var tablesNames = GetTableNames ();
			foreach (string tableName in tablesNames)
			{
				DropTable (tableName);
			}
		}

		/// <summary>
		/// The name is placed inside single quotes. "if exists" makes a missing table a no-op.
		/// </summary>
		private static void DropTable (string name)
		{
			lock (_locker) {
				string query = string.Format ("drop table if exists '{0}'", name);
				_db.Execute(query);
			}
		}

		/// <summary>
		/// Turns a column name into an SQL identifier for the dynamic configuration queries,
		/// because identifiers cannot be bound as parameters. The name is wrapped in double quotes
		/// and each embedded double quote is doubled, so a"b becomes "a""b". A null name becomes an
		/// empty quoted identifier.
		/// </summary>
		private static string QuoteIdentifier (string name)
		{
			return "\"" + (name ?? string.Empty).Replace ("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Compares the changed table's name with the name sqlite-net maps for SerializedContainer.
		/// The event is raised only when there is a subscriber and the action is Insert or Update.
		/// </summary>
		private static void DatabaseTableChanged (object sender, NotifyTableChangedEventArgs e)
		{
			if (OnSerializedContainerAdded != null)
			{
				if (e.Table.TableName.Equals(_db.Table<Business.Model.SerializedContainer>().Table.TableName))
				{
					if (e.Action == NotifyTableChangedAction.Insert || e.Action == NotifyTableChangedAction.Update)
					{
						OnSerializedContainerAdded();
					}
				}
			}
		}

		#region Jobs

		/// <summary>
		/// Looks up by the JobId column, not by the primary key Id. GetItem&lt;Job&gt;(id) and
		/// GetJob(id) can therefore return different rows, which is why UpdateJob copies Id across.
		/// </summary>
		public static Job GetJob (long jobId)
		{
			lock (_locker) {
				return _db.Find<Job> (j => j.JobId == jobId);
			}
		}

		/// <summary>
		/// The job queries share these filters: ParentId null means a top-level job, and a non-null
		/// ParentId means a task under a job. TemplateId -1 marks a real job rather than a
		/// template. Here, the top-level job is found by OfflineId among the user's non-deleted
		/// jobs, or null is returned.
		/// </summary>
		public static Job GetOfflineJob (string offlineId, long userId)
		{
			lock (_locker)
			{
				return _db.Find<Job>(j => j.OfflineId == offlineId && j.ParentId == null && j.TemplateId == -1 && j.UserId == userId && j.Deleted == false);
			}
		}

		public static Job GetTaskWithRoute (long routeId, long userId)
		{
			lock (_locker)
			{
				// Returns the first non-deleted, not yet completed task of the user that is linked
				// to the route, or null.
				return _db.Find<Job>(j => j.RouteId == routeId && j.ParentId != null && j.TemplateId == -1 && j.UserId == userId && j.Deleted == false && j.JobStatusId != (int)JobStatusEnum.Completed);
			}
		}

		/// <summary>
		/// Deleted jobs are included. The rows are loaded into a list first, then sorted with the
		/// shared JobComparer. OrderBy is lazy, but it works over the in-memory list, so
		/// enumeration after the lock is released does not touch the database.
		/// </summary>
		public static IEnumerable<Job> GetJobs (long userId)
		{
			lock (_locker)
			{
				var jobs = (from j in GetItems<Job>(j => j.UserId == userId && j.ParentId == null && j.TemplateId == -1) select j).ToList();
				return jobs.OrderBy(j => j, _jobComparer);
			}
		}

		public static IEnumerable<Job> GetJobsInProgress (long userId)
		{
			lock (_locker) {
				// Returns the user's non-deleted, top-level jobs that are in progress. The sorted
				// result is materialized before the lock is released.
				var jobs = (from j in GetItems<Job>(j => j.UserId == userId && j.JobStatusId == (int)JobStatusEnum.InProgress && j.TemplateId == -1 && j.Deleted == false && j.ParentId == null) select j).ToList();
				return jobs.OrderBy(j => j, _jobComparer).ToList();
			}
		}

		public static List<Job> GetTasksInProgress (long userId, long parentJobId)
		{
			lock (_locker) {
				// Same filter as GetJobsInProgress, applied to the tasks under one parent job.
				var jobs = (from j in GetItems<Job>(j => j.UserId == userId && j.ParentId == parentJobId && j.TemplateId == -1 && j.Deleted == false && j.JobStatusId == (int)JobStatusEnum.InProgress) select j).ToList();
				return jobs.OrderBy(j => j, _jobComparer).ToList();
			}
		}

		/// <summary>
		/// Selects the user's top-level jobs with a positive JobId that were last updated before
		/// lastUpdateTime and are either deleted or completed. For example, a completed job updated
		/// an hour before the cutoff qualifies, while a job still in progress never does.
		/// </summary>
		public static List<Job> GetOldJobs (long userId, DateTime lastUpdateTime)
		{
			lock (_locker) {
				return (from j in GetItems<Job>(j => j.UserId == userId && j.TemplateId == -1 && j.ParentId == null && j.JobId > 0 && ((j.Deleted == true && j.LastUpdateDate < lastUpdateTime) || (j.JobStatusId == (int)JobStatusEnum.Completed && j.LastUpdateDate < lastUpdateTime))) select j).ToList();
			}
		}

		public static List<Job> GetTasks (long parentJobId)
		{
			lock (_locker) {
				// Deleted tasks are included. false sorts before true, so non-deleted tasks come
				// first, and each group is ordered by SortNumber.
				return (from j in GetItems<Job>(j => j.ParentId == parentJobId && j.TemplateId == -1) orderby j.Deleted ascending, j.SortNumber ascending select j).ToList();
			}
		}

		public static List<Job> GetOpenedTask (long parentJobId)
		{
			lock (_locker) {
				// Returns non-deleted tasks of the parent whose status is anything but Completed,
				// in no set order.
				return (from j in GetItems<Job>(j => j.ParentId == parentJobId && j.TemplateId == -1 && j.Deleted == false && j.JobStatusId != (int)JobStatusEnum.Completed) select j).ToList();
			}
		}

		public static Job GetOfflineTask (string offlineId, long userId)
		{
			lock (_locker)
			{
				// Task counterpart of GetOfflineJob: it requires a non-null ParentId instead of a
				// null one.
				return _db.Find<Job>(j => j.OfflineId == offlineId && j.ParentId != null && j.TemplateId == -1 && j.UserId == userId && j.Deleted == false);
			}
		}

		public static int CountTasks (long parentJobId)
		{
			// Counts non-deleted, non-template tasks of the parent job.
			return CountTable<Job>(t => t.ParentId == parentJobId && t.TemplateId == -1 && t.Deleted == false);
		}

		public static long InsertJob (Job job)
		{
			return InsertItem (job);
		}

		/// <summary>
		/// Incoming job objects are identified by JobId, but Update keys on the primary key Id, so
		/// the stored row's Id is copied into job first. This overwrites Id on the caller's object.
		/// Returns 0 without writing when no row has that JobId.
		/// </summary>
		public static long UpdateJob (Job job)
		{
			lock (_locker) {
				var sourceJob = GetJob (job.JobId);
				if (sourceJob == null) {
					return 0;
				}

				job.Id = sourceJob.Id;

				return UpdateItem (job);
			}
		}

		/// <summary>
		/// Updates by the Id already set on job, without the JobId lookup that UpdateJob performs.
		/// </summary>
		public static long UpdateOfflineJob (Job job)
		{
			lock (_locker) {
				return UpdateItem (job);
			}
		}

		public static long DeleteJob (long jobId)
		{
			lock (_locker) {
				// ?1 is bound to jobId. The return value is the number of rows deleted.
				return _db.Execute ("delete from Job where JobId = ?1", jobId);
			}
		}

		/// <summary>
		/// Removes every Job row of the user, whether it is a job, a task or a template.
		/// </summary>
		public static void DeleteUserJobs (long userId)
		{
			lock (_locker) {
				_db.Execute ("delete from Job where UserId = ?1", userId);
			}
		}

		public static void DeleteJobs ()
		{
			DeleteTable<Job> ();
		}

		#endregion Jobs

		#region Templates

		/// <summary>
		/// Templates are Job rows with a TemplateId of 0 or more. This returns the first row with
		/// the given TemplateId, or null.
		/// </summary>
		public static Job GetJobTemplate (long jobTemplateId)
		{
			lock (_locker) {
				return _db.Find<Job> (j => j.TemplateId == jobTemplateId);
			}
		}

		public static long InsertJobTemplate (Job jobTemplate)
		{
			
			return InsertItem (jobTemplate);
		}

		public static IEnumerable<Job> GetJobTemplates (long userId)
		{
			lock (_locker) {
				// Returns the user's top-level templates, sorted in memory with the shared
				// JobComparer.
				var jobTemplates = (from j in GetItems<Job>(j => j.UserId == userId && j.ParentId == null && j.TemplateId > -1) select j).ToList();
				return jobTemplates.OrderBy(j => j, _jobComparer);
			}
		}

		public static void DeleteJobTemplates (long userId)
		{
			lock (_locker) {
				// Only template rows (TemplateId > -1) are removed; the user's regular jobs, which
				// have -1, stay.
				_db.Execute ("delete from Job where UserId = ?1 and TemplateId > -1", userId);
			}
		}

		public static void DeleteJobTemplate (long jobId)
		{
			lock (_locker) {
				// Matches by JobId and deletes the row only if it is a template.
				_db.Execute ("delete from Job where JobId = ?1 and TemplateId > -1", jobId);
			}
		}

		#endregion Templates

		#region Job messages

		public static JobMessage GetJobMessage (string messageUniqueId)
		{
			lock (_locker) {
				return _db.Find<JobMessage> (m => m.MessageUniqueId == messageUniqueId);
			}
		}

		public static List<JobMessage> GetJobMessages (long jobId)
		{
			lock (_locker) {

				// Oldest first by CreatedDate; the ordering is part of the SQL query.
				var messages = (from m in GetItems<JobMessage>(m => m.JobId == jobId)
				                orderby m.CreatedDate
				                select m);

				return messages.ToList ();
			}
		}

		public static int GetUnreadJobMessagesCount (long jobId)
		{
			// A message is unread while its ReadDate is null.
			return CountTable<JobMessage> (m => m.JobId == jobId && m.ReadDate == null);
		}

		public static IEnumerable<MessagesCounts> GetAllJobMessagesCounts (long[] jobIds)
		{
			lock (_locker) {
				// Groups every message in the table by JobId, giving one MessagesCounts row per
				// job that has messages. Jobs without messages get no row.
				return _db.Query<MessagesCounts> ("select JobId as 'JobId', count(*) as 'AllMessagesCount' from JobMessage group by JobId");
			}
		}

		public static IEnumerable<MessagesCounts> GetUnreadJobMessagesCounts (long[] jobIds)
		{
			lock (_locker) {
				// Same grouping, restricted to messages with a null ReadDate; only
				// UnreadMessagesCount is selected.
				return _db.Query<MessagesCounts> ("select JobId as 'JobId', count(*) as 'UnreadMessagesCount' from JobMessage where ReadDate is null group by JobId");
			}
		}

		public static int GetJobMessagesCount (long jobId)
		{
			return CountTable<JobMessage> (m => m.JobId == jobId);
		}

		public static void MarkAsReadJobMessages (long jobId)
		{
			lock (_locker) {
				// Stamps every message of the job with the current UTC time. Messages that were
				// already read have their ReadDate overwritten.
				_db.Execute ("update JobMessage set ReadDate = ?1 where JobId = ?2", DateTime.UtcNow, jobId);
			}
		}

		public static long InsertJobMessage (JobMessage item)
		{
			return InsertItem (item);
		}

		public static void DeleteJobMessages (long userId)
		{
			lock(_locker)
			{
				_db.Execute("delete from JobMessage where JobId in (select id from Job where UserId = ?1)", userId);
			}
		}

		public static void DeleteJobMessagesOfJob (long jobId)
		{
			lock(_locker)
			{
				_db.Execute("delete from JobMessage where JobId = ?1", jobId);
			}
		}

		public static void DeleteJobMessages()
		{
			DeleteTable<JobMessage>();
		}

		public static long UpdateJobMessage (JobMessage item)
		{
			lock (_locker) {
				return UpdateItem (item);
			}
		}

		/// <summary>
		/// Back-fills the attachment columns that Alter0014 adds, for every existing message. It is
		/// called only from that migration step, during type initialization, so it does not take
		/// _locker.
		/// </summary>
		private static void UpdateJobMessages ()
		{
			List<JobMessage> messages = _db.Table<JobMessage> ().ToList ();

			foreach (var item in messages) {
				
				// An empty path yields Untitled.jpg, so such messages are classed as Jpeg. For
				// example, /data/pics/Photo.PNG gives Photo.PNG. A path ending in a separator
				// gives an empty name, and that message is skipped.
				string file = string.IsNullOrEmpty(item.AttachmentPath) ? "Untitled.jpg" : Path.GetFileName(item.AttachmentPath);

				if (!String.IsNullOrEmpty(file))
				{
					var extension = Path.GetExtension(file);

					// A name without an extension leaves the row untouched, so its AttachmentType
					// keeps the -1 default from Alter0014.
					if(!String.IsNullOrEmpty(extension))
					{
						int attachmentType;
						// Lower-casing makes the match case-insensitive. Both .jpg and .jpeg map
						// to Jpeg. Any other extension, including .tif, maps to None.
						switch(extension.ToLower()) {
						case ".jpg":
							attachmentType = (int)AttachmentTypeEnum.Jpeg;
							break;
						case ".jpeg":
							attachmentType = (int)AttachmentTypeEnum.Jpeg;
							break;
						case ".png":
							attachmentType = (int)AttachmentTypeEnum.Png;
							break;
						case ".gif":
							attachmentType = (int)AttachmentTypeEnum.Gif;
							break;
						case ".tiff":
							attachmentType = (int)AttachmentTypeEnum.Tiff;
							break;
						default:
							attachmentType = (int)AttachmentTypeEnum.None;
							break;
						}

						item.AttachmentFileName = file;
						item.AttachmentType = attachmentType;

						_log.InfoFormat("File: {0}, Type: {1}", file, attachmentType);

						// Writes by primary key. The attachment columns must already exist, which
						// is why Alter0014 adds them before calling this method.
						UpdateItem(item);
					}
				}
			}
		}

		#endregion Job messages

		#region User

		public static List<User> GetUsers ()
		{
			lock (_locker) {
				return _db.Table<User> ().ToList ();
			}
		}

		public static User GetUser (long id)
		{
			lock (_locker) {
				return _db.Find<User> (id);
			}
		}

		public static User GetUser (string email)
		{
			lock (_locker) {
				// Returns the first user with that email, or null.
				return _db.Find<User> (u => u.Email == email);
			}
		}

		public static long InsertUser (User user)
		{
			return InsertItem (user);
		}

		public static long UpdateUser (User user)
		{
			return UpdateItem (user);
		}

		public static void DeleteUser (long userId)
		{
			lock (_locker) {
				// Removes only the user row; the user's jobs, positions and other rows stay until
				// they are deleted separately.
				_db.Execute ("delete from user where Id = ?1", userId);
			}
		}

		public static void DeleteUsers ()
		{
			DeleteTable<User> ();
		}

		public static int CountUsers ()
		{
			return CountTable<User>();
		}

		#endregion User

		#region Position

		public static long InsertPosition (Position position)
		{
			 return InsertItem<Position>(position);
		}

		public static List<Position> GetPositions (long userId)
		{
			lock (_locker) {
				// A value of 0 in AssociatedOfflineJobId means the position is not tied to an
				// offline job. Rows stored before Alter0020 got 0 as the column default, so they
				// are returned here. Results are ordered by ascending Id.
				var positions = (from j in GetItems<Position>(j => j.UserId == userId && j.AssociatedOfflineJobId == 0) select j).ToList ();
				return positions.OrderBy(j => j.Id).ToList();
			}
		}

        public static List<Position> GetOfflinePositions(long userId, long offlineJobId)
		{
			lock (_locker) {
                // Returns only the positions recorded against the given offline job, in ascending
                // Id order.
                var positions = (from j in GetItems<Position>(j => j.UserId == userId && j.AssociatedOfflineJobId == offlineJobId) select j).ToList ();
				return positions.OrderBy(j => j.Id).ToList();
			}
		}

		public static int CountPositions (long userId)
		{
			// Counts all of the user's positions, whether or not they are tied to an offline job.
			return CountTable<Position>(t => t.UserId == userId);
		}

		public static void DeletePositions (long userId)
		{
			lock (_locker) {
				_db.Execute ("delete from Position where UserId = ?1", userId);
			}
		}

		public static void DeletePosition (long positionId)
		{
			lock (_locker) {
				_db.Execute ("delete from Position where Id = ?1", positionId);
			}
		}

		public static long UpdatePosition (Position item)
		{
			lock (_locker) {
				return UpdateItem (item);
			}
		}

		public static void DeletePositions ()
		{
			lock (_locker) {
				// Removes the positions of every user.
				_db.Execute ("delete from Position");
			}
		}

		#endregion Position

		#region SerializedContainer

		public static Business.Model.SerializedContainer GetSerializedContainer (Guid containerUniqueId)
		{
			lock (_locker) {
				return _db.Find<Business.Model.SerializedContainer> (c => c.UniqueId == containerUniqueId);
			}
		}

		/// <summary>
		/// Reports whether the user has any queued container whose SerializedType equals MessageGetJobs.
		/// </summary>
		public static bool ExistGetJobsSerializedContainer (long userId)
		{
			lock (_locker) {
				// Both sides are cast to int, so the stored type and the message type are compared
				// by number.
				var container = _db.Find<Business.Model.SerializedContainer> (x => x.UserId == userId && (int)x.SerializedType == (int)Server.Messaging.Messages.MessageType.MessageGetJobs);
				return container != null;
			}
		}

		/// <summary>
		/// Picks the pending container to send next. Among the user's containers with no
		/// LastSentDate, the highest Priority wins, and on equal priority the lowest Id wins. For
		/// example, (Id 5, priority 1), (Id 9, priority 3) and (Id 7, priority 3) yield Id 7.
		/// Returns null when nothing is pending.
		/// </summary>
		public static Business.Model.SerializedContainer GetFirstNotSentSerializedContainer (long userId)
		{
			lock (_locker) {

				var notSentContainers = from c in GetItems<Business.Model.SerializedContainer>(c => c.UserId == userId && c.LastSentDate == null)
				                        orderby c.Priority descending, c.Id
				                        select c;

				return notSentContainers.FirstOrDefault();
			}
		}

		/// <summary>
		/// Same ordering, applied to the user's containers that already have a LastSentDate.
		/// </summary>
		public static Business.Model.SerializedContainer GetFirstSentSerializedContainer (long userId)
		{
			lock (_locker) {

				var sentContainers = from c in GetItems<Business.Model.SerializedContainer>(c => c.UserId == userId && c.LastSentDate != null)
				                     orderby c.Priority descending, c.Id
				                     select c;

				return sentContainers.FirstOrDefault();
			}
		}

		public static long InsertSerializedContainer (Business.Model.SerializedContainer container)
		{
			return InsertItem<Business.Model.SerializedContainer>(container);
		}

		public static long UpdateSerializedContainer (Business.Model.SerializedContainer container)
		{
			return UpdateItem<Business.Model.SerializedContainer>(container);
		}

		public static long DeleteSerializedContainer (Guid containerUniqueId)
		{
			lock (_locker) {
				// Removes by UniqueId and returns the number of rows deleted. Deletes do not raise
				// OnSerializedContainerAdded.
				return _db.Execute("delete from SerializedContainer where UniqueId = ?1", containerUniqueId);
			}
		}

		public static void DeleteSerializedContainers (long userId)
		{
			lock (_locker) {
				_db.Execute ("delete from SerializedContainer where UserId = ?1", userId);
			}
		}

		public static int CountSerializedContainers (long userId)
		{
			return CountTable<Business.Model.SerializedContainer>(c=>c.UserId == userId);
		}

		public static void DeleteAllSerializedContainers ()
		{
			lock (_locker) {
				// Empties the queue of every user.
				_db.Execute ("delete from SerializedContainer");
			}
		}

		#endregion SerializedContainer

		#region Configuration

		/// <summary>
		/// Configuration is treated as a single-row table. This returns its first row, or null when
		/// the table is empty.
		/// </summary>
		public static Configuration GetConfiguration ()
		{
			lock (_locker) {
				return _db.Table<Configuration> ().FirstOrDefault ();
			}
		}

		public static long InsertConfiguration (Configuration configuration)
		{
			return InsertItem<Configuration>(configuration);
		}

		/// <summary>
		/// Reads one column of Configuration by name. The name goes through QuoteIdentifier because
		/// it cannot be a bound parameter. The value comes from the first row the query returns.
		/// </summary>
		public static T GetConfiguration<T> (string columnName)
		{
			lock (_locker) {
				return _db.ExecuteScalar<T>("select " + QuoteIdentifier (columnName) + " from Configuration");
			}
		}

		public static int GetLastServerPort ()
		{
			return GetConfiguration<int>("LastServerPort");
		}

		public static void UpdateConfiguration<T> (string columnName, T value)
		{
			lock (_locker) {
				// There is no where clause, so the column is set on every Configuration row, which
				// is the single settings row.
				_db.Execute ("update Configuration set " + QuoteIdentifier (columnName) + " = ?1", value);
			}
		}

		public static void UpdateLastServerPort (int port)
		{
			UpdateConfiguration ("LastServerPort", port);
		}

		#endregion Configuration
	
		#region UserConfigurationDAO

		public static T GetUserConfiguration<T> (long userId, string columnName)
		{
			lock (_locker)
			{
				// Reads the named column of the user's UserConfiguration row; only the value is
				// bound as ?1.
				return _db.ExecuteScalar<T>("select " + QuoteIdentifier (columnName) + " from UserConfiguration where UserId = ?1", userId);
			}
		}

		public static void UpdateUserConfiguration<T> (long userId, string columnName, T value)
		{
			lock (_locker) {
				// Changes nothing when the user has no UserConfiguration row, so that row must be
				// inserted first with InsertUserConfiguration.
				_db.Execute ("update UserConfiguration set " + QuoteIdentifier (columnName) + " = ?1 where UserId = ?2", value, userId);
			}
		}

		public static void DeleteUserConfiguration (long userId)
		{
			lock (_locker) {
				_db.Execute ("delete from UserConfiguration where UserId = ?1", userId);
			}
		}

		public static long InsertUserConfiguration (UserConfiguration userConfiguration)
		{
			return InsertItem(userConfiguration);
		}

		public static bool ExistUserConfiguration (long userId)
		{
			lock (_locker) {
				int count = CountTable<UserConfiguration>(uc=>uc.UserId == userId);
				return count > 0;
			}
		}

		#endregion UserConfigurationDAO

		#region Barcodes

		/// <summary>
		/// Starts from the task's barcodes and narrows only when asked. A non-empty barcodeValue
		/// adds an exact match on the value, and unscanned adds Scanned is null. For example,
		/// GetBarcodes(7, null, true) returns task 7's barcodes that are not yet scanned. All
		/// conditions run as one SQL query at ToList.
		/// </summary>
		public static List<Barcode> GetBarcodes (long taskId, string barcodeValue = null, bool unscanned = false)
		{
			lock (_locker) {
				var barcodeQuery = _db.Table<Barcode> ().Where (b => b.TaskId == taskId);

				if (!string.IsNullOrEmpty(barcodeValue))
				{
					barcodeQuery = barcodeQuery.Where(b => b.BarcodeValue == barcodeValue);
				}

				if (unscanned)
				{
					barcodeQuery = barcodeQuery.Where(b => b.Scanned == null);
				}

				return barcodeQuery.ToList();
			}
		}

		public static Barcode GetBarcode(long barcodeId)
		{
			lock (_locker)
			{
				// Matches BarcodeId, not the primary key Id.
				return _db.Table<Barcode>().FirstOrDefault(b => b.BarcodeId == barcodeId);
			}
		}

		/// <summary>
		/// Joins each matching barcode to its task (Barcode.TaskId equals the task's JobId), and
		/// the task to its parent job (the job's JobId equals the task's ParentId). Both must be
		/// non-deleted and belong to userId, which is bound to both ?2 placeholders. distinct
		/// collapses duplicate rows, such as one value stored twice for the same task.
		/// </summary>
		public static List<BarcodeSearchResult> SearchBarcodes(string barcodeValue, long userId)
		{
			lock (_locker) {

				const string sqlQuery =
					"select distinct t.ParentId as 'JobId', j.Name as 'JobName', j.JobStatusId as 'JobStatusId', t.JobId as 'TaskId', t.Name as 'TaskName', t.JobStatusId as 'TaskStatusId', b.BarcodeValue as 'BarcodeValue', t.CollectBarCodes as 'CollectBarCodes'" +
					"from Barcode b inner join Job t on b.TaskId = t.JobId inner join Job j on j.JobId = t.ParentId " +
						"where b.BarcodeValue = ?1 and j.Deleted = 0 and t.Deleted = 0 and j.UserId = ?2 and t.UserId = ?2";

				return _db.Query<BarcodeSearchResult>(sqlQuery, barcodeValue, userId);
			}
		}

		public static long InsertBarcode(Barcode barcode)
		{
			return InsertItem(barcode);
		}

		public static long UpdateBarcode(Barcode barcode)
		{
			return UpdateItem(barcode);
		}

		/// <summary>
		/// With scanned false, counts all of the task's barcodes; otherwise counts only those with
		/// a Scanned value.
		/// </summary>
		public static int CountBarcodes(long taskId, bool scanned = false)
		{
			if(!scanned)
			{
				return CountTable<Barcode>(b => b.TaskId == taskId);
			}
			return CountTable<Barcode>(b => b.TaskId == taskId && b.Scanned != null);
		}

		public static void DeleteBarcodes(long taskId)
		{
			lock(_locker)
			{
				_db.Execute("delete from Barcode where TaskId = ?1", taskId);
			}
		}

		public static void DeleteBarcode(long barcodeId)
		{
			lock(_locker)
			{
				// This overload deletes by BarcodeId. The overload that takes a Barcode deletes by
				// its primary key Id.
				_db.Execute("delete from Barcode where BarcodeId = ?1", barcodeId);
			}
		}

		public static void DeleteBarcode(Barcode barcode)
		{
			lock(_locker)
			{
				_db.Execute("delete from Barcode where Id = ?1", barcode.Id);
			}
		}

		public static void DeleteUserBarcodes(long userId)
		{
			lock(_locker)
			{
				// Removes the barcodes of every task whose JobId belongs to the user.
				_db.Execute("delete from Barcode where TaskId in (select JobId from Job where UserId = ?1)", userId);
			}
		}

		#endregion Barcodes
	
		#region CustomFields

		public static List<CustomField> GetCustomFields (long taskId)
		{
			lock (_locker) {

				// Returns the task's fields in ascending Order.
				var customFields = from cf in _db.Table<CustomField> ()
					                   where cf.JobId == taskId
					                   orderby cf.Order
					                   select cf;

				return customFields.ToList ();
			}
		}

		public static CustomField GetCustomField (long customFieldId)
		{
			lock (_locker) {
				// Matches CustomFieldId, not the primary key.
				return _db.Table<CustomField> ().FirstOrDefault (f => f.CustomFieldId == customFieldId);
			}
		}

		public static long UpdateCustomField (CustomField customField)
		{
			lock(_locker)
			{
				// Writes by primary key and returns the number of rows changed.
				return _db.Update(customField);
			}
		}

		public static long InsertCustomField (CustomField customField)
		{
			return InsertItem<CustomField>(customField);
		}

		public static long DeleteCustomFields (long taskId)
		{
			lock (_locker) {
				return _db.Execute ("delete from CustomField where JobId = ?1", taskId);
			}
		}

		public static long DeleteCustomField (long customFieldId)
		{
			lock (_locker) {
				return _db.Execute ("delete from CustomField where CustomFieldId = ?1", customFieldId);
			}
		}

		#endregion CustomFields

		#region GuidedRoutes
		
		public static GuidedRoute GetGuidedRoute (string filePath)
		{
			lock (_locker) {
				// Matches FilePath across all users; the overload with a userId restricts the
				// match to one user.
				return _db.Table<GuidedRoute> ().FirstOrDefault (f => f.FilePath == filePath);
			}
		}

		public static List<GuidedRoute> GetGuidedRoutes (long userId)
		{
			lock (_locker) {

				// Returns the user's routes in ascending RouteId order.
				var guidedRoutes = from f in _db.Table<GuidedRoute> ()
					where f.UserId == userId
					orderby f.RouteId
					select f;

				return guidedRoutes.ToList ();
			}
		}

        public static GuidedRoute GetGuidedRoute (long routeId, long userId)
        {
            lock (_locker) {
                return _db.Table<GuidedRoute> ().FirstOrDefault (f => (f.RouteId == routeId && f.UserId == userId));
            }
        }

		public static GuidedRoute GetGuidedRoute (string filePath, long userId)
		{
            lock (_locker) {
                return _db.Table<GuidedRoute> ().FirstOrDefault (f => (f.FilePath == filePath && f.UserId == userId));
            }
		}

		public static long UpdateGuidedRoute (GuidedRoute guidedRoute)
		{
			lock(_locker)
			{
				return _db.Update(guidedRoute);
			}
		}

		public static long InsertGuidedRoute (GuidedRoute guidedRoute)
		{
			return InsertItem (guidedRoute);
		}

		public static long DeleteGuidedRoutes (long userId)
		{
			lock (_locker) {
				return _db.Execute ("delete from GuidedRoute where UserId = ?1", userId);
			}
		}

		public static long DeleteGuidedRoute (long routeId, long userId)
		{
			lock (_locker) {
				// Deletes only the row for that route and user pair.
				return _db.Execute ("delete from GuidedRoute where RouteId = ?1 and UserId = ?2", routeId, userId);
			}
		}

		#endregion GuidedRoutes

		#region OfflineMessages

		public static OfflineMessage GetOfflineMessage (long userId, long jobId, string serializedObject)
		{
			lock(_locker)
			{
				// Identifies an offline message by its exact serialized content together with user
				// and job; returns null when none matches.
				return _db.Table<OfflineMessage>().FirstOrDefault(f=> f.JobId == jobId && f.UserId == userId && f.SerializedObject == serializedObject);
			}
		}

		public static long UpdateOfflineMessage (OfflineMessage offlineMessage)
		{
			lock(_locker)
			{
				return _db.Update(offlineMessage);
			}
		}
		
		public static List<OfflineMessage> GetOfflineMessages (long userId, long jobId)
		{
			lock(_locker)
			{
				// Returns the messages of one user and job in ascending Id order.
				var messages = (from m in _db.Table<OfflineMessage> () where m.UserId == userId && m.JobId == jobId orderby m.Id select m);
				return messages.ToList();
			}
		}

		public static long InsertOfflineMessage (OfflineMessage offlineMessage)
		{
			return InsertItem(offlineMessage);
		}

		public static long DeleteOfflineMessage (long offlineMessageId)
		{
			lock(_locker)
			{
				// Deletes by primary key and returns the number of rows removed.
				return _db.Execute ("delete from OfflineMessage where Id = ?1", offlineMessageId);
			}
		}

		#endregion OfflineMessages

		#region Addresses

		public static List<Address> GetAddresses (long userId)
		{
			lock (_locker) {

				// Returns the user's addresses in ascending AddressId order.
				var addresses = from f in _db.Table<Address> ()
				                   where f.UserId == userId
				                   orderby f.AddressId
				                   select f;

				return addresses.ToList ();
			}
		}

		public static Address GetAddress (long addressId, long userId)
		{
			lock (_locker) {
				return _db.Table<Address> ().FirstOrDefault (f => (f.AddressId == addressId && f.UserId == userId));
			}
		}

		public static long UpdateAddress (Address address)
		{
			lock(_locker)
			{
				return _db.Update(address);
			}
		}

		public static long InsertAddress (Address address)
		{
			return InsertItem (address);
		}

		public static long DeleteAddresses (long userId)
		{
			lock (_locker) {
				return _db.Execute ("delete from Address where UserId = ?1", userId);
			}
		}

		public static long DeleteAddress (long addressId)
		{
			lock (_locker) {
				// Matches AddressId across all users.
				return _db.Execute ("delete from Address where AddressId = ?1", addressId);
			}
		}

		#endregion Addresses

		/// <summary>
		/// Target of the connection's Tracer, set in the constructor; writes at info level.
		/// </summary>
		protected void Log (string text, params object[] args)
		{
			_log.InfoFormat (text, args);
		}

		#region MessagingImagesCache

		public static long InsertMessagingImage (MessagingImagesCache messagingImagesCache)
		{
			return InsertItem (messagingImagesCache);
		}

		public static long UpdateMessagingImage (MessagingImagesCache messagingImagesCache)
		{
			return UpdateItem (messagingImagesCache);
		}

		public static MessagingImagesCache GetMessagingImage (string key)
		{
			lock(_locker)
			{
				// Returns the first cache entry with that key, or null.
				return _db.Find<MessagingImagesCache>(m => m.Key == key);
			}
		}

		public static List<MessagingImagesCache> GetMessagingImage (long jobId)
		{
			lock(_locker)
			{
				// Returns every cache entry of the job, whatever its State.
				return _db.Table<MessagingImagesCache> ().Where (m => m.JobId == jobId).ToList ();
			}
		}

		public static bool MissingMessagingImage (string key)
		{
			// Counts cached images with this key whose State equals DownloadState.Downloaded.
			int downloadedCount = CountTable<MessagingImagesCache>(i => i.Key == key && (int)i.State == (int)Business.Shared.DownloadState.Downloaded);
			// True when at least one entry with this key is in the downloaded state; false when
			// none is.
			return downloadedCount > 0;
		}

		public static bool ExistMessagingImage (string key)
		{
			// True for any entry with the key, whatever its State.
			int count = CountTable<MessagingImagesCache>(i => i.Key == key);
			return count > 0;
		}

		public static void DeleteMessagingImages(long jobId)
		{
			lock(_locker)
			{
				_db.Execute("delete from MessagingImagesCache where JobId = ?1", jobId);
			}
		}

		/// <summary>
		/// Finds entries with a Timestamp earlier than the argument and deletes each one by primary
		/// key. Everything happens under one lock, so no other accessor runs in between. The
		/// deletes are not grouped in a transaction.
		/// </summary>
		public static void DeleteMessagingImages(DateTime timestamp)
		{
			lock(_locker)
			{
				var staleImages = GetItems<MessagingImagesCache> (f => f.Timestamp < timestamp);

				foreach (var item in staleImages)
				{
					DeleteItem<MessagingImagesCache> (item.Id);
				}
			}
		}

		public static long UpdateMessagingImagesCache (MessagingImagesCache messagingImagesCache)
		{
			lock (_locker) {
				return _db.Update (messagingImagesCache);
			}
		}
			
		#endregion MessagingImagesCache
	
		#region NavigationState

		public static NavigationState GetNavigationState (long userId)
		{
            lock (_locker) {
                // Returns the user's first NavigationState row, or null.
                return _db.Table<NavigationState>().FirstOrDefault (f => f.UserId == userId);
            }
		}

		public static long UpdateNavigationState (NavigationState navigationState)
		{
            lock (_locker) {
                // Writes by primary key and returns the number of rows changed.
                return _db.Update (navigationState);
            }
		}

		public static long InsertNavigationState (NavigationState navigationState)
		{
			return InsertItem(navigationState);
		}

        public static long DeleteNavigationState(long userId)
        {
            lock(_locker)
            {
                // Removes every navigation state row of the user and returns how many rows were
                // deleted.
                return _db.Execute("delete from NavigationState where UserId = ?1", userId);
            }
        }

		#endregion
		#region Alter database methods

		/// <summary>
		/// Brings the stored schema up to the version in the app settings. A missing Configuration
		/// table means there is no usable schema, so everything is rebuilt first. The loop then
		/// reads the stored version; while it differs from the target, it applies the one step that
		/// raises it by one. Each step ends by writing its new version. For example, with stored 17
		/// and target 20: Alter0018, Alter0019, Alter0020, then break.
		/// </summary>
		private static void AlterDatabase ()
		{
			if (!TableExists<Configuration> ()) {
				_log.InfoFormat ("Table \"Configuration\" does not exist. Database will be recreated from scratch.");
				RecreateDatabase ();
			}

			try {
				while (true) {
					// A Configuration table with no rows makes configuration null. Reading
					// DatabaseVersion on it then throws, and the catch block turns that into a
					// rebuild.
					var configuration = GetConfiguration ();

					_log.InfoFormat ("Database version: {0}", configuration.DatabaseVersion);
				
					if (configuration.DatabaseVersion == _appSettings.DatabaseVersion.Value) {
						break;
					}

					// Case N runs the step that moves the schema to version N+1.
					switch (configuration.DatabaseVersion) {
					case 2:
						Alter0003 ();
						break;
					case 3:
						Alter0004 ();
						break;
					case 4:
						Alter0005 ();
						break;
					case 5:
						Alter0006 ();
						break;
					case 6:
						Alter0007 ();
						break;
					case 7:
						Alter0008 ();
						break;
					case 8:
						Alter0009 ();
						break;
					case 9:
						Alter0010 ();
						break;
					case 10:
						Alter0011 ();
						break;
					case 11:
						Alter0012 ();
						break;
					case 12:
						Alter0013 ();
						break;
					case 13:
						Alter0014 ();
						break;
					case 14:
						Alter0015 ();
						break;
					case 15:
						Alter0016 ();
						break;
					case 16:
						Alter0017 ();
						break;
					case 17:
						Alter0018 ();
						break;
                    case 18:
                        Alter0019 ();
                        break;
                    case 19:
                        Alter0020 ();
                        break;
					
					// Any stored version with no matching step, such as 1 or one above the last
					// handled case, leads to a rebuild. RecreateDatabase stores the target
					// version, so the next pass breaks out of the loop.
					default:
						RecreateDatabase ();
						break;
					}
				}
			} catch (Exception exc) {
				// A failure in any step, or in reading the version, drops all data and rebuilds
				// the current schema from scratch.
				_log.Error ("Unable to alter database! Database will be recreated from scratch.", exc);
				RecreateDatabase ();
			}
		}

		/// <summary>
		/// Drops every table, creates the current set and writes a fresh Configuration row carrying
		/// the target version. The tables must be created before the insert, because Configuration
		/// is one of the tables that were dropped.
		/// </summary>
		private static void RecreateDatabase ()
		{
			_log.InfoFormat ("Recreating database...");

			DropTables ();
			CreateTables ();

			_log.InfoFormat ("Recreating database OK.");

			InsertConfiguration (new Configuration (_appSettings.DatabaseVersion.Value));
		}

		private static void Alter0003 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 3);
			_log.InfoFormat ("Creating table Barcode...");
			// Version 3 adds the Barcode table.
			_db.CreateTable<Barcode> ();
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (3);
		}

		private static void Alter0004 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 4);
			_log.InfoFormat ("Adding LastServerPort to Configuration table...");
			// SQLite refuses to add a NOT NULL column without a non-null default, and the default
			// also fills the existing settings row.
			_db.Execute ("alter table Configuration add column LastServerPort integer not null default 0");
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (4);
		}

		private static void Alter0005 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 5);
			_log.InfoFormat ("Dropping table SerializedContainer...");
			// Dropping and recreating the table discards every container queued under the old
			// layout.
			_db.DropTable<Business.Model.SerializedContainer> ();
			_log.InfoFormat ("Recreating table SerializedContainer...");
			_db.CreateTable<Business.Model.SerializedContainer> ();
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (5);
		}

		private static void Alter0006 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 6);
			_log.InfoFormat ("Adding TaskOrderValidation to Job table...");
			// The three validation flags default to false for jobs that are already stored.
			_db.Execute ("alter table Job add column TaskOrderValidation bool not null default false");
			_log.InfoFormat ("Adding StartTimeValidation to Job table...");
			_db.Execute ("alter table Job add column StartTimeValidation bool not null default false");
			_log.InfoFormat ("Adding JobDoneDistanceValidation to Job table...");
			_db.Execute ("alter table Job add column JobDoneDistanceValidation bool not null default false");
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (6);
		}

		private static void Alter0007 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 7);
			_log.InfoFormat ("Adding CollectBarCodes to Job table...");
			_db.Execute ("alter table Job add column CollectBarCodes bool not null default false");
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (7);
		}

		private static void Alter0008 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 8);
			_log.InfoFormat ("Adding CompleteJobInRadiusValidation to Job table...");
			_db.Execute ("alter table Job add column CompleteJobInRadiusValidation bool not null default false");
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (8);
		}

		private static void Alter0009 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 9);
			_log.InfoFormat ("Adding PositionAccuracy to UserConfiguration table...");
			// Existing user configuration rows get a PositionAccuracy of 0.
			_db.Execute (string.Format ("alter table UserConfiguration add column PositionAccuracy int not null default {0}", 0));
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (9);
		}

		private static void Alter0010 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 10);
			_log.InfoFormat ("Adding Permissions to User table...");
			var initialPermissions = string.Concat ((int)PermissionEnum.CreateAndEditTask, ",", (int)PermissionEnum.UploadPosition, ",", (int)PermissionEnum.SendMessage, ",", (int)PermissionEnum.DownloadTask);
			// Existing users get a comma-separated default permission list built from the numbers
			// of the four enum values above.
			_db.Execute (string.Format ("alter table User add column Permissions varchar not null default '{0}'", initialPermissions));
			_log.InfoFormat ("Changing UserConfiguration.DeleteOldJobs to '1' for all users...");
			// Turns DeleteOldJobs on for every existing user configuration row.
			_db.Execute ("update UserConfiguration set DeleteOldJobs = 1");
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (10);
		}

		private static void Alter0011 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 11);
			_log.InfoFormat ("Adding Speed and Bearing to Position table...");
			// Speed and Bearing start at 0 for positions that are already stored.
			_db.Execute (string.Format ("alter table Position add column Speed float not null default 0"));
			_db.Execute (string.Format ("alter table Position add column Bearing float not null default 0"));
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (11);
		}

		private static void Alter0012 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 12);
			_log.InfoFormat ("Adding FilterSelection to UserConfiguration table...");
			// This column is nullable, with 0 as its default.
			_db.Execute (string.Format ("alter table UserConfiguration add column FilterSelection int default {0}", 0));
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (12);
		}

		private static void Alter0013 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 13);
			_log.InfoFormat("Adding Provider and SessionId to Position table...");
			// Provider and SessionId start at 0 on stored positions and on user configuration
			// rows.
			_db.Execute (string.Format ("alter table Position add column Provider int not null default {0}", 0));
			_db.Execute (string.Format ("alter table Position add column SessionId int not null default {0}", 0));
			_log.InfoFormat("Adding SessionId to UserConfiguration table...");
			_db.Execute (string.Format ("alter table UserConfiguration add column SessionId int default {0}", 0));
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (13);
		}

		private static void Alter0014 ()
		{
			_log.InfoFormat ("Altering database to version: {0}", 14);
			_log.InfoFormat ("Creating table MessagingImagesCache...");
			// The new table and the JobMessage columns are added before UpdateJobMessages runs,
			// because that method writes AttachmentFileName and AttachmentType.
			_db.CreateTable<MessagingImagesCache> ();
			_log.Info ("Altering database OK.");
			_log.InfoFormat ("Adding attachment file name and type to JobMessage table...");
			_db.Execute ("alter table JobMessage add column AttachmentFileName varchar");
			// A value of -1 remains on messages that UpdateJobMessages cannot classify because
			// their name has no extension.
			_db.Execute (string.Format("alter table JobMessage add column AttachmentType int default {0}", -1));
			_log.Info ("Altering database OK.");
			UpdateJobMessages();

			UpdateDatabaseVersion (14);
		}

		private static void Alter0015()
		{
			_log.InfoFormat ("Altering database to version: {0}", 15);
			_log.InfoFormat("Creating table CustomField...");
			_db.CreateTable<CustomField> ();
			_log.Info ("Altering database OK.");
			_log.InfoFormat ("Adding UserStatus to UserConfiguration table...");
			// Existing users start with the Online status.
			_db.Execute (string.Format ("alter table UserConfiguration add column UserStatus int default {0}", (int) UserStatusEnum.Online));
			_log.Info ("Altering database OK.");
			_log.InfoFormat ("Adding ShowPromoScreen to Configuration table...");
			// The promo screen is switched on for the existing settings row.
			_db.Execute("alter table Configuration add column ShowPromoScreen bool not null default true");
			_log.Info("Altering database OK.");


			UpdateDatabaseVersion (15);
		}

		private static void Alter0016()
		{
			_log.InfoFormat ("Altering database to version: {0}", 16);
			_log.InfoFormat ("Adding Timestamp to JobMessage table...");
			// Timestamp, Accuracy, Speed, Bearing and Provider are nullable and default to 0 on
			// stored messages.
			_db.Execute (string.Format("alter table JobMessage add column Timestamp int default {0}", 0));
			_log.Info ("Altering database OK.");
			_log.InfoFormat("Adding Accuracy to JobMessage table...");
			_db.Execute(string.Format("alter table JobMessage add column Accuracy float default {0}", 0));
			_log.Info("Altering database OK.");
			_log.InfoFormat("Adding Speed to JobMessage table...");
			_db.Execute(string.Format("alter table JobMessage add column Speed float default {0}", 0));
			_log.Info("Altering database OK.");
			_log.InfoFormat("Adding Bearing to JobMessage table...");
			_db.Execute(string.Format("alter table JobMessage add column Bearing float default {0}", 0));
			_log.Info("Altering database OK.");
			_log.InfoFormat("Adding Provider to JobMessage table...");
			_db.Execute(string.Format("alter table JobMessage add column Provider int default {0}", 0));
			_log.Info("Altering database OK.");
			_log.InfoFormat("Adding IsTemplate to Job table...");
			// Every stored job gets TemplateId -1, so the job queries that filter on TemplateId ==
			// -1 still find them, and none is treated as a template.
			_db.Execute(string.Format("alter table Job add column TemplateId long default {0}", -1));

			UpdateDatabaseVersion (16);
		}

		private static void Alter0017()
		{
			_log.InfoFormat ("Altering database to version: {0}", 17);
			_log.InfoFormat("Creating table GuidedRoute...");
			_db.CreateTable<GuidedRoute>();
			_log.Info("Creating database OK.");
			_log.InfoFormat("Creating table Address...");
			_db.CreateTable<Address>();
			_log.Info("Creating database OK.");
			_log.InfoFormat("Creating table OfflineMessage...");
			_db.CreateTable<OfflineMessage>();
			_log.Info("Creating database OK.");
			_log.InfoFormat("Adding OfflineId and RouteId to Job table...");
			_db.Execute("alter table Job add column OfflineId varchar");
			// Stored jobs get no OfflineId, and their RouteId is set to -1.
			_db.Execute(string.Format("alter table Job add column RouteId int default {0}", -1));
			_log.Info("Altering database OK.");
			_log.InfoFormat("Adding LastOfflineJobId to Configuration table...");
			// The existing settings row starts with LastOfflineJobId 0.
			_db.Execute(string.Format("alter table Configuration add column LastOfflineJobId int not null default {0}", 0));
			_log.Info("Altering database OK.");
			_log.InfoFormat ("Adding RouteFilePath to Job table...");
			_db.Execute ("alter table Job add column RouteFilePath varchar");	
			_log.Info ("Altering database OK.");

			UpdateDatabaseVersion (17);
		}

		private static void Alter0018()
		{
            // Version 18 adds the NavigationState table and a nullable LastPosition on the
            // settings row.
            _log.InfoFormat("Creating table NavigationState...");
            _db.CreateTable<NavigationState>();
            _log.Info("Creating database OK.");
			_log.InfoFormat("Adding LastPosition to Configuration table...");
			_db.Execute("alter table Configuration add column LastPosition varchar");
			_log.Info("Altering database OK.");

			UpdateDatabaseVersion (18);
		}

        private static void Alter0019()
        {
            _log.InfoFormat("Adding DeviceId to Configuration table...");
            // The existing settings row gets a null DeviceId.
            _db.Execute("alter table Configuration add column DeviceId varchar");
            _log.Info("Altering database OK.");

            UpdateDatabaseVersion(19);
        }

        private static void Alter0020()
        {
            _log.InfoFormat("Adding AssociatedOfflineJobId to Position table...");
            // The default of 0 keeps positions stored before this step in the set GetPositions
            // returns, since it requires AssociatedOfflineJobId == 0.
            _db.Execute(string.Format("alter table Position add column AssociatedOfflineJobId int default {0}", 0));
            _log.Info("Altering database OK.");

            UpdateDatabaseVersion(20);
        }

		/// <summary>
		/// Every migration step ends here. AlterDatabase's loop needs this write to move to the
		/// next step, and UpdateConfiguration applies it to the settings row.
		/// </summary>
		private static void UpdateDatabaseVersion (int version)
		{
			UpdateConfiguration ("DatabaseVersion", version);
		}

		#endregion Alter database methods
	}
}
