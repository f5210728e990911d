/*
 * Exposes a Java AIDL Binder stub class to .NET as an abstract Binder subclass. Each abstract
 * member stands for one Java method of the remote service interface. Each Register attribute pairs
 * a managed member with a Java method name, a JNI signature and a connector name. The
 * Xamarin.Android runtime uses these to route calls that arrive from Java to the override in a
 * concrete subclass. The Java class handle is looked up lazily through class_ref and cached in a
 * static field, and ThresholdClass and ThresholdType report that class and this type to the
 * runtime. Most members take primitives, strings or Bundles and answer with a Bundle or a Bundle
 * array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Aidl
{
	[global::Android.Runtime.Register("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub", DoNotGenerateAcw = true)]
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, IRemoteCyradexService
	{

		/// <summary>
		/// Binds the Java nested class IRemoteCyradexService$Stub, which extends
		/// android.os.Binder, so the managed type derives from Binder and implements
		/// IRemoteCyradexService. DoNotGenerateAcw tells the build not to emit a Java wrapper for
		/// this type, because the registered Java class must already exist in the app. Here the
		/// field caches that class's JNI handle; it starts at zero, and the first FindClass call
		/// fills it through the ref parameter, so later lookups reuse it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Declared with new so that this type's lookups resolve IRemoteCyradexService$Stub and
		/// not the Binder class reference it hides. The string must match the Java class exactly,
		/// with $ separating the nested class, or the lookup fails at runtime.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub", ref java_class_handle);
			}
		}

		static IntPtr id_ctor;

		/// <summary>
		/// Returns class_ref, so the first read may trigger the FindClass lookup and later reads
		/// reuse the cached handle. The binding infrastructure uses this class together with
		/// ThresholdType when it has to reach the Java implementation instead of a managed
		/// override. It must therefore stay in step with the Java class named in the Register
		/// attribute on this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Must name exactly this abstract type. A concrete subclass has a different runtime type,
		/// and comparing against this value is how the runtime tells a managed subclass apart from
		/// a plain wrapper around the Java object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RemoteCyradexServiceStub); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object reference rather than create a new
		/// one. The transfer value tells the wrapper whether to take over, copy or leave the
		/// incoming JNI reference, and a wrong value can leak or double-release it. It is protected
		/// because the class is abstract, so only derived types can chain to it.
		/// </summary>
		protected RemoteCyradexServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_asBinder;
		static IntPtr id_asBinder;

		static IntPtr id_asInterface_Landroid_os_IBinder_;

		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;

		/// <summary>
		/// Each cb_ field sits beside the member it serves. Its name is the Java method name plus
		/// the JNI signature turned into an identifier: slashes and semicolons become underscores,
		/// and a leading [ becomes array. So this one belongs to addBitmapToMap with a String and
		/// three ints.
		/// </summary>
		static Delegate cb_addBitmapToMap_Ljava_lang_String_III;

		[Register ("addBitmapToMap", "(Ljava/lang/String;III)Landroid/os/Bundle;", "GetAddBitmapToMap_Ljava_lang_String_IIIHandler")]
		public abstract global::Android.OS.Bundle AddBitmapToMap (string p0, int p1, int p2, int p3);

		static Delegate cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;

		/// <summary>
		/// The Bundle parameter appears as Landroid/os/Bundle; between the String and the two
		/// trailing ints. The managed parameters p0 to p3 must follow the signature order exactly;
		/// their names carry no meaning of their own.
		/// </summary>
		[Register ("addEntryToItinerary", "(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;", "GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler")]
		public abstract global::Android.OS.Bundle AddEntryToItinerary (string p0, global::Android.OS.Bundle p1, int p2, int p3);

		static Delegate cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;

		/// <summary>
		/// A leading [ marks an array, so [Landroid/os/Bundle; is the Bundle[] received in p0. The
		/// runtime marshals between the Java array and the managed array when the call crosses
		/// over.
		/// </summary>
		[Register ("addItinerary", "([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddItinerary (global::Android.OS.Bundle[] p0, string p1, int p2);

		static Delegate cb_addPoi_Landroid_os_Bundle_I;

		[Register ("addPoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddPoi_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddPoi (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;

		[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle AddPoiCategory (string p0, string p1, string p2, int p3);

		static Delegate cb_addStopOffPointToHistory_Landroid_os_Bundle_I;

		[Register ("addStopOffPointToHistory", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddStopOffPointToHistory (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;

		[Register ("addStopOffPointsToFavorites", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddStopOffPointsToFavorites (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_addTMCEvent_Landroid_os_Bundle_I;

		[Register ("addTMCEvent", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddTMCEvent_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle AddTMCEvent (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_bringApplicationToBackground;

		/// <summary>
		/// ()V means no parameters and a void return, so this is one of the few members here that
		/// gives nothing back to the caller.
		/// </summary>
		[Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler")]
		public abstract void BringApplicationToBackground ();

		static Delegate cb_changeApplicationOptions_Landroid_os_Bundle_I;

		[Register ("changeApplicationOptions", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetChangeApplicationOptions_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle ChangeApplicationOptions (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_clearTMCTable_I;

		[Register ("clearTMCTable", "(I)Landroid/os/Bundle;", "GetClearTMCTable_IHandler")]
		public abstract global::Android.OS.Bundle ClearTMCTable (int p0);

		static Delegate cb_closeDialogs_I;

		[Register ("closeDialogs", "(I)Landroid/os/Bundle;", "GetCloseDialogs_IHandler")]
		public abstract global::Android.OS.Bundle CloseDialogs (int p0);

		static Delegate cb_deleteEntryInItinerary_Ljava_lang_String_II;

		[Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle DeleteEntryInItinerary (string p0, int p1, int p2);

		static Delegate cb_deleteItinerary_Ljava_lang_String_I;

		[Register ("deleteItinerary", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeleteItinerary_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle DeleteItinerary (string p0, int p1);

		static Delegate cb_deletePoi_Landroid_os_Bundle_I;

		[Register ("deletePoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetDeletePoi_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle DeletePoi (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;

		[Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle DeletePoiCategory (string p0, string p1, int p2);

		static Delegate cb_disableExternalGpsInput_I;

		[Register ("disableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetDisableExternalGpsInput_IHandler")]
		public abstract global::Android.OS.Bundle DisableExternalGpsInput (int p0);

		static Delegate cb_enableExternalGpsInput_I;

		[Register ("enableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetEnableExternalGpsInput_IHandler")]
		public abstract global::Android.OS.Bundle EnableExternalGpsInput (int p0);

		static Delegate cb_endApplication_I;

		[Register ("endApplication", "(I)Landroid/os/Bundle;", "GetEndApplication_IHandler")]
		public abstract global::Android.OS.Bundle EndApplication (int p0);

		static Delegate cb_errorReport_I;

		[Register ("errorReport", "(I)Landroid/os/Bundle;", "GetErrorReport_IHandler")]
		public abstract global::Android.OS.Bundle ErrorReport (int p0);

		static Delegate cb_findNearbyPoi_ILjava_lang_String_III;

		[Register ("findNearbyPoi", "(ILjava/lang/String;III)Landroid/os/Bundle;", "GetFindNearbyPoi_ILjava_lang_String_IIIHandler")]
		public abstract global::Android.OS.Bundle FindNearbyPoi (int p0, string p1, int p2, int p3, int p4);

		static Delegate cb_findNearbyPoiList_ILjava_lang_String_IIII;

		/// <summary>
		/// The return type [Landroid/os/Bundle; maps to Bundle[]. With ILjava/lang/String;IIII the
		/// parameters are one int, a String, then four ints, six in all. That is one int more than
		/// FindNearbyPoi above, which returns a single Bundle.
		/// </summary>
		[Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler")]
		public abstract global::Android.OS.Bundle[] FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5);

		static Delegate cb_flashMessage_Ljava_lang_String_I;

		[Register ("flashMessage", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetFlashMessage_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle FlashMessage (string p0, int p1);

		static Delegate cb_getActualGpsPosition_ZI;

		/// <summary>
		/// Z is the JNI code for a Java boolean, mapped to bool, so (ZI) means a bool followed by
		/// an int.
		/// </summary>
		[Register ("getActualGpsPosition", "(ZI)Landroid/os/Bundle;", "GetGetActualGpsPosition_ZIHandler")]
		public abstract global::Android.OS.Bundle GetActualGpsPosition (bool p0, int p1);

		static Delegate cb_getAddressList_Ljava_lang_String_ZII;

		[Register ("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler")]
		public abstract global::Android.OS.Bundle[] GetAddressList (string p0, bool p1, int p2, int p3);

		static Delegate cb_getApplicationVersion_I;

		[Register ("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler")]
		public abstract global::Android.OS.Bundle GetApplicationVersion (int p0);

		static Delegate cb_getCoordinatesFromOffset_Ljava_lang_String_JI;

		/// <summary>
		/// J is a Java long, a 64-bit value that maps to the C# long in p1, so callers can pass
		/// values beyond the int range.
		/// </summary>
		[Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler")]
		public abstract global::Android.OS.Bundle GetCoordinatesFromOffset (string p0, long p1, int p2);

		static Delegate cb_getCurrentSpeedLimit_I;

		[Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler")]
		public abstract global::Android.OS.Bundle GetCurrentSpeedLimit (int p0);

		static Delegate cb_getFavoritesList_ZI;

		[Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetFavoritesList (bool p0, int p1);

		static Delegate cb_getHistoryList_ZI;

		[Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetHistoryList (bool p0, int p1);

		static Delegate cb_getItineraryList_Ljava_lang_String_I;

		[Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle[] GetItineraryList (string p0, int p1);

		static Delegate cb_getLocationAddressInfo_arrayII;

		[Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler")]
		public abstract global::Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1);

		static Delegate cb_getLocationRoadInfo_arrayII;

		[Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler")]
		public abstract global::Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1);

		static Delegate cb_getMapVersion_Ljava_lang_String_I;

		[Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle GetMapVersion (string p0, int p1);

		static Delegate cb_getNextInstruction_I;

		[Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler")]
		public abstract global::Android.OS.Bundle GetNextInstruction (int p0);

		static Delegate cb_getPoiCategoryList_I;

		[Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler")]
		public abstract global::Android.OS.Bundle[] GetPoiCategoryList (int p0);

		static Delegate cb_getPoiList_Ljava_lang_String_ZI;

		[Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2);

		static Delegate cb_getRouteInfo_ZI;

		[Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler")]
		public abstract global::Android.OS.Bundle GetRouteInfo (bool p0, int p1);

		static Delegate cb_getUniqueDeviceId_I;

		[Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler")]
		public abstract global::Android.OS.Bundle GetUniqueDeviceId (int p0);

		static Delegate cb_goOnline_ZI;

		[Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler")]
		public abstract global::Android.OS.Bundle GoOnline (bool p0, int p1);

		static Delegate cb_gpsSwitchOn_ZI;

		[Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler")]
		public abstract global::Android.OS.Bundle GpsSwitchOn (bool p0, int p1);

		static Delegate cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;

		/// <summary>
		/// The longest signature here: Ljava/lang/String; three times, then [I, then I. That gives
		/// HighlightPoi(string, string, string, int[], int).
		/// </summary>
		[Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler")]
		public abstract global::Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4);

		static Delegate cb_isApplicationInForeground_I;

		[Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler")]
		public abstract global::Android.OS.Bundle IsApplicationInForeground (int p0);

		static Delegate cb_isApplicationRunning_I;

		[Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler")]
		public abstract global::Android.OS.Bundle IsApplicationRunning (int p0);

		static Delegate cb_loadComputedRoute_Ljava_lang_String_II;

		[Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle LoadComputedRoute (string p0, int p1, int p2);

		static Delegate cb_loadExternalFile_Ljava_lang_String_II;

		[Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle LoadExternalFile (string p0, int p1, int p2);

		static Delegate cb_loadGFFile_Ljava_lang_String_I;

		[Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle LoadGFFile (string p0, int p1);

		static Delegate cb_locationFromAddress_Ljava_lang_String_ZZI;

		[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler")]
		public abstract global::Android.OS.Bundle LocationFromAddress (string p0, bool p1, bool p2, int p3);

		static Delegate cb_locationFromAddressEx2_Ljava_lang_String_ZZI;

		/// <summary>
		/// Takes the same (Ljava/lang/String;ZZI) parameters as LocationFromAddress but returns a
		/// Bundle array instead of one Bundle. The Java method names differ, so the two bindings do
		/// not collide.
		/// </summary>
		[Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler")]
		public abstract global::Android.OS.Bundle[] LocationFromAddressEx2 (string p0, bool p1, bool p2, int p3);

		static Delegate cb_locationFromAddressEx_Ljava_lang_String_ZI;

		[Register ("locationFromAddressEx", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle[] LocationFromAddressEx (string p0, bool p1, int p2);

		static Delegate cb_makeUserPoiVisible_ILjava_lang_String_ZI;

		[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)Landroid/os/Bundle;", "GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle MakeUserPoiVisible (int p0, string p1, bool p2, int p3);

		static Delegate cb_moveBitmap_IIII;

		/// <summary>
		/// (IIII) is four ints in a row; swapping p0 to p3 would not break the binding, so their
		/// order is kept only by matching the Java declaration.
		/// </summary>
		[Register ("moveBitmap", "(IIII)Landroid/os/Bundle;", "GetMoveBitmap_IIIIHandler")]
		public abstract global::Android.OS.Bundle MoveBitmap (int p0, int p1, int p2, int p3);

		static Delegate cb_navigateToAddress_Ljava_lang_String_ZII;

		[Register ("navigateToAddress", "(Ljava/lang/String;ZII)Landroid/os/Bundle;", "GetNavigateToAddress_Ljava_lang_String_ZIIHandler")]
		public abstract global::Android.OS.Bundle NavigateToAddress (string p0, bool p1, int p2, int p3);

		static Delegate cb_onMenuCommand_III;

		[Register ("onMenuCommand", "(III)Landroid/os/Bundle;", "GetOnMenuCommand_IIIHandler")]
		public abstract global::Android.OS.Bundle OnMenuCommand (int p0, int p1, int p2);

		static Delegate cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;

		[Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle OnlineServicesLogin (string p0, string p1, int p2);

		static Delegate cb_onlineServicesSettings_I;

		[Register ("onlineServicesSettings", "(I)Landroid/os/Bundle;", "GetOnlineServicesSettings_IHandler")]
		public abstract global::Android.OS.Bundle OnlineServicesSettings (int p0);

		static Delegate cb_playSoundTTS_Ljava_lang_String_I;

		[Register ("playSoundTTS", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetPlaySoundTTS_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle PlaySoundTTS (string p0, int p1);

		static Delegate cb_registerCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_;

		/// <summary>
		/// The parameter is the service callback interface from the same aidl package, passed as an
		/// object reference. The connector name in the third argument is matched by string, so it
		/// has to stay identical to the connector method's name.
		/// </summary>
		[Register ("registerCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetRegisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler")]
		public abstract void RegisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

		static Delegate cb_reloadExternalFiles_I;

		[Register ("reloadExternalFiles", "(I)Landroid/os/Bundle;", "GetReloadExternalFiles_IHandler")]
		public abstract global::Android.OS.Bundle ReloadExternalFiles (int p0);

		static Delegate cb_removeBitmap_II;

		[Register ("removeBitmap", "(II)Landroid/os/Bundle;", "GetRemoveBitmap_IIHandler")]
		public abstract global::Android.OS.Bundle RemoveBitmap (int p0, int p1);

		static Delegate cb_removeFavoriteFromList_Landroid_os_Bundle_I;

		[Register ("removeFavoriteFromList", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle RemoveFavoriteFromList (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_removeTMCEvent_II;

		[Register ("removeTMCEvent", "(II)Landroid/os/Bundle;", "GetRemoveTMCEvent_IIHandler")]
		public abstract global::Android.OS.Bundle RemoveTMCEvent (int p0, int p1);

		static Delegate cb_saveComputedRoute_Ljava_lang_String_I;

		[Register ("saveComputedRoute", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSaveComputedRoute_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle SaveComputedRoute (string p0, int p1);

		static Delegate cb_sendGpsData_Ljava_lang_String_;

		[Register ("sendGpsData", "(Ljava/lang/String;)I", "GetSendGpsData_Ljava_lang_String_Handler")]
		public abstract int SendGpsData (string p0);

		static Delegate cb_setDefaultValues_I;

		[Register ("setDefaultValues", "(I)Landroid/os/Bundle;", "GetSetDefaultValues_IHandler")]
		public abstract global::Android.OS.Bundle SetDefaultValues (int p0);

		static Delegate cb_setPoiWarning_Landroid_os_Bundle_I;

		[Register ("setPoiWarning", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetSetPoiWarning_Landroid_os_Bundle_IHandler")]
		public abstract global::Android.OS.Bundle SetPoiWarning (global::Android.OS.Bundle p0, int p1);

		static Delegate cb_setRoute_Ljava_lang_String_II;

		[Register ("setRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetSetRoute_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle SetRoute (string p0, int p1, int p2);

		static Delegate cb_showBitmap_IZI;

		/// <summary>
		/// (IZI) is an int, a bool and an int, in that order, returning a single Bundle.
		/// </summary>
		[Register ("showBitmap", "(IZI)Landroid/os/Bundle;", "GetShowBitmap_IZIHandler")]
		public abstract global::Android.OS.Bundle ShowBitmap (int p0, bool p1, int p2);

		static Delegate cb_showCoordinatesOnMap_arrayIII;

		/// <summary>
		/// ([III) is an int array followed by two ints, so p0 is int[] and p1 and p2 are scalars.
		/// </summary>
		[Register ("showCoordinatesOnMap", "([III)Landroid/os/Bundle;", "GetShowCoordinatesOnMap_arrayIIIHandler")]
		public abstract global::Android.OS.Bundle ShowCoordinatesOnMap (int[] p0, int p1, int p2);

		static Delegate cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;

		[Register ("showHierarchyDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;", "GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler")]
		public abstract global::Android.OS.Bundle ShowHierarchyDialog (string p0, string p1, string p2, bool p3, int p4);

		static Delegate cb_showMessage_Ljava_lang_String_IZI;

		[Register ("showMessage", "(Ljava/lang/String;IZI)Landroid/os/Bundle;", "GetShowMessage_Ljava_lang_String_IZIHandler")]
		public abstract global::Android.OS.Bundle ShowMessage (string p0, int p1, bool p2, int p3);

		static Delegate cb_showRectangleOnMap_arrayII;

		[Register ("showRectangleOnMap", "([II)Landroid/os/Bundle;", "GetShowRectangleOnMap_arrayIIHandler")]
		public abstract global::Android.OS.Bundle ShowRectangleOnMap (int[] p0, int p1);

		static Delegate cb_skipNextWaypoint_I;

		[Register ("skipNextWaypoint", "(I)Landroid/os/Bundle;", "GetSkipNextWaypoint_IHandler")]
		public abstract global::Android.OS.Bundle SkipNextWaypoint (int p0);

		static Delegate cb_soundMutex_Z;

		/// <summary>
		/// (Z)V takes a single bool and returns nothing.
		/// </summary>
		[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
		public abstract void SoundMutex (bool p0);

		static Delegate cb_startNavi_Z;

		[Register ("startNavi", "(Z)V", "GetStartNavi_ZHandler")]
		public abstract void StartNavi (bool p0);

		static Delegate cb_startNavigation_Landroid_os_Bundle_IZI;

		/// <summary>
		/// (Landroid/os/Bundle;IZI) is a Bundle, an int, a bool and an int, in that order.
		/// </summary>
		[Register ("startNavigation", "(Landroid/os/Bundle;IZI)Landroid/os/Bundle;", "GetStartNavigation_Landroid_os_Bundle_IZIHandler")]
		public abstract global::Android.OS.Bundle StartNavigation (global::Android.OS.Bundle p0, int p1, bool p2, int p3);

		static Delegate cb_stopNavigation_I;

		[Register ("stopNavigation", "(I)Landroid/os/Bundle;", "GetStopNavigation_IHandler")]
		public abstract global::Android.OS.Bundle StopNavigation (int p0);

		static Delegate cb_switchMap_Ljava_lang_String_I;

		[Register ("switchMap", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSwitchMap_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle SwitchMap (string p0, int p1);

		static Delegate cb_tripAddUserEvent_Ljava_lang_String_II;

		[Register ("tripAddUserEvent", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripAddUserEvent_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle TripAddUserEvent (string p0, int p1, int p2);

		static Delegate cb_tripEnd_I;

		[Register ("tripEnd", "(I)Landroid/os/Bundle;", "GetTripEnd_IHandler")]
		public abstract global::Android.OS.Bundle TripEnd (int p0);

		static Delegate cb_tripStart_Ljava_lang_String_II;

		[Register ("tripStart", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripStart_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle TripStart (string p0, int p1, int p2);

		static Delegate cb_unloadExternalFile_Ljava_lang_String_II;

		[Register ("unloadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetUnloadExternalFile_Ljava_lang_String_IIHandler")]
		public abstract global::Android.OS.Bundle UnloadExternalFile (string p0, int p1, int p2);

		static Delegate cb_unloadGFFile_Ljava_lang_String_I;

		[Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle UnloadGFFile (string p0, int p1);

		static Delegate cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_;

		/// <summary>
		/// Mirrors RegisterCallback, with the same callback parameter type and a void result.
		/// </summary>
		[Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler")]
		public abstract void UnregisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

		static Delegate cb_isAppRunning;

		public abstract bool IsAppRunning {
			// The Register attribute sits on the get accessor, not the property, because the Java
			// side is the method isAppRunning with signature ()Z: no parameters and a boolean
			// result. The property is get-only, so no Java setter is bound.
			[Register ("isAppRunning", "()Z", "GetIsAppRunningHandler")]
			get;
		}

		static Delegate cb_isRunning;

		public abstract bool IsRunning {
			// Same shape as IsAppRunning but bound to the separate Java method isRunning. Both
			// differ from IsApplicationRunning, which takes an int and returns a Bundle.
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get;
		}
	}
}
