/*
 * Shows the messages of one job in a list and lets the user send a text message or an attachment
 * from the gallery, the camera or a signature. Each outgoing message is saved locally, then handed
 * to the communication service. OnCreate resolves the services, the user and the job, and builds
 * the media selector dialog and a one-second timer. OnResume reloads the list and starts the
 * timer, and OnPause stops it. The timer reloads only when the shared NeedToRefresh flag is set,
 * for example by AfterCommentRequest, and checks it under TheRefreshLock. Both send paths call
 * ActualizePosition before stamping LastPosition on the new message.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Interop;
using JobDispatch.Client.Android.AppService;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Receivers;
using JobDispatch.Client.Core.Services;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;
using System.Reflection;
using System.Timers;
using JobDispatch.Client.Core.Utils;
using Timer = System.Timers.Timer;
using System.Collections.Generic;
using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.JobMessageList
{
	[Activity(Name = "fleetwork.activity.messagelistactivity")]
	public class JobMessageListActivity : JobDispatchActivity
	{
		/// <summary>
		/// Key under which OnSaveInstanceState stores whether the media selector is open, read back
		/// in OnRestoreInstanceState.
		/// </summary>
		private const string IsMediaSelectorDialogVisibleBundleKey = "IsMediaSelectorDialogVisible";
		private static readonly Logger Log = Logger.Create (MethodBase.GetCurrentMethod ().DeclaringType);

		private IJobService _jobService;
		private IJobMessageService _messageService;
		private User _user;
		private long _jobId;
		private string _jobName;
		private ListView _messagesListView;
		private Timer _listRefresh;
		private bool _clearMessagesNotifications;
		private int _notificationIdForClearing;
		private Dialog _mediaSelectorDialog;
		private ImageButton _sendButton;
		private ImageButton _attachmentButton;
		private EditText _msgEdit;
		private TextView _emptyMessage;
		/// <summary>
		/// -1 means no item has been tapped, and UpdateUI then scrolls to the last message; after a
		/// tap, every refresh returns to the tapped row instead.
		/// </summary>
		private int _listViewPosition = -1;

		protected override void OnCreate (Bundle bundle)
		{
			MenuItemsMask = (uint)MenuItemEnum.Settings;
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.JobMessageList);

			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			//Get the associated Layout into the UI
			_messagesListView = FindViewById<ListView> (Resource.Id.job_messagelist_messages);
			_messagesListView.ItemClick += OnListItemClick;

			// Yields -1 when the intent has no JobId, and the title then falls back to the generic
			// message string because the check below is _jobId > 0.
			_jobId = Intent.GetLongExtra ("JobId", -1);
			_jobService = App.Container.Resolve<IJobService> ();
			_messageService = App.Container.Resolve<IJobMessageService> ();
			UserId = Core.Configuration.Instance.LastLoginId;
			_user = ClientUserService.GetUser (UserId);
			// With no user the screen is closed and the rest of setup is skipped, so the timer
			// stays null until OnDestroy.
			if (_user == null) {
				Log.Error ("Unknown user. Activity was closed.");
				Finish ();
				return;
			}

			//Retreives list of messages
			var job = _jobService.GetJob (_jobId, UserId);
			// An unknown job still opens the screen under a placeholder name, but only a job that
			// was found has its messages marked as read.
			_jobName = job != null ? job.Name : Resources.GetString (Resource.String.message_dialog_unknown_job);
			if (job != null) {
				_messageService.MarkAsReadJobMessages (_jobId);
			}

			Title = (_jobId > 0) ? _jobName : Resources.GetString (Resource.String.joblist_message);

			// The timer starts enabled here, but a tick does nothing unless NeedToRefresh is set,
			// so it does not duplicate the reload in OnResume.
			_listRefresh = new Timer {
				Interval = 1000,
				Enabled = true
			};
			_listRefresh.Elapsed += OnRefreshTimer;
			var data = Intent.Extras;
			// Stays false unless the launching intent carries the notification id extra below;
			// OnActivityBind reads both fields.
			_clearMessagesNotifications = false;

			_msgEdit = FindViewById<EditText> (Resource.Id.job_messagelist_edittext);
			// Re-evaluated after every edit, so the send and attachment buttons swap as soon as
			// the field becomes empty or non-empty.
			_msgEdit.AfterTextChanged += (sender, args) => {
				UpdateSendAndAttachmentButton ();
			};

			_emptyMessage = FindViewById<TextView> (Resource.Id.EmptyMessage);

			_sendButton = FindViewById<ImageButton> (Resource.Id.job_messagelist_send_button);
			_attachmentButton = FindViewById<ImageButton> (Resource.Id.job_messagelist_attachment_button);

			// Built once and reused; each row starts its request and then dismisses the dialog.
			_mediaSelectorDialog = new Dialog (this);
			_mediaSelectorDialog.RequestWindowFeature ((int) WindowFeatures.NoTitle);
			_mediaSelectorDialog.SetContentView (Resource.Layout.MediaSelectorDialog);

			var galleryTableRow = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.media_selector_dialog_gallery_table_row);
			galleryTableRow.Click += (s, e) => {
				FlurryService.LogEvent ("MessageListActivity.TableRow.GalleryRowClick");
				OnGalleryRequest ();
				_mediaSelectorDialog.Dismiss ();
			};

			var photoTableRow = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.media_selector_dialog_photo_table_row);
			photoTableRow.Click += (s, e) => {
				FlurryService.LogEvent ("MessageListActivity.TableRow.PhotoRowClick");
				OnImageRequest ();
				_mediaSelectorDialog.Dismiss ();
			};

			var signatureTableRow = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.media_selector_dialog_signature_table_row);
			signatureTableRow.Click += (s, e) => {
				FlurryService.LogEvent ("MessageListActivity.TableRow.SignatureRowClick");
				// Passes the job name, which is the placeholder string when the job was not found.
				OnSignatureRequest (_jobName);
				_mediaSelectorDialog.Dismiss ();
			};

			UpdateSendAndAttachmentButton ();

			// GetInt falls back to -1 when the stored value cannot be read as an int.
			if (data != null && data.ContainsKey ("jobdispatchnotificationdeletebroadcastmessages")) {
				_notificationIdForClearing = data.GetInt ("jobdispatchnotificationdeletebroadcastmessages", -1);
				_clearMessagesNotifications = true;
			}
		}

		protected override void OnNewIntent (Intent intent)
		{
			base.OnNewIntent (intent);
			// Only the job id is replaced; the title and job name keep their earlier values, while
			// OnResume, which follows, reloads the list for the new id.
			_jobId = intent.GetLongExtra ("JobId", -1);
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			RefreshActivity ();
			// Reloads first, then re-enables the timer that OnPause stopped, so no background
			// refresh runs while the screen is hidden.
			_listRefresh.Enabled = true;
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			_listRefresh.Enabled = false;
		}

		protected override void OnDestroy ()
		{
			// Null-conditional because OnCreate returns before creating the timer when no user is
			// found.
			_listRefresh?.Dispose ();
			base.OnDestroy ();
		}

		public override void OnActivityBind ()
		{
			base.OnActivityBind ();
			// Clears the notification only when the screen was opened from one and the service
			// binder is available.
			if (_clearMessagesNotifications && ServiceConnection != null && ServiceConnection.Binder != null) {
				ServiceConnection.Binder.GetJobDispatchAppService ().ClearMessagesNotifications (_notificationIdForClearing);
			}
		}

		[Export]
		public void OnAttachAttachment (View button)
		{
			FlurryService.LogEvent ("MessageListActivity.Button.OnAttachAttachment");

			var state = global::Android.OS.Environment.ExternalStorageState;
			// Attachments need mounted external storage; without it a non-cancelable notice is
			// shown instead of the selector.
			if (!global::Android.OS.Environment.MediaMounted.Equals (state)) {
				new AlertDialog.Builder (this)
					.SetMessage (Resource.String.file_manager_no_sdcard)
					.SetCancelable (false).Show ();
			} else {
				_mediaSelectorDialog.Show ();
			}
		}

		[Export]
		public void OnSend (View button)
		{
			FlurryService.LogEvent ("MessageListActivity.Button.OnSend");

			ActualizePosition ();

			var now = DateTime.UtcNow;
			var attachmentUrl = string.Empty;
			var id = Guid.NewGuid ().ToString ();
			// Empty text sends nothing but still clears the field, hides the keyboard and reloads.
			// A text message gets a new GUID id, empty attachment fields and type 0.
			if (!string.IsNullOrEmpty (_msgEdit.Text)) {
				var message = new JobMessage (id, _jobId, _user.Name, string.Empty, string.Empty, attachmentUrl, 0,
					_msgEdit.Text, now, now, LastPosition);
				// Saved locally before sending, so the RefreshActivity call at the end already
				// lists it.
				_messageService.SaveJobMessage (message);
				CommunicationMessagesService.SendJobMessage (message, AttachmentTypeEnum.Unknown, attachmentUrl, _user.Id);
			}

			_msgEdit.Text = string.Empty;
			_msgEdit.ClearFocus ();
			var inputManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
			inputManager.HideSoftInputFromWindow (_msgEdit.WindowToken, 0);
			RefreshActivity ();
		}

		protected override void OnSaveInstanceState (Bundle bundle)
		{
			base.OnSaveInstanceState (bundle);
			// Lets the selector reopen after the activity is recreated, for example on rotation.
			bundle.PutBoolean (IsMediaSelectorDialogVisibleBundleKey, _mediaSelectorDialog.IsShowing);
		}

		protected override void OnRestoreInstanceState (Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState (savedInstanceState);

			var state = global::Android.OS.Environment.ExternalStorageState;
			// Both the dialog restore and the button update happen only while storage is mounted.
			if (global::Android.OS.Environment.MediaMounted.Equals (state)) {

				if (savedInstanceState.GetBoolean (IsMediaSelectorDialogVisibleBundleKey)) {
					_mediaSelectorDialog.Show ();
				}

				UpdateSendAndAttachmentButton ();
			}
		}

		protected override void AfterAttachmentRequest (global::Android.Net.Uri attachmentUri)
		{
			ActualizePosition ();

			// A null URI means nothing was chosen, so only the buttons are reset.
			if (attachmentUri == null) {
				UpdateSendAndAttachmentButton ();
				return;
			}

			var fileName = attachmentUri.LastPathSegment;
			var attachmentType = AttachmentTypeEnum.Unknown;
			var dotPos = fileName.LastIndexOf ('.');
			// The extension is lower-cased: "IMG.JPEG" gives "jpeg" and maps to JPG; a name
			// without a dot or with any other extension stays Unknown.
			var ext = dotPos >= 0 ? fileName.Substring (dotPos + 1).ToLower () : string.Empty;
			if (ext == "jpg" || ext == "jpeg") {
				attachmentType = AttachmentTypeEnum.JPG;
			} else if (ext == "png") {
				attachmentType = AttachmentTypeEnum.PNG;
			}

			var serverId = string.Empty;

			// If the first '_' sits exactly 37 characters before the first '.', the 36 characters
			// between them become the id. For "sig_" plus 36 characters plus ".png", firstPos is 3
			// and extPos is 40, so Substring(4, 36) is used. Any other name gets a new GUID.
			int firstPos = fileName.IndexOf ('_');
			int extPos = fileName.IndexOf ('.');
			if (firstPos != -1 && extPos != -1 && firstPos + 37 == extPos) {
				serverId = fileName.Substring (firstPos + 1, extPos - firstPos - 1);
			} else {
				serverId = System.Guid.NewGuid ().ToString ();
			}

			var messageText = string.Empty;
			var now = DateTime.UtcNow;
			// The message stores both the local path and the file name, and the same serverId is
			// used for the message and the attachment upload so the two can be matched.
			var dbJobMessage = new JobMessage (serverId, _jobId, _user.Name, string.Empty,
				attachmentUri.Path, fileName, (int)attachmentType, messageText, now, now, LastPosition);

			_messageService.SaveJobMessage (dbJobMessage);
			CommunicationMessagesService.SendJobMessage (dbJobMessage, attachmentType, fileName, _user.Id);
			CommunicationMessagesService.SendAttachment (serverId, attachmentUri.Path, _user.Id, _jobId);
			UpdateSendAndAttachmentButton ();
		}

		private void UpdateSendAndAttachmentButton ()
		{
			// Exactly one of the two buttons is visible: attachment while the text is empty, send
			// otherwise.
			_attachmentButton.Visibility = String.IsNullOrEmpty (_msgEdit.Text) ? ViewStates.Visible : ViewStates.Gone;
			_sendButton.Visibility = !String.IsNullOrEmpty (_msgEdit.Text) ? ViewStates.Visible : ViewStates.Gone;
		}

		private void OnRefreshTimer (object source, ElapsedEventArgs e)
		{
			// Runs on a timer thread; the lock and clearing the flag before reloading mean one set
			// of NeedToRefresh causes only one reload even if ticks overlap.
			lock (TheRefreshLock) {
				if (NeedToRefresh) {
					NeedToRefresh = false;
					RefreshActivity ();
				}
			}
		}

		private void RefreshActivity ()
		{
			// The query runs on the calling thread (the timer thread or the UI thread); only the
			// view update is posted to the UI thread.
			var messages = _messageService.GetJobMessages (_jobId);
			RunOnUiThread (() => UpdateUI (messages));
			NeedToRefresh = false;
		}

		private void UpdateUI (List<JobMessage> messages)
		{
			ActualizePosition ();

			// A new adapter is built on every refresh rather than updating the old one.
			var adapter = new JobMessageListAdapter (this, messages, _jobId);

			// Looks the list up again and re-attaches the click handler if the field is null.
			if (_messagesListView == null) {
				_messagesListView = FindViewById<ListView> (Resource.Id.job_messagelist_messages);
				_messagesListView.ItemClick += OnListItemClick;
			}

			_messagesListView.Adapter = adapter;
			_emptyMessage.Visibility = adapter.Count > 0 ? ViewStates.Invisible : ViewStates.Visible;
			// With 5 messages and no tap the selection is 4, the last row; after tapping row 2 it
			// stays 2. An empty list gives -1.
			_messagesListView.SetSelection (_listViewPosition > -1 ? _listViewPosition : adapter.Count - 1);
		}

		protected override void AfterCommentRequest ()
		{
			// Defers the reload to the next timer tick instead of reloading immediately.
			NeedToRefresh = true;
		}

		protected void OnListItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			FlurryService.LogEvent ("MessageListActivity.ListItem.OnListItemClick");

			var listView = sender as ListView;
			if (listView != null) {
				var adapter = listView.Adapter as JobMessageListAdapter;
				if (adapter != null) {
					var message = adapter [e.Position];
					_listViewPosition = e.Position;
					if (!String.IsNullOrEmpty (message.AttachmentUrl)) {
						var intent = new Intent (this, typeof(ShowAttachmentActivity));
						intent.PutExtra ("JobName", _jobName);
						intent.PutExtra ("urlToShow", message.AttachmentUrl);
						intent.PutExtra ("attachmentFileName", message.AttachmentFileName);
						intent.PutExtra ("attachmentType", message.AttachmentType);

						StartActivity (intent);
					} else if (!String.IsNullOrEmpty (message.AttachmentPath)) {
						var intent = new Intent (this, typeof(ShowAttachmentActivity));
						intent.PutExtra ("JobName", _jobName);
						intent.PutExtra ("urlToShow", "file://" + message.AttachmentPath);
						intent.PutExtra ("attachmentFileName", message.AttachmentFileName);
						intent.PutExtra ("attachmentType", message.AttachmentType);
						StartActivity (intent);
					}
				}
			}
		}
	}
}
