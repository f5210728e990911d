/*
 * Shows an alert built from a CustomAlertDialogModel. Positive and negative button taps go back to
 * the hosting JobDispatchActivity through OnCustomDialogClick, together with the same model
 * object. Instance must be called before the fragment is shown. It stores the activity and model
 * in static fields, which OnCreateDialog reads later. The latest Instance call therefore decides
 * the content of any alert created after it.
 */
using System;
using JobDispatch.Client.Android.Base;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    public class CustomAlertDialog : DialogFragment
    {
        private static AlertDialog.Builder _alertDialogBuilder;
        private static AlertDialog _alertDialog;
        private static JobDispatchActivity _activity;
        private static CustomAlertDialogModel _customAlertDialogModel;

        public static CustomAlertDialog Instance(JobDispatchActivity activity, CustomAlertDialogModel customAlertDialogModel)
        {
            _activity = activity;
            _alertDialogBuilder = new AlertDialog.Builder(_activity);
            _customAlertDialogModel = customAlertDialogModel;
            return new CustomAlertDialog();
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // With no stored model, e.g. when Instance was not called in this process, the
            // fragment dismisses itself. It still returns an empty dialog because OnCreateDialog
            // must return one.
            if (_customAlertDialogModel == null)
            {
                DismissAllowingStateLoss();
                return new AlertDialog.Builder(Activity).Create();
            }
            // Prefers the activity the fragment is attached to. Falls back to the one passed to
            // Instance when the host is not a JobDispatchActivity.
            _activity = Activity as JobDispatchActivity ?? _activity;
            _alertDialogBuilder = new AlertDialog.Builder(Activity);
            _alertDialogBuilder.SetMessage(_customAlertDialogModel.Message);
            _alertDialogBuilder.SetCancelable(_customAlertDialogModel.Cancelable);

            // An IconResource of zero or below means no icon.
            if (_customAlertDialogModel.IconResource > 0)
            {
                _alertDialogBuilder.SetIcon(_customAlertDialogModel.IconResource);
            }
            // When neither title is set, a single neutral button with the generic title just
            // dismisses. It never calls OnCustomDialogClick.
            if (string.IsNullOrEmpty(_customAlertDialogModel.NegativeButtonTitle) && string.IsNullOrEmpty(_customAlertDialogModel.PositiveButtonTitle))
            {
                _alertDialogBuilder.SetNeutralButton(_activity.Resources.GetString(Resource.String.generic_alert_neutral_button_title), (sender, args) => Dismiss());
            }
            else
            {
                if (!string.IsNullOrEmpty(_customAlertDialogModel.NegativeButtonTitle))
                {
                    // Both buttons call the same OnCustomDialogClick. The activity tells them
                    // apart by sender and args.
                    _alertDialogBuilder.SetNegativeButton(_customAlertDialogModel.NegativeButtonTitle, (sender, args) =>
                    {
                        _activity.OnCustomDialogClick(sender, args, _customAlertDialogModel);
                        Dismiss();
                    });
                }

                if (!string.IsNullOrEmpty(_customAlertDialogModel.PositiveButtonTitle))
                {
                    _alertDialogBuilder.SetPositiveButton(_customAlertDialogModel.PositiveButtonTitle, (sender, args) =>
                    {
                        _activity.OnCustomDialogClick(sender, args, _customAlertDialogModel);
                        Dismiss();
                    });
                }
            }
            _alertDialog = _alertDialogBuilder.Create();
            if (!string.IsNullOrEmpty(_customAlertDialogModel.Title))
            {
                _alertDialog.SetTitle(_customAlertDialogModel.Title);
            }
            else
            {
                // Without a title, the title area is removed rather than shown empty.
                _alertDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            }

            return _alertDialog;
        }

        /// <summary>
        /// Empty and without a base call, so the fragment writes nothing to the bundle.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }
    }

    /// <summary>
    /// Tag and Args are not read by CustomAlertDialog. They travel inside the model back to
    /// OnCustomDialogClick.
    /// </summary>
    public class CustomAlertDialogModel
    {
        public string Tag { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string NegativeButtonTitle { get; set; }
        public string PositiveButtonTitle { get; set; }
        public bool Cancelable { get; set; }
        public int IconResource { get; set; }
        public object Args { get; set; }
    }
}
