/*
 * Lets the user stored under the last login name write a comment on a job, attach files and send
 * both. OnCreate reads the job from the launching intent and sets up two dialogs: a media selector
 * whose rows call OnGalleryRequest, OnImageRequest or OnSignatureRequest, and a delete popup. Each
 * chosen attachment arrives through AfterAttachmentRequest, which keeps _attachmentUris and the
 * preview strip in step. OnSend calls JobDone, then saves and queues one message per attachment,
 * or a single text message, and returns to the job detail screen. The instance-state overrides
 * carry attachments and open dialogs across recreation of the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Java.Interop;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.JobDetail;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Uri = Android.Net.Uri;

namespace JobDispatch.Client.Android.JobMessageList {
	[Activity (Name = "drametec.activity.addcommentactivity", Theme = "@style/Theme.NoTitle")]
	public class AddCommentActivity : JobDispatchActivity {

		static readonly Logger Log = Logger.Create (MethodBase.GetCurrentMethod ().DeclaringType);

		/// <summary>
		/// Bundle keys shared by OnSaveInstanceState and OnRestoreInstanceState; the two sides must
		/// use the same names.
		/// </summary>
		const string AttachmentUrisBundleKey = "AttachmentUris";
		const string IsMediaSelectorDialogVisibleBundleKey = "IsMediaSelectorDialogVisible";
		const string SelectedAttachmentUriBundleKey = "SelectedAttachmentUri";
		const string IsDeleteAttachmentDialogVisibleBundleKey = "IsDeleteAttachmentDialogVisible";

		User _user;
		long _jobId;
		string _jobName;
		Dialog _mediaSelectorDialog;
		Dialog _attachmentDeleteDialog;
		TextView _attachmentDeleteText;
		Button _sendButton;
		EditText _msgEdit;
		/// <summary>
		/// Attachments in the order they were added; the first one carries the typed text and the
		/// JobDone call when sending.
		/// </summary>
		List<Uri> _attachmentUris;
		LinearLayout _attachmentList;
		/// <summary>
		/// Set by a preview's long click or by state restore, and read by the delete popup's click
		/// handler to know which attachment to drop.
		/// </summary>
		Uri _selectedAttachmentUri;
		View _selectedAttachmentView;

		IJobService _jobService;

		protected override void OnCreate (Bundle bundle)
		{
			MenuItemsMask = (uint)(MenuItemEnum.Settings | MenuItemEnum.SendMessage);

			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AddCommentView);

			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
				
			_jobService = App.Container.Resolve<IJobService> ();

			_user = ClientUserService.GetUser (Configuration.Instance.LastLoginName);
			// Without a user the screen is closed and the rest of the setup is skipped.
			if (_user == null) {
				Log.Error ("Unknown user. Activity was closed.");
				Finish ();
				return;
			}

			_msgEdit = FindViewById<EditText> (Resource.Id.messageEdit);
			_msgEdit.AfterTextChanged += OnTextChange;
			_msgEdit.Hint = new string (' ', 4096);

			_attachmentUris = new List<Uri> ();

			_attachmentList = FindViewById<LinearLayout> (Resource.Id.attachmentLayout);

			_sendButton = FindViewById<Button> (Resource.Id.sendButton);
			// Is -1 when the intent has no JobId, and that value is passed on unchanged to the job
			// service and back to the detail screen.
			_jobId = Intent.GetLongExtra ("JobId", -1);
			_jobName = Intent.GetStringExtra ("JobName");
			// Falls back to the generic comments title when no job name was passed.
			Title = string.IsNullOrEmpty (_jobName) ? Resources.GetString (Resource.String.comments) : _jobName;

			if (!IsThereAnAppToTakePictures ()) {
				// Disable attach photo button, if there is no camera app in the device.
				Button attachPhotoButton = FindViewById<Button> (Resource.Id.attachPhotoButton);
				attachPhotoButton.Enabled = false;
			}

			// Initialize media selector dialog
			_mediaSelectorDialog = new Dialog (this);
			_mediaSelectorDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
			_mediaSelectorDialog.SetContentView (Resource.Layout.MediaSelectorView);
			TableRow tr;

			tr = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.GalleryRow);
			tr.Click += (s, e) => {
				FlurryService.LogEvent("AddCommentActivity.TableRow.GalleryRowClick");

				OnGalleryRequest ();
				_mediaSelectorDialog.Dismiss ();
			};

			tr = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.PhotoRow);
			tr.Click += (s, e) => {
				FlurryService.LogEvent("AddCommentActivity.TableRow.PhotoRowClick");

				OnImageRequest ();
				_mediaSelectorDialog.Dismiss ();
			};

			tr = _mediaSelectorDialog.FindViewById<TableRow> (Resource.Id.SignatureRow);
			tr.Click += (s, e) => {
				FlurryService.LogEvent("AddCommentActivity.TableRow.SignatureRowClick");

				OnSignatureRequest (_jobName);
				_mediaSelectorDialog.Dismiss ();
			};

			// Initialize attachment delete popup dialog
			_attachmentDeleteDialog = new Dialog(this);
			_attachmentDeleteDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
			_attachmentDeleteDialog.SetContentView (Resource.Layout.AttachmentDeletePopup);

			_attachmentDeleteText = (TextView)_attachmentDeleteDialog.FindViewById (Resource.Id.attachmentDeleteText);
			// Removes the long-pressed preview and its URI together, then refreshes the button
			// label, which turns back to the back text once nothing is left to send.
			_attachmentDeleteText.Click += (object sender, EventArgs e) => {
				_attachmentList.RemoveView (_selectedAttachmentView);
				_attachmentUris.Remove (_selectedAttachmentUri);
				_attachmentDeleteDialog.Dismiss ();
				UpdateSendButton ();
			};

			TextView messageHistoryTitleText = FindViewById<TextView> (Resource.Id.messageHistoryTitleText);
			messageHistoryTitleText.Visibility = ViewStates.Visible;

			// Sets the first label: with an empty text box and no attachments the button reads as
			// back.
			UpdateSendButton ();
		}

		protected override void MenuSendMessage ()
		{
			FlurryService.LogEvent("AddCommentActivity.Menu.MenuSendMessage");

			// Unlike the send button, the menu entry does nothing when there is neither text nor
			// an attachment.
			if (!string.IsNullOrEmpty (_msgEdit.Text) || _attachmentUris.Count > 0) {
				OnSend(null);
			}
		}

		protected override void OnSaveInstanceState (Bundle bundle)
		{
			base.OnSaveInstanceState (bundle);

			// save attachment URIs
			bundle.PutStringArrayList (AttachmentUrisBundleKey, _attachmentUris.Select (u => u.Path).ToList ());

			// save visibility of media selector dialog
			bundle.PutBoolean (IsMediaSelectorDialogVisibleBundleKey, _mediaSelectorDialog.IsShowing);

			// save visibility of delete attachment dialog
			if (_selectedAttachmentUri != null && _attachmentDeleteDialog.IsShowing) {
				bundle.PutString (SelectedAttachmentUriBundleKey, _selectedAttachmentUri.Path);
				bundle.PutBoolean (IsDeleteAttachmentDialogVisibleBundleKey, true);
			}
		}

		protected override void OnRestoreInstanceState (Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState (savedInstanceState);

			// prepare variables for the later usage
			string selectedAttachmentUri = savedInstanceState.GetString (SelectedAttachmentUriBundleKey);
			bool isDeleteAttachmentDialogVisible = savedInstanceState.GetBoolean (IsDeleteAttachmentDialogVisibleBundleKey);

			// restore attachments only if the SD card is mounted
			if ("mounted".Equals (global::Android.OS.Environment.ExternalStorageState)) {
				// restore attachment URIs
				var uriStrings = savedInstanceState.GetStringArrayList (AttachmentUrisBundleKey);
				if (uriStrings != null) {
					// Replaces the empty list from OnCreate and rebuilds one preview for each
					// saved entry, in saved order.
					_attachmentUris = uriStrings.Select (Uri.Parse).ToList ();
					foreach (var attachmentUri in _attachmentUris) {
						View attachmentView = AddAttachmentView (attachmentUri);
						// restore state of the delete attachment dialog
						if (isDeleteAttachmentDialogVisible && !string.IsNullOrEmpty (selectedAttachmentUri) && attachmentUri.Path == selectedAttachmentUri) {
							_selectedAttachmentUri = attachmentUri;
							_selectedAttachmentView = attachmentView;
							_attachmentDeleteDialog.Show ();
						}
					}
				}

				// restore state of the media selector dialog
				if (savedInstanceState.GetBoolean (IsMediaSelectorDialogVisibleBundleKey)) {
					_mediaSelectorDialog.Show ();
				}

				UpdateSendButton ();
			}
		}

		protected override void AfterAttachmentRequest (Uri attachmentUri)
		{
			// Keeps the list and the preview strip in step; the delete handler also removes from
			// both.
			_attachmentUris.Add (attachmentUri);
			AddAttachmentView (attachmentUri);
			UpdateSendButton ();
		}

		/// <summary>
		/// [Export] exposes the method to Java so that a layout click attribute can call it by
		/// name.
		/// </summary>
		[Export]
		public void OnAttachPhoto (View button)
		{
			FlurryService.LogEvent("AddCommentActivity.Button.OnAttachPhoto");

			// Without mounted external storage only a non-cancelable alert is shown; otherwise the
			// media selector opens.
			if (!"mounted".Equals (global::Android.OS.Environment.ExternalStorageState)) {
				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				alert.SetTitle (AppSettings.ApplicationName);
				alert.SetMessage (Resource.String.external_sd_card_not_available_message_send_message);
				alert.SetCancelable (false);
				alert.SetPositiveButton("OK", delegate {});
				alert.Show ();
			} else {
				_mediaSelectorDialog.Show ();
			}
		}

		[Export]
		public void OnSend (View button)
		{
			FlurryService.LogEvent("AddCommentActivity.Button.OnSend");

			// Guards against a second send: the button is disabled here, and only UpdateSendButton
			// enables it again.
			if (!_sendButton.Enabled) return;
			_sendButton.Enabled = false;

			JobMessageService jobMessageService = new JobMessageService ();

			// initialize position
			ActualizePosition();

			bool jobDoneSaved = false;

			// One timestamp is used for both date values of every message built in this send.
			DateTime created = DateTime.UtcNow;

			// With no attachments JobDone is still called even if the text is empty (the button
			// then reads back), but a message is saved and sent only when there is text.
			if (_attachmentUris.Count == 0) { // only message
				string fileName = string.Empty;
				string attachmentGuid = Guid.NewGuid().ToString();
				jobDoneSaved = _jobService.JobDone (_jobId, Configuration.Instance.LastLoginId, LastPosition, attachmentGuid, Rms.Models.Enums.AttachmentTypeEnum.Message, fileName);

				if (!string.IsNullOrEmpty (_msgEdit.Text)) {
					JobMessage jobMessage = new JobMessage (attachmentGuid, _jobId, _user.Name, string.Empty, string.Empty, fileName, (int)Rms.Models.Enums.AttachmentTypeEnum.Message, _msgEdit.Text, created, created, LastPosition);
					jobMessageService.SaveJobMessage (jobMessage);
					CommunicationMessagesService.SendJobMessage (jobMessage, Rms.Models.Enums.AttachmentTypeEnum.Message, fileName, _user.Id);
				}
			}

			bool firstAttachment = true;
			// Each attachment becomes its own message, which is saved locally, queued for sending
			// and followed by an upload of the file at its path.
			foreach (var attachmentUri in _attachmentUris) {
				// Determine name of file.
				string fileName = attachmentUri.LastPathSegment;

				// Determine type of attachment.
				Rms.Models.Enums.AttachmentTypeEnum attachmentType = Rms.Models.Enums.AttachmentTypeEnum.Message;
				// The type comes from the characters after the file name's last dot; any other
				// than jpg, jpeg or png counts as Message.
				string extension = attachmentUri.LastPathSegment.Substring (attachmentUri.LastPathSegment.LastIndexOf ('.') + 1).ToLower ();
				// Example: "IMG.Photo.JPG" gives "jpg" and so Jpg; a name without a dot makes
				// LastIndexOf return -1, so the whole lower-cased name is compared and the type
				// stays Message.
				if (extension == "jpg" || extension == "jpeg") {
					attachmentType = Rms.Models.Enums.AttachmentTypeEnum.Jpg;
				} else if (extension == "png") {
					attachmentType = Rms.Models.Enums.AttachmentTypeEnum.Png;
				}

				// Try to parse attachment guid from Uri.
				string attachmentGuid = string.Empty;
				int guidIndex = fileName.IndexOf ('_');
				int extensionDotIndex = fileName.IndexOf ('.');
				// A GUID in its usual 36-character form lies between the first underscore and the
				// first dot, so the dot must be 37 places after the underscore: in "IMG_" plus 36
				// characters plus ".jpg" the underscore is at 3 and the dot at 40, and the 36
				// characters between them become the guid.
				if (guidIndex != -1 && extensionDotIndex != -1 && guidIndex + 37 == extensionDotIndex) {
					attachmentGuid = fileName.Substring (guidIndex + 1, extensionDotIndex - guidIndex - 1);
				} else {
					// Failed to parse guid - fallback: generate new guid.
					attachmentGuid = Guid.NewGuid().ToString();
				}

				// Prepare message text.
				string messageText = string.Empty;
				// Only the first attachment triggers JobDone, with its own guid, type and name,
				// and only it carries the typed text; later attachments get an empty message.
				if (firstAttachment) {
					firstAttachment = false;

					// Set JobDone at first attachment.
					jobDoneSaved = _jobService.JobDone (_jobId, Configuration.Instance.LastLoginId, LastPosition, attachmentGuid, attachmentType, fileName);
					// Insert text message to the first attachment only.
					messageText = _msgEdit.Text;
				}

				// Unlike the text-only branch, the attachment's local path is passed along with
				// the file name.
				JobMessage jobMessage = new JobMessage (attachmentGuid, _jobId, _user.Name, string.Empty, attachmentUri.Path, fileName, (int)attachmentType, messageText, created, created, LastPosition);

				// Save message.
				jobMessageService.SaveJobMessage (jobMessage);
				CommunicationMessagesService.SendJobMessage (jobMessage, attachmentType, fileName, _user.Id);

				// The upload is queued after the message and uses the same guid.
				CommunicationMessagesService.SendAttachment (attachmentGuid, attachmentUri.Path, _user.Id, _jobId);
			}

			// Reflects the result of the single JobDone call made above, whether from the
			// text-only branch or from the first attachment.
			if (jobDoneSaved) {
				var tasks = _jobService.GetJobTasks (_jobId, Configuration.Instance.LastLoginId);
				// When JobDone succeeds and the job has exactly one task whose status is
				// not 5, that task is also marked done with a plain message entry.
				if (tasks != null && tasks.Count==1 && tasks.First().JobStatusId != (int)Rms.Models.Enums.JobStatusEnum.Done )
				{
					_jobService.JobDone(tasks.First().JobId, Configuration.Instance.LastLoginId, LastPosition, Guid.NewGuid().ToString(), Rms.Models.Enums.AttachmentTypeEnum.Message, string.Empty);
				}

			}

			RemoveAllNavigationWidgets();

			BackToJobDetail();
		}

		/// <summary>
		/// Back goes through BackToJobDetail instead of the base behaviour, so the detail screen is
		/// brought forward with this job.
		/// </summary>
		public override void OnBackPressed()
		{
			BackToJobDetail();
		}

		public void OnTextChange(object sender, global::Android.Text.AfterTextChangedEventArgs args)
		{
			UpdateSendButton();
		}

		private void UpdateSendButton()
		{
			// Always enables the button again; only the label depends on whether there is text or
			// an attachment.
			_sendButton.Enabled = true;
			if (string.IsNullOrEmpty(_msgEdit.Text) && _attachmentUris.Count == 0) {
				_sendButton.Text = Resources.GetString(Resource.String.back);
			} else {
				_sendButton.Text = Resources.GetString(Resource.String.send_comment);
			}
		}
		/// <summary>
		/// Inflates a preview row, draws a thumbnail at the activity's preview size and hooks a
		/// long click that selects this attachment for the delete popup. It returns the ImageView,
		/// not the inflated row, and that is the view stored as the selection on restore.
		/// </summary>
		private View AddAttachmentView (Uri attachmentUri)
		{
			View layout = LayoutInflater.Inflate (Resource.Layout.AttachmentPreview, null);
			ImageView attachmentPreview = layout.FindViewById<ImageView> (Resource.Id.attachmentPreview);
			attachmentPreview.Tag = attachmentUri.LastPathSegment;
			// Set custom image as preview.
			using (Bitmap preview = ImageUtils.GeneratePreviewBitmapFromLocalAttachment (attachmentUri.Path, DeterminePreviewImageWidth(), DeterminePreviewImageHeight())) {
				attachmentPreview.SetImageBitmap (preview);
			}
			attachmentPreview.LongClick += (object sender, View.LongClickEventArgs args) => {
				_selectedAttachmentUri = attachmentUri;
				_selectedAttachmentView = (View)sender;
				_attachmentDeleteDialog.Show();
			};
			_attachmentList.AddView (layout);
			return attachmentPreview;
		}

		/// <summary>
		/// ReorderToFront brings an existing job detail instance forward instead of stacking a new
		/// one, and this activity then finishes so it is not left behind.
		/// </summary>
		private void BackToJobDetail ()
		{
			Intent intent = new Intent (this, typeof(JobDetailActivity));
			intent.AddFlags (ActivityFlags.ReorderToFront);
			intent.PutExtra ("JobId", _jobId);

			// Avoid startTask dialog.
			intent.PutExtra("StartTask", false);

			StartActivity (intent);
			Finish();
		}
	}
}
