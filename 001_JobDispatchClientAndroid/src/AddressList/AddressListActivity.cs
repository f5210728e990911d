/*
 * Shows the logged-in user's saved addresses in a list. Picking a row either leaves the screen or
 * opens CreateJobActivity with that address. The list is reloaded from IAddressService on
 * OnResume, on the service's OnRefresh event and in OnModifiedAddress. The refresh button disables
 * itself, shows a progress dialog and sends a get-addresses request. In this class only
 * OnModifiedAddress enables the button again and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure.CustomDialogs;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;


namespace JobDispatch.Client.Android.AddressList
{
    [Activity(Name = "drametec.activity.addresslistactivity")]
    public class AddressListActivity : JobDispatchActivity
    {
        private IAddressService _addressService;
        private AddressListAdapter _adapter;
        /// <summary>
        /// Row chosen in OnListItemClick and read later by OnCustomDialogClick and
        /// NavigateToAddress, because the dialog answer arrives after the tap; it is null until a
        /// row is tapped.
        /// </summary>
        private Address _address;
        private ListView _addressList;
        private Button _refreshButton;
        private CustomProgressDialog _dialog;
        private bool _getResult;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            MenuItemsMask = (int)CustomMenu.RefreshAddress;
            SetContentView(Resource.Layout.AddressListActivity);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _addressService = App.Container.Resolve<IAddressService>();
            // The handler is removed in OnDestroy, otherwise the service would keep a reference to
            // this activity and could call RefreshActivity after it is destroyed.
            _addressService.OnRefresh += RefreshActivity;

            _dialog = CustomProgressDialog.Instance(Resources.GetString(Resource.String.GettingAddresses));
            // Closes any dialog the returned instance is still showing, so the screen opens
            // without a progress dialog.
            if (_dialog != null && _dialog.Dialog != null)
                _dialog.Dismiss();

            _refreshButton = FindViewById<Button>(Resource.Id.AddressListRefreshButton);
            _refreshButton.Click += (sender, args) =>
            {
                // A disabled button cannot send a second request; it stays disabled until
                // OnModifiedAddress runs.
                RunOnUiThread(() => { _refreshButton.Enabled = false; });

                _dialog.Show(SupportFragmentManager, "ProgressAddress");
                CommunicationMessagesService.SendGetAddresses(UserId);
            };

            var cancelButton = FindViewById<Button>(Resource.Id.AddressListCancelButton);
            cancelButton.Click += (sender, args) => Finish();

            _adapter = new AddressListAdapter(this, new List<Address>());
            _addressList = FindViewById<ListView>(Resource.Id.AddresssListView);
            _addressList.ItemClick += OnListItemClick;
            _addressList.Adapter = _adapter;

            _getResult = Intent.GetBooleanExtra("GetResult", false);
        }

        protected override void OnDestroy()
        {
            _addressService.OnRefresh -= RefreshActivity;
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Reloads on every return to the foreground, so changes made while the activity was
            // paused appear.
            RefreshActivity();
        }

        public override void OnModifiedAddress()
        {
            base.OnModifiedAddress();

            // Ends the cycle started by the refresh button: list reloaded, button enabled,
            // progress dialog closed.
            RefreshActivity();
            RunOnUiThread(() => { _refreshButton.Enabled = true; });

            if (_dialog != null && _dialog.Dialog != null)
                _dialog.Dismiss();
        }

        public override void OnCustomDialogClick(object sender, DialogClickEventArgs args, CustomAlertDialogModel customAlertDialogModel)
        {
            // Only answers from the dialog raised in OnListItemClick are handled: positive is
            // "navigate", negative is "create job"; other tags are ignored.
            if (customAlertDialogModel.Tag == "CreateJobOrNavigate")
            {
                if (args.Which == (int)DialogButtonType.Positive)
                    NavigateToAddress();

                if (args.Which == (int)DialogButtonType.Negative)
                {
                    var intent = new Intent(this, typeof(CreateJobActivity));
                    // The chosen address goes to CreateJobActivity as JSON under the "Address"
                    // extra; Finish then removes this list from the back stack.
                    var serializedAddress = JsonConvert.SerializeObject(_address);
                    if (!string.IsNullOrEmpty(serializedAddress))
                        intent.PutExtra("Address", serializedAddress);

                    StartActivity(intent);
                    Finish();
                }
            }
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            _address = _adapter.GetItem(args.Position);
            CustomAlertDialog.Instance(this, new CustomAlertDialogModel
            {
                Title = _address.Name,
                Tag = "CreateJobOrNavigate",
                Cancelable = true,
                PositiveButtonTitle = Resources.GetString(Resource.String.Dialog_Address_Navigate),
                NegativeButtonTitle = Resources.GetString(Resource.String.Dialog_Address_CreateJob)
            }).Show(SupportFragmentManager, "CreateJobOrNavigate");
        }

        private void NavigateToAddress()
        {
            if (_address != null)
            {
                // MoveTaskToBack(false) only moves the task when this activity is its root, while
                // Finish runs in either case.
                MoveTaskToBack(false);
                Finish();
            }
        }

        private void RefreshActivity()
        {
            // The service is read on the calling thread and only the adapter work is posted to the
            // UI thread. With no stored login id above zero the list is left unchanged.
            var userId = Configuration.Instance.LastLoginId;
            if (userId > 0)
            {
                var addresses = _addressService.GetAddresses(userId);

                RunOnUiThread(() =>
                {
                    // Clearing first means a null or empty result shows an empty list rather than
                    // the old addresses.
                    _adapter.Clear();

                    if (addresses != null && addresses.Any())
                        _adapter.AddAddressContents(addresses);

                    _adapter.NotifyDataSetChanged();

                    _addressList.InvalidateViews();
                    _addressList.RefreshDrawableState();
                });
            }
        }
    }
}
