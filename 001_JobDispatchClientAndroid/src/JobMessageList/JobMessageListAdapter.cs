/*
 * Feeds a list view with chat-style rows for a job's messages. The constructor copies the given
 * messages and subscribes to ImageService downloads. GetView fills a recycled row through a
 * JobMessageListViewHolder, aligning it right for messages from the logged-in user and left for
 * others, then shows text, a file-type badge or an image preview. ProcessImage takes previews from
 * the ImageService cache, starts a download for a missing remote image, or builds one from a local
 * path and caches it. Each completed download calls NotifyDataSetChanged, so GetView runs again
 * and can pick the image up.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Rms.Models.Enums;

namespace JobDispatch.Client.Android.JobMessageList
{
	public class JobMessageListAdapter : BaseAdapter
	{
		private readonly List<JobMessage> _items;
		private readonly JobDispatchActivity _activity;
		private readonly string _userName;
		private readonly long _jobId;
		private readonly ImageService _imagesService;
		
		public JobMessageListAdapter(JobDispatchActivity activity, List<JobMessage> messages, long jobId)
		{
			// A private copy, so later changes to the caller's list don't alter the rows; a null
			// list gives an empty adapter.
			_items = new List<JobMessage>();
			
			if (messages != null)
			{
				_items.AddRange(messages);
			}

			_activity = activity;
			_jobId = jobId;
			_imagesService = ImageService.Instance;
			// Each finished download redraws the whole list on the UI thread so waiting rows pick
			// up their image. The handler holds the adapter only weakly, so a discarded adapter and
			// its activity can be collected.
			var weakSelf = new WeakReference<JobMessageListAdapter>(this);
			_imagesService.ImageDownloaded += (sender, e) =>
			{
				JobMessageListAdapter self;
				if (weakSelf.TryGetTarget(out self))
				{
					self._activity.RunOnUiThread(self.NotifyDataSetChanged);
				}
			};
			// Name of the logged-in user; GetView compares each message's User string with it to
			// pick alignment and colours.
			_userName = new UserService().GetUser(Configuration.Instance.LastLoginId).Name;
		}

		public override int Count
		{
			get	{ return _items.Count; }
		}

		/// <summary>
		/// Always returns null; items are reached through the typed indexer instead.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		/// <summary>
		/// The position doubles as the id, so ids shift when the list changes.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public JobMessage this[int position]
		{
			get { return _items[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Rows are recycled: a reused view keeps its holder in Tag, so each visual property
			// below is reset on every call instead of assumed fresh.
			var view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.JobMessageListItem, null);

			var holder = (view.Tag as JobMessageListViewHolder) ?? new JobMessageListViewHolder(view);
			view.Tag = holder;

			var item = this[position];

			var attachmentType = (AttachmentTypeEnum)item.AttachmentType;
			bool isImage =
				attachmentType == AttachmentTypeEnum.Facebook ||
				attachmentType == AttachmentTypeEnum.Jpg ||
				attachmentType == AttachmentTypeEnum.Png ||
				attachmentType == AttachmentTypeEnum.Twitter;
			// A message with no User is treated as someone else's.
			bool userIsMe = item.User != null && item.User.Equals(_userName);

			var messageCellLayoutParameters = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
			var messageUserNameTextViewLayoutParameters = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

			// Process alignment and paddings.
			if (userIsMe) {
				messageCellLayoutParameters.Gravity = GravityFlags.Right;
				holder.MainLayout.SetPadding ( 40.DpToPx (_activity), 15.DpToPx (_activity), 10.DpToPx (_activity), 10.DpToPx (_activity) );
				holder.MessageText.SetBackgroundResource (Resource.Drawable.left_message_frame);

				messageUserNameTextViewLayoutParameters.Gravity = GravityFlags.Right;
			} else {
				messageCellLayoutParameters.Gravity = GravityFlags.Left;
				holder.MainLayout.SetPadding ( 10.DpToPx (_activity), 15.DpToPx (_activity), 40.DpToPx (_activity), 10.DpToPx (_activity) );
				holder.MessageText.SetBackgroundResource (Resource.Drawable.right_message_frame);

				messageUserNameTextViewLayoutParameters.Gravity = GravityFlags.Left;
			}
				
			holder.MessageText.LayoutParameters = messageCellLayoutParameters;
			holder.MessageImage.LayoutParameters = messageCellLayoutParameters;
			holder.MessageIconLayout.LayoutParameters = messageCellLayoutParameters;

			holder.MessageProgressBar.LayoutParameters = messageCellLayoutParameters;
			holder.MessageProgressBar.Visibility = ViewStates.Gone;

			holder.MessageFileName.LayoutParameters = messageCellLayoutParameters;
			holder.MessageFileName.Visibility = ViewStates.Gone;

			// Set user and date.
			holder.MessageUserName.Text = string.Format("{0}{1}", userIsMe ? "" : item.User + ", ", item.Created);
			holder.MessageUserName.LayoutParameters = messageUserNameTextViewLayoutParameters;

			// Set text variant
			holder.MessageText.Text = item.Message;
			holder.MessageText.SetTextColor (_activity.Resources.GetColor (userIsMe ? Resource.Color.message_me_color : Resource.Color.message_default_color));

			// Clear icon data.
			holder.MessageIcon.SetBackgroundResource (Color.Transparent);
			holder.MessageIcon.Text = string.Empty;

			// Non-image attachments with a file name get a badge showing the extension:
			// "report.pdf" gives ".pdf", which is trimmed and upper-cased to "PDF"; a name without
			// an extension shows "?".
			if (!isImage && !string.IsNullOrEmpty (item.AttachmentFileName)) {
				string extension = System.IO.Path.GetExtension (item.AttachmentFileName);
				holder.MessageIcon.SetBackgroundResource (Resource.Drawable.message_icon);
				holder.MessageIcon.Gravity = GravityFlags.Center;
				holder.MessageIcon.Text = string.IsNullOrEmpty (extension) ? "?" : extension.Trim (new char[]{ '.' }).ToUpper ();
				holder.MessageIcon.SetTextColor (_activity.Resources.GetColor (Resource.Color.message_icon_text_color));
				holder.MessageFileName.Text = item.AttachmentFileName;
				holder.MessageFileName.Visibility = ViewStates.Visible;
				holder.MessageFileName.SetPadding (9.DpToPx (_activity), 0, 9.DpToPx (_activity), 0);

				// Adds 5dp of top spacing only when text sits above the file name.
				if (!string.IsNullOrEmpty (holder.MessageText.Text)) {
					holder.MessageFileName.SetPadding (9.DpToPx (_activity), 5.DpToPx (_activity), 9.DpToPx (_activity), 0);	
				}

				holder.MessageIcon.Visibility = ViewStates.Visible;
			} else {
				// Generate image for the attachment preview.
				ProcessImage (holder, item, userIsMe);
				// ProcessImage also runs for non-image messages without a file name; their image
				// view is then hidden by the isImage check below.
				holder.MessageImage.SetPadding (0, 0, 0, 0);

				if (!string.IsNullOrEmpty (holder.MessageText.Text)) {
					holder.MessageImage.SetPadding (0, 5.DpToPx (_activity), 0, 0);
				}
					
				holder.MessageIcon.Visibility = ViewStates.Gone;	
			}

			// Set message visibility.
			holder.MessageText.Visibility = string.IsNullOrEmpty (item.Message) ? ViewStates.Gone : ViewStates.Visible; 
			// Visibility follows the message type, not whether a bitmap was found, so an image row
			// still waiting for its download shows a cleared image with the progress bar.
			holder.MessageImage.Visibility = isImage  ? ViewStates.Visible : ViewStates.Gone;

			return view;
		}

		/// <summary>
		/// Stacks the bitmap under a frame drawable in a LayerDrawable, so the frame is drawn on
		/// top; rightAlignment picks the frame, and GetView passes userIsMe for it.
		/// </summary>
		void GenerateMessageImage (Bitmap image, ImageView messageImageView, bool rightAlignment)
		{
			var res = _activity.Resources;
			var drawables = new Drawable[] {
				new BitmapDrawable (res, image), // message background
				rightAlignment ? res.GetDrawable (Resource.Drawable.message_from_other_frame) : res.GetDrawable (Resource.Drawable.message_to_other_frame)  // message type overlay  
			};
			var layerDrawable = new LayerDrawable (drawables);
			messageImageView.SetImageDrawable (layerDrawable);
		}

		void ProcessImage (JobMessageListViewHolder jobMessageListViewHolder, JobMessage item, bool rightAlignment)
		{
			// A remote URL takes precedence over a local path; with neither, the image view is
			// left unchanged.
			if (!string.IsNullOrEmpty (item.AttachmentUrl)) {
				var bitmap = _imagesService.TryGetImage (item.AttachmentUrl, _activity.DeterminePreviewImageWidth (), _activity.DeterminePreviewImageHeight ());
				// On a cache miss the progress bar is shown, a download starts and the image is
				// cleared; the ImageDownloaded handler then redraws the list so this row is
				// rebuilt.
				if (bitmap == null) {
					jobMessageListViewHolder.MessageProgressBar.Visibility = ViewStates.Visible;
					_imagesService.DownloadImage (item.AttachmentUrl, _jobId, _activity.DeterminePreviewImageWidth (), _activity.DeterminePreviewImageHeight ());
					jobMessageListViewHolder.MessageImage.SetImageDrawable (null);
				} else {
					jobMessageListViewHolder.MessageProgressBar.Visibility = ViewStates.Gone;
					GenerateMessageImage (bitmap, jobMessageListViewHolder.MessageImage, rightAlignment);
				}
			} else if (!string.IsNullOrEmpty (item.AttachmentPath)) {
				var bitmap = _imagesService.TryGetImage (item.AttachmentPath, _activity.DeterminePreviewImageWidth (), _activity.DeterminePreviewImageHeight ());
				if (bitmap == null) {
					jobMessageListViewHolder.MessageProgressBar.Visibility = ViewStates.Visible;
					// Local files are scaled on the spot and inserted into the cache under their
					// path and the job id, so later redraws take the cache branch.
					using (bitmap = ImageUtils.GeneratePreviewBitmapFromLocalAttachment (item.AttachmentPath, _activity.DeterminePreviewImageWidth (), _activity.DeterminePreviewImageHeight ())) {
						_imagesService.InsertImageToCache (item.AttachmentPath, bitmap, _jobId);
						GenerateMessageImage (bitmap, jobMessageListViewHolder.MessageImage, rightAlignment);
					}
					jobMessageListViewHolder.MessageProgressBar.Visibility = ViewStates.Gone;
				} else {
					jobMessageListViewHolder.MessageProgressBar.Visibility = ViewStates.Gone;
					GenerateMessageImage (bitmap, jobMessageListViewHolder.MessageImage, rightAlignment);
				}
			}
		}
	}
}
