/*
 * Shows a list dialog of icon-and-text rows built from CustomSelectorDialogModel items. Tapping a
 * row runs that item's OnItemClick and then dismisses. OnCreateDialog builds a new adapter and
 * builder around the list that Instance stored. OnDestroyView releases them again. A neutral
 * button with the generic title closes the dialog without running any item action.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    using JobDispatch.Client.Android.Base;

    /// <summary>
    /// The model list, adapter, builder, activity and title are static. The latest Instance call
    /// sets the model list and title for every CustomSelectorDialog; the rest is rebuilt when the dialog is created.
    /// </summary>
    public class CustomSelectorDialog : DialogFragment, IDialogInterfaceOnClickListener
    {
        private static List<CustomSelectorDialogModel> _customSelectorDialogModel;
        private static CustomSelectorDialogAdapter _customAdapter;
        private static AlertDialog.Builder _selectorDialogBuilder;
        private static AlertDialog _customSelectorDialog;
        private static JobDispatchActivity _activity;
        private static string _title;


        public static CustomSelectorDialog Instance(JobDispatchActivity activity, IEnumerable<CustomSelectorDialogModel> customSelectorDialogModel, string title = null)
        {
            _activity = activity;
            _title = title;
            // The caller's sequence is copied into a new list, so later changes to it do not alter
            // the rows.
            _customSelectorDialogModel = new List<CustomSelectorDialogModel>(customSelectorDialogModel);
            _customAdapter = new CustomSelectorDialogAdapter(_activity, _customSelectorDialogModel);
            _selectorDialogBuilder = new AlertDialog.Builder(_activity);
            return new CustomSelectorDialog();
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The cast throws if the host activity is not a JobDispatchActivity.
            _activity = (JobDispatchActivity)Activity;
            _customAdapter = new CustomSelectorDialogAdapter(_activity, _customSelectorDialogModel);
            _selectorDialogBuilder = new AlertDialog.Builder(_activity);
            // Passing this as the listener sends row taps to OnClick with the row position.
            _selectorDialogBuilder.SetAdapter(_customAdapter, this);
            _selectorDialogBuilder.SetNeutralButton(_activity.Resources.GetString(Resource.String.generic_alert_neutral_button_title), (sender, args) => Dismiss());
            _customSelectorDialog = _selectorDialogBuilder.Create();
            if(!string.IsNullOrEmpty(_title))
            {
                _customSelectorDialog.SetTitle(_title);
            }
            else
            {
                _customSelectorDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            }
            
            return _customSelectorDialog;
        }

        public override void OnDestroyView()
        {
            // Statics are cleared only when they belong to this fragment's own dialog. A newer
            // CustomSelectorDialog's state is left alone. The model list and the title are kept.
            if (_customSelectorDialog != null && _customSelectorDialog == Dialog)
            {
                _customSelectorDialog = null;
                _selectorDialogBuilder = null;
                _customAdapter = null;
                _activity = null;
            }
            base.OnDestroyView();
        }

        public void OnClick(IDialogInterface dialog, int which)
        {
            // which is the row position. It matches the index in the static list because the
            // adapter copied that list in the same order.
            if (_customSelectorDialogModel[which].OnItemClick != null)
            {
                _customSelectorDialogModel[which].OnItemClick();        
            }
            Dismiss();
        }
    }
}
