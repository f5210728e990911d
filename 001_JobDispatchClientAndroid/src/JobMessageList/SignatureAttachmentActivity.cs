/*
 * Lets the user draw a signature for a job and returns it to the calling activity. Save warns when
 * the pad is blank. Otherwise it writes the drawing as a PNG to the path given in the
 * SignatureFilePath extra and reports that path back as SignatureImagePath. Clear wipes the pad.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using SignaturePad;

namespace JobDispatch.Client.Android.JobMessageList
{
    [Activity(Name = "fleetwork.activity.signatureattachmentactivity", Theme = "@style/Theme.NoTitle")]
    public class SignatureAttachmentActivity : JobDispatchActivity
    {
        private string _jobName;

        protected override void OnCreate(Bundle bundle)
        {
            // Unlike ShowAttachmentActivity, which allows no menu items, this one allows Settings.
            MenuItemsMask = (uint)MenuItemEnum.Settings;

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SignatureAttachmentActivity);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _jobName = Intent.GetStringExtra("JobName");
            Title = string.IsNullOrEmpty(_jobName) ? Resources.GetString(Resource.String.signature_title) : _jobName;

            var signature = FindViewById<SignaturePadView>(Resource.Id.signatureView);

            signature.Caption.Text = Resources.GetString(Resource.String.signature_caption);
            signature.UseBitmapBuffer = true;
            signature.BackgroundColor =  Color.Rgb(217, 237, 247);
            signature.StrokeColor = Color.Black;
            // The pad's own prompt and clear label are hidden, and the label's text size is
            // zeroed, because clearing is done with the separate clear button below.
            signature.SignaturePrompt.Visibility = ViewStates.Invisible;
            signature.ClearLabel.Visibility = ViewStates.Invisible;
            signature.ClearLabel.TextSize = 0;

            var saveButton = FindViewById<Button>(Resource.Id.saveSignatureButton);
            saveButton.Click += (sender, args) =>
            {
                FlurryService.LogEvent("SignatureAttachmentActivity.Button.OnSaveClick");

                // A blank pad only shows an alert, and the activity stays open for another
                // attempt.
                if (signature.IsBlank)
                {
                    var alert = new AlertDialog.Builder(this);
                    alert.SetMessage(Resources.GetString(Resource.String.empty_signature_message));

                    // The empty delegate means the neutral button just closes the alert.
                    alert.SetNeutralButton(Resources.GetString(Resource.String.break_button_caption), delegate { });

                    alert.Create().Show();
                }
                else
                {
                    var resultIntent = new Intent();
                    // Starts as Canceled, so a missing path extra or a failed Compress returns
                    // Canceled with no image path.
                    Result resultCode = Result.Canceled;

                    var signatureFileName = Intent.GetStringExtra("SignatureFilePath");

                    if (signatureFileName != null)
                    {
                        var image = signature.GetImage(true, true);
                        // FileMode.Create overwrites any existing file at that path.
                        var stream = new FileStream(signatureFileName, FileMode.Create);

                        // PNG is lossless, so the quality value 10 does not degrade the image.
                        // Compress returns false when encoding fails.
                        if (image.Compress(Bitmap.CompressFormat.Png, 10, stream))
                        {
                            resultCode = Result.Ok;
                            resultIntent.PutExtra("SignatureImagePath", signatureFileName);
                        }
                        stream.Close();
                    }

                    SetResult(resultCode, resultIntent);
                    // The pad is cleared before the activity finishes and the result is delivered.
                    signature.Clear();
                    Finish();
                }
            };

            var clearButton = FindViewById<Button>(Resource.Id.clearSignatureButton);
            clearButton.Click += (sender, args) =>
            {
                FlurryService.LogEvent("SignatureAttachmentActivity.Button.OnLoadClick");

                RunOnUiThread(() => { signature.Clear(); });
            };

        }
    }
}
